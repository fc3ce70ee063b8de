using System;
using System.Runtime.InteropServices;

namespace FensaRa
{
    // The engine-facing half of the load-shedding library (missing from the first commit; written
    // from its callers in this folder and in the generated CTriggerCalc): the interfaces the
    // engine and the generated logic talk through, and the native records they share by pointer.

    /// <summary>
    /// Database address of an element: generator id and instance id. ToString gives the
    /// constructor call that generated code writes after "new ".
    /// </summary>
    [Serializable]
    public class LordelinDBID : IComparable
    {
        public uint gid;
        public uint iid;

        public LordelinDBID(uint gid, uint iid)
        {
            this.gid = gid;
            this.iid = iid;
        }

        public override string ToString()
        {
            return string.Format("LordelinDBID({0}u, {1}u)", gid, iid);
        }

        public int CompareTo(sDBID other)
        {
            int c = gid.CompareTo(other.gid);
            return c != 0 ? c : iid.CompareTo(other.iid);
        }

        public int CompareTo(object obj)
        {
            LordelinDBID other = obj as LordelinDBID;
            if (other == null)
                return 1;
            return CompareTo(other.GetDBID());
        }

        public sDBID GetDBID()
        {
            sDBID d;
            d.gid = gid;
            d.iid = iid;
            return d;
        }

        public override bool Equals(object obj)
        {
            LordelinDBID other = obj as LordelinDBID;
            return other != null && other.gid == gid && other.iid == iid;
        }

        public override int GetHashCode()
        {
            return (int)(gid ^ (iid * 397u));
        }
    }

    /// <summary>
    /// Native form of a database address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct sDBID
    {
        public uint gid;
        public uint iid;

        public LordelinDBID GetDBID()
        {
            return new LordelinDBID(gid, iid);
        }
    }

    /// <summary>
    /// One load breaker of the shedding table.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CCBData
    {
        public float SheddableLoadMW;
        public float TagLoadMW;
        public float StudyCaseLoadMW;
        public float PolarityFlag;
        public ushort Subsystem;
        public byte CB_Status;
        public byte CBIsHot;
        public byte ActiveInPLC;
        public byte GenShed;
    }

    /// <summary>
    /// One source (generator or utility tie).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CSourceData
    {
        public float OperatingMW;
        public float PolarityFlag;
        public byte Status;
    }

    /// <summary>
    /// Power limit and sensitivity of one source for one trigger; TriggerNumber is zero-based.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CSourceSensitivity
    {
        public int TriggerNumber;
        public sDBID mmDBID;
        public float PowerLimit;
        public float SensitivityFactor;
    }

    /// <summary>
    /// Weighting factor of one load for one trigger.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NNWFData
    {
        public byte nnwf;
    }

    public enum ILSTrigger_InputTypes
    {
        ILST_IT_Fast,
        ILST_IT_GenShed,
        ILST_IT_Overload,
    }

    public enum IlsOverloadTimeUnits
    {
        ms,
        s,
        min,
    }

    /// <summary>
    /// States of DelaySupport.
    /// </summary>
    public enum DelayOperation
    {
        Initialized,
        ConditionMet,
        TriggerCommitted,
        TriggerFired,
    }

    public delegate void DelayedOperationDelegate();

    /// <summary>
    /// Services of the engine that runs the logic.
    /// </summary>
    public interface IEngineCallbacks
    {
        void PutMessage(uint level, string message);
        /// <summary>
        /// Hands the address of the tag's ILSData record in handle; 0 when found.
        /// </summary>
        int GetTagDataHandle(string ID, LordelinDBID dbid, string VarName, ref int handle);
        ushort GetSubsystemForDBID(LordelinDBID dbid);
        bool WriteControlTag_Digital(string ID, LordelinDBID dbid, string VarName, bool value);
        bool WriteControlTag_Float(string ID, LordelinDBID dbid, string VarName, float value);
        bool WriteReportTag_Float(string ID, LordelinDBID dbid, string VarName, float value);
        bool WriteReportTag_Int(string ID, LordelinDBID dbid, string VarName, int value);
        /// <summary>
        /// Format string of the debug log file ({0} = rotation counter); empty for no log.
        /// </summary>
        string DebugLogFileName();
        bool AppendDebugLogFile();
    }

    /// <summary>
    /// What the engine calls on the built logic (BaseTriggerCalc implements it).
    /// </summary>
    public interface ITriggerCalcInterface
    {
        void SetEngineCallbacks(IEngineCallbacks Callbacks);
        float ContingencySpinReservePercent { get; set; }
        bool Initialize(ulong pTriggers, ulong pCBs, ulong pSources, ulong nnwf);
        void StartCycle(DateTime startTime);
        bool CalculateTriggerValues(ulong pTriggers, ulong pCBs, ulong pSources, ulong pSrcSensitivity, ulong nnwf);
        bool CalculateTriggerValue(ulong nTrigger, ulong pTriggers, ulong pCBs, ulong pSources, ulong pSrcSensitivity, ulong nnwf);
        void EndCycle();
        void LogInputs();
        void LogCalculations();
        void LogOutputs();
        void DebugLog(string Msg);
    }

    /// <summary>
    /// A trigger as the user logic sees it.
    /// </summary>
    public interface ITriggerObject
    {
        OFloat LoadToShedMW { get; set; }
        OFloat SpinReserve { get; set; }
        OFloat ContingencySpinReserve { get; set; }
        ushort Subsystem { get; }
        int TriggerNum { get; }
        string Name { get; }
    }

    public interface IOverloadTriggerObject : ITriggerObject
    {
        OBoolean OverloadCondition { set; }
    }

    /// <summary>
    /// One load breaker as the user logic sees it.
    /// </summary>
    public interface ISheddableLoad
    {
        float SheddableLoadMW { get; set; }
        float TagLoadMW { get; }
        float StudyCaseLoadMW { get; }
        float PolarityFlag { get; }
        byte Status { get; }
        byte ActiveInPLC { get; }
        byte GenShed { get; }
        ushort Subsystem { get; }
        string MMName { get; }
        string CBName { get; }
        byte CBIsHot { get; }
    }
}
