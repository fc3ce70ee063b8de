/*
 * Turns CIM equipment, or a property dictionary, into TalviRix devices. The dictionary overload of
 * CreateNorritixDevObject handles fuses alone, renaming the keys before MapNorritixProps applies
 * them. The equipment overload switches on CIMDevMapEnum, creates the matching device and copies
 * values across with NorritixToCIMPropChange. That method reads each mapped public property of the
 * CIM object and converts the value to the device property's type. Several CIM kinds share one
 * device type or one table, and GroundedGridElectrode, like any kind without a case, gives null.
 */
using TalviRix;
using ZENREREL_Factory;
using GarneBex.Core;
using GarneBex.Converts;
using System.Reflection;
using System;
using System.Collections.Specialized;
using System.Collections;
using System.Collections.Generic;
using GarneBex.Wires;
using GarneBex.LoadModel;
using EDevices = TalviRix;
namespace ZENREREL.CIMFactory
{
    public partial class NorritixObjDevFactory : ObjFactoryRef, INorritixDevObjFactory
    {
        /// <summary>
        /// Only CIMDevEnum.Fuse produces a device, renamed through Helper.FusePropHash, the same
        /// table the equipment overload uses for CIMDevMapEnum.Fuse; every other value returns
        /// null.
        /// </summary>
        public EDevices.Device CreateNorritixDevObject(CIMDevEnum cimDevEnum, Dictionary<string, string> propDict)
        {
            Dictionary<string, string> cimPropDict = null;
            switch (cimDevEnum)
            {
                case CIMDevEnum.Fuse:
                    {
                        EDevices.Fuse norritixObj = new EDevices.Fuse();
                        cimPropDict = NorritixToCIMPropChange(Helper.FusePropHash, propDict);
                        MapNorritixProps(norritixObj, cimPropDict);
                        return norritixObj;
                    }

                default:
                    {
                        return null;
                    }

            }
        }


