using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

namespace TormeLia
{
    #region TOC-UserCurve
    // This struct, UserCurve, is modeled as follows: ID is at Props[0]
    // Category is Props[1]
    // CurveName is Props[2]
    // Units is Props[3]
    // Pickup is Props[4]
    // Tol-% Min is Props[5]
    // Tol-% Max is Props[6]
    // Curve Style is Props[7]
    // Base kV is Props[8]
    // Show Fault Arrow is Props[9]
    // Fault kA is Props[10]
    // Reference is Props[11]
    // Link is Props[12]
    // Description is Props[13]
    // PdeAction is Props[14]
    // These properties along with the attribute 'MyTag' are constituent of the struct,
    // along with a 'PDERow' property that is built from the other properties when it's
    // get#{} is accessed. PDERow is the XML string output for the the contents
    // of the struct. PDERow equals string.Empty when there is nothing to output.
    #endregion
    public struct UserCurve
    {
        #region Fields
        private string m_PDERow;
        private TELTERIX.NortaNo m_GU;
        public string MyTag;
        public string[] Props;
        #endregion
        #region Props as class members
        private PointF[] m_CP1;
        private PointF[] m_CP2;
        #endregion

        /// <summary>
        /// The default array has seventeen slots, two more than the fifteen listed above, because
        /// UserCurvePNum also numbers the two point-list slots. Those two slots stay as strings in
        /// Props, but the points themselves live in m_CP1 and m_CP2. A caller's array is kept by
        /// reference, so an array shorter than the highest enum index will throw when a property
        /// reaches past its end.
        /// </summary>
        public UserCurve(string[] props)
        {
            m_GU = new TELTERIX.NortaNo();

            if (props == null)
            {
                Props = new string[17];
                for (int i = 0; i < Props.Length; i++)
                    Props[i] = string.Empty;
            }
            else Props = props;

            // The point lists start out null, and GetCurvePointsXML treats null the same as empty,
            // writing nothing for that list.
            m_CP1 = null;
            m_CP2 = null;
            m_PDERow = string.Empty;
            MyTag = "UserCurve";
        }

        #region Properties
        #region Members of Props array

        #region TOC-ID
        // Corresponds with ID and UserCurvePNum.ID_Num
        #endregion
        public string ID
        { get { return Props[(int)UserCurvePNum.ID_Num]; } set { Props[(int)UserCurvePNum.ID_Num] = value; } }

        #region TOC-Pickup_Amps
        // Corresponds with Pickup_Amps and UserCurvePNum.Pickup_Amps_Num
        #endregion
        public string Pickup_Amps
        { get { return Props[(int)UserCurvePNum.Pickup_Amps_Num]; } set { Props[(int)UserCurvePNum.Pickup_Amps_Num] = value; } }

        #region TOC-Units
        // Corresponds with Units and UserCurvePNum.Units_Num
        #endregion
        public string Units
        { get { return Props[(int)UserCurvePNum.Units_Num]; } set { Props[(int)UserCurvePNum.Units_Num] = value; } }

        #region TOC-Category
        // Corresponds with Category and UserCurvePNum.Category_Num
        #endregion
        public string Category
        { get { return Props[(int)UserCurvePNum.Category_Num]; } set { Props[(int)UserCurvePNum.Category_Num] = value; } }

        #region TOC-Curve_Name
        // Corresponds with Curve_Name and UserCurvePNum.Curve_Name_Num
        #endregion
        public string Curve_Name
        { get { return Props[(int)UserCurvePNum.Curve_Name_Num]; } set { Props[(int)UserCurvePNum.Curve_Name_Num] = value; } }

        #region TOC-Curve_Points_1
        // Corresponds with Curve_Points_1 and UserCurvePNum.Curve_Points_1_Num
        #endregion
        public PointF[] Curve_Points_1
        { get { return m_CP1; } set { m_CP1 = value; } }

