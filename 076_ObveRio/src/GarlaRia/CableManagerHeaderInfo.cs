using System;
using System.Collections.Generic;

namespace GarlaRia
{
    /// <summary>
    /// Header and settings passed to a cable-schedule export; as a struct it is copied on
    /// assignment, though the list and dictionary fields remain shared references.
    /// </summary>
    public struct CableManagerHeaderInfo
    {
        /// <summary>
        /// Version of CableManager
        /// </summary>
        public string version;
        /// <summary>
        /// Run Info - Project name
        /// </summary>
        public string project;
        /// <summary>
        /// Run Info - Location
        /// </summary>
        public string location;
        /// <summary>
        /// Run Info - Contract Number
        /// </summary>
        public string contract;
        /// <summary>
        /// Run Info - Engineer
        /// </summary>
        public string engineer;
        /// <summary>
        /// Run Info - File Name
        /// </summary>
        public string filename;
        /// <summary>
        /// Run Info - Date
        /// </summary>
        public string date;
        /// <summary>
        /// Run Info - Revision
        /// </summary>
        public string revision;
        /// <summary>
        /// Run Info - Configuration
        /// </summary>
        public string config;
        /// <summary>
        /// Constants
        /// AC | DC
        /// </summary>
        public int AcOrDc;
        /// <summary>
        /// Constants
        /// 3 Ph Operating Voltage (KV)
        /// </summary>
        public bool threePhase;
        /// <summary>
        /// Constants
        /// 1 Ph Operating Voltage (KV)
        /// </summary>
        public bool onePhase;
        /// <summary>
        /// Constants
        /// LV Cutoff
        /// Value (KV Line-Line)
        /// </summary>
        public bool lvCheck;
        /// <summary>
        /// Constants
        /// LV Cutoff
        /// Value (KV Line-Line)
        /// </summary>
        public double lvVal;
        /// <summary>
        /// Constants
        /// MV Cutoff
        /// Value Min
        /// Value Max
        /// </summary>
        public bool mvCheck;
        /// <summary>
        /// Constants
        /// MV Cutoff
        /// Value Min
        /// Value Max
        /// </summary>
        public double mvValLow;
        /// <summary>
        /// Constants
        /// MV Cutoff
        /// Value Min
        /// Value Max
        /// </summary>
        public double mvValHigh;
        /// <summary>
        /// Constants
        /// HV Cutoff / Clamping
        /// Value (KV Line-Line)
        /// </summary>
        public bool hvCheck;
        /// <summary>
        /// Constants
        /// HV Cutoff / Clamping
        /// Value (KV Line-Line)
        /// </summary>
        public double hvVal;
        /// <summary>
        /// Constants
        /// Equipment Cutoff
        /// Value (KV Line-Line)
        /// </summary>
        public bool eqCheck;
        /// <summary>
        /// Constants
        /// Equipment Cutoff
        /// Value (KV Line-Line)
        /// </summary>
        public double eqVal;
        // Constants
        // Output type
        public bool branch;
        /// <summary>
        /// Output type flags chosen alongside branch; nothing in this struct requires exactly one
        /// of them to be set.
        /// </summary>
        public bool equipment;
        public bool ugs;
        /// <summary>
        /// Unit - Voltage
        /// </summary>
        public string voltageUnit;
        /// <summary>
        /// Unit - Length
        /// </summary>
        public string lengthUnit;
        // Is mismatched unit from actual
        public string actualUnit;
        // Mismatched unit display
        public string mismatchedUnit;
        /// <summary>
        /// Cable ids with wrong unit (if mismatched unit from actual)
        /// </summary>
        public List<string> cableIdsWithMismatchedUnit;
        /// <summary>
        /// Color override based on settings
        /// </summary>
        public Dictionary<WorksheetCellLocation, CellColorOverride> cableColorOverride;
    };
}
