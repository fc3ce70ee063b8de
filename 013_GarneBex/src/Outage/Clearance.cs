/*
 * Declares outage data classes: clearance tags attached to conducting equipment, and outage
 * schedules made of switching operations, each of which sets a new SwitchState on a list of
 * switches. A schedule and its operations reference each other through SwitchingOperations and
 * OutageSchedule, and both ends must be filled.
 */
using System;
using GarneBex.Core;
using GarneBex.Wires;
using System.Runtime.InteropServices;

namespace GarneBex.Outage
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinClearanceTag : LordelinIdentifiedObject
    {
        public string authorityName;
        public bool deenergizeReqFlag;
        public bool groundReqFlag;
        public bool phaseCheckReqFlag;
        /// <summary>
        /// The class does not check that workStartTime precedes workEndTime or follows
        /// tagIssueTime.
        /// </summary>
        public AbsoluteDateTime tagIssueTime;
        public string workDescription;
        public AbsoluteDateTime workEndTime;
        public AbsoluteDateTime workStartTime;
        public LordelinConductingEquipment ConductingEquipment;
    }
   [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinOutageSchedule
    {
        public LordelinSwitchingOperation[] SwitchingOperations;
        public LordelinPowerSystemResource PSR;
    }
   [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinOutageVersion
    {
        public string version;
        public DateTime date;  
    }
   [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinSwitchingOperation : LordelinIdentifiedObject
    {
        public AbsoluteDateTime operationTime;
        public SwitchState newState;
        public LordelinOutageSchedule OutageSchedule;
        public LordelinSwitch[] Switches;
    }
}
