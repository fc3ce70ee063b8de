using System;
using System.Collections;
using System.Collections.Generic;

namespace IxnoVex
{
    /// <summary>Orientation of a symbol in degrees, as IDevice GetOrientation gives it.</summary>
    public static class Rotation
    {
        public const int Original = 0;
        public const int Horizontal = 90;
        public const int Inverted = 180;
        public const int HorizontalInverted = 270;
    }

    /// <summary>Conductor material codes of EZP.d busway and cable records.</summary>
    public enum ConConstruction
    {
        CU = 0, AL = 1
    }

    public partial class DataEx
    {
        /// <summary>
        /// The orientation a two-pin symbol takes toward the element it connects to: by the same rule as the
        /// graphics rotation (only y decides), the from pin (0) faces the element, the to pin away from it.
        /// </summary>
        private string RotateIfNecessary(Location devPos, Location otherPos, int pin)
        {
            return GetRotation(otherPos.x, otherPos.y, devPos.x, devPos.y, pin == 0).ToString();
        }

        /// <summary>A y coordinate moved by an offset; text that is no number is returned unchanged.</summary>
        private string AddLocY(string locY, int offset)
        {
            int y;
            return int.TryParse(locY, out y) ? (y + offset).ToString() : locY;
        }

        /// <summary>Zig-zag transformers are two-winding transformers grounded as zig-zag.</summary>
        private void UpdateZigZag(ref EZXFORM2W ezXForm2w, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            Update2XFormer(ref ezXForm2w, record, keyvalue, out MapSucess);
            if (MapSucess)
                ezXForm2w.SetPrimGroundingTypeZigZag();
        }
    
        /// <summary>
        /// Re-applies a saved library mapping (SaveLibMapping.xml, written by CreateEtapXmlPD) to the project's fuses,
        /// breakers and relays: each saved device's values go onto the project device of the same ID (the devices the
        /// dialog shows and the XML writers write).
        /// </summary>
        private void LoadDataFromSavedLibMapping()
        {
            TalviRix.PDE saved = new TalviRix.PDE().LoadNorritixXml(LibMappingFile);
            if (saved == null || saved.Devices == null) return;
            ApplySavedMapping(saved.Devices.ContainerFuse, m_ComponentToClass);
            ApplySavedMapping(saved.Devices.ContainerLvcb, m_ComponentToClass);
            ApplySavedMapping(saved.Devices.ContainerRelay, m_ComponentToClass);
        }

        private void ApplySavedMapping(TalviRix.NorritixDeviceContainer savedDevices, Hashtable devices)
        {
            if (savedDevices == null) return;
            IEnumerator items = savedDevices.GetEnumerator();
            while (items.MoveNext())
            {
                var savedDev = items.Current as TalviRix.Device;
                if (savedDev == null) continue;
                foreach (DictionaryEntry de in devices)
                {
                    object et = de.Value is EZFuse ? (object)((EZFuse)de.Value).etFuse
                        : de.Value is EZLvcb ? (object)((EZLvcb)de.Value).etLvcb
                        : de.Value is EZUNIVERSALRELAY ? (object)((EZUNIVERSALRELAY)de.Value).etUniversalRelay : null;
                    var etDev = et as TormeLia.ETCommonProps;
                    if (etDev == null || !string.Equals(etDev.ID, savedDev.ID, StringComparison.OrdinalIgnoreCase)) continue;
                    CompareTormeLiaToTalviRix(ref et, savedDev);
                }
            }
        }

        /// <summary>The components in key order, copied so that a handler may add to the table.</summary>
        private List<IDevice> ComponentsInOrder()
        {
            var keys = new List<string>();
            foreach (object k in m_ComponentToClass.Keys) keys.Add(k.ToString());
            keys.Sort(StringComparer.Ordinal);
            var list = new List<IDevice>();
            foreach (string k in keys)
            {
                var dev = m_ComponentToClass[k] as IDevice;
                if (dev != null) list.Add(dev);
            }
            return list;
        }

