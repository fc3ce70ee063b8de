/*
 * Declares a sink for error messages, each tagged with a numeric destination.
 */
using System;

namespace ObsaNo
{
    public interface IReportErrors
    {
        void ReportError(UInt32 destination, string msg);
    }
}
