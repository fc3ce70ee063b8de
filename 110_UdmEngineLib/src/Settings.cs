namespace UdmEngineLib
{
    /// <summary>
    /// Engine-wide simulation settings, filled by UdmEngine.Initialize.
    /// </summary>
    public static class Settings
    {
        public static bool Enabled;
        public static double StopTime;
        public static double StepSize;
        public static int NumPlotSteps;
        public static int NumSimulationSteps;
        /// <summary>The block library (embedded UdmEngineLibBlockScripts.cs) as one string.</summary>
        public static string LibFileAsString;
        /// <summary>The block library as its non-empty lines.</summary>
        public static string[] LibFileData;
    }
}
