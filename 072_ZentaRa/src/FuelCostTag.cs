using System;
using System.Collections.Generic;
using System.Data;

namespace ZentaRa
{
    /// <summary>
    /// Represent ITS tag values representing fuel cost coming from FuelCostCalUI in SSM
    /// </summary>
    public class FuelCostTag : IComparable
    {
        #region Public Members

        /// <summary>
        /// Default constructor
        /// </summary>
        public FuelCostTag()
        {
        }

        /// <summary>
        /// Create from data row
        /// </summary>
        /// <param name="Row">Data row holding the tag ID, component name and var name</param>
        public FuelCostTag(DataRow Row)
        {
            // A null row leaves TagID at 0 and both names at empty strings.
            if (null != Row)
            {
                m_TagID = SafeGet.Int32(Row["TAGID"]);
                m_ComponentName = SafeGet.String(Row["ComponentName"]);
                m_VarName = SafeGet.String(Row["VarName"]);
            }
        }

        /// <summary>
        /// Get TAG ID
        /// </summary>
        public int TagID
        {
            get
            {
                return m_TagID;
            }
        }

        /// <summary>
        /// Retrieve the component name, or vendor name
        /// </summary>
        public string ComponentName
        {
            get
            {
                return m_ComponentName;
            }
        }

        /// <summary>
        /// Retrieve the varname
        /// </summary>
        public string VarName
        {
            get
            {
                return m_VarName;
            }
        }
        #endregion Public Members

        #region Nonpublic Members
        /// <summary>
        /// Load FuelCostTag list from DB
        /// </summary>
        /// <param name="DBClient">BD Client</param>
        /// <returns>Fuel cost list</returns>
        static public List<FuelCostTag> GralmeRixFuelCostTagList(InterchangeClient DBClient)
        {
            // The result is never null: a null client, a null table or no rows all give an empty
            // list.
            List<FuelCostTag> FuelCostTagList = new List<FuelCostTag>();
            if (null != DBClient)
            {
                DataTable DBTable = DBClient.GetFuelCostTagData();
                if (null != DBTable)
                {
                    FuelCostTag FCT;
                    // Rows keep the table's order. Sort the list to use the CompareTo order.
                    foreach (DataRow Row in DBTable.Rows)
                    {
                        if (null != Row)
                        {
                            FCT = new FuelCostTag(Row);
                            FuelCostTagList.Add(FCT);
                        }
                    }
                }
            }
            return FuelCostTagList;
        }


        protected int m_TagID;
        protected string m_ComponentName = string.Empty;
        protected string m_VarName = string.Empty;

        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj is FuelCostTag)
            {
                FuelCostTag Other = obj as FuelCostTag;
                // Sort order is ComponentName, then VarName, then TagID. Names compare with the
                // culture-sensitive string.CompareTo, so the order can depend on the current
                // culture. Both names are expected to be non-null, as they are when built from the
                // constructors shown.
                int nCompare = ComponentName.CompareTo(Other.ComponentName);
                if (nCompare == 0)
                {
                    nCompare = VarName.CompareTo(Other.VarName);
                }
                if (nCompare == 0)
                {
                    nCompare = TagID.CompareTo(Other.TagID);
                }
                return nCompare;
            }
            // Comparing with null or with any other type throws rather than sorting it first.
            throw new ArgumentException("object is not a FuelCostTag");        
        }

        #endregion
        #endregion Nonpublic Members
    }
}
