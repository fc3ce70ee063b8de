namespace TormeLia
{
    #region TOC-CurveAttributes
    // This struct, CGraphProperties, is modeled as follows: ID is at Props[0]
    // CurveName is Props[1]
    // Color is Props[2]
    // LineStyle is Props[3]
    // Thickness is Props[4]
    // Raised is Props[5]
    // These properties along with the attribute 'MyTag' and the 'PDERow' field are constituent of the struct.
    #endregion
    public struct CGraphProperties
    {
        public string MyTag;
        public string[] Props;
        public string PDERow;

        /// <summary>
        /// A null array yields six empty strings, one per slot listed above. A non-null array is
        /// kept as given, so its length and contents are not checked.
        /// </summary>
        public CGraphProperties(string[] props)
        {
            if (props == null)
            {
                Props = new string[6];
                for (int i = 0; i < Props.Length; i++)
                {
                    Props[i] = string.Empty;
                }
            }
            else
            {
                // The caller's array is stored by reference, so later edits through either side
                // are seen by both.
                Props = props;
            }

            PDERow = string.Empty;
            MyTag = "CGraphProperties";
        }
    }
}
