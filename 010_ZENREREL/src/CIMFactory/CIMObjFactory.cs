/*
 * Builds CIM equipment objects of the Lordelin types for a device kind, either from a name-to-text
 * property dictionary or by copying public properties off a TalviRix device through reflection.
 * Both CreateCIMObject overloads switch on NorritixDevEnum, create one equipment instance and fill
 * it through a Helper table chosen per kind, giving null for kinds without a case. The dictionary
 * path renames keys with NorritixToCIMPropChange, then MapCIMProps converts each text value and
 * assigns it to the uppercased property name. The device path uses CIMToNorritixPropChange, which
 * reads each mapped device property and writes its value, unconverted, onto the CIM object.
 */
using ZENREREL_Factory;
using GarneBex.Wires;
using System;
using System.Collections.Generic;
using GarneBex.Core;
using GarneBex.Converts;
using System.Reflection;
using System.Collections.Specialized;
using System.Collections;
using GarneBex.LoadModel;

using EDevices = TalviRix;

namespace ZENREREL.CIMFactory
{
    public class CIMObjFactory : ObjFactoryRef, ICIMObjFactory
    {
        /// <summary>
        /// propDict holds device-side property names with their values as text. For most kinds the
        /// keys are renamed through a Helper table before MapCIMProps applies them, so only renamed
        /// keys that match an uppercased public property of the new object take effect. The table
        /// depends on the kind, and so does the equipment type, which is not always the one the
        /// kind's name suggests.
        /// </summary>
        public LordelinEquipment CreateCIMObject(NorritixDevEnum norritixDevEnum, Dictionary<string, string> propDict)
        {
            // Stays null for the cases that never call NorritixToCIMPropChange.
            Dictionary<string, string> otiPropDict = null;
            switch (norritixDevEnum)
            {
                case NorritixDevEnum.BusBarSection:
                    {
                        LordelinBusbarSection otiBbsObj = new LordelinBusbarSection();
                        otiPropDict = NorritixToCIMPropChange(Helper.BusBarSectionPropHash, propDict);
                        MapCIMProps(otiBbsObj, otiPropDict);
                        return otiBbsObj;
                    }

                case NorritixDevEnum.Cable:
                    {
                        LordelinACLineSegment otiAclObj = new LordelinACLineSegment();
                        otiPropDict = NorritixToCIMPropChange(Helper.ACLineSegmentPropHash, propDict);
                        MapCIMProps(otiAclObj, otiPropDict);
                        return otiAclObj;
                    }

                // A bus duct is created as a busbar section with the same table as BusBarSection;
                // the device-based overload below turns the same kind into an LordelinConnector
                // instead.
                case NorritixDevEnum.BusDuct:
                    {
                        LordelinBusbarSection otiBbsObj = new LordelinBusbarSection();
                        otiPropDict = NorritixToCIMPropChange(Helper.BusBarSectionPropHash, propDict);
                        MapCIMProps(otiBbsObj, otiPropDict);
                        return otiBbsObj;
                    }

                case NorritixDevEnum.Capacitor:
                    {
                        LordelinShuntCompensator otiShuntCapObj = new LordelinShuntCompensator();
                        otiPropDict = NorritixToCIMPropChange(Helper.ShuntCompensatorPropHash, propDict);
                        MapCIMProps(otiShuntCapObj, otiPropDict);
                        return otiShuntCapObj;
                    }

                case NorritixDevEnum.Fuse:
                    {
                        LordelinFuse otiFuseObj = new LordelinFuse();
                        otiPropDict = NorritixToCIMPropChange(Helper.FusePropHash, propDict);
                        MapCIMProps(otiFuseObj, otiPropDict);
                        return otiFuseObj;
                    }

                case NorritixDevEnum.GroundSwitch:
                    {
                        LordelinGroundDisconnector otiGndDiscObj = new LordelinGroundDisconnector();
                        otiPropDict = NorritixToCIMPropChange(Helper.GroundDisconnectorPropHash, propDict);
                        MapCIMProps(otiGndDiscObj, otiPropDict);
                        return otiGndDiscObj;
                    }

                case NorritixDevEnum.Utility:
                    {
                        LordelinEquivalentSource otiEqSrcObj = new LordelinEquivalentSource();
                        otiPropDict = NorritixToCIMPropChange(Helper.EquivalentSourcePropHash, propDict);
                        MapCIMProps(otiEqSrcObj, otiPropDict);
                        return otiEqSrcObj;
                    }
                // A synchronous motor becomes an LordelinEnergyConsumer but is renamed with the
                // synchronous machine table. Only those renamed keys that equal, once uppercased,
                // a public LordelinEnergyConsumer property reach the object; the rest are dropped
                // by MapCIMProps.
                case NorritixDevEnum.SynchronousMotor:
                    {
                        LordelinEnergyConsumer otiEnrgConObj = new LordelinEnergyConsumer();
                        otiPropDict = NorritixToCIMPropChange(Helper.SynchronousMachinePropHash, propDict);
                        
                        MapCIMProps(otiEnrgConObj, otiPropDict);
                        return otiEnrgConObj;
                    }

                case NorritixDevEnum.HVCB:
                    {
                        LordelinBreaker otiBkObj = new LordelinBreaker();
                        otiPropDict = NorritixToCIMPropChange(Helper.BreakerPropHash, propDict);
                        MapCIMProps(otiBkObj, otiPropDict);
                        return otiBkObj;
                    }

                // HVCB and LVCB build the same LordelinBreaker through the same BreakerPropHash
                // table, so nothing in the result shows which of the two kinds it came from.
                case NorritixDevEnum.LVCB:
                    {
                        LordelinBreaker otiBkrObj = new LordelinBreaker();
                        otiPropDict = NorritixToCIMPropChange(Helper.BreakerPropHash, propDict);
                        MapCIMProps(otiBkrObj, otiPropDict);
                        return otiBkrObj;
                    }

                // No renaming step for this kind, and likewise for Switch and Charger: propDict
                // goes straight to MapCIMProps, so its keys must already be the CIM property
                // names, compared after uppercasing.
                case NorritixDevEnum.Impedance:
                    {
                        LordelinSeriesCompensator otiSeriesCompObj = new LordelinSeriesCompensator();
                        MapCIMProps(otiSeriesCompObj, propDict);
                        return otiSeriesCompObj;
                    }

                case NorritixDevEnum.VFD:
                    {
                        LordelinFrequencyConverter otiFqConvObj = new LordelinFrequencyConverter();
                        otiPropDict = NorritixToCIMPropChange(Helper.FrequencyConverterPropHash, propDict);
                        MapCIMProps(otiFqConvObj, otiPropDict);
                        return otiFqConvObj;
                    }

                case NorritixDevEnum.InductionMotor:
                    {
                        LordelinInductionMotorLoad otiIndmotObj = new LordelinInductionMotorLoad();
                        otiPropDict = NorritixToCIMPropChange(Helper.InductionMotorLoadPropHash, propDict);
                        MapCIMProps(otiIndmotObj, otiPropDict);
                        return otiIndmotObj;
                    }

                case NorritixDevEnum.Switch:
                    {
                        LordelinLoadBreakSwitch otiLbsObj = new LordelinLoadBreakSwitch();
                        MapCIMProps(otiLbsObj, propDict);
                        return otiLbsObj;
                    }

                case NorritixDevEnum.Transformer2W:
                    {
                        LordelinPowerTransformer otiPowTxObj = new LordelinPowerTransformer();
                        otiPropDict = NorritixToCIMPropChange(Helper.TransformerWindingPropHash, propDict);
                        MapCIMProps(otiPowTxObj, otiPropDict);
                        return otiPowTxObj;
                    }

                // Two- and three-winding transformers both come out as one LordelinPowerTransformer
                // filled from the same winding table; nothing here records the winding count.
                case NorritixDevEnum.Transformer3W:
                    {
                        LordelinPowerTransformer otiPowTxObj = new LordelinPowerTransformer();
                        otiPropDict = NorritixToCIMPropChange(Helper.TransformerWindingPropHash, propDict);
                        MapCIMProps(otiPowTxObj, otiPropDict);
                        return otiPowTxObj;
                    }

                case NorritixDevEnum.Charger:
                    {
                        LordelinRectifierInverter otiRecInvObj = new LordelinRectifierInverter();
                        MapCIMProps(otiRecInvObj, propDict);
                        return otiRecInvObj;
                    }


                // Kinds with no case here, for example ShuntReactor or LumpedLoad, which the
                // device overload does handle, return null, so callers must check the result
                // before using it.
                default:
                    {
                        return null;
                    }

            }
        }

