using System.Diagnostics;

namespace ZenvoMex
{
    /// <summary>
    /// Filter of the console's log listener: lets trace events through up to Information, as the
    /// console's trace switch (Info level while logging), and drops Verbose and activity events.
    /// </summary>
    public class ETPlugInTraceFilter : TraceFilter
    {
        public override bool ShouldTrace(TraceEventCache cache, string source, TraceEventType eventType, int id,
            string formatOrMessage, object[] args, object data1, object[] data)
        {
            return eventType <= TraceEventType.Information;
        }
    }
}
