/*
 * Tracks the connection strings for which SqlDependency.Start has succeeded, so that each string
 * is started only once per manager. Start checks and updates that list under a lock on the
 * manager. Stop changes nothing and returns false.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;
using System.Data.OleDb;


namespace DordeVex
{
    class SqlDependencyMgr
    {
        private List<string> connectionsStarted;

        public SqlDependencyMgr()
        {
            this.connectionsStarted = new List<string>();
        }

        /// <summary>
        /// Uses exact, case-sensitive string equality, and treats a null or empty string as not
        /// started. List.Find returns null when nothing matches, because null is the default for
        /// string.
        /// </summary>
        private bool IsStarted(string connString)
        {
            bool starteed =  false;

            if (connString != null && connString.Length > 0)
            {
                Predicate<string> pred = 
                    delegate(string sd) 
                    {
                        return sd == connString;
                    };
                if (this.connectionsStarted.Find(pred) == null)
                    starteed = false;
                else
                    starteed = true;
            }
            return starteed;
        }

        /// <summary>
        /// Returns false for a null or empty string, and returns true without calling
        /// SqlDependency.Start again when the string is already recorded. A string is recorded only
        /// after Start returns true.
        /// </summary>
        public bool Start(string connString)
        {
            bool start = true;
            lock (this)
            {
                try
                {
                    if (connString == null || connString.Length < 1)
                        return false;
                    if (this.IsStarted(connString))
                        return start;

                    start = SqlDependency.Start(connString);
                    if (start)
                        this.connectionsStarted.Add(connString);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                }
            }

            return start;
        }

        public bool Stop(string connString)
        {
            return false;
        }
    }
}
