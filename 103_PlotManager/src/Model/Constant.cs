using System;
using System.Collections.Generic;
using System.IO;

namespace PlotManager.Model
{
    /// <summary>
    /// Device kinds of a time domain load flow result (the DeviceType of its devices); each value is
    /// the device's row in Constant.DeviceTypeStringTPF and Constant.TPFPlotType_string.
    /// </summary>
    internal partial class PlotType
    {
        public const int Bus = 0;
        public const int Branch = 1;
        public const int Xfmr = 2;
        public const int Utility = 3;
        public const int SynGen = 4;
        public const int PVArray = 5;
        public const int LumpLoad = 6;
        public const int StaticLoad = 7;
        public const int System = 8;
    }

    /// <summary>
    /// Device-type codes of a time domain load flow result, each the position of its label in
    /// Constant.DeviceTypeStringTPF.
    /// </summary>
    public enum DEVICE_TYPE
    {
        BUS = PlotType.Bus,
        BRANCH = PlotType.Branch,
        XFMR = PlotType.Xfmr,
        CB = PlotType.Utility,
        FUSE = PlotType.SynGen,
        LUMPED_LOAD = PlotType.PVArray,
        ROTATING_MACHINE = PlotType.LumpLoad,
        BATTERY_SUBSTATION = PlotType.StaticLoad,
        WYE_Y_CAPACITOR = PlotType.System,
    }

    /// <summary>Root types of a device (Device.ItemType), numbered as ITEM_TYPE.</summary>
    public enum DEVICE_ITEM_TYPE
    {
        BUSES = ITEM_TYPE.BUS,
    }

    /// <summary>Frequency scan results have one device kind.</summary>
    public enum FS_DEVICE_TYPE
    {
        FREQUENCY_SCAN,
    }

    /// <summary>Underground system (UGS) results have one device kind, the cable section.</summary>
    public enum UGS_DEVICE_TYPE
    {
        UGS_SECTION,
    }

    /// <summary>What a session restore brings back (PlotSelectionViewModel.RestorePreviousSession).</summary>
    public enum RestoreHint
    {
        /// <summary>The plot types checked in the selection pane.</summary>
        PlotType = 0,
        /// <summary>The result files and the devices and plot types of the open plots.</summary>
        DeviceID = 1,
    }

    /// <summary>
    /// Study types by result file and the label and plot tables of each study's devices.
    /// </summary>
    public static class Constant
    {
        /// <summary>Result file extensions (as the open dialog lists them) and their studies.</summary>
        private static readonly Dictionary<string, STUDY_TYPES> studyByExtension = new Dictionary<string, STUDY_TYPES>(StringComparer.OrdinalIgnoreCase)
        {
            { ".tsp", STUDY_TYPES.TRANSIENT_STABILITY },
            { ".mapt", STUDY_TYPES.MOTOR_STARTING },
            { ".tu1s", STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW },
            { ".hfp", STUDY_TYPES.HARMONIC_LOAD_FLOW },
            { ".fsp", STUDY_TYPES.FREQUENCY_SCAN },
            { ".rap", STUDY_TYPES.RELIABILITY_ANALYSIS },
            { ".cap", STUDY_TYPES.CAPACITOR_PLACEMENT },
            { ".sip", STUDY_TYPES.SHORT_CIRCUIT },
            { ".cdp", STUDY_TYPES.UGS_CALC },
            { ".dbp", STUDY_TYPES.DCBATTERY_SIZING },
            { ".vs1s", STUDY_TYPES.VOLTAGE_STABILITY },
            { ".etxp", STUDY_TYPES.TRACTION_POWER },
        };

        /// <summary>The study a result file holds, by its extension; NONE for any other file.</summary>
        public static STUDY_TYPES GetStudyType(string fileName)
        {
            STUDY_TYPES study;
            string extension = Path.GetExtension(fileName ?? string.Empty);
            return studyByExtension.TryGetValue(extension, out study) ? study : STUDY_TYPES.NONE;
        }