        #region TOC-Curve_Points_2
        // Corresponds with Curve_Points_2 and UserCurvePNum.Curve_Points_2_Num
        #endregion
        public PointF[] Curve_Points_2
        { get { return m_CP2; } set { m_CP2 = value; } }

        #region TOC-Tol-Percent-Min
        // Corresponds with Percent_Tol_Min and UserCurvePNum.Percent_Tol_Min_Num
        #endregion
        public string Percent_Tol_Min
        { get { return Props[(int)UserCurvePNum.Percent_Tol_Min_Num]; } set { Props[(int)UserCurvePNum.Percent_Tol_Min_Num] = value; } }

        #region TOC-Tol-Percent-Max
        // Corresponds with Percent_Tol_Max and UserCurvePNum.Percent_Tol_Max_Num
        #endregion
        public string Percent_Tol_Max
        { get { return Props[(int)UserCurvePNum.Percent_Tol_Max_Num]; } set { Props[(int)UserCurvePNum.Percent_Tol_Max_Num] = value; } }

        #region TOC-Curve_Style
        // Corresponds with Curve_Style and UserCurvePNum.Curve_Style_Num
        #endregion
        public string Curve_Style
        { get { return Props[(int)UserCurvePNum.Curve_Style_Num]; } set { Props[(int)UserCurvePNum.Curve_Style_Num] = value; } }

        #region TOC-Base_kV
        // Corresponds with Base_kV and UserCurvePNum.Base_kV_Num
        #endregion
        public string Base_kV
        { get { return Props[(int)UserCurvePNum.Base_kV_Num]; } set { Props[(int)UserCurvePNum.Base_kV_Num] = value; } }

        #region TOC-Show_Fault_Arrow
        // Corresponds with Show_Fault_Arrow and UserCurvePNum.Show_Fault_Arrow_Num
        #endregion
        public string Show_Fault_Arrow
        { get { return Props[(int)UserCurvePNum.Show_Fault_Arrow_Num]; } set { Props[(int)UserCurvePNum.Show_Fault_Arrow_Num] = value; } }

        #region TOC-Fault_kA
        // Corresponds with Fault_kA and UserCurvePNum.Fault_kA_Num
        #endregion
        public string Fault_kA
        { get { return Props[(int)UserCurvePNum.Fault_kA_Num]; } set { Props[(int)UserCurvePNum.Fault_kA_Num] = value; } }

        #region TOC-Reference
        // Corresponds with Reference and UserCurvePNum.Reference_Num
        #endregion
        public string Reference
        { get { return Props[(int)UserCurvePNum.Reference_Num]; } set { Props[(int)UserCurvePNum.Reference_Num] = value; } }

        #region TOC-Link
        // Corresponds with Link and UserCurvePNum.Link_Num
        #endregion
        public string Link
        { get { return Props[(int)UserCurvePNum.Link_Num]; } set { Props[(int)UserCurvePNum.Link_Num] = value; } }

        #region TOC-Description
        // Corresponds with Description and UserCurvePNum.Description_Num
        #endregion
        public string Description
        { get { return Props[(int)UserCurvePNum.Description_Num]; } set { Props[(int)UserCurvePNum.Description_Num] = value; } }

        #region TOC-PdeAction
        // Corresponds with PdeAction and UserCurvePNum.PdeAction_Num
        #endregion
        public string PdeAction
        { get { return Props[(int)UserCurvePNum.PdeAction_Num]; } set { Props[(int)UserCurvePNum.PdeAction_Num] = value; } }

        #endregion

