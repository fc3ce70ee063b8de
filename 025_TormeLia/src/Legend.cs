namespace TormeLia
{
    #region TOC-Legend
    // This struct, Legend, is modeled as follows: ID is at Props[0]
    // LayoutEnabled is Props[1]
    // LegendPosition is Props[2]
    // LegendBorder is Props[3]
    // LegendAlignment is Props[4]
    // LegendIsOpen is Props[5]
    // LegendX is Props[6]
    // LegendY is Props[7]
    // LegendWidth is Props[8]
    // LegendHeight is Props[9]
    // MaximumHeader is Props[10]
    // LegendCustomizeText is Props[11]
    // LegendBackColor is Props[12]
    // These properties along with the attribute 'MyTag' and the 'PDERow' field are constituent of the struct.
    #endregion
    public struct Legend
    {
        public string MyTag;
        public string[] Props;
        public string PDERow;

        /// <summary>
        /// Null gives thirteen empty slots matching the layout above. Any other array is kept as
        /// passed, with no length check.
        /// </summary>
        public Legend(string[] props)
        {
            if (props == null)
            {
                Props = new string[13];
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
            MyTag = "Legend";
        }
    }
}
