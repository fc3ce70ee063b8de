using System;
using TellaTec;

namespace FensaRa
{
    /// <summary>
    /// ETAP/Trip support object
    /// </summary>
    public unsafe abstract class ETAPDataSupport
    {
        /// <summary>
        /// These are the severity codes passed to IEngineCallbacks.PutMessage by the tag classes.
        /// </summary>
        public static readonly uint MSG_ERROR = 2;
        public static readonly uint MSG_WARN  = 3;
        public static readonly uint MSG_INFO  = 4;

        public ETAPDataSupport(string ID, LordelinDBID dbid, string VarName)
        {
            m_ID = ID;
            m_DBID = dbid;

            m_VarName = VarName;
        }

        /// <summary>
        /// The friendly name of the object
        /// </summary>
        internal string m_ID = String.Empty;

        /// <summary>
        /// DB Address for this object
        /// </summary>
        protected LordelinDBID m_DBID;

        /// <summary>
        /// Name of the variable dictating the operation.
        /// </summary>
        internal string m_VarName = String.Empty;

        /// <summary>
        /// Cache this for better performance.
        /// </summary>
        protected ILSData* m_ILSData = null;

        /// <summary>
        /// Reset sets this back to true together with a null m_ILSData. Derived LookupData
        /// implementations are expected to repopulate the pointer when it is true.
        /// </summary>
        protected bool m_NeedLookup = true;

        // Set this to false when Configured should not contain valid data
        protected bool m_ShouldBeValid = true;

        /// <summary>
        /// Derived classes decide how to report a missing, mistyped or bad-quality tag. This base
        /// class never calls these itself.
        /// </summary>
        public abstract void DataNotFound();

        public abstract void DataWrongType();

        public abstract void DataNotQuality();

        public abstract bool IsCorrectType();

        public abstract void LookupData();
        
        internal IEngineCallbacks m_Callbacks;

        /// <summary>
        /// Reset the object's state. Allows a client to reconfigure.
        /// </summary>
        public void Reset()
        {
            // The cached pointer into engine memory is dropped so the next access looks the tag up
            // again. Call this whenever the callbacks or the underlying data map change.
            m_ILSData = null;
            m_NeedLookup = true;
        }

        /// <summary>
        /// Sets the callbacks on this object (on demand if SetCallbacks is not done first)
        /// </summary>
        public void SetCallbacks(IEngineCallbacks Callbacks)
        {
            // New callbacks can point to different engine data, so the cached pointer must be
            // invalidated. That is why Reset runs here.
            m_Callbacks = Callbacks;
            Reset();
        }

        /// <summary>
        /// Retrieves the &lt;DBID&gt; of the object.
        /// </summary>
        /// <returns></returns>
        internal LordelinDBID GetDBID()
        {
            return m_DBID;
        }

        /// <summary>
        /// Tests the passed in value against the underlying DBID
        /// </summary>
        /// <param name="_DBID"></param>
        /// <returns></returns>
        public bool MatchDBID(sDBID _DBID)
        {
            // Unassigned tags will report fetch fail
            if (null == m_DBID)
            {
                return false;
            }
            return (0 == m_DBID.CompareTo(_DBID));
        }

        /// <summary>
        /// Retrieves the &lt;ID&gt; of the object (used in "tag" substitution).
        /// </summary>
        /// <returns></returns>
        public string GetID()
        {
            return m_ID;
        }

        /// <summary>
        /// Get the subsystem of this tag.
        /// </summary>
        /// <returns></returns>
        public ushort GetSubsystem()
        {
            // Returns 0 when there are no callbacks, the tag is flagged not valid, or the lookup
            // finds nothing. Callers cannot tell these cases apart from a real subsystem 0.
            if (null != m_Callbacks && m_ShouldBeValid)
            {
                // Get ETAP's cached version of the lookup.              
                LookupData();
                if (null != m_ILSData)
                {
                    return (*m_ILSData).subsystem;
                }
            }
            return 0;
        }

        public ushort GetSubSystem()
        {
            return (GetSubsystem());
        }

        /// <summary>
        /// Gets the subsystem of the object.
        /// </summary>
        public ushort Subsystem
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return GetSubsystem();
            }
        }

        /// <summary>
        /// Uses d1's subsystem if it resolves, otherwise d2's, otherwise 0. Both arguments must be
        /// non-null.
        /// </summary>
        public static ushort GetSubsystem(ETAPDataSupport d1, ETAPDataSupport d2)
        {
            if (null != d1.m_Callbacks && d1.ShouldBeValid)
            {
                // Get ETAP's cached version of the lookup.              
                d1.LookupData();
                if (null != d1.m_ILSData)
                {
                    return (*d1.m_ILSData).subsystem;
                }
            }

            if (null != d2.m_Callbacks && d2.ShouldBeValid)
            {
                // Get ETAP's cached version of the lookup.              
                d2.LookupData();
                if (null != d2.m_ILSData)
                {
                    return (*d2.m_ILSData).subsystem;
                }
            }

            return 0;
        }

        /// <summary>
        /// Active Schedules will NOT update their state, active schedules no longer reside in the Engine Memory Map.
        /// It appears that they are "disconnected" after the triggerCalc takes over!
        /// </summary>
        public bool ShouldBeValid
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                return m_ShouldBeValid;
            }

            [System.Diagnostics.DebuggerStepThrough]
            set
            {
                // Setting this false makes value reads report not-connected quality without
                // touching engine memory.
                m_ShouldBeValid = value;
            }

        }
    }
}
