/*
 * Declares compiling source text or files, then creating an IExecuteCode from a type in an
 * assembly file, with errors sent to the log.
 */
using System.CodeDom.Compiler;

namespace ObsaNo
{
    public interface IRemoteCodeFactory
    {
        int CompileCode(string src, LordelinCompilerParameters cp, IReportErrors log);
        int CompileCodeFromFile(string fileName, LordelinCompilerParameters cp, IReportErrors log);

        IExecuteCode Create(string assemFile, string typeName, IReportErrors log);
    }
}
