using System;
using System.Collections.Generic;
using System.IO;

namespace PrideNo
{
    // Types that the exchange's files use and no file holds; made from their callers.

    /// <summary>Kinds of action in the action list; the order is that of the other exchanges' copies.</summary>
    public enum ActionType
    {
        Map = 0, DataTransfer, Add, Modify, Delete, Rename, Remove
    }

    /// <summary>One vertex of an edge's geometry, kept as text under the element's GIS id.</summary>
    public class PointsData
    {
        public string TableName { get; set; }
        public string XCoordinate { get; set; }
        public string YCoordinate { get; set; }
    }

    /// <summary>Subtype codes of the GIS transformer feature class.</summary>
    public enum AF_XFORM2SubTypeCD
    {
        SubTypeCD_Not_Specified = 0, Power_Transformer, Station_Class_Transformer, Transformer_Bank
    }

    /// <summary>Subtype codes of the GIS protective-device feature class.</summary>
    public enum AF_DPDSubTypeCD
    {
        SubTypeCD_Not_Specified = 0, Circuit_Breaker, Fault_Interrupter, Recloser, Sectionalizer, Fuse, Switch
    }

    /// <summary>Conductor types of a feeder: overhead (aerial) or underground.</summary>
    public enum AF_ConductorType
    {
        AER = 0, UG
    }

    /// <summary>Which conductor object-id field a conductor-library lookup goes by.</summary>
    public enum ConInfoFields
    {
        PriOHConductorObjectID = 0, PriUGConductorObjectID
    }

    /// <summary>Text log of the GIS import beside the project database.</summary>
    public class GISLog
    {
        private readonly string m_file;

        public GISLog(string projectPathAndName)
        {
            m_file = Path.ChangeExtension(projectPathAndName, ".GISLog.txt");
        }

        public void AppendToFile(string text)
        {
            File.AppendAllText(m_file, text + Environment.NewLine);
        }
    }
}

namespace TormeLia
{
    /// <summary>Conductor-library data of one line or cable, as read from the GIS conductor table.</summary>
    public struct AFConInfo
    {
        public string PhaseDes;
        public string ConMaterial;
        public string ConSize;
        public string NumOfConPerPhase;
        public string InsType;
        public string InsVoltage;
        public string ReelNum;
        public string MFR;
        public string InfoSource;
    }
}

namespace PrideNo
{
    /// <summary>
    /// The five common fields every GIS layer maps (descriptions in the project's common-field
    /// table); Count is their number.
    /// </summary>
    public enum CFNs
    {
        ID = 0, OID, SubType, Voltage, Phase, Count
    }

    /// <summary>Layer groups of m_LAYERS that the power-grid import reads by their own names.</summary>
    public enum FiT
    {
        UtilityNetWork = LayerNames.SP,
        Junction = LayerNames.NumOfKnownLayers
    }

    /// <summary>Indexes of m_TABLES.</summary>
    public enum FiTT
    {
        ConductorInfo = 0, UtilityNet = 1
    }

    /// <summary>Phase recorded for an element whose phase is not known.</summary>
    public enum E_PhaseShellcolumn
    {
        Unknown
    }

    /// <summary>Generator kinds; the exchange makes synchronous generators.</summary>
    public enum E_GENTYPE
    {
        SYNCHRO = 0
    }

    public partial class DataEx
    {
        // Subtype-to-device mappings, filled from the project's mapping tables.
        private Dictionary<string, string> m_htSubTypeMappedToEtap;
        private Dictionary<string, Dictionary<string, string>> m_htLayerToSubTypeToEtap;
    }
}
