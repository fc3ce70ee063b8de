using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ZentaRa
{
    /// <summary>
    ///This class wraps the generated EASummaryTableAdapter class and provides all
    ///the methods needed by OPCON.
    /// </summary>
    public class EASummary
    {

        #region Public Members

        /// <summary>
        ///Gets all EA Summary records after the givent time.
        /// </summary>
        /// <param name="_Time">time after which EA Summary records are selected</param>
        /// <param name="cs">Connection string specifier</param>
        /// <param name="currentDependency">An out parameter of SqlDependency used by a DB caching class to wait for changes in the query results</param>
        /// <returns>A list of EASummary objects</returns>
        public static List<EASummary> GetEASummaries(DateTime _Time, ConnectionStringSettings cs, ref SqlDependency currentDependency)
        {
            // Each call builds a new adapter, so nothing is cached between calls apart from the
            // dependency handed back through currentDependency.
            EASummaryTableAdapter ta = new EASummaryTableAdapter(cs);
            // Passes currentDependency by ref so the caller can keep it and learn when these query
            // results change.
            EASummaryDataTable dt = ta.GetData(_Time, ref currentDependency);

            // A null table and an empty table both give null, not an empty list, so callers must
            // null-check the result.
            if (null == dt || 1 > dt.Count)
            {
                return null;
            }

            List<EASummary> easummarylist = new List<EASummary>();

            // Each wrapper keeps a reference to its row rather than a copy, so later reads see
            // whatever the row holds at that time.
            foreach (EASummaryRow row in dt)
            {
                if (row != null)
                {
                    easummarylist.Add(new EASummary(row));
                }
            }

            return easummarylist;
        }

        /// <summary>
        ///The ElementID that identifies the element this summary concerns.
        /// </summary>
        public string ElementID
        {
            get
            {
                // Returns an empty string, never null, when there is no row.
                if (m_Row != null)
                {
                    return m_Row.ElementID;
                }
                return string.Empty;
            }
        }

        // C0+
        public float C0Plus
        {
            get
            {
                // A missing row, a DBNull column or any other read error all give 0. A stored zero
                // cannot be told apart from a missing value.
                try
                {
                    if (null != m_Row)
                    {
                        return m_Row.C0Plus;
                    }
                }
                catch
                {
                    // Ignore exceptions, simply return 0 as the default
                }
                return 0;
            }
        }

        // C1+
        public float C1Plus
        {
            get
            {
                // Same rule as C0Plus: no row, a null column or any read error gives 0.
                try
                {
                    if (null != m_Row)
                    {
                        return m_Row.C1Plus;
                    }
                }
                catch
                {
                    // Ignore exceptions, simply return 0 for default
                }
                return 0;
            }
        }

        // C0-
        public float C0Minus
        {
            get
            {
                // Same rule as C0Plus: no row, a null column or any read error gives 0.
                try
                {
                    if (null != m_Row)
                    {
                        return m_Row.C0Minus;
                    }
                }
                catch
                {
                    // Ignore exceptions, simply return 0 as the default
                }
                return 0;
            }
        }

        // C1-
        public float C1Minus
        {
            get
            {
                // Same rule as C0Plus: no row, a null column or any read error gives 0.
                try
                {
                    if (null != m_Row)
                    {
                        return m_Row.C1Minus;
                    }
                }
                catch
                {
                    // Ignore exceptions, simply return 0 as the default
                }
                return 0;
            }
        }

        // Fuel Cost
        public float FuelCost
        {
            get
            {
                // Same rule as C0Plus: no row, a null column or any read error gives 0.
                try
                {
                    if (null != m_Row)
                    {
                        return m_Row.FuelCost;
                    }
                }
                catch
                {
                    // Ignore exceptions, simply return 0 as the default
                }
                return 0;
            }
        }

        /// <summary>
        /// Lets the caller know whether or not this summary is still valid or whether it needs to be refreshed.
        /// </summary>
        public bool Valid
        {
            get
            {
                // Starts true and only ever turns false, through OnCacheRefreshedEvent. Once
                // false, the object stays stale and the caller must fetch a new one with
                // GetEASummaries.
                return m_Valid;
            }
        }

        /// <summary>
        /// Event handler that invalidates the object if there is a cache refresh of type CacheTypeEASummary.
        /// </summary>
        /// <param name="sender">Object that is the owner of this callback.</param>
        /// <param name="ty">A constant of type OpConCacheTypeEnum stating which cache has been refreshed.</param>
        public void OnCacheRefreshedEvent(object sender, OpConCacheTypeEnum ty)
        {
            // Refreshes of other cache types leave the object valid.
            if (OpConCacheTypeEnum.CacheTypeEASummary == ty)
            {
                m_Valid = false;
            }
        }


        #endregion Public Members

        #region Nonpublic Members
        internal EASummaryRow m_Row;

        protected bool m_Valid = true;


        /// <summary>
        ///Hiding the constructors, creation must be done by calling on GetEASummaries().
        /// </summary>
        /// <param name="_Row">EASummaryRow from the data table adapter.</param>
        internal EASummary(EASummaryRow _Row)
        {
            // Keeps the row itself, not a copy.
            this.m_Row = _Row;
        }

        #endregion Nonpublic Members
    }
}