        /// <summary>Connections of the two- and three-winding and zig-zag transformers.</summary>
        private void HandleConnetionsTrans()
        {
            foreach (IDevice dev in ComponentsInOrder())
            {
                if (dev is EZXFORM2W && dev.nTable == TableTypes.TABLE_2WDG_TRANSFORMER_DUMMYBUS)
                    HandleZigZagTransConnections((EZXFORM2W)dev);
                else if (dev is EZXFORM2W)
                    Handle2WindingTrans1((EZXFORM2W)dev);
                else if (dev is EZXFORM3W)
                    Handle3WindingTrans1((EZXFORM3W)dev);
            }
        }

        /// <summary>Connections of the two-pin branches and protective devices.</summary>
        private void HandleConnections2Pins()
        {
            foreach (IDevice dev in ComponentsInOrder())
            {
                if (dev is EZCable) HandleCableConnections1((EZCable)dev);
                else if (dev is EZXLine) HandleXLineConnections1((EZXLine)dev);
                else if (dev is EZBusWay) HandleBusWayConnections1((EZBusWay)dev);
                else if (dev is EZCLREACTOR) HandleCLReactor1((EZCLREACTOR)dev);
                else if (dev is EZHvcb) HandleHVCBConnections1((EZHvcb)dev);
                else if (dev is EZLvcb) HandleLVCBConnections1((EZLvcb)dev);
                else if (dev is EZFuse) HandleFuseConnections1((EZFuse)dev);
                else if (dev is EZSingleSwitch) HandleSingleSwitchConnections1((EZSingleSwitch)dev);
                else if (dev is EZUPS) HandleUPSConnection1((EZUPS)dev);
            }
        }

        /// <summary>Connections of the one-pin sources and loads.</summary>
        private void HandleConnections1()
        {
            foreach (IDevice dev in ComponentsInOrder())
            {
                if (dev is EZUtil) HandleUtilityConnection1((EZUtil)dev);
                else if (dev is EZSyncGen) HandleGeneratorConnection1((EZSyncGen)dev);
                else if (dev is EZInductMotor) HandleInductMotorConnection1((EZInductMotor)dev);
                else if (dev is EZLumpedLoad) HandleLumpedLoadConnection1((EZLumpedLoad)dev);
                else if (dev is EZShunt) HandleShuntConnection1((EZShunt)dev);
                else if (dev is EZCapacitor) HandleCapacitor((EZCapacitor)dev);
                else if (dev is EZHarmFilter) HandleFilterConnection1((EZHarmFilter)dev);
            }
        }

        /// <summary>Current transformers (then their order on shared branches) and relays.</summary>
        private void HandleConnectionSpecialCases()
        {
            foreach (IDevice dev in ComponentsInOrder())
                if (dev is EZCXFORM) HandleCXFormConnections1((EZCXFORM)dev);
            ReArrangeCTs();
            foreach (IDevice dev in ComponentsInOrder())
                if (dev is EZUNIVERSALRELAY) HandleRelayConnections((EZUNIVERSALRELAY)dev);
        }

        /// <summary>A busway is written as a cable: its record is read as a cable record into its cable.</summary>
        private void UpdateBusWayToCable(ref EZBusWay ezBusWay, EZPRecord record, DictionaryEntry keyvalue, out bool MapSucess)
        {
            var cable = new EZCable();
            cable.etCable = ezBusWay.etCable;
            UpdateCable(ref cable, record, keyvalue, out MapSucess);
            ezBusWay.nAddress = cable.nAddress;
            ezBusWay.nName = cable.nName;
            ezBusWay.nTable = cable.nTable;
            ezBusWay.AToBusRec = cable.AToBusRec;
            ezBusWay.AToBrkr = cable.AToBrkr;
            ezBusWay.AFromBusRec = cable.AFromBusRec;
            ezBusWay.AFromBrkr = cable.AFromBrkr;
        }
    }
}