        /// <summary>
        /// Here the TalviRix device is the source and the new CIM object the target, even though
        /// the helper is named CIMToNorritixPropChange. Each kind picks a table of its own, which
        /// can differ from the table the dictionary overload uses for the same kind: a Cable uses
        /// CablePropHash here and ACLineSegmentPropHash there, and a BusDuct becomes an
        /// LordelinConnector here rather than a busbar section.
        /// </summary>
        public LordelinEquipment CreateCIMObject(NorritixDevEnum devEnum, TalviRix.Device norritixDevice)
        {
            switch (devEnum)
            {

                case NorritixDevEnum.BusBarSection:
                    {
                        LordelinBusbarSection otiObj = new LordelinBusbarSection();
                        CIMToNorritixPropChange(Helper.BusPropHash, otiObj, norritixDevice);

                        return otiObj;
                    }

                case NorritixDevEnum.Cable:
                    {
                        LordelinACLineSegment otiObj = new LordelinACLineSegment();
                        CIMToNorritixPropChange(Helper.CablePropHash, otiObj, norritixDevice);

                        return otiObj;
                    }

                case NorritixDevEnum.BusDuct:
                    {
                        LordelinConnector otiObj = new LordelinConnector();
                        CIMToNorritixPropChange(Helper.BusDuctPropHash, otiObj, norritixDevice);

                        return otiObj;
                    }

                case NorritixDevEnum.Capacitor:
                    {
                        LordelinShuntCompensator otiObj = new LordelinShuntCompensator();
                        CIMToNorritixPropChange(Helper.CapacitorPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }

				// Charger properties go through ChargerPropHash on this path, whereas the
				// dictionary overload passes them to MapCIMProps without renaming.
				case NorritixDevEnum.Charger:
					{
						LordelinRectifierInverter otiObj = new LordelinRectifierInverter();
						CIMToNorritixPropChange(Helper.ChargerPropHash, otiObj, norritixDevice);
						return otiObj;
					}


				case NorritixDevEnum.Fuse:
                    {
                        LordelinFuse otiObj = new LordelinFuse();
                        CIMToNorritixPropChange(Helper.FuseNorritixPropHash, otiObj, norritixDevice);

                        return otiObj;
                    }
                case NorritixDevEnum.GroundSwitch:
                    {
                        LordelinGroundDisconnector otiObj = new LordelinGroundDisconnector();
                        CIMToNorritixPropChange(Helper.GroundSwitchPropHash, otiObj, norritixDevice);

                        return otiObj;
                    }
                // HVCB here and LVCB below both yield LordelinBreaker but through different
                // tables, HVCBPropHash and LVBCPropHash, so the breaker properties that get filled
                // can differ by voltage class.
                case NorritixDevEnum.HVCB:
                    {
                        LordelinBreaker otiObj = new LordelinBreaker();
                        CIMToNorritixPropChange(Helper.HVCBPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }

                case NorritixDevEnum.Impedance:
                    {
                        LordelinSeriesCompensator otiObj = new LordelinSeriesCompensator();
                        CIMToNorritixPropChange(Helper.ImpedancePropHash, otiObj, norritixDevice);
                        return otiObj;
                    }

                case NorritixDevEnum.InductionMotor:
                    {
                        LordelinInductionMotorLoad otiObj = new LordelinInductionMotorLoad();
                        CIMToNorritixPropChange(Helper.InductionMotorNorritixPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }

                case NorritixDevEnum.LumpedLoad:
                    {
                        LordelinEnergyConsumer otiObj = new LordelinEnergyConsumer();
                        CIMToNorritixPropChange(Helper.LumpedLoadPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }

                case NorritixDevEnum.LVCB:
                    {
                        LordelinBreaker otiObj = new LordelinBreaker();
                        CIMToNorritixPropChange(Helper.LVBCPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }
                // Shunt reactors and capacitors both produce LordelinShuntCompensator, but through
                // different tables.
                case NorritixDevEnum.ShuntReactor:
                    {
                        LordelinShuntCompensator otiObj = new LordelinShuntCompensator();
                        CIMToNorritixPropChange(Helper.ShuntCompensatorPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }
                case NorritixDevEnum.VFD:
                    {
                        LordelinFrequencyConverter otiObj = new LordelinFrequencyConverter();
                        CIMToNorritixPropChange(Helper.FrequencyConverterPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }
                // Unlike the dictionary overload, two- and three-winding transformers use separate
                // tables, so the same LordelinPowerTransformer type can receive different sets of
                // properties depending on the kind passed in.
                case NorritixDevEnum.Transformer2W:
                    {
                        LordelinPowerTransformer otiObj = new LordelinPowerTransformer();
                        CIMToNorritixPropChange(Helper.Tranformer2WPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }
                case NorritixDevEnum.Transformer3W:
                    {
                        LordelinPowerTransformer otiObj = new LordelinPowerTransformer();
                        CIMToNorritixPropChange(Helper.Transformer3WPropHash, otiObj, norritixDevice);
                        return otiObj;
                    }


                // Kinds with no case, such as Utility, Switch and SynchronousMotor, give null on
                // this path.
                default:
                    {
                        return null;
                    }

            }
        }

        /// <summary>
        /// For each public property of the device whose name is a key of the mapping, reads its
        /// value and assigns it as it is to the CIM property named by the mapping's value in upper
        /// case. Nothing converts the value, so the two property types must be assignable; when
        /// SetValue throws, for example a double assigned to a string property, the catch drops
        /// that one property and the loop moves on.
        /// </summary>
        public  void CIMToNorritixPropChange(Hashtable hashTable, LordelinEquipment otiEquip, TalviRix.Device dev)
        {
            // GetType gives the runtime type, so the properties of the concrete device subclass,
            // such as a Fuse's own ones, are read, not only those declared on Device.
            Type type = (Type)dev.GetType();
            IList<PropertyInfo> properties = new List<PropertyInfo>(type.GetProperties());
            
            StringDictionary sDict = GetStrDict(hashTable);
           
            foreach (PropertyInfo propertyInfo in properties)
            {
                hashTable.ContainsKey(propertyInfo.Name.ToString().ToLower());
                hashTable.ContainsKey(propertyInfo.Name);
                // sDict is a StringDictionary, whose key lookups ignore case, so a device property
                // named Rating matches a mapping key written rating or RATING.
                if (sDict.ContainsKey(propertyInfo.Name))
                {
                    string projName = sDict[propertyInfo.Name].ToString();
                    object otherEquipValue = propertyInfo.GetValue(dev, null);
                    // GetProperty(string) compares names case-sensitively and finds only public
                    // properties, so the CIM property must be declared in all capitals: a mapped
                    // value of kv or Kv both look for KV. When no such property exists the device
                    // value is not written anywhere.
                    PropertyInfo otherPropertiesInfo = ((Object)otiEquip).GetType().GetProperty(projName.ToUpper());
                    if ((otherPropertiesInfo != null))
                    {
                        try
                       {
                            otherPropertiesInfo.SetValue(otiEquip, otherEquipValue, null);
                        }
                       catch
                       {
                       }
                    }
                }
            }
        }

        /// <summary>
        /// obj may be any object. Each key names a target property after uppercasing and each value
        /// is the text to store; keys with no matching public property are passed over. propDict
        /// must not be null, since a foreach over null throws NullReferenceException, and a matched
        /// key needs a non-null value because ToString is called on it.
        /// </summary>
        public void MapCIMProps( object obj, Dictionary<string, string> propDict)
        {
            foreach (KeyValuePair<string, string> keyVPair in propDict)
            {
                string projName = keyVPair.Key;
                object otherEquipValue = keyVPair.Value;
                PropertyInfo otherPropertiesInfo = obj.GetType().GetProperty(projName.ToUpper());

                if (otherPropertiesInfo != null)
                {
                    // The text goes through CastPropValue together with the target PropertyInfo,
                    // and whatever it returns is what SetValue stores. This method has no catch,
                    // so an exception from either call leaves it at once, and properties assigned
                    // earlier in the loop stay set.
                    otherEquipValue = CastPropValue(otherPropertiesInfo, otherEquipValue.ToString());
                    otherPropertiesInfo.SetValue(obj, otherEquipValue, null);
                }


            }

        }
    }
}
