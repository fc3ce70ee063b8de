/*
 * Wraps a native CServerTracker held through an unmanaged pointer, forwarding configuration,
 * queries and commands to it and turning its native callbacks into managed events. The constructor
 * creates the native object and registers two managed delegates as function pointers. Native code
 * then calls ServerChangedCallback when the active server changes and ServerStateCallback for each
 * server's state, and these fan out to the matching events. Each public method reads the tracker
 * pointer and falls back to a default (false, 0 or DOWN) once it is null, which is the case after
 * disposal.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TalvaNor
{
    /// <summary>
    /// ServerStateCallback casts the native SERVER_STATE into this enum by number, so each value
    /// here stands for the native state with the same number; NUM_SERVER_STATES is a count, not a
    /// state.
    /// </summary>
    public enum SERVER_STATUS
    {
        STATE_UNKNOWN = 0,
        DOWN = 1,
        STARTING = 2,
        MANUAL = 3,
        LOADING_DB = 4,
        COLD = 5,
        CONNECTING_CLIENTS = 6,
        CONNECTING_GROUPS = 7,
        WARM = 8,
        ACTIVE = 9,
        LOADING_NEW_DB = 10,
        FLUSHING_DB = 11,
        DISC_OPC = 12,
        NUM_SERVER_STATES = 13
    };   

    /// <summary>
    /// Both callback delegates are handed to native code as raw function pointers, so their
    /// signatures must match what the native tracker calls; U1 marshals each bool as a single byte.
    /// </summary>
    public delegate void CallBackDelegate(uint srv);
    public delegate void CallBackStateDelegate(uint serverNum, TalvaNor.SERVER_STATE svrstate, [MarshalAs(UnmanagedType.U1)] bool connected, [MarshalAs(UnmanagedType.U1)] bool isLeader );

    // Define the event handlers.
    public delegate void ActiveServerChangedHandler(UInt32 value0);
    /// <summary>
    /// Per-server handler: receives the state already folded to DOWN when the server is not
    /// connected, plus whether that server is leader.
    /// </summary>
    public delegate void ServerStateChangedHandler(SERVER_STATUS svrstatus, [MarshalAs(UnmanagedType.U1)] bool isLeader);

    public class PMServerTracker : IDisposable
    {
        #region Privat Variables

        /// <summary>
        /// Native tracker owned by this instance; set in the constructor and set to null in
        /// DisposeActually, which every public method checks before use.
        /// </summary>
        private unsafe CServerTracker* tracker;

        // Keep track of the gc handles for the callbacks, to make sure they are not collected.
        private System.Runtime.InteropServices.GCHandle gch;
        /// <summary>
        /// gch and sgch keep the two callback delegates reachable while native code holds their
        /// function pointers; without them the GC could collect a delegate and a later native
        /// callback would jump into freed code.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle sgch;

        /// <summary>
        /// Combined handler lists behind the events; one list for active-server changes, then one
        /// per server number 1 to 4.
        /// </summary>
        private ActiveServerChangedHandler CallBackServerChanged;
        private ServerStateChangedHandler CallBackServer1Changed;
        private ServerStateChangedHandler CallBackServer2Changed;
        private ServerStateChangedHandler CallBackServer3Changed;
        private ServerStateChangedHandler CallBackServer4Changed;
        #endregion

        #region Privat Methods

        /// <summary>
        /// Invoked from native code with the new active server number and passed unchanged to
        /// OnServerChanged subscribers.
        /// </summary>
        private void ServerChangedCallback(uint srv)
        {
            if (null != CallBackServerChanged)
            {
                CallBackServerChanged(srv);
            }
        }

        private void ServerStateCallback(uint serverNum, TalvaNor.SERVER_STATE svrstate, [MarshalAs(UnmanagedType.U1)] bool connected, [MarshalAs(UnmanagedType.U1)] bool isLeader)
        {
            // A server that is not connected is reported as DOWN whatever its last state was; for
            // example, connected false with state ACTIVE yields DOWN (1).
            SERVER_STATUS stat = connected ? (SERVER_STATUS)svrstate : SERVER_STATUS.DOWN; 

            // serverNum is one-based here, unlike the zeroBasedServerNum methods below; any number
            // outside 1 to 4 is dropped without raising an event.
            if (1 == serverNum)
            {
                if (null != CallBackServer1Changed)
                    CallBackServer1Changed(stat, isLeader);
            }
            else if (2 == serverNum)
            {
                if (null != CallBackServer2Changed)
                    CallBackServer2Changed(stat, isLeader);
            }
            else if (3 == serverNum)
            {
                if (null != CallBackServer3Changed)
                    CallBackServer3Changed(stat, isLeader);
            }
            else if (4 == serverNum)
            {
                if (null != CallBackServer4Changed)
                    CallBackServer4Changed(stat, isLeader);
            }
        }

        private void DisposeAlways() {
            DisposeActually();
        }

        /// <summary>
        /// Both dispose routes end here, so this must be safe to run twice: the null check skips
        /// everything once the pointer is cleared.
        /// </summary>
        private void DisposeActually() {
            unsafe {
                CServerTracker* current = this.tracker;
                if (current != null)
                {
                    // Each native callback is cleared before its GCHandle is freed, so the native
                    // side holds no pointer to a delegate that can be collected.
                    current->SetupServerCallbacks(null);
                    this.gch.Free();
                    this.tracker->SetupServerStateCallbacks(null);
                    this.sgch.Free();
                }
                try {
                    CServerTracker* toDelete = this.tracker;
                    if (toDelete != null)
                    {
                        // Deletes the native object, then clears the pointer so later calls and a
                        // second dispose see null; an exception from the delete is swallowed and
                        // leaves the pointer set.
                        toDelete->__vecDelDtor(1u);
                        this.tracker = null;
                    }
                }
                catch(System.Exception ) { }
            }
        }

        #endregion

        #region Public Events

        public event ActiveServerChangedHandler OnServerChanged
        {
            // Synchronized locks the instance, so concurrent add and remove calls cannot lose a
            // handler while rebuilding the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CallBackServerChanged = (ActiveServerChangedHandler)Delegate.Combine(CallBackServerChanged, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CallBackServerChanged = (ActiveServerChangedHandler)Delegate.Remove(CallBackServerChanged, value); }
        }

        public event ServerStateChangedHandler OnServer1StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CallBackServer1Changed = (ServerStateChangedHandler)Delegate.Combine(CallBackServer1Changed, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CallBackServer1Changed = (ServerStateChangedHandler)Delegate.Remove(CallBackServer1Changed, value); }
        }

        public event ServerStateChangedHandler OnServer2StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CallBackServer2Changed = (ServerStateChangedHandler)Delegate.Combine(CallBackServer2Changed, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CallBackServer2Changed = (ServerStateChangedHandler)Delegate.Remove(CallBackServer2Changed, value); }
        }

        public event ServerStateChangedHandler OnServer3StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CallBackServer3Changed = (ServerStateChangedHandler)Delegate.Combine(CallBackServer3Changed, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CallBackServer3Changed = (ServerStateChangedHandler)Delegate.Remove(CallBackServer3Changed, value); }
        }

        public event ServerStateChangedHandler OnServer4StateChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { CallBackServer4Changed = (ServerStateChangedHandler)Delegate.Combine(CallBackServer4Changed, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { CallBackServer4Changed = (ServerStateChangedHandler)Delegate.Remove(CallBackServer4Changed, value); }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creating the native tracker and registering callbacks happen together, so native code
        /// can raise events from the moment construction returns.
        /// </summary>
        public PMServerTracker()
        {
            unsafe
            {
                tracker = CServerTracker.Create();
                CallBackDelegate serverCallback = new CallBackDelegate(ServerChangedCallback);
                // The handle is taken before the function pointer is passed on, keeping the
                // delegate alive for as long as native code may call it.
                gch = GCHandle.Alloc(serverCallback);
                tracker->SetupServerCallbacks((void*)Marshal.GetFunctionPointerForDelegate(serverCallback));
                CallBackStateDelegate stateCallback = new CallBackStateDelegate(ServerStateCallback);
                sgch = GCHandle.Alloc(stateCallback);
                tracker->SetupServerStateCallbacks((void*)Marshal.GetFunctionPointerForDelegate(stateCallback));
            }
        }

        /// <param name="localServer">number of the server this program runs on, 0 for none</param>
        /// <param name="count">number of configured servers (1 to 4)</param>
        public void Initialize(UInt32 localServer, UInt32 count, string server1, string pipe1, string server2, string pipe2,
            string server3, string pipe3, string server4, string pipe4)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    // Both arrays always hold four entries in server order; count tells the native
                    // side how many of them apply, and unused slots may be null.
                    st->Initialize(localServer, count, new string[] { server1, server2, server3, server4 },
                        new string[] { pipe1, pipe2, pipe3, pipe4 });
                }
            }
        }

        /// <param name="ms">timeout milliseconds</param>
        public void SetTimeOut(UInt32 ms)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    st->SetTimeOut(ms);
                }
            }
        }
 
        /// <param name="ms">milliseconds</param>
        public void SetLoop(UInt32 ms)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    st->SetLoop(ms);
                }
            }
        }
 
        /// <summary>
        /// Returns false without a native tracker; otherwise the result comes from the native Run.
        /// </summary>
        public bool Run()
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->Run();
                }
            }

            return false;
        }

        public bool IsInitialized()
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->IsInitialized();
                }
            }

            return false;
        }

        public UInt32 GetNumberOfServers()
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->GetNumberOfServers();
                }
            }

            return 0;
        }

        /// <summary>
        /// The server number is passed through as given; unlike the methods below, the parameter
        /// name does not say whether it is zero-based.
        /// </summary>
        public bool IsServerAlive(UInt32 serverNum)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->IsServerAlive(serverNum);
                }
            }

            return false;

        }

        public UInt32 GetActiveServer()
        {
            // The native result is routed through Int32 before the final UInt32 cast; with no
            // tracker the result is 0.
            Int32 r = 0;
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    r = (Int32)st->GetActiveServer();
                }
            }

            return (UInt32)r;
        }

        /// <summary>
        /// Index 0 means server 1, so callers converting from the one-based numbers used by the
        /// state events must subtract 1; after disposal this reports DOWN, numerically 1.
        /// </summary>
        public UInt32 GetServerStatus(UInt32 zeroBasedServerNum)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->GetServerStatus(zeroBasedServerNum);
                }
            }

            return (UInt32)SERVER_STATUS.DOWN;
        }

        public bool IsServerLeader(UInt32 zeroBasedServerNum)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->IsServerLeader(zeroBasedServerNum);
                }
            }

            return false;
        }

        /// <summary>
        /// Pause and stop requests report false both when the native call refuses and when the
        /// tracker is already disposed.
        /// </summary>
        public bool SetServerPause(UInt32 zeroBasedServerNum)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->SetServerPause(zeroBasedServerNum);
                }
            }

            return false;
        }

        public bool SetServerStop(UInt32 zeroBasedServerNum)
        {
            unsafe
            {
                CServerTracker* st = tracker;
                if (st != null)
                {
                    return st->SetServerStop(zeroBasedServerNum);
                }
            }

            return false;
        }

        #endregion

        #region IDisposable Members

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Either branch releases the native object and both callback handles; the flag only
            // selects the route.
            if (disposing) { DisposeAlways(); }
            else { DisposeActually(); }
            return;
        }

        public void Dispose()
        {
            Dispose(true);
            // The native resources are already released at this point, so finalization is
            // suppressed.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