        // Device-type labels of each study, in the order of the study's device-type enum.
        public static readonly string[] TSDeviceTypeString = { "Synchronous Generator", "Synchronous Motor MV", "Synchronous Motor LV", "Induction Machine MV", "Induction Machine LV", "Bus", "MOV", "Branch", "Lumped Load", "Wind Turbine", "MG Set" };
        public static readonly string[] MSDeviceTypeString = { "Generator", "Motor", "MOV", "Static Load", "Bus" };
        public static readonly string[] HADeviceTypeString = { "Buses", "Cables", "Transmission Lines", "Impedances", "Transformers", "Reactors", "Harmonic Filters", "Capacitors" };
        public static readonly string[] RADeviceTypeString = { "System", "Buses", "Power Grids", "Generators", "Synchronous Motors", "Induction Motors", "MOVs", "Static Loads", "Lumped Loads", "Capacitors", "Filters", "Inverters", "Chargers" };
        public static readonly string[] BSDeviceTypeString = { "Battery", "Battery Duty Cycle", "Battery Characteristics", "Branch", "Bus" };
        /// <summary>Positions 12 to 15 are kept for device kinds that no traction result names yet.</summary>
        public static readonly string[] TractionPowerDeviceTypeString = { "Buses", "Branches", "Synchronous Generators", "Utility", "Lumped Load", "Static Load", "Synchronous Motors", "Induction Motors", "MG Set", "Track Nodes", "Track Segments", "Trips", null, null, null, null };

        /// <summary>
        /// Time domain load flow device labels, indexed by PlotType; the one-terminal labels are the
        /// DeviceType texts of the result's TDOneTermDevicesInfo table.
        /// </summary>
        public static readonly string[] DeviceTypeStringTPF = { "Buses", "Lines", "Transformers", "Utility", "SynGenerator", "PV Array", "LumpLoad", "StaticLoad", "System" };

        private static readonly string[] busPlots = { "VPhA", "VPhB", "VPhC", "AngPhA", "AngPhB", "AngPhC", "LVUR", "PVUR", "VUF2", "VUF0" };
        private static readonly string[] busUnits = { "%", "%", "%", "deg", "deg", "deg", "%", "%", "%", "%" };
        private static readonly string[] branchPlots = { "FromMWPhA", "FromMWPhB", "FromMWPhC", "FromMvarPhA", "FromMvarPhB", "FromMvarPhC", "FromAmpPhA", "FromAmpPhB", "FromAmpPhC", "FromIAngPhA", "FromIAngPhB", "FromIAngPhC", "ToMWPhA", "ToMWPhB", "ToMWPhC", "ToMvarPhA", "ToMvarPhB", "ToMvarPhC", "ToAmpPhA", "ToAmpPhB", "ToAmpPhC", "ToIAngPhA", "ToIAngPhB", "ToIAngPhC", "VdPhA", "VdPhB", "VdPhC", "LIUR", "IUF2", "IUF0" };
        private static readonly string[] branchUnits = { "MW", "MW", "MW", "Mvar", "Mvar", "Mvar", "A", "A", "A", "deg", "deg", "deg", "MW", "MW", "MW", "Mvar", "Mvar", "Mvar", "A", "A", "A", "deg", "deg", "deg", "%", "%", "%", "%", "%", "%" };
        private static readonly string[] oneTermPlots = { "TotalMWPhA", "TotalMWPhB", "TotalMWPhC", "TotalMvarPhA", "TotalMvarPhB", "TotalMvarPhC", "AmpPhA", "AmpPhB", "AmpPhC", "IAngPhA", "IAngPhB", "IAngPhC", "TermVPhA", "TermVPhB", "TermVPhC", "TermVAngPhA", "TermVAngPhB", "TermVAngPhC", "VdPhA", "VdPhB", "VdPhC" };
        private static readonly string[] oneTermUnits = { "MW", "MW", "MW", "Mvar", "Mvar", "Mvar", "A", "A", "A", "deg", "deg", "deg", "%", "%", "%", "deg", "deg", "deg", "%", "%", "%" };
        private static readonly string[] systemPlots = { "TotalLoadMWPhA", "TotalLoadMWPhB", "TotalLoadMWPhC", "TotalLoadMvarPhA", "TotalLoadMvarPhB", "TotalLoadMvarPhC", "TotalSourceMWPhA", "TotalSourceMWPhB", "TotalSourceMWPhC", "TotalSourceMvarPhA", "TotalSourceMvarPhB", "TotalSourceMvarPhC" };
        private static readonly string[] systemUnits = { "MW", "MW", "MW", "Mvar", "Mvar", "Mvar", "MW", "MW", "MW", "Mvar", "Mvar", "Mvar" };

