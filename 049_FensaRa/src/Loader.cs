using System;
using System.Reflection;
using TellaTec;

namespace FensaRa
{
    /// <summary>
    /// Class for handling the dynamic loading of the user's manually coded ILSLogic.dll.
    /// </summary>
    public class Loader
    {
        /// <summary>
        /// All user logic loaded or built through this class lives in this domain. Unloading it is
        /// the only way to release those assemblies.
        /// </summary>
        private AppDomain        appDomain = null;

        private RemoteLoader  remoteLoader = null;

        /// <summary>
        /// Simple constructor.
        /// </summary>
        public Loader()
        {
            AppDomainSetup setup = new AppDomainSetup();
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory;

            // Pointer size picks the 32- or 64-bit application name. RemoteLoader is hosted by the one
            // AnyCPU ILSUtils assembly in both cases (the 64-bit copy, 050, is not built).
            if (IntPtr.Size == 8)
            {
                setup.ApplicationName = "DALVIVAN64";
            }
            else
            {
                setup.ApplicationName = "DALVIVAN";
            }

            // Null evidence means the new domain gets the evidence of the creating domain.
            // ApplicationBase is the host's base directory, so the utility assembly is probed from
            // there.
            appDomain = AppDomain.CreateDomain(
                                                "ILSCustomEngine",	// appDomain friendly name
                                                null,				// Evidence
                                                setup
                                                );

            // The type name comes from the local RemoteLoader type. The cast on the unwrapped
            // proxy therefore needs the same type identity in both domains.
            string shadowType = typeof(RemoteLoader).ToString();

            if (IntPtr.Size == 8)
            {
                remoteLoader = (RemoteLoader) appDomain.CreateInstanceAndUnwrap(
                                                                  "ILSUtils",           // Assembly name
                                                                  shadowType             // Type                                                     
                                                                );
            }
            else
            {
                remoteLoader = (RemoteLoader)appDomain.CreateInstanceAndUnwrap(
                                                                  "ILSUtils",           // Assembly name
                                                                  shadowType             // Type                                                     
                                                                );
            }
        }

        /// <summary>
        /// Loads and initializes an assembly by its filename.
        /// </summary>
        /// <param name="ILSLogicFilename">The full filename of the file to load.</param>
        /// <returns>An instance of the logic to complete ITriggerCalcInterface.</returns>
        public ITriggerCalcInterface LoadAssembly(string ILSLogicFilename)
        {
            // The call crosses the domain boundary through the proxy. The returned interface must
            // be marshalable back, or calls on it fail.
            return remoteLoader.LoadAssembly(ILSLogicFilename);
        }

        /// <summary>
        /// Loads and initializes an assembly by its Assembly.
        /// </summary>
        /// <param name="a">The assembly containing an object that implements ITriggerCalcInterface.</param>
        /// <returns>An instance of the logic to complete ITriggerCalcInterface.</returns>
        public ITriggerCalcInterface LoadAssembly(Assembly a)
        {
            return remoteLoader.LoadAssembly(a);
        }

        /// <summary>
        /// Builds (by compiling) an assembly from the given code.
        /// </summary>
        /// <param name="Code">The source code to compile</param>
        /// <returns>An instance of the logic in the compiled code.</returns>
        public ITriggerCalcInterface BuildAssembly(CTriggerCalcGenerator Generator, 
                                                   IEngineCallbacks      Callbacks,
                                                   string                Code,
                                                   int[]                 UserCodeOffsets, 
                                                   int[]                 UserDeclOffsets)
        {
            // Generator and Callbacks are passed across the domain boundary, so they must be
            // serializable or MarshalByRef.
            return remoteLoader.BuildAssembly(Generator, Callbacks, Code, UserCodeOffsets, UserDeclOffsets);
        }

        /// <summary>
        /// Unloads this appDomain.
        /// </summary>
        public void Unload()
        {
            // Repeated calls are harmless because the field is cleared after the first unload.
            // After unloading, remoteLoader still refers to a proxy into the unloaded domain.
            if (appDomain != null)
            {
                // Any failure from AppDomain.Unload is swallowed, and the field is cleared
                // regardless, so a failed unload is never retried from here.
                try
                {
                    AppDomain.Unload(appDomain);
                }
                catch
                {
                }
                appDomain = null;

                // Clean up garbage memory
                GC.Collect();
            }

        }
    }

}
