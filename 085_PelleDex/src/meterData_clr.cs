namespace PelleDex
{
    /// <summary>
    /// One meter row of MeterDefinitionEditor, held in the row's first cell Tag: its name, type
    /// (G generation, L load, I/F import), area/zone/region, display template and the boundary,
    /// ITS and reversal flags the grid edits.
    /// </summary>
    public class meterData_clr
    {
        public string meterName = string.Empty;
        public string meterType = string.Empty;
        public string area = string.Empty;
        public string zone = string.Empty;
        public string region = string.Empty;
        public string Template = string.Empty;
        public bool isSourceMeter;
        public bool isITS;
        public bool isOLVReversed;
        public bool isSLEReversed;
        public bool isBoundary;
    }
}
