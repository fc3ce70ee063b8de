using System.Collections.Generic;
using UdmEngineLib.Interfaces;

namespace UdmEngineLib
{
    /// <summary>
    /// A data plotter of a UDM model: SignalCount signals, each recorded at Settings.NumPlotSteps plot steps.
    /// The translator creates the scopes of a model under UdmEngine.Scopes[className].
    /// </summary>
    public class Scope
    {
        public Scope(string name, int signalCount)
        {
            Name = name;
            SignalCount = signalCount;
        }

        public string Name { get; set; }
        public int SignalCount { get; set; }
        public IUdmModel ParentModel { get; set; }
        /// <summary>Index of this scope's first signal among all signals of its model.</summary>
        public int DataStartIndex { get; set; }
        /// <summary>Data[signal][plotStep]; created by CreateDataStorage.</summary>
        public double[][] Data { get; private set; }

        /// <summary>
        /// (Re)creates the storage: one array of Settings.NumPlotSteps values per signal.
        /// </summary>
        public void CreateDataStorage()
        {
            Data = new double[SignalCount][];
            for (int i = 0; i < SignalCount; i++)
                Data[i] = new double[Settings.NumPlotSteps];
        }

        /// <summary>
        /// Numbers the signals of all scopes of a model in list order: each scope starts after the signals of the ones before it.
        /// </summary>
        public static void UpdateDataStartIndices(string className)
        {
            int start = 0;
            foreach (Scope scope in UdmEngine.Scopes[className])
            {
                scope.DataStartIndex = start;
                start += scope.SignalCount;
            }
        }
    }
}
