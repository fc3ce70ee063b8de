using System;
using System.Collections.Generic;
using ZentaRa;
using System.Configuration;
using TalvaNor;

namespace DordeVex
{
    /// <summary>
    /// 
    /// This class is going to hold a lot of the basic current state stuff distilled out of OCManager. What we're not doing here is complicating the deadlock
    /// cache infrastructure by putting locks on this class, but we're putting the access for most of the stuff under OpCon in one place.
    /// 
    /// After various file reading options have been brought out of OpConManager, this class will be the interface for all those.
    /// 
    /// </summary>
    class OCStore
    {
        OpConManager mgr;
        InterchangeClient serverTracker;
        public OpConManager Manager { get { return mgr; } }

        /// <summary>
        /// Defaults to server 1 until Initialize reads the tracker's number.
        /// </summary>
        private uint m_serverNumber = 1;
        internal OCStore(OpConManager m)
        {
            mgr = m;
        }

        internal bool Initialize()
        {
            serverTracker = new InterchangeClient();
            // A constructor result is never null, so the else branch never runs.
            if (serverTracker != null)
            {
                serverTracker.HookServerCallback(new ActiveServerChangedHandler(ServerChangeHandler));
                m_serverNumber = serverTracker.ServerNumber;
            }
            else
            {
                m_serverNumber = 1;
            }
            return true;
        }

        internal void ServerChangeHandler(UInt32 Server)
        {
            // Repeated notices for the current server are ignored; the manager hears only real
            // changes, with the old and new numbers.
            if (Server != m_serverNumber)
            {
                uint oldServerNumber = m_serverNumber;
                m_serverNumber = Server;
                if (mgr != null)
                {
                    mgr.ServerChanged(oldServerNumber, Server);
                }
            }
        }

        /// <summary>
        /// 
        /// This call should return a cache-able version of the currently active area list. This is one of the several events that OCManager is going to loop asking about
        /// until it has a valid value to return. This should probably be done on a cache item with a wait-cycle.
        /// 
        /// </summary>
        public List<AreaEntryDescriptor> GetAreaList()
        {
            if (serverTracker != null)
            {
                return serverTracker.GetAreaList();
            }

            // Returns null before Initialize, so callers must handle a missing list.
            return null;
        }

        public ConnectionStringSettings GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES db)
        {
            if (serverTracker != null)
            {
                return serverTracker.GetConnectionStringSettings(db);
            }
            // Returns null before Initialize; the controllers treat that as a failed refresh.
            return null;
        }

        public string GetConnectionStringSettings(string initialCatalog)
        {
            string connectionString = null;
            if (serverTracker != null)
            {
                ConnectionStringSettings cs = serverTracker.GetConnectionStringSettings(initialCatalog);
                if (cs != null)
                {
                    connectionString = cs.ConnectionString;
                }
            }
            return connectionString;
        }

        /// <summary>
        /// Return the server tracker's server number, or the internal member variable when there is no server tracker.
        /// </summary>
        public uint ServerNumber()
        {
            if (serverTracker != null)
            {
                // Reads the tracker live, so this can differ from m_serverNumber until
                // ServerChangeHandler runs.
                return serverTracker.ServerNumber;
            }

            return m_serverNumber;
        }
    }
}