        /// <summary>
        /// Plot quantities of each time domain load flow device kind (indexed by PlotType), one per
        /// value column of the kind's result query, in column order.
        /// </summary>
        public static readonly string[][] TPFPlotType_string = { busPlots, branchPlots, branchPlots, oneTermPlots, oneTermPlots, oneTermPlots, oneTermPlots, oneTermPlots, systemPlots };
        /// <summary>The unit of each entry of TPFPlotType_string.</summary>
        public static readonly string[][] TPFPlotUnit_string = { busUnits, branchUnits, branchUnits, oneTermUnits, oneTermUnits, oneTermUnits, oneTermUnits, oneTermUnits, systemUnits };

        // Plot tables of the binary plot files (transient stability, motor starting, traction
        // power): one row per device type. The rows come with those files' readers, which are
        // native and not part of this code base, so they hold no plots here.
        public static readonly int[][] TSPlotTypeMapping = EmptyRows<int>(TSDeviceTypeString.Length);
        public static readonly string[][] TSPlotType_string = EmptyRows<string>(TSDeviceTypeString.Length);
        public static readonly int[][] MSPlotTypeMapping = EmptyRows<int>(MSDeviceTypeString.Length);
        public static readonly int[][] TractionPowerPlotTypeMapping = EmptyRows<int>(TractionPowerDeviceTypeString.Length);
        public static readonly string[][] TractionPowerPlotType_string = EmptyRows<string>(TractionPowerDeviceTypeString.Length);

        /// <summary>
        /// Voltage stability plots of each plot mode (DataLoadingVoltageStability.Plot_*): the
        /// plot type list that the selection pane shows in that mode.
        /// </summary>
        public static readonly VS_PLOT_ITEM_TYPE[][] VSPlotTypeMapping =
        {
            // Plot_Normal
            new[] { VS_PLOT_ITEM_TYPE.P_V, VS_PLOT_ITEM_TYPE.Q_V, VS_PLOT_ITEM_TYPE.P_DELTA, VS_PLOT_ITEM_TYPE.Q_DELTA,
                    VS_PLOT_ITEM_TYPE.LAMBDA_V_PVCURVE, VS_PLOT_ITEM_TYPE.LAMBDA_DELTA_PVCURVE, VS_PLOT_ITEM_TYPE.LAMBDA_V_QVCURVE, VS_PLOT_ITEM_TYPE.LAMBDA_DELTA_QVCURVE },
            // Plot_Sensitivity
            new[] { VS_PLOT_ITEM_TYPE.VQ_SENSITIVITY },
            // Plot_PV
            new[] { VS_PLOT_ITEM_TYPE.LOAD_V_CURVE, VS_PLOT_ITEM_TYPE.LOAD_PHASE_CURVE, VS_PLOT_ITEM_TYPE.P_V_CURVE, VS_PLOT_ITEM_TYPE.P_PHASE_CURVE },
            // Plot_VQ
            new[] { VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY, VS_PLOT_ITEM_TYPE.V_Q_CURVE },
            // Plot_LoadLevels
            new[] { VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_LOAD, VS_PLOT_ITEM_TYPE.Q_V_CURVE_LOAD, VS_PLOT_ITEM_TYPE.DISTANCE_INSTABILITY },
        };

        /// <summary>
        /// The harmonic device type (HA_DEVICE_TYPE) of a row of the harmonic device-type list,
        /// which lists the types in enum order.
        /// </summary>
        public static int GetHADeviceType(int deviceTypeIndex)
        {
            return deviceTypeIndex;
        }

        private static T[][] EmptyRows<T>(int count)
        {
            T[][] rows = new T[count][];
            for (int i = 0; i < count; i++)
                rows[i] = new T[0];
            return rows;
        }
    }
}
