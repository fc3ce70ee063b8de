/*
 * Gives the rest of the program one entry point for picking which of up to four configured servers
 * to query and for reading tag, area and tariff lists from that server. The constructor reads
 * application settings once and, when more than one server is configured, creates a
 * `TalvaNor.PMServerTracker`, starts it and takes its active server number. `m_ServerNumber` is
 * the shared state: every query and connection-settings method passes it to the
 * `TalvaNor.DataConsistencyAccess` helpers or to `AreaEntryDescriptor` and `Tariff`. When the
 * tracker reports a change, `ServerChangeHandler` reloads that number and raises
 * `ActiveServerChanged`, so later queries go to the new server.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;

namespace ZentaRa
{
    public class InterchangeClient
    {
        /// <summary>
        /// Created only when the configured server count parses to 2, 3 or 4; it stays assigned
        /// even if `Run` fails, so `HookServerCallback` can return true while no change handler is
        /// subscribed.
        /// </summary>
        protected TalvaNor.PMServerTracker m_ServerTracker = null;
        /// <summary>
        /// Starts at 1 and stays 1 when the tracker is absent or `Run` returns false.
        /// </summary>
        protected uint m_ServerNumber = 1;

        public InterchangeClient()
        {
            InitializeServerTracker();
        }

        #region Server Change Event
        /// <summary>
        /// Backing delegate for `ActiveServerChanged`; `ServerChangeHandler` invokes it directly.
        /// </summary>
        ActiveServerChangedEvent sce;
        /// <summary>
        /// Event broadcast when the server number has changed.
        /// </summary>
        public event ActiveServerChangedEvent ActiveServerChanged
        {
            add
            {
                // Lock-free subscribe: build the combined delegate from a snapshot, then swap it
                // in only if `sce` still holds that snapshot. If another thread changed `sce`
                // meanwhile, `CompareExchange` returns the newer value and the loop retries with
                // it, so no subscriber is lost.
                ActiveServerChangedEvent current = this.sce;
                ActiveServerChangedEvent backup;
                do
                {
                    backup = current;
                    ActiveServerChangedEvent composed = (ActiveServerChangedEvent)System.Delegate.Combine(backup, value);
                    current = System.Threading.Interlocked.CompareExchange<ActiveServerChangedEvent>(
                        ref this.sce, composed, backup);
                }
                while ((object)current != (object)backup);
            }
            remove
            {
                // Same compare-and-swap retry as `add`, with `Delegate.Remove` in place of
                // `Combine`.
                ActiveServerChangedEvent current = this.sce;
                ActiveServerChangedEvent backup;
                do
                {
                    backup = current;
                    ActiveServerChangedEvent composed = (ActiveServerChangedEvent)System.Delegate.Remove(backup, value);
                    current = System.Threading.Interlocked.CompareExchange<ActiveServerChangedEvent>(
                        ref this.sce, composed, backup);
                }
                while ((object)current != (object)backup);
            }
        }
        #endregion

        internal void InitializeServerTracker()
        {
            NameValueCollection Settings = System.Configuration.ConfigurationManager.AppSettings;
            string ServerCount = Settings["PM Server Count"];
            // Accepts only a single character from '0' to '4', so "3" is used while a missing key,
            // "5" or "12" is ignored and leaves the client on server 1 without a tracker.
            if (ServerCount != null && 1 == ServerCount.Length && '0' <= ServerCount[0] && '4' >= ServerCount[0])
            {
                uint ServerTrackerCount = uint.Parse(ServerCount);
                // Counts of 0 and 1 also skip the tracker; only "2", "3" or "4" create one.
                if (1 < ServerTrackerCount)
                {
                    m_ServerTracker = new TalvaNor.PMServerTracker();
                    // All four server/pipe pairs are passed whatever the count; a key missing from
                    // AppSettings arrives as null.
                    m_ServerTracker.Initialize(0, ServerTrackerCount,
                        Settings["PM Server1"], Settings["PM PipeName1"],
                        Settings["PM Server2"], Settings["PM PipeName2"],
                        Settings["PM Server3"], Settings["PM PipeName3"],
                        Settings["PM Server4"], Settings["PM PipeName4"]);
                    // The active server is read and the handler subscribed only after `Run`
                    // reports success.
                    if (m_ServerTracker.Run())
                    {
                        m_ServerNumber = m_ServerTracker.GetActiveServer();

                        m_ServerTracker.OnServerChanged += new TalvaNor.ActiveServerChangedHandler(ServerChangeHandler);
                    }
                }
            }
        }

        /// <summary>
        /// Gets which pool entry of the server connection.
        /// </summary>
        public uint ServerNumber
        {
            get
            {
                return m_ServerNumber;
            }
        }

        /// <summary>
        /// Subscribes the caller straight to the tracker's event instead of `ActiveServerChanged`;
        /// returns false when no tracker exists.
        /// </summary>
        public bool HookServerCallback(TalvaNor.ActiveServerChangedHandler NewHandler)
        {
            bool result = false;
            if (null != m_ServerTracker)
            {
                m_ServerTracker.OnServerChanged += NewHandler;
                result = true;
            }
            return result;
        }

        public bool UnHookServerCallback(TalvaNor.ActiveServerChangedHandler OldHandler)
        {
            bool result = false;
            if (null != m_ServerTracker)
            {
                m_ServerTracker.OnServerChanged -= OldHandler;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The `Server` argument is not used; the number is read again from the tracker and then
        /// sent to `ActiveServerChanged` subscribers.
        /// </summary>
        internal void ServerChangeHandler(uint Server)
        {
            if (null != m_ServerTracker)
            {
                m_ServerNumber = m_ServerTracker.GetActiveServer();
                if (null != sce)
                {
                    sce(m_ServerNumber);
                }
            }
        }

        /// <summary>
        /// Get the area list from the active server
        /// </summary>
        /// <returns></returns>
        public List<AreaEntryDescriptor> GetAreaList()
        {
            List<AreaEntryDescriptor> areaList = AreaEntryDescriptor.GetAreaList(m_ServerNumber);
            return areaList;
        }

        public List<AreaEntryDescriptor> GetAreaNameList()
        {
            List<AreaEntryDescriptor> nameList = AreaEntryDescriptor.GetAreaNameList(m_ServerNumber);
            return nameList;
        }

        /// <summary>
        /// Builds one `FuelCostTag` per non-null row; when the query returns no table the list is
        /// empty.
        /// </summary>
        public List<FuelCostTag> GetFuelCostTagList()
        {
            List<FuelCostTag> FuelTagList = new List<FuelCostTag>();
            DataTable table = GetFuelCostTagData();
            if (null != table)
            {
                FuelCostTag fuelTag;
                foreach (DataRow dataRow in table.Rows)
                {
                    if (null != dataRow)
                    {
                        fuelTag = new FuelCostTag(dataRow);
                        FuelTagList.Add(fuelTag);
                    }
                }
            }
            return FuelTagList;
        }

        internal DataTable GetFuelCostTagData()
        {
            DataTable Data = null;
            System.Configuration.ConnectionStringSettings cs = GetConnectionStringSettings_Snapshot();
            if (cs != null)
            {
                // Fuel cost tags are the `Tags` rows whose `MType` is 'FC', read from the snapshot
                // database of the current server.
                string sql = "SELECT [TAGID], [ComponentName], [VarName] FROM Tags WHERE [MType]='FC'";
                Data = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sql);
            }
            return Data;
        }

        public List<string> GralmeRixMWTagList()
        {
            List<string> tagList = new List<string>();
            DataTable table = GralmeRixMWTagData();
            if (null != table)
            {
                string tag;
                for (int i = 0; i < table.Rows.Count; ++i)
                {
                    DataRow dataRow = table.Rows[i];
                    // Column 1 is `ComponentName` by the SELECT order in `GralmeRixMWTagData`, so
                    // changing that column list changes what this returns.
                    tag = dataRow[1].ToString().Trim();
                    tagList.Add(tag);
                }
            }
            return tagList;
        }

        internal DataTable GralmeRixMWTagData()
        {
            DataTable Data = null;
            System.Configuration.ConnectionStringSettings cs = GetConnectionStringSettings_Snapshot();
            if (cs != null)
            {
                string sql = "SELECT [TAGID], [ComponentName], [VarName], [MType], [MArea], [MZone], [ElementID] FROM Tags WHERE VarName='oMWScanned'";
                Data = TalvaNor.DataConsistencyAccess.GetDataTable(cs, sql);
            }
            return Data;
        }

    /// <summary>
    /// The entity overload always uses catalog "RalmeRix"; the string overload below uses
    /// `ETCUSTOM` with the given catalog.
    /// </summary>
    public System.Configuration.ConnectionStringSettings GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES db)
    {
        return TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(m_ServerNumber, db, "RalmeRix");
    }
    public System.Configuration.ConnectionStringSettings GetConnectionStringSettings(string initialCatalog)
    {
        return TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(m_ServerNumber, TalvaNor.DATABASE_ENTITIES.ETCUSTOM, initialCatalog);
    }
    /// <summary>
    /// Gets the connection settings of the snapshot database on the active server
    /// </summary>
    /// <returns></returns>
    public System.Configuration.ConnectionStringSettings GetConnectionStringSettings_Snapshot()
    {
        return TalvaNor.DataConsistencyAccess.GetConnectionStringSettings(m_ServerNumber, TalvaNor.DATABASE_ENTITIES.ETSNAPSHOT, "ETSnapshot");
    }
        /// <summary>
        /// Attempts to establish a connection.
        /// </summary>
        /// <param name="ErrorMessage">Set if connection fails</param>
        /// <returns>bool to state if connection established.</returns>
        public bool CheckConnection(TalvaNor.DATABASE_ENTITIES db, ref string ErrorMessage)
        {
            // `CreateDbConnection` may return null and fill `ErrorMessage`; the private overload
            // then returns false and keeps that message.
            DbConnection DC = TalvaNor.DataConsistencyAccess.CreateDbConnection(GetConnectionStringSettings(db), ref ErrorMessage);
            return CheckConnection(DC, ref ErrorMessage);
        }
        /// <summary>
        /// Attempts to establish a connection.
        /// </summary>
        /// <param name="ErrorMessage">Set if connection fails</param>
        /// <returns>bool to state if connection established.</returns>
        public bool CheckConnection(string initialCatalog, ref string ErrorMessage)
        {
            DbConnection DC = TalvaNor.DataConsistencyAccess.CreateDbConnection(GetConnectionStringSettings(initialCatalog), ref ErrorMessage);
            return CheckConnection(DC, ref ErrorMessage);
        }
        /// <summary>
        /// Opens and immediately closes the connection as a reachability test; an exception's
        /// message goes into `ErrorMessage` and nulling `DC` makes the result false.
        /// </summary>
        private bool CheckConnection(DbConnection DC, ref string ErrorMessage)
        {
            if (null != DC)
            {
                try
                {
                    DC.Open();
                    DC.Close();
                }
                catch (Exception problem)
                {
                    DC = null;
                    ErrorMessage = problem.Message;
                }
            }
            return !(null == DC);
        }
        /// <summary>
        /// Get interchange tariff rate name list
        /// </summary>
        /// <returns></returns>
        public List<string> GetTariffNameList()
        {
            List<string> tariffNameList = Tariff.GetTariffNameList(m_ServerNumber);
            return tariffNameList;
        }

        /// <summary>
        /// Returns the part of the xml that follows the namespace declarations after the class name.
        /// </summary>
        internal static string XmlFragment(string FullXml, string ClassName)
        {
            // `start` is one character past the end of the first occurrence of `ClassName`.
            int start = FullXml.IndexOf(ClassName) + ClassName.Length + 1;
            if (0 < start)
            {
                // Skip the namespace declarations after the class name.
                int p = FullXml.IndexOf("xmlns:", start);
                // Each `xmlns:` found moves `start` to just past the closing quote of its value,
                // so after the loop `start` follows the last namespace declaration.
                while (-1 < p)
                {
                    // find the end of the namespace
                    int end = FullXml.IndexOf("=\"", p);
                    if (-1 < end)
                    {	// Move past the namespace value
                        int close = FullXml.IndexOf('"', end + 2);
                        if (-1 == close)
                        {
                            break;
                        }
                        start = close + 1;
                    }
                    p = FullXml.IndexOf("xmlns:", start);
                }
                // The slice begins one character after `start`, skipping the character that
                // follows the last closing quote, and ends three characters before the end of
                // `FullXml`.
                string result = FullXml.Substring(start + 1, FullXml.Length - start - 4);;
                return result;
            }
            return FullXml;
        }

    }

}
