namespace TormeLia
{
    #region TOC-YAxis
    // This struct, YAxis, is modeled as follows: ID is at Props[0] YLabel is Props[1]
    // LabelFont is Props[2]
    // TickMinThreshold is Props[3]
    // These properties along with the attribute 'MyTag' and the 'PDERow' field are constituent of the struct.
    #endregion
    public struct YAxis
    {
        public string MyTag;
        public string[] Props;
        public string PDERow;

        /// <summary>
        /// Null gives four empty slots, ID through TickMinThreshold. A supplied array is kept by
        /// reference without checking its size.
        /// </summary>
        public YAxis(string[] props)
        {
            if (props == null)
            {
                Props = new string[4];
                for (int i = 0; i < Props.Length; i++)
                {
                    Props[i] = string.Empty;
                }
            }
            else
            {
                Props = props;
            }

            PDERow = string.Empty;
            MyTag = "YAxis";
        }
    }
}