        /// <summary>
        /// The enum alone picks the device type and the table. otiEquipment's own runtime type
        /// decides which properties are read, so when the two do not correspond, the device
        /// properties that nothing matches keep their defaults.
        /// </summary>
        public EDevices.Device CreateNorritixDevObject(CIMDevMapEnum cimDevEnum, LordelinEquipment otiEquipment)
        {
            switch (cimDevEnum)
            {
                case CIMDevMapEnum.Fuse:
                    {
                        EDevices.Fuse norritixObj = new EDevices.Fuse();
                        NorritixToCIMPropChange(Helper.FusePropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.ACLineSegment:
                    {
                        EDevices.Cable norritixObj = new EDevices.Cable();
                        NorritixToCIMPropChange(Helper.ACLineSegmentPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.BusbarSection:
                    {
                        EDevices.Bus norritixObj = new EDevices.Bus();
                        NorritixToCIMPropChange(Helper.BusBarSectionPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.InductionMotorLoad:
                    {
                        EDevices.InductionMotor norritixObj = new EDevices.InductionMotor();
                        NorritixToCIMPropChange(Helper.InductionMotorLoadPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.EnergyConsumer:
                    {
                        EDevices.LumpedLoad norritixObj = new EDevices.LumpedLoad();
                        NorritixToCIMPropChange(Helper.EnergyConsumerPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.EquivalentSource:
                    {
                        EDevices.Utility norritixObj = new EDevices.Utility();
                        NorritixToCIMPropChange(Helper.EquivalentSourcePropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.RectifierInverter:
                    {
                        EDevices.Charger norritixObj = new EDevices.Charger();
                        NorritixToCIMPropChange(Helper.RectifierInverterPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                // No device type is built for a grounded grid electrode; null comes back just as
                // in the default case.
                case CIMDevMapEnum.GroundedGridElectrode:
                    {
                        return null;
                    }
                case CIMDevMapEnum.FrequencyConverter:
                    {
                        EDevices.VFD norritixObj = new EDevices.VFD();
                        NorritixToCIMPropChange(Helper.FrequencyConverterPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                // The LV and HV breakers share BreakerPropHash; only the device type created
                // differs between the two cases.
                case CIMDevMapEnum.LVCircuitBreaker:
                    {
                        EDevices.LowVoltageCircuitBreaker norritixObj = new EDevices.LowVoltageCircuitBreaker();
                        NorritixToCIMPropChange(Helper.BreakerPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.HVCircuitBreaker:
                    {
                        EDevices.HighVoltageCircuitBreaker norritixObj = new EDevices.HighVoltageCircuitBreaker();
                        NorritixToCIMPropChange(Helper.BreakerPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                case CIMDevMapEnum.GroundDisconnector:
                    {
                        EDevices.GroundSwitch norritixObj = new EDevices.GroundSwitch();
                        NorritixToCIMPropChange(Helper.GroundDisconnectorPropHash, otiEquipment, norritixObj);
                        return norritixObj;
                    }
                // Both transformer kinds use PowerTransformerPropHash. A mapped name that one
                // device type lacks is skipped, because GetProperty returns null for it.
                case CIMDevMapEnum.PowerTransformer2W:
                    {
                        EDevices.Transformer2W norritixTwoWndTx = new EDevices.Transformer2W();
                        NorritixToCIMPropChange(Helper.PowerTransformerPropHash, otiEquipment, norritixTwoWndTx);
                        return norritixTwoWndTx;
                    }
                case CIMDevMapEnum.PowerTransformer3W:
                    {
                        EDevices.Transformer3W norritixThreeWndTx = new EDevices.Transformer3W();
                        NorritixToCIMPropChange(Helper.PowerTransformerPropHash, otiEquipment, norritixThreeWndTx);
                        return norritixThreeWndTx;
                    }
                // Four CIM kinds collapse to one SynchronousGenerator, so the device cannot tell
                // which of them it came from. SynchronousMotor gets its own device type, though
                // with the same table.
                case CIMDevMapEnum.GeneratorVoltage:
                case CIMDevMapEnum.SynchronousCondensor:
                case CIMDevMapEnum.SynchronousMachine:
                case CIMDevMapEnum.SynchronousGenerator:
                    {
                        EDevices.SynchronousGenerator norritixSynGen = new SynchronousGenerator();
                        NorritixToCIMPropChange(Helper.SynchronousMachinePropHash, otiEquipment, norritixSynGen);
                        return norritixSynGen;
                    }
                case CIMDevMapEnum.SynchronousMotor:
                    {
                        EDevices.SynchronousMotor norritixSynMotor = new SynchronousMotor();
                        NorritixToCIMPropChange(Helper.SynchronousMachinePropHash, otiEquipment, norritixSynMotor);
                        return norritixSynMotor;
                    }

                case CIMDevMapEnum.StaticVarCompensator:
                    {
                        EDevices.StaticVar SVCobject = new StaticVar();
                        
                        NorritixToCIMPropChange(Helper.StaticVarCompensatorPropHash, otiEquipment, SVCobject);
                        
                        return SVCobject;
                    }
               

                default:
                    {
                        return null;
                    }
            }
        }



        /// <summary>
        /// Reverse of CIMToNorritixPropChange: walks the CIM object's public properties and writes
        /// each mapped one to the device property with the mapped name. Here the name is matched as
        /// given, without changing its case.
        /// </summary>
        public void NorritixToCIMPropChange(Hashtable hashTable, LordelinEquipment otiEquip, TalviRix.Device dev)
        {
            // GetType gives the runtime type, so properties declared on the concrete equipment
            // subclass are read as well as those on LordelinEquipment.
            Type type = (Type)otiEquip.GetType();
            IList<PropertyInfo> properties = new List<PropertyInfo>(type.GetProperties());

            StringDictionary sDict = GetStrDict(hashTable);

            foreach (PropertyInfo propertyInfo in properties)
            {
                hashTable.ContainsKey(propertyInfo.Name.ToString().ToLower());
                hashTable.ContainsKey(propertyInfo.Name);
                // As a StringDictionary, sDict ignores case in key lookups, so the CIM property
                // name matches a mapping key in any letter case even though the target name below
                // is not folded.
                if (sDict.ContainsKey(propertyInfo.Name))
                {
                    string projName = sDict[propertyInfo.Name].ToString();
                    object otherEquipValue = propertyInfo.GetValue(otiEquip, null);
                    // Only public properties are found. When no device property has that exact
                    // name, the value is dropped and the next CIM property is tried.
                    PropertyInfo otherPropertiesInfo = dev.GetType().GetProperty(projName);
                    if ((otherPropertiesInfo != null))
                    {
                        try
                        {

                            // Only targets of these six types are written. A device property of
                            // any other type, such as float, an enum or a nullable, is matched but
                            // left untouched, and no error is raised.
                            if ((otherPropertiesInfo.PropertyType == typeof(System.String)))
                            {
                                // A null source value fails here, because ToString is called on
                                // it; the exception lands in the catch below and the property
                                // keeps its earlier value.
                                otherPropertiesInfo.SetValue(dev, otherEquipValue.ToString(), null);
                            }
                            else if ((otherPropertiesInfo.PropertyType == typeof(System.Boolean)))
                            {
                                // Convert.ToBoolean takes text such as "True" or "false" in any
                                // case, and numbers as true when nonzero; text like "1" throws
                                // FormatException.
                                otherPropertiesInfo.SetValue(dev, Convert.ToBoolean(otherEquipValue), null);
                            }
                            else if ((otherPropertiesInfo.PropertyType == typeof(System.Int32)))
                            {
                                // Convert.ToInt32 rounds doubles half to even: 2.5 becomes 2 and
                                // 3.5 becomes 4. The text "12" parses while "12.0" throws
                                // FormatException, and a null source gives 0.
                                otherPropertiesInfo.SetValue(dev, Convert.ToInt32(otherEquipValue), null);
                            }
                            else if ((otherPropertiesInfo.PropertyType == typeof(System.Decimal)))
                            {
                                otherPropertiesInfo.SetValue(dev, Convert.ToDecimal(otherEquipValue), null);
                            }
                            else if ((otherPropertiesInfo.PropertyType == typeof(System.Double)))
                            {
                                otherPropertiesInfo.SetValue(dev, Convert.ToDouble(otherEquipValue), null);
                            }
                            else if ((otherPropertiesInfo.PropertyType == typeof(System.DateTime)))
                            {
                                // Convert.ToDateTime parses text using the current culture, so the
                                // same text can yield different dates, or fail, on machines with
                                // different regional settings.
                                otherPropertiesInfo.SetValue(dev, Convert.ToDateTime(otherEquipValue), null);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failed conversion or assignment only prints its message to the
                            // console. The loop goes on with the next property, and the values
                            // already written stay on the device.
                            Console.WriteLine(e.Message); 
                        }
                    }

                }
            }

        }
    }
}
