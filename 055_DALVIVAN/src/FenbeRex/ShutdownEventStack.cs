using System;
using System.Collections;
using System.Security.Policy;
using System.Threading;

namespace FenbeRex
{
    /// <summary>
    /// Cannot invoke an event handler that calls a managed C++/CLI instance 
    /// from an unmanaged thread (e.g. AppDomain terminator thread).  Attempting 
    /// this will cause a 0xC0000005 exception in the IJWHost.dll.
    /// 
    /// This wrapper class allows finalizer code to register a delegate in a 
    /// list, and only when the AppDomain is exiting will it call all of the 
    /// registered finalizer delegates.  This provides for a reliable way to 
    /// execute your unmanaged cleanup code during AppDomain exit without 
    /// causing the problems of the default System.GC.Finalize().
    /// 
    /// Sample usage -
    /// --------
    /// 
    /// ShutdownEventStack.Instance.Register(new System.EventHandler(this.YourFinalizeFunction));
    ///     
    /// </summary>
    internal class ShutdownEventStack : System.Collections.Stack
    {
        /// <summary>Ensures storage structure is thread-safe.</summary>
        static private object _syncRoot;
        /// <summary>Singleton instance of this class.</summary>
        static internal ShutdownEventStack Instance;

        /// <summary>
        /// Public interface
        /// Please provide an instance delegate of this form -
        /// public void YourFinalizeFunction( object sender, EventArgs e ) { ... }
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal void Register(System.EventHandler handler)
        {
            bool lockTaken = false;
            // Marks the following try block as a constrained execution region so its finally runs
            // even under thread abort or out-of-memory.
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                // Declare our intent to enlist and set flags appropriately.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                // The ref overload sets lockTaken only once the lock is really held, so the
                // finally releases it only in that case.
                Monitor.Enter(_syncRoot, ref lockTaken);
                // Prepares the handler ahead of time so shutdown does not have to compile it when
                // the runtime is tearing down.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                // The base class is a Stack, so handlers are enumerated last-registered first when
                // shutdown runs them.
                Push(handler);
            }
            finally
            {
                // We must track the success of this enlistment to ensure 
                // that we properly release the lock in all cases.
                if (lockTaken)
                {
                    // Exit must follow only a successful Enter, otherwise Monitor throws
                    // SynchronizationLockException.
                    Monitor.Exit(_syncRoot);
                }
            }
        }

        [System.Security.SecurityCritical]
        static ShutdownEventStack()
        {
            // The lock object is created before Instance, because the constructor hooks events
            // whose handler locks on it.
            _syncRoot = new object();
            Instance = new ShutdownEventStack();
        }

        [System.Security.SecuritySafeCritical]
        private ShutdownEventStack()
        {
            // Hook into the AppDomain unload and process exit events.
            EventHandler handler = new EventHandler(this.OnShutdown);
            AppDomain.CurrentDomain.DomainUnload += handler;
            // Both events share one handler, so if both fire the registered handlers run twice and
            // each must tolerate a repeat call.
            AppDomain.CurrentDomain.ProcessExit += handler;
        }

        /// <summary>Called by the runtime only on application exit.</summary>
        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void OnShutdown(object sender, System.EventArgs e)
        {
            bool lockTaken = false;
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
                // Register and shutdown share this lock, so a registration racing with shutdown
                // waits rather than changing the stack mid-enumeration.
                Monitor.Enter(_syncRoot, ref lockTaken);
                // Executing finalizers now.
                foreach (EventHandler handler in this) handler(sender, e);
            }
            finally
            {
                // Same rule as in Register: release only a lock that Enter reported as taken.
                if (lockTaken)
                {
                    Monitor.Exit(_syncRoot);
                }
            }
        }
    }
}