        #region Other Read-only Properties
        #region TOC-PDERow
        // The XML-ified output of this class.
        #endregion
        public string PDERow
        {
            get
            {
                string strTag, strMem, strMemFormatted;
                StringBuilder strbldrTemp = new StringBuilder(); StringBuilder strbldrPoints = new StringBuilder();


                // Each index is cast to UserCurvePNum and its name is used as the tag, so the enum
                // order must match the Props layout. An index with no enum member would give a
                // numeric name instead.
                for (int i = 0; i < Props.Length; i++)
                {
                    // For example, Base_kV_Num becomes the tag Base_kV.
                    strTag = Convert.ToString((UserCurvePNum)i).Replace("_Num", "");
                    strMem = Props[i];

                    // The string held in either point slot is ignored here. Those slots are
                    // written from the PointF arrays instead, and go inside the element body
                    // rather than into the attribute text.
                    if (i == (int)UserCurvePNum.Curve_Points_1_Num || i == (int)UserCurvePNum.Curve_Points_2_Num)
                    {
                        strbldrPoints.Append(GetCurvePointsXML((UserCurvePNum)i));
                    }
                    else
                    {
                        strMemFormatted = m_GU.FormatPropVal(strTag, strMem);

                        // A leading space is added only when the formatted value is non-blank, so
                        // empty properties leave no gaps. For example, values "A" and "" give "
                        // A".
                        strbldrTemp.AppendFormat("{0}{1}", (strMemFormatted.Trim().Length == 0 ? "" : " "), strMemFormatted.Trim());
                    }

                }

                // The row is empty only when every formatted property is blank and both point
                // lists are null or empty.
                if (strbldrTemp.Length > 0 || strbldrPoints.Length > 0)
                {
                    // For example, this produces <UserCurve attrs>points</UserCurve>. strbldrTemp
                    // already starts with a space, so the result has two spaces after the tag
                    // name.
                    m_PDERow = string.Format("<{0} {1}>{2}</{0}>",
                        MyTag, strbldrTemp, strbldrPoints);
                }
                else
                {
                    m_PDERow = string.Empty;
                }

                // Each read rebuilds the string, and assigning m_PDERow on a copy of this struct
                // does not change the original.
                return m_PDERow;
            }
        }
        #endregion


        /// <summary>
        /// This returns "" when the requested list is null or empty. Any other ucp leaves
        /// tempListPointF null, and the loop below would then throw.
        /// </summary>
        private string GetCurvePointsXML(UserCurvePNum ucp)
        {
            string xmlTag, pointSpace;
            StringBuilder strbldrTemp;
            PointF[] tempListPointF = null;

            if (ucp == UserCurvePNum.Curve_Points_1_Num)
            {
                if (m_CP1 == null || m_CP1.Length == 0) return string.Empty;
                // The copy is a snapshot. Being PointF structs, the points are copied by value.
                tempListPointF = new PointF[m_CP1.Length];
                m_CP1.CopyTo(tempListPointF, 0);
            }
            if (ucp == UserCurvePNum.Curve_Points_2_Num)
            {
                if (m_CP2 == null || m_CP2.Length == 0) return string.Empty;
                tempListPointF = new PointF[m_CP2.Length];
                m_CP2.CopyTo(tempListPointF, 0);
            }


            // The tag name comes from the enum name, giving Curve_Points_1 or Curve_Points_2.
            xmlTag = ucp.ToString().Replace("_Num", "");
            pointSpace = "PointF";


            strbldrTemp = new StringBuilder();

            strbldrTemp.AppendFormat("<{0}>", xmlTag);
            for (int i = 0; i < tempListPointF.Length; i++)
            {
                strbldrTemp.AppendFormat("<{0}>", pointSpace);

                // {0} uses the invariant culture's number format, so the decimal separator in the
                // XML is the same on every machine.
                strbldrTemp.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<X>{0}</X>", (float)tempListPointF[i].X);
                strbldrTemp.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<Y>{0}</Y>", (float)tempListPointF[i].Y);

                strbldrTemp.AppendFormat("</{0}>", pointSpace);
            }
            strbldrTemp.AppendFormat("</{0}>", xmlTag);

            return strbldrTemp.ToString();
        }

    }
    #endregion
}
