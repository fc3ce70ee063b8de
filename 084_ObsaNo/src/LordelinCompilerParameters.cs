using System;
using System.CodeDom.Compiler;

namespace ObsaNo
{
    /// <summary>
    /// Compiler settings handed to an IRemoteCodeFactory (missing from the first commit; written
    /// from its callers): plain CompilerParameters that cross an AppDomain by value.
    /// </summary>
    [Serializable]
    public class LordelinCompilerParameters : CompilerParameters
    {
    }
}
