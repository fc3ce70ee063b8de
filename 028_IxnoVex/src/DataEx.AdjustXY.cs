/*
 * Converts the stored coordinates of each device of the handled table types through GetBrareTecXY
 * and writes them back as integer strings. It adds each device's row object to m_ComponentList and
 * records the placed positions in a local IID-to-Location map. A second pass walks the devices in
 * sorted key order: it shifts panel loads, adjusts the dummy buses of two-winding transformers,
 * and places low-voltage breakers so they avoid points already taken. A last pass repositions the
 * loads, single switches and busways held back in manual layout, using their connected buses'
 * locations and GetMidLocation. The three passes must run in this order, because each later pass
 * reads locations that the earlier ones stored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.Linq;

using TormeLia;


namespace IxnoVex
{
    public partial class DataEx
    {
        /// <summary>
        /// Expects m_ComponentToClass to be filled. It changes device records in place, appends to
        /// m_ComponentList and returns nothing.
        /// </summary>
        private void AdjustXY()
        {
            // Sorted copy of the same map, keyed by the string form of each key, so the second
            // pass visits devices in a repeatable order. Add throws if two keys share a string
            // form, and a value that isn't an IDevice becomes null here.
            SortedDictionary<string, IDevice> m_CompTC = new SortedDictionary<string, IDevice>();
            foreach (DictionaryEntry de in m_ComponentToClass)
            {
                // Keys sort as strings, so "10" comes before "9".
                m_CompTC.Add(de.Key.ToString(), de.Value as IDevice);
            }
            // IID to converted position. The first pass fills it, breaker placement reads and
            // extends it, and the deferred pass reads it. Add throws if an IID repeats.
            Dictionary<string, Location> locDic = new Dictionary<string, Location>();
            // In manual layout, holds loads, switches and busways whose X and Y were both empty
            // before conversion. Their positions are recomputed at the end, once every bus
            // location is known.
            HashSet<IDevice> hashSet = new HashSet<IDevice>();
            foreach (DictionaryEntry de in m_ComponentToClass)
            {
                // The direct cast throws for a value that isn't an IDevice.
                IDevice clsDevice = (IDevice)de.Value;

                // Most cases repeat one pattern: convert X and Y, store them back, add the row to
                // m_ComponentList, then record the location under the IID. Only the differences
                // are noted below.
                switch (clsDevice.nTable)
                {
                    case TableTypes.TABLE_BUS:
                        {
                            EZBus clsBus = (EZBus)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            // The converted X is written back before AdjustBusXY runs, so the
                            // adjustment sees it together with the bus length.
                            GetBrareTecXY(clsBus.etBus.LocX, clsBus.etBus.LocY, out intXValue, out intYValue);
                            clsBus.etBus.LocX = intXValue.ToString();
                            clsBus.etBus.LocY = intYValue.ToString();

                            // The second output of AdjustBusXY replaces Len, not LocY. LocY keeps
                            // the value from the conversion above.
                            AdjustBusXY(clsBus.etBus.LocX, clsBus.etBus.Len, out intXValue, out intYValue);
                            // Any bus whose X exceeds X_Hi_Norritix is pinned to 19900.
                            if (intXValue > X_Hi_Etap)
                            {
                                intXValue = 19900;
                            }
                            clsBus.etBus.LocX = intXValue.ToString();
                            clsBus.etBus.Len = intYValue.ToString();

                            // Dummy buses still get converted coordinates and a locDic entry, but
                            // they get no row in m_ComponentList.
                            if (!clsBus.IsDummyBus)
                            {
                                m_ComponentList.Add(clsBus.etBus.PDERowExchange);
                            }

                            Location loc = new Location();
                            // Parsing can't fail here, because both strings were just written from
                            // int values.
                            loc.x = double.Parse(clsBus.etBus.LocX);
                            loc.y = double.Parse(clsBus.etBus.LocY);
                            // Buses must be in locDic before the second pass, which looks up
                            // breaker ends by these IIDs.
                            locDic.Add(clsBus.etBus.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_UTILITY:
                        {
                            EZUtil clsUtil = (EZUtil)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            
                            GetBrareTecXY(clsUtil.etUtil.LocX, clsUtil.etUtil.LocY, out intXValue, out intYValue);
                            clsUtil.etUtil.LocX = intXValue.ToString();
                            clsUtil.etUtil.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsUtil.etUtil.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsUtil.etUtil.LocX);
                            loc.y = double.Parse(clsUtil.etUtil.LocY);
                            locDic.Add(clsUtil.etUtil.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_SYNCHRONOUS_GENERATOR:
                        {
                            EZSyncGen clsSyncGen = (EZSyncGen)clsDevice;
                            // Only devices flagged nParent are converted and recorded. Other
                            // generators keep their stored coordinates and get no locDic entry.
                            if (clsDevice.nParent)//主设备
                            {
                                int intXValue = 0, intYValue = 0;
                                
                                GetBrareTecXY(clsSyncGen.etSyncGen.LocX, clsSyncGen.etSyncGen.LocY, out intXValue, out intYValue);
                                clsSyncGen.etSyncGen.LocX = intXValue.ToString();
                                clsSyncGen.etSyncGen.LocY = intYValue.ToString();
                                m_ComponentList.Add(clsSyncGen.etSyncGen.PDERowExchange);

                                Location loc = new Location();
                                loc.x = double.Parse(clsSyncGen.etSyncGen.LocX);
                                loc.y = double.Parse(clsSyncGen.etSyncGen.LocY);
                                locDic.Add(clsSyncGen.etSyncGen.IID, loc);
                            }
                        }
                        break;
                    case TableTypes.TABLE_INDUCTION_MOTOR:
                        {
                            EZInductMotor clsMotor = (EZInductMotor)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            
                            GetBrareTecXY(clsMotor.etIndMotor.LocX, clsMotor.etIndMotor.LocY, out intXValue, out intYValue);
                            clsMotor.etIndMotor.LocX = intXValue.ToString();
                            clsMotor.etIndMotor.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsMotor.etIndMotor.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsMotor.etIndMotor.LocX);
                            loc.y = double.Parse(clsMotor.etIndMotor.LocY);
                            locDic.Add(clsMotor.etIndMotor.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_2WDG_TRANSFORMER:
                        {
                            EZXFORM2W clsXFormW = (EZXFORM2W)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            
                            GetBrareTecXY(clsXFormW.etXForm2w.LocX, clsXFormW.etXForm2w.LocY, out intXValue, out intYValue);
                            clsXFormW.etXForm2w.LocX = intXValue.ToString();
                            clsXFormW.etXForm2w.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsXFormW.etXForm2w.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsXFormW.etXForm2w.LocX);
                            loc.y = double.Parse(clsXFormW.etXForm2w.LocY);
                            locDic.Add(clsXFormW.etXForm2w.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_3WDG_TRANSFORMER:
                        {
                            EZXFORM3W clsXFormW = (EZXFORM3W)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            
                            GetBrareTecXY(clsXFormW.etXForm3w.LocX, clsXFormW.etXForm3w.LocY, out intXValue, out intYValue);
                            clsXFormW.etXForm3w.LocX = intXValue.ToString();
                            clsXFormW.etXForm3w.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsXFormW.etXForm3w.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsXFormW.etXForm3w.LocX);
                            loc.y = double.Parse(clsXFormW.etXForm3w.LocY);
                            locDic.Add(clsXFormW.etXForm3w.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_REACTOR:
                        {
                            EZCLREACTOR clsReactor = (EZCLREACTOR)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            
                            GetBrareTecXY(clsReactor.etReactor.LocX, clsReactor.etReactor.LocY, out intXValue, out intYValue);
                            clsReactor.etReactor.LocX = intXValue.ToString();
                            clsReactor.etReactor.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsReactor.etReactor.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsReactor.etReactor.LocX);
                            loc.y = double.Parse(clsReactor.etReactor.LocY);
                            locDic.Add(clsReactor.etReactor.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_LUMPED_LOAD:
                        {
                            EZLumpedLoad clsLoad = (EZLumpedLoad)clsDevice;
                            // Loads without the nParent flag are skipped entirely, so nothing can
                            // later be placed relative to them.
                            if (clsDevice.nParent)//主设备
                            {
                                int intXValue = 0, intYValue = 0;
                                //NqMapping , BrareTec.net为空时, 先勾着, 后设置
                                if (!IsAutoLayout &&
                                    string.IsNullOrEmpty(clsLoad.etLoad.LocX) &&
                                    string.IsNullOrEmpty(clsLoad.etLoad.LocY))
                                {
                                    // The emptiness test has to come before GetBrareTecXY
                                    // overwrites LocX and LocY. After that both fields hold
                                    // numbers, and these loads could no longer be told apart.
                                    hashSet.Add(clsDevice);
                                }

                                // Deferred loads are converted too, so they hold a position and a
                                // locDic entry until the last pass replaces the position.
                                GetBrareTecXY(clsLoad.etLoad.LocX, clsLoad.etLoad.LocY, out intXValue, out intYValue);
                                clsLoad.etLoad.LocX = intXValue.ToString();
                                clsLoad.etLoad.LocY = intYValue.ToString();
                                m_ComponentList.Add(clsLoad.etLoad.PDERowExchange);

                                Location loc = new Location();
                                loc.x = double.Parse(clsLoad.etLoad.LocX);
                                loc.y = double.Parse(clsLoad.etLoad.LocY);
                                locDic.Add(clsLoad.etLoad.IID, loc);
                            }
                        }
                        break;
                    case TableTypes.TABLE_SHUNT:
                        {
                            EZShunt clsShunt = (EZShunt)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            // etSTLoad is used when both parts are set. A shunt with neither part
                            // is skipped and gets no row or location.
                            if (clsShunt.etSTLoad != null)
                            {
                                GetBrareTecXY(clsShunt.etSTLoad.LocX, clsShunt.etSTLoad.LocY, out intXValue, out intYValue);
                                clsShunt.etSTLoad.LocX = intXValue.ToString();
                                clsShunt.etSTLoad.LocY = intYValue.ToString();
                                m_ComponentList.Add(clsShunt.etSTLoad.PDERowExchange);

                                Location loc = new Location();
                                loc.x = double.Parse(clsShunt.etSTLoad.LocX);
                                loc.y = double.Parse(clsShunt.etSTLoad.LocY);
                                locDic.Add(clsShunt.etSTLoad.IID, loc);
                            }
                            else if (clsShunt.etCapacitor != null)
                            {
                                GetBrareTecXY(clsShunt.etCapacitor.LocX, clsShunt.etCapacitor.LocY, out intXValue, out intYValue);
                                clsShunt.etCapacitor.LocX = intXValue.ToString();
                                clsShunt.etCapacitor.LocY = intYValue.ToString();
                                m_ComponentList.Add(clsShunt.etCapacitor.PDERowExchange);

                                Location loc = new Location();
                                loc.x = double.Parse(clsShunt.etCapacitor.LocX);
                                loc.y = double.Parse(clsShunt.etCapacitor.LocY);
                                locDic.Add(clsShunt.etCapacitor.IID, loc);
                            }
                        }
                        break;
                    case TableTypes.TABLE_CAPACITOR:
                        {
                            EZCapacitor clsCapacitor = (EZCapacitor)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsCapacitor.etCapacitor.LocX, clsCapacitor.etCapacitor.LocY, out intXValue, out intYValue);
                            clsCapacitor.etCapacitor.LocX = intXValue.ToString();
                            clsCapacitor.etCapacitor.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsCapacitor.etCapacitor.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsCapacitor.etCapacitor.LocX);
                            loc.y = double.Parse(clsCapacitor.etCapacitor.LocY);
                            locDic.Add(clsCapacitor.etCapacitor.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_HVCB:
                        {
                            EZHvcb clsCB = (EZHvcb)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            GetBrareTecXY(clsCB.etHvcb.LocX, clsCB.etHvcb.LocY, out intXValue, out intYValue);
                            clsCB.etHvcb.LocX = intXValue.ToString();
                            clsCB.etHvcb.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsCB.etHvcb.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsCB.etHvcb.LocX);
                            loc.y = double.Parse(clsCB.etHvcb.LocY);
                            locDic.Add(clsCB.etHvcb.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_LVCB:
                        {
                            EZLvcb clsCB = (EZLvcb)clsDevice;
                            int intXValue = 0, intYValue = 0;
                            GetBrareTecXY(clsCB.etLvcb.LocX, clsCB.etLvcb.LocY, out intXValue, out intYValue);
                            clsCB.etLvcb.LocX = intXValue.ToString();
                            clsCB.etLvcb.LocY = intYValue.ToString();
                            string sFromKV;
                            // The from-side kV is used only when GetConnectedBusKV reports
                            // success. An empty ansiVoltage is filled with it, while iecVoltage is
                            // always replaced.
                            if (GetConnectedBusKV(clsCB.AFromBusRec, out sFromKV))
                            {
                                if (clsCB.etLvcb.ansiVoltage.Equals(string.Empty))
                                {
                                    clsCB.etLvcb.ansiVoltage = sFromKV;
                                }
                                clsCB.etLvcb.iecVoltage = sFromKV;
                            }
                            // Breakers get no locDic entry in this pass. The second pass places
                            // them and records their location, after their row object has already
                            // been added here.
                            m_ComponentList.Add(clsCB.etLvcb.PDERowExchange);
                        }
                        break;
                    case TableTypes.TABLE_SINGLE_SWITCH:
                        {
                            // The cast happens only for nParent switches, and the others are left
                            // untouched.
                            if (clsDevice.nParent)//主设备
                            {
                                EZSingleSwitch clsSingleSwitch = (EZSingleSwitch)clsDevice;
                                int intXValue = 0, intYValue = 0;
                                //NqMapping , BrareTec.net为空时, 先勾着, 后设置
                                if (!IsAutoLayout &&
                                    string.IsNullOrEmpty(clsSingleSwitch.etSwitch.LocX) &&
                                    string.IsNullOrEmpty(clsSingleSwitch.etSwitch.LocY))
                                {
                                    hashSet.Add(clsDevice);
                                }

                                GetBrareTecXY(clsSingleSwitch.etSwitch.LocX, clsSingleSwitch.etSwitch.LocY, out intXValue, out intYValue);
                                clsSingleSwitch.etSwitch.LocX = intXValue.ToString();
                                clsSingleSwitch.etSwitch.LocY = intYValue.ToString();
                                string sFromKV;
                                // The return value is ignored here, so Voltage takes whatever
                                // sFromKV holds after the call.
                                GetConnectedBusKV(clsSingleSwitch.AFromBusRec, out sFromKV);
                                clsSingleSwitch.etSwitch.Voltage = sFromKV;
                                m_ComponentList.Add(clsSingleSwitch.etSwitch.PDERowExchange);


                                Location loc = new Location();
                                loc.x = double.Parse(clsSingleSwitch.etSwitch.LocX);
                                loc.y = double.Parse(clsSingleSwitch.etSwitch.LocY);
                                locDic.Add(clsSingleSwitch.etSwitch.IID, loc);
                            }
                        }
                        break;
                    case TableTypes.TABLE_FUSE:
                        {
                            EZFuse clsFuse = (EZFuse)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsFuse.etFuse.LocX, clsFuse.etFuse.LocY, out intXValue, out intYValue);
                            clsFuse.etFuse.LocX = intXValue.ToString();
                            clsFuse.etFuse.LocY = intYValue.ToString();

                            Location loc = new Location();
                            loc.x = double.Parse(clsFuse.etFuse.LocX);
                            loc.y = double.Parse(clsFuse.etFuse.LocY);
                            locDic.Add(clsFuse.etFuse.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_CABLE:
                        {
                            EZCable clsCable = (EZCable)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsCable.etCable.LocX, clsCable.etCable.LocY, out intXValue, out intYValue);
                            clsCable.etCable.LocX = intXValue.ToString();
                            clsCable.etCable.LocY = intYValue.ToString();

                            m_ComponentList.Add(clsCable.etCable.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsCable.etCable.LocX);
                            loc.y = double.Parse(clsCable.etCable.LocY);
                            locDic.Add(clsCable.etCable.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_XLINE:
                        {
                            EZXLine clsXLine = (EZXLine)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsXLine.etXLine.LocX, clsXLine.etXLine.LocY, out intXValue, out intYValue);
                            clsXLine.etXLine.LocX = intXValue.ToString();
                            clsXLine.etXLine.LocY = intYValue.ToString();

                            m_ComponentList.Add(clsXLine.etXLine.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsXLine.etXLine.LocX);
                            loc.y = double.Parse(clsXLine.etXLine.LocY);
                            locDic.Add(clsXLine.etXLine.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_BUSWAY:
                        {
                            // A busway keeps its coordinates and row in etCable.
                            if (clsDevice.nParent)//主设备
                            {
                                EZBusWay clsBusWay = (EZBusWay)clsDevice;
                                int intXValue = 0, intYValue = 0;
                                //NqMapping , BrareTec.net为空时, 先勾着, 后设置
                                if (!IsAutoLayout &&
                                    string.IsNullOrEmpty(clsBusWay.etCable.LocX) &&
                                    string.IsNullOrEmpty(clsBusWay.etCable.LocY))
                                {
                                    hashSet.Add(clsDevice);
                                }


                                GetBrareTecXY(clsBusWay.etCable.LocX, clsBusWay.etCable.LocY, out intXValue, out intYValue);
                                clsBusWay.etCable.LocX = intXValue.ToString();
                                clsBusWay.etCable.LocY = intYValue.ToString();

                                m_ComponentList.Add(clsBusWay.etCable.PDERowExchange);

                                Location loc = new Location();
                                loc.x = double.Parse(clsBusWay.etCable.LocX);
                                loc.y = double.Parse(clsBusWay.etCable.LocY);
                                locDic.Add(clsBusWay.etCable.IID, loc);
                            }
                        }
                        break;
                    case TableTypes.TABLE_2WDG_TRANSFORMER_DUMMYBUS:
                        {
                            // Handled like an ordinary two-winding transformer, plus the dummy bus
                            // kV step below. The second pass visits it again.
                            EZXFORM2W clsXFormW = (EZXFORM2W)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsXFormW.etXForm2w.LocX, clsXFormW.etXForm2w.LocY, out intXValue, out intYValue);
                            clsXFormW.etXForm2w.LocX = intXValue.ToString();
                            clsXFormW.etXForm2w.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsXFormW.etXForm2w.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsXFormW.etXForm2w.LocX);
                            loc.y = double.Parse(clsXFormW.etXForm2w.LocY);
                            locDic.Add(clsXFormW.etXForm2w.IID, loc);

                            string sToKV;
                            // The dummy bus takes the kV of the transformer's to-side bus only
                            // when that kV is found and the dummy bus is registered in
                            // m_ComponentToClass.
                            if (GetConnectedBusKV(clsXFormW.AToBusRec, out sToKV) && m_ComponentToClass.ContainsKey(clsXFormW.DummyBusID))
                            {
                                EZBus clsBus = m_ComponentToClass[clsXFormW.DummyBusID] as EZBus;
                                clsBus.etBus.NominalkV = sToKV;
                            }
                        }
                        break;
                    case TableTypes.TABLE_HARMONIC_FILTER:
                        {
                            EZHarmFilter clsFilter = (EZHarmFilter)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsFilter.etFilter.LocX, clsFilter.etFilter.LocY, out intXValue, out intYValue);
                            clsFilter.etFilter.LocX = intXValue.ToString();
                            clsFilter.etFilter.LocY = intYValue.ToString();
                            m_ComponentList.Add(clsFilter.etFilter.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(clsFilter.etFilter.LocX);
                            loc.y = double.Parse(clsFilter.etFilter.LocY);
                            locDic.Add(clsFilter.etFilter.IID, loc);
                        }
                        break;

                    case TableTypes.TABLE_UNIVERSALRELAY:
                        {
                            EZUNIVERSALRELAY eZRelay = (EZUNIVERSALRELAY)clsDevice;
                            int intXValue = 0;
                            int intYValue = 0;
                            GetBrareTecXY(eZRelay.etUniversalRelay.LocX, eZRelay.etUniversalRelay.LocY, out intXValue, out intYValue);
                            eZRelay.etUniversalRelay.LocX = intXValue.ToString();
                            eZRelay.etUniversalRelay.LocY = intYValue.ToString();

                            Location loc = new Location();
                            loc.x = double.Parse(eZRelay.etUniversalRelay.LocX);
                            loc.y = double.Parse(eZRelay.etUniversalRelay.LocY);
                            locDic.Add(eZRelay.etUniversalRelay.IID, loc);
                        }
                        break;

                    case TableTypes.TABLE_CXFORM:
                        {
                            EZCXFORM eZCXForm = (EZCXFORM)clsDevice;
                            int intXValue = 0;
                            int intYValue = 0;
                            GetBrareTecXY(eZCXForm.etCXForm.LocX, eZCXForm.etCXForm.LocY, out intXValue, out intYValue);
                            eZCXForm.etCXForm.LocX = intXValue.ToString();
                            eZCXForm.etCXForm.LocY = intYValue.ToString();
                            m_ComponentList.Add(eZCXForm.etCXForm.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(eZCXForm.etCXForm.LocX);
                            loc.y = double.Parse(eZCXForm.etCXForm.LocY);
                            locDic.Add(eZCXForm.etCXForm.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_DOUBLE_ASS:
                        {
                            EZATS eZATS = (EZATS)clsDevice;
                            int intXValue = 0;
                            int intYValue = 0;
                            GetBrareTecXY(eZATS.etDoubleSwitch.LocX, eZATS.etDoubleSwitch.LocY, out intXValue, out intYValue);
                            eZATS.etDoubleSwitch.LocX = intXValue.ToString();
                            eZATS.etDoubleSwitch.LocY = intYValue.ToString();
                            m_ComponentList.Add(eZATS.etDoubleSwitch.PDERowExchange);

                            Location loc = new Location();
                            loc.x = double.Parse(eZATS.etDoubleSwitch.LocX);
                            loc.y = double.Parse(eZATS.etDoubleSwitch.LocY);
                            locDic.Add(eZATS.etDoubleSwitch.IID, loc);
                        }
                        break;
                    case TableTypes.TABLE_UPS:
                        {
                            EZUPS eZUPS = (EZUPS)clsDevice;
                            int intXValue = 0;
                            int intYValue = 0;
                            GetBrareTecXY(eZUPS.etUPS.LocX, eZUPS.etUPS.LocY, out intXValue, out intYValue);
                            eZUPS.etUPS.LocX = intXValue.ToString();
                            eZUPS.etUPS.LocY = intYValue.ToString();

                            m_ComponentList.Add(eZUPS.etUPS.PDERowExchange);
                            Location loc = new Location();
                            loc.x = double.Parse(eZUPS.etUPS.LocX);
                            loc.y = double.Parse(eZUPS.etUPS.LocY);
                            locDic.Add(eZUPS.etUPS.IID, loc);
                        }
                        break;
                }
            }

            // Must follow the first loop, because breaker placement reads bus and device locations
            // from locDic. The sorted order also fixes which breaker claims a free spot first.
            foreach (KeyValuePair<string, IDevice> de in m_CompTC)
            {
                IDevice clsDevice = de.Value;

                switch (clsDevice.nTable)
                {
                    case TableTypes.TABLE_IEC_PANEL:
                        {
                            EZMCC clsMCC = (EZMCC)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            // Only the panel's inner bus is converted as is. The loads below are
                            // offset from their own converted positions.
                            GetBrareTecXY(clsMCC.ezBus.etBus.LocX, clsMCC.ezBus.etBus.LocY, out intXValue, out intYValue);
                            clsMCC.ezBus.etBus.LocX = intXValue.ToString();
                            clsMCC.ezBus.etBus.LocY = intYValue.ToString();

                            // Example: if the first load converts to (300, 400), it ends at (295,
                            // 410), and a second load converting to the same point ends at (305,
                            // 410).
                            GetBrareTecXY(clsMCC.ezLumpLoad1.etLoad.LocX, clsMCC.ezLumpLoad1.etLoad.LocY, out intXValue, out intYValue);
                            clsMCC.ezLumpLoad1.etLoad.LocX = (intXValue - 5).ToString();
                            clsMCC.ezLumpLoad1.etLoad.LocY = (intYValue + 10).ToString();
                            GetBrareTecXY(clsMCC.ezLumpLoad2.etLoad.LocX, clsMCC.ezLumpLoad2.etLoad.LocY, out intXValue, out intYValue);
                            clsMCC.ezLumpLoad2.etLoad.LocX = (intXValue + 5).ToString();
                            clsMCC.ezLumpLoad2.etLoad.LocY = (intYValue + 10).ToString();

                            // Only the panel's bus row is added. The loads are changed in place.
                            m_ComponentList.Add(clsMCC.ezBus.etBus.PDERowExchange);
                        }
                        break;

                    case TableTypes.TABLE_ANSI_PANEL:
                        {
                            EZPanel clsPanel = (EZPanel)clsDevice;
                            int intXValue = 0, intYValue = 0;

                            GetBrareTecXY(clsPanel.ezBus.etBus.LocX, clsPanel.ezBus.etBus.LocY, out intXValue, out intYValue);
                            clsPanel.ezBus.etBus.LocX = intXValue.ToString();
                            clsPanel.ezBus.etBus.LocY = intYValue.ToString();

                            GetBrareTecXY(clsPanel.ezLumpLoad1.etLoad.LocX, clsPanel.ezLumpLoad1.etLoad.LocY, out intXValue, out intYValue);
                            clsPanel.ezLumpLoad1.etLoad.LocX = (intXValue - 5).ToString();
                            clsPanel.ezLumpLoad1.etLoad.LocY = (intYValue + 10).ToString();

                            m_ComponentList.Add(clsPanel.ezBus.etBus.PDERowExchange);
                        }
                        break;

                    case TableTypes.TABLE_2WDG_TRANSFORMER_DUMMYBUS:
                        {
                            EZXFORM2W clsXFormW = (EZXFORM2W)clsDevice;
                            // Skipped when the dummy bus isn't registered.
                            if (m_ComponentToClass.ContainsKey(clsXFormW.DummyBusID))
                            {
                                EZBus clsBus = m_ComponentToClass[clsXFormW.DummyBusID] as EZBus;
                                uint nBkAddress = 0;
                                // The target address is AToBrkr unless it equals "0", else
                                // AToBusRec unless it equals "0", else 0. A failed parse also
                                // leaves 0, and the lookup then uses the key "0".
                                if (0 != string.Compare("0", clsXFormW.AToBrkr))
                                {
                                    uint.TryParse(clsXFormW.AToBrkr, out nBkAddress);
                                }
                                else if (0 != string.Compare("0", clsXFormW.AToBusRec))
                                {
                                    uint.TryParse(clsXFormW.AToBusRec, out nBkAddress);
                                }

                                // Nothing changes when the target address isn't a key in
                                // m_ComponentToClass.
                                if (m_ComponentToClass.ContainsKey(nBkAddress.ToString()))
                                {
                                    IDevice clsToBk = m_ComponentToClass[nBkAddress.ToString()] as IDevice;
                                    string sToBkX, sToBkY, sFromTfX, sFromTfY;
                                    // Both GetXY outputs are strings. An unparsable one counts as
                                    // 0, because TryParse sets its out value to 0 on failure and
                                    // replaces the -1 start values.
                                    clsToBk.GetXY(out sToBkX, out sToBkY);
                                    clsXFormW.GetXY(out sFromTfX, out sFromTfY);
                                    int nToBkX = -1;
                                    int.TryParse(sToBkY, out nToBkX);
                                    int nToBkY = -1;
                                    int.TryParse(sToBkX, out nToBkY);
                                    
                                    
                                    int nFromTfX = -1;
                                    int.TryParse(sFromTfY, out nFromTfX);
                                    int nFromTfY = -1;
                                    int.TryParse(sFromTfX, out nFromTfY);
                                    // The comparison uses the numbers parsed from each device's
                                    // second GetXY output. If the transformer's value is smaller,
                                    // the dummy bus is moved by AddLocY with -15 and emitted again
                                    // through GetETXml. Otherwise the transformer is turned to
                                    // 180.
                                    if (nFromTfX < nToBkX)
                                    {
                                        int nBusX = -1;
                                        int.TryParse(clsBus.etBus.LocY, out nBusX);

                                        string sBusY = AddLocY(clsBus.etBus.LocY, -15);

                                        int nBusY = -1;
                                        int.TryParse(sBusY, out nBusY);

                                        int nBusX1 = -1;
                                        int.TryParse(clsBus.etBus.LocX, out nBusX1);
                                        // UpdateXY receives the bus's current X and the shifted Y,
                                        // so only Y changes.
                                        clsBus.UpdateXY(nBusX1, nBusY);
                                        m_ComponentList.Add(clsBus.GetETXml());
                                    }
                                    else
                                    {
                                        clsXFormW.etXForm2w.Orientation = "180";
                                    }
                                }
                            }
                        }
                        break;

                    case TableTypes.TABLE_LVCB:
                        {
                            EZLvcb clsCB = (EZLvcb)clsDevice;
                            string sBusy = clsCB.AFromBusRec;
                            string sOthery = clsCB.AToBusRec;
                            // LocX already holds the first pass's converted value here, so "-1"
                            // means the conversion produced -1. In auto layout only such breakers
                            // are moved, while in manual layout every breaker is.
                            if (!IsAutoLayout || clsCB.etLvcb.LocX.Equals("-1"))
                            {
                                int nBusx = 0, nBusy = 0, nOphersex = 0, nOpherse_y = 0;
                                //手动布局时x坐标可用
                                if (locDic.ContainsKey(sBusy))
                                {
                                    // A side missing from locDic keeps its zeros, and the branches
                                    // below read zeros as "no connected device".
                                    nBusx = Convert.ToInt32(locDic[sBusy].x);
                                    nBusy = Convert.ToInt32(locDic[sBusy].y);
                                }
                                if (locDic.ContainsKey(sOthery))
                                {
                                    nOphersex = Convert.ToInt32(locDic[sOthery].x);
                                    nOpherse_y = Convert.ToInt32(locDic[sOthery].y);
                                }
                                int ftemp_x = 0;
                                int ftemp_y = 0;
                                

                                // The from side is known. If the to side is unknown, a spot is
                                // made up next to the from bus. Otherwise the breaker goes
                                // straight to the to side's point.
                                if (nBusx != 0)//这个CB的母线通常为短路点
                                {
                                    if ((0 == nOphersex) && (0 == nOpherse_y))//另外无连接母线
                                    {
                                        //从别的CB还是从母线查找长度
                                        string sBrLen = string.Empty;
                                        // Finds the from device by address. A bus supplies its
                                        // length, while a cable supplies its orientation and
                                        // leaves the length at zero. The first match ends the
                                        // search.
                                        foreach (DictionaryEntry entry in m_ComponentToClass)
                                        {
                                            IDevice clsDevice1 = (IDevice)entry.Value;
                                            if (clsDevice1.nTable == TableTypes.TABLE_BUS && clsDevice1.nAddress.Equals(sBusy))
                                            {
                                                EZBus clsBus = (EZBus)clsDevice1;
                                                sBrLen = clsBus.etBus.Len;
                                                break;
                                            }
                                            else if (clsDevice1.nTable == TableTypes.TABLE_CABLE && clsDevice1.nAddress.Equals(sBusy))
                                            {
                                                EZCable clsCable = (EZCable)clsDevice1;
                                                clsCB.etLvcb.Orientation = clsCable.etCable.Orientation;
                                                break;
                                            }

                                        }


                                        int nBrLen = 0;
                                        if (!sBrLen.Equals(string.Empty))
                                        {
                                            // int.Parse throws if the bus length isn't a whole
                                            // number.
                                            nBrLen = int.Parse(sBrLen);
                                        }

                                        //当时是横接母线的
                                        nOphersex = nBusx - nBrLen / 2 + 10;
                                        // Example: a bus at (1000, 500) with Len "200" gives the
                                        // point (1000 - 100 + 10, 520) = (910, 520).
                                        nOpherse_y = nBusy + 20;
                                        int nLastHit = -1;
                                        for (int i = 0; i < locDic.Count; i++)
                                        {
                                            Location loc = locDic.ElementAt(i).Value;
                                            // Each hit moves X halfway toward the bus, minus 10,
                                            // then restarts the scan. From 910 with the bus at
                                            // 1000, X becomes 910 + 45 - 10 = 945.
                                            if ((loc.x == nOphersex) && (loc.y == nOpherse_y) && (nLastHit != i))
                                            {
                                                nOphersex = nOphersex + (nBusx - nOphersex) / 2 - 10;
                                                nLastHit = i;
                                                i = 0;
                                            }
                                        }
                                    }
                                    // Reduces to the to side's point, whether it was found in
                                    // locDic or made up above.
                                    ftemp_x = nBusx + nOphersex - nBusx;
                                    ftemp_y = nBusy + nOpherse_y - nBusy;
                                }
                                else if (nOphersex != 0)
                                {
                                    // Mirror case where only the to side is known. nBusx is
                                    // already 0 here, so this test depends on nBusy alone.
                                    if ((0 == nBusx) && (0 == nBusy))//另外无连接母线
                                    {
                                        {
                                            //从别的CB还是从母线查找长度
                                            string sBrLen = string.Empty;
                                            foreach (DictionaryEntry entry in m_ComponentToClass)
                                            {
                                                IDevice clsDevice1 = (IDevice)entry.Value;
                                                if (clsDevice1.nTable == TableTypes.TABLE_BUS && clsDevice1.nAddress.Equals(sOthery))
                                                {
                                                    EZBus clsBus = (EZBus)clsDevice1;
                                                    // Same search as the from-side case, but keyed by
                                                    // the to-side address.
                                                    sBrLen = clsBus.etBus.Len;
                                                    break;
                                                }
                                                else if (clsDevice1.nTable == TableTypes.TABLE_CABLE && clsDevice1.nAddress.Equals(sOthery))
                                                {
                                                    EZCable clsCable = (EZCable)clsDevice1;
                                                    clsCB.etLvcb.Orientation = clsCable.etCable.Orientation;
                                                    break;
                                                }

                                            }


                                            int nBrLen = 0;
                                            if (!sBrLen.Equals(string.Empty))
                                            {
                                                nBrLen = int.Parse(sBrLen);
                                            }

                                            //当时是横接母线的
                                            nBusx = nOphersex - nBrLen / 2 + 10;
                                            // Example: a to bus at (800, 600) with Len "100" gives
                                            // a from point of (800 - 50 + 10, 580) = (760, 580).
                                            nBusy = nOpherse_y - 20;
                                            // nLastHit stops the same entry from being counted twice
                                            // in a row. A shifted point is re-checked against every
                                            // other entry.
                                            int nLastHit = -1;
                                            for (int i = 0; i < locDic.Count; i++)
                                            {
                                                Location loc = locDic.ElementAt(i).Value;
                                                if ((loc.x == nBusx) && (loc.y == nBusy) && (nLastHit != i))
                                                {
                                                    // A hit at 760 with the to side at 800 moves nBusx
                                                    // to 760 + 20 - 10 = 770.
                                                    nBusx = nBusx + (nOphersex - nBusx) / 2 - 10;
                                                    nLastHit = i;
                                                    i = 0;
                                                }
                                            }
                                        }
                                    }
                                    // The breaker still takes the to side's point. The made-up
                                    // from point matters only to the offset search below, where a
                                    // nonzero nBusx now selects the first branch. If both sides
                                    // are unknown, the point stays (0, 0).
                                    ftemp_x = nBusx + nOphersex - nBusx;
                                    ftemp_y = nBusy + nOpherse_y - nBusy;
                                }
                                int nYOffsetSize = 10;
                                int nXOffsetCountForOffset = 0;
                                // While the point equals any stored location, Y steps toward the
                                // bus. Example: with the bus Y at 500 and the point at (910, 520),
                                // the first hit gives (500 + 520 + 10) / 2 = 515.
                                for (int i = 0; i < locDic.Count; i++)
                                {
                                    Location loc = locDic.ElementAt(i).Value;
                                    if ((loc.x == ftemp_x) && (loc.y == ftemp_y))
                                    {
                                        if (nBusx != 0)
                                        {
                                            ftemp_y = (nBusy + ftemp_y + nYOffsetSize) / 2;
                                            nXOffsetCountForOffset++;
                                        }
                                        else if (nOphersex != 0)
                                        {
                                            ftemp_y = (nOpherse_y + ftemp_y + nYOffsetSize) / 2;
                                            nXOffsetCountForOffset++;
                                        }
                                        // Restarts the scan, so the moved point is compared
                                        // against the stored locations again.
                                        i = 0;

                                        // After every fifth hit, X moves 5 right and the Y step
                                        // grows by 5, which widens the search when the column is
                                        // crowded.
                                        if ((nXOffsetCountForOffset % 5 == 0))
                                        {
                                            ftemp_x += 5;
                                            nYOffsetSize += 5;
                                        }
                                    }
                                }

                                clsCB.etLvcb.LocX = ftemp_x.ToString();
                                clsCB.etLvcb.LocY = ftemp_y.ToString();

                                Location loc2 = new Location();
                                loc2.x = double.Parse(clsCB.etLvcb.LocX);
                                loc2.y = double.Parse(clsCB.etLvcb.LocY);
                                // Recording the breaker's point makes breakers visited later in
                                // key order avoid it.
                                locDic.Add(clsCB.etLvcb.IID, loc2);
                            }
                        }
                        break;
                }
            }

            {
                // Runs last, so that locDic holds the buses and breakers placed by both earlier
                // passes.
                foreach (IDevice clsDevice in hashSet)
                {
                    switch (clsDevice.nTable)
                    {
                        case TableTypes.TABLE_LUMPED_LOAD:
                            {
                                EZLumpedLoad clsLoad = (EZLumpedLoad)clsDevice;
                                Location loc0;
                                // A load needs only its to-side location. GetMidLocation receives
                                // an empty second point and true, and the result left in loc0
                                // becomes the load's position. If the to side isn't in locDic, the
                                // load keeps its first-pass coordinates.
                                if (locDic.TryGetValue(clsLoad.AToBusRec, out loc0))
                                {
                                    GetMidLocation(ref loc0, default(Location), true);
                                    clsLoad.etLoad.LocX = loc0.x.ToString();
                                    clsLoad.etLoad.LocY = loc0.y.ToString();
                                }
                            }
                            break;
                        case TableTypes.TABLE_SINGLE_SWITCH:
                            {
                                EZSingleSwitch clsSingleSwitch = (EZSingleSwitch)clsDevice;
                                Location loc0, loc1;
                                // Both ends must be in locDic. Otherwise the switch keeps its
                                // first-pass coordinates.
                                if (locDic.TryGetValue(clsSingleSwitch.AFromBusRec, out loc0)
                                    && locDic.TryGetValue(clsSingleSwitch.AToBusRec, out loc1))
                                {
                                    // The value left in loc0 is written as the switch's
                                    // coordinates through double.ToString, so it may carry a
                                    // fraction.
                                    GetMidLocation(ref loc0, loc1, false);
                                    clsSingleSwitch.etSwitch.LocX = loc0.x.ToString();
                                    clsSingleSwitch.etSwitch.LocY = loc0.y.ToString();
                                }
                            }
                            break;
                        case TableTypes.TABLE_BUSWAY:
                            {
                                EZBusWay clsBusway = (EZBusWay)clsDevice;
                                Location loc0, loc1;
                                if (locDic.TryGetValue(clsBusway.AFromBusRec, out loc0)
                                    && locDic.TryGetValue(clsBusway.AToBusRec, out loc1))
                                {
                                    // Uses the same two-end placement as the switch, written into
                                    // the busway's cable record.
                                    GetMidLocation(ref loc0, loc1, false);
                                    clsBusway.etCable.LocX = loc0.x.ToString();
                                    clsBusway.etCable.LocY = loc0.y.ToString();
                                }
                            }
                            break;
                    }
                }

            }
        }
    }
}
