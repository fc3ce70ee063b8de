/*
 * Declares the entry point for running loaded code, given a reference resolver and an error log.
 */
namespace ObsaNo
{
    public interface IExecuteCode
    {
        int ExecuteCode(IResolveReferences resolver, IReportErrors log);
    }
}
