using System.Reflection;

namespace UdmScriptEditor
{
    /// <summary>
    /// A constant block whose value may change during a run: the model's Set_&lt;SignalName&gt; method
    /// (SetValue) takes the new value; DefaultValue is the value written in the model's source.
    /// </summary>
    public class UdmConstBlockCs
    {
        public string SourceFile { get; set; }
        public string SignalName { get; set; }
        public double DefaultValue { get; set; }
        public int SampleIntervalDt { get; set; }
        public MethodInfo SetValue { get; set; }
    }
}
