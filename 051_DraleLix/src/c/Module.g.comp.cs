/*
 * Collects event handlers in a stack-backed singleton and runs them when the app domain unloads or
 * the process exits. One static lock guards both adding and running, and a serializable exception
 * type sits alongside.
 */
namespace c
{
    internal class ModuleUninitializer : System.Collections.Stack
    {

        private static object @lock;

        internal static c.ModuleUninitializer _ModuleUninitializer;

        [System.Security.SecuritySafeCritical]
        internal void AddHandler(System.EventHandler handler)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            lock (@lock)
            {
                // Prepares the handler for a constrained execution region when it is added, so
                // less work is left for unload time.
                System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
        }

        [System.Security.SecurityCritical]
        static ModuleUninitializer()
        {
            // The lock is created before the instance, so AddHandler never locks on null.
            @lock = new object();
            _ModuleUninitializer = new c.ModuleUninitializer();
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // One delegate serves both events, so each event that fires runs the whole stack.
            System.EventHandler unloadHandler = new System.EventHandler(SingletonDomainUnload);
            System.AppDomain.CurrentDomain.DomainUnload += unloadHandler;
            System.AppDomain.CurrentDomain.ProcessExit += unloadHandler;
        }

        [System.Security.SecurityCritical]
        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        private void SingletonDomainUnload(object source, System.EventArgs arguments)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            lock (@lock)
            {
                // Stack enumeration is last-in first-out: handlers added as A then B run as B then
                // A.
                foreach (System.EventHandler handler in this)
                {
                    handler(source, arguments);
                }
            }
        }
    }

    [System.Serializable]
    internal class OpenMPWithMultipleAppdomainsException : System.Exception
    {

        protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        { }

        public OpenMPWithMultipleAppdomainsException()
        { }
    }
}
