namespace TormeLia
{
    #region TOC-XAxis
    // This struct, XAxis, is modeled as follows: ID is at Props[0] XLabel is Props[1]
    // These properties along with the attribute 'MyTag' and the 'PDERow' field are constituent of the struct.
    #endregion
    public struct XAxis
    {
        public string MyTag;
        public string[] Props;
        public string PDERow;

        /// <summary>
        /// Null gives two empty slots, ID and XLabel. A supplied array is stored by reference and
        /// may have any length.
        /// </summary>
        public XAxis(string[] props)
        {
            if (props == null)
            {
                Props = new string[2];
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
            MyTag = "XAxis";
        }
    }
}
