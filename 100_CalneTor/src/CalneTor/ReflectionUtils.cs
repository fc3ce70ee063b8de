/*
 * Walks PDE layouts and CX devices by reflection to add, move, find, filter, index and copy
 * devices, treating every public HashSet<T> property as a device set. GetPropNameFromFullName
 * turns a set property or a type into a short key, the name of T after the TalviRix namespace, and
 * almost every other method compares these keys to pick which set to read or change. Sets of
 * CXNetwork and CXMotor hold containers, so the search, move, filter, GUID and copy methods
 * recurse into them. In most CXMotor overloads only nested motors are searched. The methods keep
 * no state of their own: they read and change the PDE, LayOut and CX device objects passed in, and
 * devices are matched across trees by OtiGUID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TalviRix;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Collections.Concurrent;

namespace CalneTor
{
    /// <summary>
    /// NOTE ReflectionUtils should not reference any other CalneTor class
    /// </summary>
    public class ReflectionUtils
    {
        #region Add device to dump ster
        /// <summary>
        /// adds device to dumpster layout, should be called if no other device types found
        /// such as cover while adding prot o4 cover for an LV/LV3 RD PDE
        /// </summary>
        /// <param name="pdeObj"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static void AddDevicetoDumpster(PDE pdeObj, List<Device> d)
        {
            // A null or empty list is a no-op. A missing DumpSter is replaced by a new LayOut
            // before anything is added, so the clones always end up in a layout attached to
            // pdeObj.
            if (d == null || d.Count == 0) return;
            if (pdeObj.DumpSter == null) pdeObj.DumpSter = new LayOut();
            // The property list comes from the runtime type of DumpSter, so sets declared on a
            // LayOut subclass are included as well.
            Type lytType = pdeObj.DumpSter.GetType();//need this to iterate trough the layout LV2 constructor
            Type typeSource;
            int count = 0;
            object listprop;
            object obj;
            // Each device in d is offered to every set property in turn, and it goes into the
            // first set whose element type is exactly its own runtime type.
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                // Name is the name of the generic definition including its arity suffix, so only
                // single-argument types named HashSet pass this test. Other properties of the
                // layout, such as plain strings or numbers, are ignored.
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = prop.GetValue(pdeObj.DumpSter, null);
                    typeSource = null;
                    if (prop.PropertyType.GetGenericArguments() != null)
                        typeSource = prop.PropertyType.GetGenericArguments()[0];
                    if (typeSource != null)
                    {
                        foreach (Device dev in d)
                        {
                            // count is the number of devices placed so far across all sets. Once
                            // every device in d has been placed, each later inner loop ends on its
                            // first pass, but the remaining properties are still visited.
                            if (count == d.Count) break;
                            // The match is on exact runtime type, so a device of a derived class
                            // is not placed in a set of its base class. A device whose type
                            // matches no set is dropped without any error being reported.
                            if (dev.GetType() == typeSource)
                            {
                                // The layout receives a clone made by CloneDev, not the instance
                                // from d. Later changes to the caller's device do not reach the
                                // layout, but reference-typed property values are shared between
                                // the two.
                                obj = CloneDev(dev);
                                // Add is called by reflection because the element type is only
                                // known at run time. HashSet.Add returns false when an equal
                                // element is already present; that result is ignored and count
                                // still goes up.
                                prop.PropertyType.GetMethod("Add").Invoke(listprop, new object[] { obj });
                                count++;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Add device to layout
        /// <summary>
        /// adds device to layout 
        /// such as cover while adding prot o4 cover for an LV/LV3 RD PDE
        /// </summary>
        /// <param name="pdeObj"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static void AddDevicetoLayout(PDE pdeObj, List<Device> d)
        {
            // Same placement rules as the dumpster variant, applied to pdeObj.LayOut. A null or
            // empty list changes nothing, and a missing LayOut is created first.
            if (d == null || d.Count == 0) return;
            if (pdeObj.LayOut == null) pdeObj.LayOut = new LayOut();
            // The runtime type of LayOut supplies the property list, so any HashSet property on it
            // can receive devices.
            Type lytType = pdeObj.LayOut.GetType();//need this to iterate trough the layout LV2 constructor
            int count = 0;
            Type typeSource;
            object listprop;
            object obj;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = prop.GetValue(pdeObj.LayOut, null);
                    typeSource = null;
                    if (prop.PropertyType.GetGenericArguments() != null)
                        typeSource = prop.PropertyType.GetGenericArguments()[0];
                    if (typeSource != null)
                    {
                        foreach (Device dev in d)
                        {
                            // Stops scanning once every device in d has been placed somewhere,
                            // counted across all sets visited so far.
                            if (count == d.Count) break;
                            // Exact type equality: a device only goes into the set whose element
                            // type is its own runtime type, never into a base-type set.
                            if (dev.GetType() == typeSource)
                            {
                                // A clone is stored, so the instances in d stay outside the
                                // layout.
                                obj = CloneDev(dev);
                                prop.PropertyType.GetMethod("Add").Invoke(listprop, new object[] { obj });
                                count++;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Add device to component
        /// <summary>
        /// adds device to component 
        /// such as cover while adding prot o4 cover for an LV/LV3 RD PDE
        /// </summary>
        /// <param name="pdeObj"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static void AddDevicetoComponent(PDE pdeObj, List<Device> d)
        {
            // Same placement rules again, this time into pdeObj.Components. A null or empty list
            // returns early, and a missing Components is created as a new LayOut.
            if (d == null || d.Count == 0) return;
            if (pdeObj.Components == null) pdeObj.Components = new LayOut();
            // The runtime type of Components supplies the set properties that are searched.
            Type lytType = pdeObj.Components.GetType();//need this to iterate trough the layout LV2 constructor
            Type typeSource;
            int count = 0;
            object listprop;
            object obj;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = prop.GetValue(pdeObj.Components, null);
                    typeSource = null;
                    if (prop.PropertyType.GetGenericArguments() != null)
                        typeSource = prop.PropertyType.GetGenericArguments()[0];
                    if (typeSource != null)
                    {
                        foreach (Device dev in d)
                        {
                            // The shared counter ends the inner scans once all devices in d have a
                            // set.
                            if (count == d.Count) break;
                            if (dev.GetType() == typeSource)
                            {
                                // The component set holds a clone, as in the layout and dumpster
                                // variants.
                                obj = CloneDev(dev);
                                prop.PropertyType.GetMethod("Add").Invoke(listprop, new object[] { obj });
                                count++;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Load devices with filter

        /// <summary>
        /// gets the devices in layout with the specified filter
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaWithFilter(LayOut layout, Dictionary<string, List<string>> filter)
        {
            // Passing a null PDE makes the main overload use layout as its root. The result lists
            // matching devices at every level, with CX containers searched through their CZ
            // helpers.
            return GtormeLiaWithFilter(null, filter, layout);
        }

        /// <summary>
        /// gets property name from full name given type
        /// </summary>
        /// <param name="fullName"></param>
        /// <returns></returns>
        public static string GetPropNameFromFullName(string fullName)
        {
            // The input is either a property's ToString text, with the element type in square
            // brackets, or a plain type full name. The key that comes out is what every caller
            // compares against set names.
            string type = fullName;
            string sWireString;
            string sHVCBType = string.Empty;
            // The element type is read from between the outer brackets of the generic type name.
            // For "System.Collections.Generic.HashSet`1[TalviRix.Bus] Bus", this gives
            // "TalviRix.Bus" and then "Bus".
            int index = type.IndexOf('[');
            int lastindex = type.LastIndexOf(']');
            // The bracket branch runs only when both brackets exist with ']' after '['.
            // LastIndexOf takes the outermost closing bracket.
            if (lastindex > index && index != -1 && lastindex != -1)
            {
                sWireString = type.Substring(index + 1, lastindex - index - 1);
                if (sWireString != null && sWireString.Length > 1 &&
                    sWireString.IndexOf("TalviRix") != -1)
                {
                    string[] array = sWireString.Split('.');
                    // Only the segment right after TalviRix is kept. With a deeper name such as
                    // "TalviRix.A.B", the key is "A", not "B".
                    if (array != null && array.Count() > 1 && array[0].Equals("TalviRix"))
                        sHVCBType = array[1];
                }
            }
            else
            {
                // This branch handles plain type names without brackets, as in type.FullName. For
                // example, "TalviRix.CXNetwork" gives "CXNetwork", while "System.String" gives an
                // empty key.
                if (fullName.IndexOf("TalviRix") != -1)
                {
                    sWireString = fullName;
                    string[] array = sWireString.Split('.');
                    if (array != null && array.Count() > 1 && array[0].Equals("TalviRix"))
                        sHVCBType = array[1];
                }
            }
            // The result is empty when the type does not belong to the TalviRix namespace, and
            // it holds only the first segment after the namespace.
            return sHVCBType;
        }

        /// <summary>
        /// method to pop out com device from CX device
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="device"></param>
        /// <param name="type"></param>
        public static void ModifyLayout(LayOut layout, CXDevice cxnetwork, Device device, Type type)
        {
            // A null layout is a no-op. Otherwise the device is added to the CX device whose
            // OtiGUID equals cxnetwork's, and it is removed from the set where it sits at top
            // level or at any nested level searched.
            if (layout == null) return;
            // The device is removed from the HashSet whose element type name equals this name, so
            // the type has to be a concrete TalviRix device type.
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            #region layout specific
            // Unlike the Add methods, this reads the properties declared on LayOut itself, not on
            // the runtime type of layout.
            Type lytType = typeof(LayOut);//need this to iterate trough the layout LV2 constructor
            // These two flags are passed by ref into the recursive overload, so a placement or
            // removal at any depth is seen by every level. Each later branch then skips work that
            // is already done.
            bool added = false;
            bool removed = false;
            string hashSetPropName;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    hashSetPropName = GetPropNameFromFullName(prop.ToString());
                    // Sub-networks are only searched while the device has not been placed yet;
                    // after that this branch is skipped for the rest of the scan.
                    if (hashSetPropName == "CXNetwork" && !added)
                    {
                        HashSet<CXNetwork> networks = prop.GetValue(layout, null) as HashSet<CXNetwork>;
                        foreach (CXNetwork cx in networks)
                        {
                            // The recursion runs before this network's own GUID check. Nested
                            // targets are therefore found, and the device is also removed from
                            // nested sets, even when this network turns out to be the target.
                            ModifyLayout(cx, cxnetwork, device, type, ref added, ref removed);
                            // The target is found by OtiGUID equality, not by reference, so
                            // cxnetwork can be a different instance that carries the same OtiGUID
                            // as the node in the tree.
                            if (cx.OtiGUID.Equals(cxnetwork.OtiGUID))
                            {
                                // The loop over networks ends here even when AddToLayout finds no
                                // set for the type and returns false. added then stays false, so
                                // the motor sets are still searched.
                                added = AddToLayout(cx, device, type);
                                break;
                            }
                        }
                    }
                    else if (hashSetPropName == "CXMotor" && !added)
                    {
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        foreach (CXMotor m in motors)
                        {
                            ModifyLayout(m, cxnetwork, device, type, ref added, ref removed);
                            if (m.OtiGUID.Equals(cxnetwork.OtiGUID))
                            {
                                // Same rule for motors: the device goes into the first motor whose
                                // OtiGUID matches cxnetwork's.
                                added = AddToLayout(m, device, type);
                                break;
                            }
                        }
                    }
                    #region remove from layout
                    // The top-level set whose element type name equals the device's key is
                    // searched for the device, and this happens at most once thanks to removed.
                    if (propName == hashSetPropName && !removed)
                    {
                        dynamic listprop = prop.GetValue(layout, null);
                        foreach (dynamic obj in listprop)
                        {
                            // The element is matched with the == operator against the device
                            // passed in, not by GUID.
                            if (obj == device)
                            {
                                ((dynamic)listprop).Remove(obj);
                                removed = true;
                                // The loop stops right after Remove. A HashSet enumerator throws
                                // on MoveNext once its set has changed, so the enumerator must not
                                // be advanced again.
                                break;
                            }
                        }
                    }
                    #endregion remove from layout
                    // The property scan stops only when the device has been both placed and
                    // removed. If the device is not found in any searched set, it is still added
                    // to the target and nothing is removed.
                    if (added)
                    {
                        if (removed)
                            break;
                    }
                }
            }
            #endregion layout specific
        }

        /// <summary>
        /// method to pop out com device from CX device
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="device"></param>
        /// <param name="type"></param>
        public static void ModifyLayout(CXDevice layout, CXDevice cxnetwork, Device device, Type type, ref bool added, ref bool removed)
        {
            // Recursive step for the LayOut overload. It searches one CX device's own sets and its
            // nested networks and motors, and it shares the added and removed flags with the
            // caller.
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            #region CXDevice specific
            // The properties are taken from the type of layout, the object they are read from.
            Type cxType = layout.GetType();//need this to iterate trough the CXDevices
            string hashsetPropName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    hashsetPropName = GetPropNameFromFullName(prop.ToString());
                    // Networks nested inside a motor are not searched for the target or for the
                    // device; only motor sets are followed below a CXMotor.
                    if (!(layout is CXMotor) && hashsetPropName == "CXNetwork" && !added)
                    {
                        HashSet<CXNetwork> networks = prop.GetValue(layout, null) as HashSet<CXNetwork>;
                        foreach (CXNetwork cx in networks)
                        {
                            ModifyLayout(cx, cxnetwork, device, type, ref added, ref removed);
                            // Same order as at top level: the children are handled first, then
                            // this node is checked as the target by OtiGUID.
                            if (cx.OtiGUID.Equals(cxnetwork.OtiGUID))
                            {
                                added = AddToLayout(cx, device, type);
                                break;
                            }
                        }
                    }
                    if (hashsetPropName == "CXMotor" && !added)
                    {
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        foreach (CXMotor m in motors)
                        {
                            ModifyLayout(m, cxnetwork, device, type, ref added, ref removed);
                            if (m.OtiGUID.Equals(cxnetwork.OtiGUID))
                            {
                                added = AddToLayout(m, device, type);
                                break;
                            }
                        }
                    }
                    #region remove from cxdevice
                    // The device is removed from this CX device's own set of its type, unless a
                    // removal has already happened elsewhere in the tree.
                    if (propName == hashsetPropName && !removed)
                    {
                        dynamic listprop = prop.GetValue(layout, null);
                        foreach (dynamic obj in listprop)
                        {
                            if (obj == device)
                            {
                                ((dynamic)listprop).Remove(obj);
                                removed = true;
                                // Leaves the enumeration at once, because the set was changed by
                                // Remove.
                                break;
                            }
                        }
                    }
                    #endregion remove from cxdevice
                    // Both flags set means the work is complete, so the remaining properties of
                    // this node are skipped.
                    if (added)
                    {
                        if (removed)
                            break;
                    }
                }
            }
            #endregion CXDevice specific
        }

        /// <summary>
        /// Moves device out of wherever it sits in layout, top level or nested in networks and
        /// motors, into the matching set of targetLayOut. A null layout is a no-op.
        /// </summary>
        public static void ModifyLayout(LayOut layout, LayOut targetLayOut, Device device, Type type)
        {
            if (layout == null) return;
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            #region layout specific
            Type lytType = typeof(LayOut);//need this to iterate trough the layout LV2 constructor
            // Only a removal flag is needed here: the add to targetLayOut always happens together
            // with the removal, so one flag records both.
            bool removed = false;
            string hashSetPropName;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    hashSetPropName = GetPropNameFromFullName(prop.ToString());
                    // Networks are searched depth first through the recursive overload until the
                    // device has been moved.
                    if (hashSetPropName == "CXNetwork" && !removed)
                    {
                        HashSet<CXNetwork> networks = prop.GetValue(layout, null) as HashSet<CXNetwork>;
                        foreach (CXNetwork cx in networks)
                        {
                            // Every sub-network is descended into until the device is moved.
                            ModifyLayout(cx, targetLayOut, device, type, ref removed);
                            if (removed) break;
                        }
                    }
                    else if (hashSetPropName == "CXMotor" && !removed)
                    {
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        foreach (CXMotor m in motors)
                        {
                            // Motors are searched the same way, stopping at the first one below
                            // which the device was moved.
                            ModifyLayout(m, targetLayOut, device, type, ref removed);
                            if (removed) break;
                        }
                    }
                    #region remove from layout
                    // The top-level set is checked only if the device was not already found and
                    // moved from a nested CX device.
                    if (propName == hashSetPropName && !removed)
                    {
                        dynamic listprop = prop.GetValue(layout, null);
                        foreach (dynamic obj in listprop)
                        {
                            if (obj == device)
                            {
                                // The add runs before Remove. The same instance goes into
                                // targetLayOut, and the set that matches in targetLayOut is chosen
                                // from type, not from the device's runtime type.
                                AddToLayout(targetLayOut, device, type);
                                ((dynamic)listprop).Remove(obj);
                                removed = true;
                                break;
                            }
                        }
                    }
                    #endregion remove from layout
                    // One move is enough, so the scan of layout properties stops.
                    if (removed)
                        break;
                }
            }
            #endregion layout specific
        }

        /// <summary>
        /// method to pop out com device from CX device
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="device"></param>
        /// <param name="type"></param>
        public static void ModifyLayout(CXDevice layout, LayOut targetLayOut, Device device, Type type, ref bool removed)
        {
            // Recursive step of the move: it searches one CX device and its children for device,
            // and on finding it adds it to targetLayOut and removes it from the set it sat in.
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            #region CXDevice specific
            Type cxType = layout.GetType();//need this to iterate trough the CXDevices
            string hashsetPropName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    hashsetPropName = GetPropNameFromFullName(prop.ToString());
                    // As in the other recursive overload, a motor's nested networks are not
                    // searched.
                    if (!(layout is CXMotor) && hashsetPropName == "CXNetwork" && !removed)
                    {
                        HashSet<CXNetwork> networks = prop.GetValue(layout, null) as HashSet<CXNetwork>;
                        foreach (CXNetwork cx in networks)
                        {
                            // The loop has no break, but each later call does nothing once removed
                            // is true, because every branch inside checks the flag.
                            ModifyLayout(cx, targetLayOut, device, type, ref removed);
                        }
                    }
                    if (hashsetPropName == "CXMotor" && !removed)
                    {
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        foreach (CXMotor m in motors)
                        {
                            ModifyLayout(m, targetLayOut, device, type, ref removed);
                        }
                    }
                    #region remove from cxdevice
                    // The device is looked for in this node's own set only if no child has moved
                    // it yet.
                    if (propName == hashsetPropName && !removed)
                    {
                        dynamic listprop = prop.GetValue(layout, null);
                        foreach (dynamic obj in listprop)
                        {
                            if (obj == device)
                            {
                                AddToLayout(targetLayOut, device, type);
                                ((dynamic)listprop).Remove(obj);
                                // The flag reaches all callers through ref and stops the search at
                                // every level.
                                removed = true;
                                break;
                            }
                        }
                    }
                    #endregion remove from cxdevice
                    if (removed)
                        break;
                }
            }
            #endregion CXDevice specific
        }

        /// <summary>
        /// Returns true when cxnetwork has a set whose element type name equals the key of type,
        /// and the device was added to it. It returns false when no such set exists.
        /// </summary>
        public static bool AddToLayout(CXDevice cxnetwork, Device device, Type type)
        {
            bool added = false;
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices
            #region CXDevice specific
            // The runtime type of cxnetwork supplies the sets, so a motor and a network each offer
            // their own properties.
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            string hashsetPropName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    hashsetPropName = GetPropNameFromFullName(prop.ToString());
                    #region add to cxdevice
                    if (hashsetPropName == propName)
                    {
                        dynamic listprop = prop.GetValue(cxnetwork, null);
                        // Convert.ChangeType returns the object unchanged when its runtime type
                        // already equals type. Otherwise it throws, unless the object implements
                        // IConvertible.
                        object dev = Convert.ChangeType(device, type);
                        // The dynamic call binds at run time to the concrete HashSet<T>.Add, so
                        // the device's runtime type must fit T.
                        listprop.Add((dynamic)dev);
                        added = true;
                        // Only the first set with a matching name receives the device.
                        break;
                    }
                    #endregion add to cxdevice
                }
            }
            #endregion CXDevice specific
            return added;
        }
        /// <summary>
        /// Same as the CX overload, but the set list is taken from the declared LayOut type, and
        /// the device is added to layOut.
        /// </summary>
        public static bool AddToLayout(LayOut layOut, Device device, Type type)
        {
            bool added = false;
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices
            #region CXDevice specific
            Type cxType = typeof(LayOut);//need this to iterate trough the CXDevices
            string hashsetPropName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    hashsetPropName = GetPropNameFromFullName(prop.ToString());
                    #region add to cxdevice
                    if (hashsetPropName == propName)
                    {
                        dynamic listprop = prop.GetValue(layOut, null);
                        // The device is passed through Convert.ChangeType, so its runtime type has
                        // to be type itself.
                        object dev = Convert.ChangeType(device, type);
                        listprop.Add((dynamic)dev);
                        added = true;
                        // The first matching LayOut set receives the device, and true is returned.
                        break;
                    }
                    #endregion add to cxdevice
                }
            }
            #endregion CXDevice specific
            return added;
        }

        /// <summary>
        /// Gets all devices matching the give device type from the CXNetwork
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaOfType(CXNetwork layout, Type type)
        {
            // A null network gives an empty list, never null. Otherwise the list holds the devices
            // of the requested type found at this level and in every nested network and motor.
            List<Device> lstDevs = new List<Device>();
            if (layout == null) return lstDevs;
            // The requested type is reduced to its key, for example "Bus" for TalviRix.Bus. Any
            // set whose element type has that name matches.
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            Type lytType = typeof(CXNetwork);//need this to iterate trough the layout LV2 constructor
            object listprop = null;
            object obj;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    string hashSetPropName = GetPropNameFromFullName(prop.ToString());
                    if (hashSetPropName == "CXNetwork")
                    {
                        // Sub-networks are searched first, so their devices come before the ones
                        // from later sets in the list.
                        HashSet<CXNetwork> networks = prop.GetValue(layout, null) as HashSet<CXNetwork>;
                        if (networks != null)
                        {
                            foreach (CXNetwork cx in networks)
                            {
                                List<Device> lstChildDevs = GtormeLiaOfType(cx, type);
                                if (lstChildDevs != null && lstChildDevs.Count > 0)
                                    lstDevs.AddRange(lstChildDevs);
                            }
                        }
                        // The networks themselves are returned when CXNetwork or CXDevice is
                        // requested. With CXDevice, both branches fire, so every network and motor
                        // at every level is collected.
                        if (propName.Equals("CXNetwork") || propName.Equals("CXDevice"))
                        {
                            obj = Activator.CreateInstance(type);
                            obj = prop.GetValue(layout, null);
                            HashSet<Device> devs = new HashSet<Device>();
                            foreach (object item in (IEnumerable)obj)
                            {
                                // The dynamic argument binds to HashSet<Device>.Add at run time,
                                // so an element that is not a Device fails the call.
                                devs.Add((dynamic)item);
                            }
                            if (devs != null && devs.Count > 0)
                                lstDevs.AddRange(devs);
                        }
                    }
                    else if (hashSetPropName == "CXMotor")
                    {
                        // Motors are searched through the CXMotor overload, which only follows
                        // nested motors further down.
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        if (motors != null)
                        {
                            foreach (CXMotor cm in motors)
                            {
                                List<Device> lstChildDevs = GtormeLiaOfType(cm, type);
                                if (lstChildDevs != null && lstChildDevs.Count > 0)
                                    lstDevs.AddRange(lstChildDevs);
                            }
                        }
                        if (propName.Equals("CXMotor") || propName.Equals("CXDevice"))
                        {
                            obj = Activator.CreateInstance(type);
                            obj = prop.GetValue(layout, null);
                            HashSet<Device> devs = new HashSet<Device>();
                            foreach (object item in (IEnumerable)obj)
                            {
                                devs.Add((dynamic)item);
                            }
                            if (devs != null && devs.Count > 0)
                                lstDevs.AddRange(devs);
                        }
                    }
                    else if (propName == hashSetPropName)
                    {
                        obj = Activator.CreateInstance(type);
                        obj = prop.GetValue(layout, null);
                        HashSet<Device> devs = new HashSet<Device>();
                        foreach (object item in (IEnumerable)obj)
                        {
                            devs.Add((dynamic)item);
                        }
                        lstDevs.AddRange(devs);
                    }
                }
            }
            return lstDevs;
        }

        /// <summary>
        /// Gets all devices matching the give device type from the CXMotor
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaOfType(CXMotor layout, Type type)
        {
            // Same as the CXNetwork overload, but only nested motors are followed, because motor
            // sets are the only containers handled below a CXMotor. A null motor gives an empty
            // list.
            List<Device> lstDevs = new List<Device>();
            if (layout == null) return lstDevs;
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            Type lytType = typeof(CXMotor);//need this to iterate trough the layout LV2 constructor
            object listprop = null;
            object obj;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    string hashSetPropName = GetPropNameFromFullName(prop.ToString());
                    // Nested motors are searched first, and they are also returned themselves when
                    // CXMotor or CXDevice is requested.
                    if (hashSetPropName == "CXMotor")
                    {
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        if (motors != null)
                        {
                            foreach (CXMotor cm in motors)
                            {
                                List<Device> lstChildDevs = GtormeLiaOfType(cm, type);
                                if (lstChildDevs != null && lstChildDevs.Count > 0)
                                    lstDevs.AddRange(lstChildDevs);
                            }
                        }
                        if (propName.Equals("CXMotor") || propName.Equals("CXDevice"))
                        {
                            obj = Activator.CreateInstance(type);
                            obj = prop.GetValue(layout, null);
                            HashSet<Device> devs = new HashSet<Device>();
                            foreach (object item in (IEnumerable)obj)
                            {
                                devs.Add((dynamic)item);
                            }
                            if (devs != null && devs.Count > 0)
                                lstDevs.AddRange(devs);
                        }
                    }
                    else if (propName == hashSetPropName)
                    {
                        obj = Activator.CreateInstance(type);
                        obj = prop.GetValue(layout, null);
                        HashSet<Device> devs = new HashSet<Device>();
                        foreach (object item in (IEnumerable)obj)
                        {
                            devs.Add((dynamic)item);
                        }
                        lstDevs.AddRange(devs);
                    }
                }
            }
            return lstDevs;
        }

        /// <summary>
        /// gets all devices from layout for the given type
        /// </summary>
        /// <param name="layout"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaOfTypeFromLayout(LayOut layout, Type type)
        {
            // Top-level entry for type queries. It collects matches from the LayOut's own sets and
            // recurses into every network and motor. A null layout gives an empty list.
            List<Device> lstDevs = new List<Device>();
            if (layout == null) return lstDevs;
            string propName = GetPropNameFromFullName(type.FullName);//need this to iterate trough the CXDevices

            Type lytType = typeof(LayOut);//need this to iterate trough the layout LV2 constructor
            object listprop = null;
            object obj;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    string hashSetPropName = GetPropNameFromFullName(prop.ToString());
                    // Networks directly in the layout are searched through the CXNetwork overload,
                    // which itself recurses into sub-networks and motors.
                    if (hashSetPropName == "CXNetwork")
                    {
                        HashSet<CXNetwork> networks = prop.GetValue(layout, null) as HashSet<CXNetwork>;
                        if (networks != null)
                        {
                            foreach (CXNetwork cx in networks)
                            {
                                List<Device> lstChildDevs = GtormeLiaOfType(cx, type);
                                if (lstChildDevs != null && lstChildDevs.Count > 0)
                                    lstDevs.AddRange(lstChildDevs);
                            }
                        }
                        // The top-level networks themselves are returned when CXNetwork or
                        // CXDevice is requested.
                        if (propName.Equals("CXNetwork") || propName.Equals("CXDevice"))
                        {
                            obj = Activator.CreateInstance(type);
                            obj = prop.GetValue(layout, null);
                            HashSet<Device> devs = new HashSet<Device>();
                            foreach (object item in (IEnumerable)obj)
                            {
                                devs.Add((dynamic)item);
                            }
                            if (devs != null && devs.Count > 0)
                                lstDevs.AddRange(devs);
                        }
                    }
                    else if (hashSetPropName == "CXMotor")
                    {
                        HashSet<CXMotor> motors = prop.GetValue(layout, null) as HashSet<CXMotor>;
                        if (motors != null)
                        {
                            foreach (CXMotor cm in motors)
                            {
                                List<Device> lstChildDevs = GtormeLiaOfType(cm, type);
                                if (lstChildDevs != null && lstChildDevs.Count > 0)
                                    lstDevs.AddRange(lstChildDevs);
                            }
                        }
                        // The top-level motors themselves are returned when CXMotor or CXDevice is
                        // requested.
                        if (propName.Equals("CXMotor") || propName.Equals("CXDevice"))
                        {
                            obj = Activator.CreateInstance(type);
                            obj = prop.GetValue(layout, null);
                            HashSet<Device> devs = new HashSet<Device>();
                            foreach (object item in (IEnumerable)obj)
                            {
                                devs.Add((dynamic)item);
                            }
                            if (devs != null && devs.Count > 0)
                                lstDevs.AddRange(devs);
                        }
                    }
                    else if (propName == hashSetPropName)
                    {
                        obj = Activator.CreateInstance(type);
                        obj = prop.GetValue(layout, null);
                        HashSet<Device> devs = new HashSet<Device>();
                        foreach (object item in (IEnumerable)obj)
                        {
                            devs.Add((dynamic)item);
                        }
                        if (devs != null && devs.Count > 0)
                            lstDevs.AddRange(devs);
                    }
                }
            }
            return lstDevs;
        }

        /// <summary>
        /// gets device in cxnetwork 
        /// given type and GUID
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="type"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Device GetDeviceInCXNetwork(CXDevice cxnetwork, string type, string guid)
        {
            // A null or empty guid returns null before any search, so it never matches a device.
            if (string.IsNullOrEmpty(guid)) return null;
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            Device dev = null;
            // A motor asked for a Bus is answered from its own OtiSourceGUID, not from a set. A
            // match returns a new, empty Device only as a sign of success, and any other GUID
            // gives null.
            if (cxType == typeof(CXMotor) && type.Equals("Bus"))
            {
                if (!string.IsNullOrEmpty(cxnetwork.OtiSourceGUID) && cxnetwork.OtiSourceGUID.Equals(guid))
                {
                    return new Device();
                }
                return null;
            }
            string propName = string.Empty;
            // Only the sets of this CX device itself are searched; nested networks and motors are
            // not.
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    propName = GetPropNameFromFullName(prop.ToString());
                    // The type name is compared ignoring case, so "bus" and "Bus" select the same
                    // set.
                    if (string.Equals(propName, type, StringComparison.OrdinalIgnoreCase))
                    {
                        object listC = Activator.CreateInstance(prop.PropertyType);
                        listC = prop.GetValue(cxnetwork, null);
                        HashSet<Device> devs = new HashSet<Device>();
                        foreach (object item in (IEnumerable)listC)
                        {
                            devs.Add((dynamic)item);
                        }
                        try
                        {
                            // First throws when no device has the GUID. That exception, or any
                            // other thrown while the set is being searched, returns null.
                            dev = devs.First(x => x.OtiGUID.Equals(guid));
                        }
                        catch
                        {
                            return null;
                        }
                        // Only the first set whose name matches is searched. The loop ends whether
                        // or not a device was found there.
                        break;
                    }
                }
            }
            // The result is null when this CX device has no set named like type.
            return dev;
        }

        /// <summary>
        /// gets device in cxnetwork 
        /// given type and IID
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="type"></param>
        /// <param name="iid"></param>
        /// <returns></returns>
        public static Device GetDeviceInCXNetworkFromIID(CXNetwork cxnetwork, string type, string iid)
        {
            // Same lookup as the GUID version, but by IID and on the declared CXNetwork
            // properties. A null or empty iid returns null.
            if (string.IsNullOrEmpty(iid)) return null;
            Type cxType = typeof(CXNetwork);//need this to iterate trough the CXDevices
            Device dev = null;
            string propName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    propName = GetPropNameFromFullName(prop.ToString());
                    if (string.Equals(propName, type, StringComparison.OrdinalIgnoreCase))
                    {
                        object listC = Activator.CreateInstance(prop.PropertyType);
                        listC = prop.GetValue(cxnetwork, null);
                        HashSet<Device> devs = new HashSet<Device>();
                        foreach (object item in (IEnumerable)listC)
                        {
                            devs.Add((dynamic)item);
                        }
                        try
                        {
                            // IID is compared through its ToString text, so an IID of 42 matches
                            // the string "42".
                            dev = devs.First(x => x.IID.ToString().Equals(iid));
                        }
                        catch
                        {
                            // Returns null when no device in the set has that IID, or when the
                            // search throws for any other reason.
                            return null;
                        }
                        break;
                    }
                }
            }
            return dev;
        }

        /// <summary>
        /// gets device in cxmotor 
        /// given type and GUID
        /// </summary>
        /// <param name="cxmotor"></param>
        /// <param name="type"></param>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static Device GetDeviceInCXMotor(CXMotor cxmotor, string type, string guid)
        {
            // Motor version of the GUID lookup, using the properties declared on CXMotor. It
            // searches only the motor's own sets, with no recursion.
            if (string.IsNullOrEmpty(guid)) return null;
            Type cxType = typeof(CXMotor);//need this to iterate trough the CXDevices
            Device dev = null;
            string propName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    propName = GetPropNameFromFullName(prop.ToString());
                    if (string.Equals(propName, type, StringComparison.OrdinalIgnoreCase))
                    {
                        object listC = Activator.CreateInstance(prop.PropertyType);
                        listC = prop.GetValue(cxmotor, null);
                        HashSet<Device> devs = new HashSet<Device>();
                        foreach (object item in (IEnumerable)listC)
                        {
                            devs.Add((dynamic)item);
                        }
                        try
                        {
                            // The first device whose OtiGUID equals guid is returned. An exception
                            // here, including no match, returns null.
                            dev = devs.First(x => x.OtiGUID.Equals(guid));
                        }
                        catch
                        {
                            return null;
                        }
                        break;
                    }
                }
            }
            return dev;
        }

        /// <summary>
        /// Adds device to every set of cxnetwork whose element type name equals type, ignoring
        /// case. A name that matches no set adds nothing.
        /// </summary>
        public static void AddToCXNetwork(CXNetwork cxnetwork, Device device, string type)
        {
            Type cxType = typeof(CXNetwork);//need this to iterate trough the CXDevices
            string propName = string.Empty;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    propName = GetPropNameFromFullName(prop.ToString());
                    // There is no break, so if two set properties share an element type name, the
                    // device goes into both.
                    if (string.Equals(propName, type, StringComparison.OrdinalIgnoreCase))
                    {
                        object listC = prop.GetValue(cxnetwork, null);
                        // A null set is skipped, not created. The dynamic Add then needs the
                        // device's runtime type to fit the set's element type.
                        if (listC != null)
                            ((dynamic)listC).Add((dynamic)device);
                    }
                }
            }
        }

        /// <summary>
        /// load devices with filter for CX or layout
        /// </summary>
        /// <param name="pdeObj"></param>
        /// <param name="filter"></param>
        /// <param name="layout"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaWithFilter(PDE pdeObj, Dictionary<string, List<string>> filter, LayOut layout = null)
        {
            // Returns devices that pass the filter, from the layout and from all nested CX
            // devices. Each filter key names a device property, and its list holds the allowed
            // text values.
            List<Device> returndevices = new List<Device>();
            LayOut lyt;
            // pdeObj takes precedence: when it is given, its LayOut is used and the layout
            // argument is ignored. With neither, an empty list is returned.
            if (pdeObj != null)
                lyt = pdeObj.LayOut;
            else if (layout != null)
                lyt = layout;
            else
                return returndevices;
            Type lytType = typeof(LayOut);
            PropertyInfo filterProperty;
            string filterPropertyValue;
            bool alldeviceadded;
            object listprop = null;
            IEnumerator enumerator;
            Device obj;
            string sType;
            List<Device> rtormeLia1, rtormeLia2;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    listprop = prop.GetValue(lyt, null);
                    if (listprop != null)
                    {
                        sType = GetPropNameFromFullName(prop.ToString());
                        // GetEnumerator is called by reflection because the set's element type is
                        // only known at run time.
                        enumerator = (IEnumerator)prop.PropertyType.GetMethod("GetEnumerator").Invoke(listprop, new object[] { });
                        while (enumerator.MoveNext())
                        {
                            obj = (Device)enumerator.Current;
                            if (obj == null) continue;
                            alldeviceadded = true;
                            if (filter != null)
                            {
                                // Every key must pass for the device to be kept, and within one
                                // key any listed value passes. For example {"Revision":
                                // ["53","54"]} keeps Revision 53 and drops Revision 52.
                                foreach (KeyValuePair<string, List<string>> pair in filter)
                                {
                                    // A null list ends the checks for this device, so keys after
                                    // it are not applied and the device passes unless an earlier
                                    // key failed.
                                    if (pair.Value == null) break;
                                    filterProperty = obj.GetType().GetProperty(pair.Key);
                                    // A device type without the filter key, or a null value, gives
                                    // an empty value here.
                                    filterPropertyValue = filterProperty == null ? string.Empty : Convert.ToString(filterProperty.GetValue(obj, null));
                                    if (string.IsNullOrEmpty(filterPropertyValue)) continue;
                                    // The property value is compared as text from
                                    // Convert.ToString, so an int 53 matches "53" but not "053".
                                    if (!pair.Value.Contains(filterPropertyValue))
                                    {
                                        alldeviceadded = false;
                                        break;
                                    }
                                }
                            }
                            // Containers are searched whatever the result of their own filter
                            // check, so the children of a rejected network can still appear. They
                            // are added to the list before the container itself.
                            if (sType.Equals("CXNetwork"))
                            {
                                rtormeLia1 = GtormeLiaWithFilterCZ(obj as CXNetwork, filter);
                                if (rtormeLia1 != null && rtormeLia1.Count > 0)
                                    returndevices.AddRange(rtormeLia1);
                            }
                            else if (sType.Equals("CXMotor"))
                            {
                                rtormeLia2 = GtormeLiaWithFilterCZ(obj as CXMotor, filter);
                                if (rtormeLia2 != null && rtormeLia2.Count > 0)
                                    returndevices.AddRange(rtormeLia2);
                            }
                            // A device is added once for each set it is enumerated in.
                            if (alldeviceadded)
                                returndevices.Add(obj);
                        }
                    }
                }
            }
            return returndevices;
        }

        /// <summary>
        /// gets devices from cxnetwork based on filter
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaWithFilterCZ(CXNetwork cxnetwork, Dictionary<string, List<string>> filter)
        {
            // Filter helper for a network. It applies the same matching rules to every set of the
            // network's runtime type and recurses into sub-networks and motors.
            List<Device> returndevices = new List<Device>();
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            PropertyInfo filterProperty;
            string filterPropertyValue;
            bool alldeviceadded;
            string hashsetPropName = string.Empty;
            object listprop = null;
            IEnumerator enumerator;
            Device obj;
            List<Device> lstDevs, lstDevs1;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    listprop = prop.GetValue(cxnetwork, null);
                    if (listprop != null)
                    {
                        enumerator = (IEnumerator)prop.PropertyType.GetMethod("GetEnumerator").Invoke(listprop, new object[] { });
                        // The set's key decides whether its elements are followed further as
                        // networks or motors.
                        hashsetPropName = GetPropNameFromFullName(prop.ToString());//need this to iterate trough the CXDevices
                        while (enumerator.MoveNext())
                        {
                            obj = (Device)enumerator.Current;
                            if (obj == null) continue;
                            alldeviceadded = true;
                            if (filter != null)
                            {
                                foreach (KeyValuePair<string, List<string>> pair in filter)
                                {
                                    if (pair.Value == null) break;
                                    filterProperty = obj.GetType().GetProperty(pair.Key);
                                    filterPropertyValue = filterProperty == null ? string.Empty : Convert.ToString(filterProperty.GetValue(obj, null));
                                    if (string.IsNullOrEmpty(filterPropertyValue)) continue;
                                    if (!pair.Value.Contains(filterPropertyValue))
                                    {
                                        alldeviceadded = false;
                                        break;
                                    }
                                }
                            }
                            // Children are collected before their parent is tested for inclusion,
                            // so nested devices come first in the result.
                            if (hashsetPropName.Equals("CXNetwork"))
                            {
                                lstDevs = GtormeLiaWithFilterCZ(obj as CXNetwork, filter);
                                if (lstDevs != null && lstDevs.Count > 0)
                                    returndevices.AddRange(lstDevs);
                            }
                            else if (hashsetPropName.Equals("CXMotor"))
                            {
                                lstDevs1 = GtormeLiaWithFilterCZ(obj as CXMotor, filter);
                                if (lstDevs1 != null && lstDevs1.Count > 0)
                                    returndevices.AddRange(lstDevs1);
                            }
                            // The network's own devices, including sub-networks and motors that
                            // pass the filter, are added after their descendants.
                            if (alldeviceadded)
                                returndevices.Add(obj);
                        }
                    }
                }
            }
            return returndevices;
        }
        /// <summary>
        /// gets devices from cxmotor based on filter
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaWithFilterCZ(CXMotor cxnetwork, Dictionary<string, List<string>> filter)
        {
            // Motor version of the filter helper. Below a motor only nested motors are followed,
            // so any network sets inside it contribute their elements but are not searched
            // further.
            List<Device> returndevices = new List<Device>();
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            PropertyInfo filterProperty;
            string filterPropertyValue;
            bool alldeviceadded;
            string hashsetPropName = string.Empty;
            object listprop = null;
            IEnumerator enumerator;
            Device obj;
            List<Device> lstDevs;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    listprop = prop.GetValue(cxnetwork, null);
                    if (listprop != null)
                    {
                        enumerator = (IEnumerator)prop.PropertyType.GetMethod("GetEnumerator").Invoke(listprop, new object[] { });
                        hashsetPropName = GetPropNameFromFullName(prop.ToString());//need this to iterate trough the CXDevices
                        while (enumerator.MoveNext())
                        {
                            obj = (Device)enumerator.Current;
                            if (obj == null) continue;
                            alldeviceadded = true;
                            if (filter != null)
                            {
                                foreach (KeyValuePair<string, List<string>> pair in filter)
                                {
                                    if (pair.Value == null) break;
                                    filterProperty = obj.GetType().GetProperty(pair.Key);
                                    filterPropertyValue = filterProperty == null ? string.Empty : Convert.ToString(filterProperty.GetValue(obj, null));
                                    if (string.IsNullOrEmpty(filterPropertyValue)) continue;
                                    if (!pair.Value.Contains(filterPropertyValue))
                                    {
                                        alldeviceadded = false;
                                        break;
                                    }
                                }
                            }
                            // Only sets of CXMotor lead to recursion here.
                            if (hashsetPropName.Equals("CXMotor"))
                            {
                                lstDevs = GtormeLiaWithFilterCZ(obj as CXMotor, filter);
                                if (lstDevs != null && lstDevs.Count > 0)
                                    returndevices.AddRange(lstDevs);
                            }
                            if (alldeviceadded)
                                returndevices.Add(obj);
                        }
                    }
                }
            }
            return returndevices;
        }

        /// <summary>
        /// gets all the devices not in filter
        /// i.e. filter Revision 53 will return all the devices which are not Rev53
        /// </summary>
        /// <param name="pdeObj"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaNotInFilter(PDE pdeObj, Dictionary<string, List<string>> filter, LayOut layout = null, List<string> typeToSkip = null)
        {
            // Returns the devices that are not excluded by the filter, searching the layout and
            // every nested network and motor. typeToSkip holds full type names whose sets are not
            // read.
            List<Device> returndevices = new List<Device>();
            LayOut lyt;
            if (pdeObj != null)
                lyt = pdeObj.LayOut;
            else if (layout != null)
                lyt = layout;
            else
                return returndevices;
            Type lytType = typeof(LayOut);//need this to iterate trough the layout LV2 constructor
            PropertyInfo filterProperty;
            string filterPropertyValue;
            bool alldeviceadded;
            object listprop = null;
            IEnumerator enumerator;
            Device obj;
            string sType;
            List<Device> rtormeLia, rtormeLia1;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    listprop = prop.GetValue(lyt, null);
                    if (listprop != null)
                    {
                        enumerator = (IEnumerator)prop.PropertyType.GetMethod("GetEnumerator").Invoke(listprop, new object[] { });
                        sType = GetPropNameFromFullName(prop.ToString());
                        while (enumerator.MoveNext())
                        {
                            obj = (Device)enumerator.Current;
                            // The check happens before the null test, and it breaks out of the
                            // whole set rather than skipping one item. The first device of a
                            // skipped type therefore ends the scan of that set. The type names are
                            // full names such as "TalviRix.Bus".
                            if (typeToSkip != null && typeToSkip.Contains(obj.GetType().ToString())) break;
                            if (obj == null) continue;
                            alldeviceadded = true;
                            if (filter != null)
                            {
                                foreach (KeyValuePair<string, List<string>> pair in filter)
                                {
                                    // A null or empty value list ends the checks for this device,
                                    // so keys after it are not applied.
                                    if (pair.Value == null || pair.Value.Count <= 0) break;
                                    filterProperty = obj.GetType().GetProperty(pair.Key);
                                    filterPropertyValue = filterProperty == null ? string.Empty : Convert.ToString(filterProperty.GetValue(obj, null));
                                    // A device lacking the property, or with an empty value,
                                    // passes that key.
                                    if (string.IsNullOrEmpty(filterPropertyValue)) continue;
                                    // The match is inverted compared with GtormeLiaWithFilter. A
                                    // device is excluded when its value is in the list; for
                                    // example Revision "53" with the list ["53"] drops the device.
                                    if (pair.Value.Contains(filterPropertyValue))
                                    {
                                        alldeviceadded = false;
                                        break;
                                    }
                                }
                            }
                            // Containers are searched even when they themselves were excluded by
                            // the filter, and their results come first.
                            if (sType.Equals("CXNetwork"))
                            {
                                rtormeLia = GtormeLiaNotInFilterCZ(obj as CXNetwork, filter, typeToSkip);
                                if (rtormeLia != null && rtormeLia.Count > 0)
                                    returndevices.AddRange(rtormeLia);
                            }
                            else if (sType.Equals("CXMotor"))
                            {
                                rtormeLia1 = GtormeLiaNotInFilterCZ(obj as CXMotor, filter, typeToSkip);
                                if (rtormeLia1 != null && rtormeLia1.Count > 0)
                                    returndevices.AddRange(rtormeLia1);
                            }
                            // Only devices that had no value in any excluded list are returned.
                            if (alldeviceadded)
                                returndevices.Add(obj);
                        }
                    }
                }
            }
            return returndevices;
        }

        /// <summary>
        /// gets all devices from cxmotor not in filter
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaNotInFilterCZ(CXMotor cxnetwork, Dictionary<string, List<string>> filter, List<string> typeToSkip = null)
        {
            // Motor version of the inverted filter. It follows only nested motors and passes
            // typeToSkip down unchanged.
            List<Device> returndevices = new List<Device>();
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            PropertyInfo filterProperty;
            string filterPropertyValue;
            bool alldeviceadded;
            object listprop = null;
            IEnumerator enumerator;
            Device obj;
            string hashsetPropName;
            List<Device> lstDevs;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    listprop = prop.GetValue(cxnetwork, null);
                    if (listprop != null)
                    {
                        enumerator = (IEnumerator)prop.PropertyType.GetMethod("GetEnumerator").Invoke(listprop, new object[] { });
                        hashsetPropName = GetPropNameFromFullName(prop.ToString());//need this to iterate trough the CXDevices
                        while (enumerator.MoveNext())
                        {
                            obj = (Device)enumerator.Current;
                            // Same type-skip check as at top level: a matching type ends the scan
                            // of the current set.
                            if (typeToSkip != null && typeToSkip.Contains(obj.GetType().ToString())) break;
                            if (obj == null) continue;
                            alldeviceadded = true;
                            if (filter != null)
                            {
                                foreach (KeyValuePair<string, List<string>> pair in filter)
                                {
                                    if (pair.Value == null || pair.Value.Count <= 0) break;
                                    filterProperty = obj.GetType().GetProperty(pair.Key);
                                    filterPropertyValue = filterProperty == null ? string.Empty : Convert.ToString(filterProperty.GetValue(obj, null));
                                    if (string.IsNullOrEmpty(filterPropertyValue)) continue;
                                    if (pair.Value.Contains(filterPropertyValue))
                                    {
                                        alldeviceadded = false;
                                        break;
                                    }
                                }
                            }
                            // Recursion happens before the parent's own inclusion is decided, so
                            // descendants come first.
                            if (hashsetPropName.Equals("CXMotor"))
                            {
                                lstDevs = GtormeLiaNotInFilterCZ(obj as CXMotor, filter, typeToSkip);
                                if (lstDevs != null && lstDevs.Count > 0)
                                    returndevices.AddRange(lstDevs);
                            }
                            if (alldeviceadded)
                                returndevices.Add(obj);
                        }
                    }
                }
            }
            return returndevices;
        }

        /// <summary>
        /// gets all devices from cxnetwork not in filter
        /// </summary>
        /// <param name="cxnetwork"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public static List<Device> GtormeLiaNotInFilterCZ(CXNetwork cxnetwork, Dictionary<string, List<string>> filter, List<string> typeToSkip = null)
        {
            // Network version of the inverted filter. It recurses into sub-networks and motors
            // with the same filter and skip list.
            List<Device> returndevices = new List<Device>();
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            PropertyInfo filterProperty;
            string filterPropertyValue;
            bool alldeviceadded;
            object listprop = null;
            IEnumerator enumerator;
            Device obj;
            string hashsetPropName;
            List<Device> lstDevs, lstDevs1;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = null;
                    listprop = prop.GetValue(cxnetwork, null);
                    if (listprop != null)
                    {
                        enumerator = (IEnumerator)prop.PropertyType.GetMethod("GetEnumerator").Invoke(listprop, new object[] { });
                        hashsetPropName = GetPropNameFromFullName(prop.ToString());//need this to iterate trough the CXDevices
                        while (enumerator.MoveNext())
                        {
                            obj = (Device)enumerator.Current;
                            // The skip list is checked against full type names, the same as at top
                            // level.
                            if (typeToSkip != null && typeToSkip.Contains(obj.GetType().ToString())) break;
                            if (obj == null) continue;
                            alldeviceadded = true;
                            if (filter != null)
                            {
                                foreach (KeyValuePair<string, List<string>> pair in filter)
                                {
                                    if (pair.Value == null || pair.Value.Count <= 0) break;
                                    filterProperty = obj.GetType().GetProperty(pair.Key);
                                    filterPropertyValue = filterProperty == null ? string.Empty : Convert.ToString(filterProperty.GetValue(obj, null));
                                    if (string.IsNullOrEmpty(filterPropertyValue)) continue;
                                    if (pair.Value.Contains(filterPropertyValue))
                                    {
                                        alldeviceadded = false;
                                        break;
                                    }
                                }
                            }
                            // Each nested container's results are added before the container's own
                            // entry.
                            if (hashsetPropName.Equals("CXNetwork"))
                            {
                                lstDevs = GtormeLiaNotInFilterCZ(obj as CXNetwork, filter, typeToSkip);
                                if (lstDevs != null && lstDevs.Count > 0)
                                    returndevices.AddRange(lstDevs);
                            }
                            else if (hashsetPropName.Equals("CXMotor"))
                            {
                                lstDevs1 = GtormeLiaNotInFilterCZ(obj as CXMotor, filter, typeToSkip);
                                if (lstDevs1 != null && lstDevs1.Count > 0)
                                    returndevices.AddRange(lstDevs1);
                            }
                            if (alldeviceadded)
                                returndevices.Add(obj);
                        }
                    }
                }
            }
            return returndevices;
        }

        /// <summary>
        /// reads devices to add to filterDictionary
        /// </summary>
        /// <param name="pdeObj"></param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> ReadInformationAllDevices(PDE pdeObj, Dictionary<string, Dictionary<string, string>> dict)
        {
            // Fills dict in place from the top-level layout sets only; nested CX devices are not
            // searched. pdeObj.LayOut must be set, because its runtime type supplies the sets.
            Type lytType = pdeObj.LayOut.GetType();
            IEnumerable listprop;
            string deviceGUID;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = (IEnumerable)prop.GetValue(pdeObj.LayOut, null);
                    if (listprop != null)
                    {
                        foreach (Device dev in listprop)
                        {
                            // Devices with a blank or whitespace OtiGUID are skipped, because the
                            // GUID is the inner dictionary key.
                            if (string.IsNullOrEmpty(dev.OtiGUID) || string.IsNullOrWhiteSpace(dev.OtiGUID)) continue;
                            deviceGUID = dev.OtiGUID;
                            // Each outer key chooses which value is recorded, and its inner
                            // dictionary must already exist, because dict[propertyItem] is indexed
                            // without a check.
                            foreach (string propertyItem in dict.Keys)
                            {
                                object variouspropertyValue = null;
                                // Keys match ignoring case. Only "id", "iid" and "type" produce
                                // values; any other key is left untouched.
                                switch (propertyItem.ToLower())
                                {
                                    case "id":
                                        variouspropertyValue = dev.ID;
                                        break;
                                    case "iid":
                                        variouspropertyValue = dev.IID;
                                        break;
                                    case "type":
                                        // For "type", the Type object is stored, and its ToString
                                        // gives the full name before the namespace is stripped
                                        // below.
                                        variouspropertyValue = dev.GetType();
                                        break;
                                    default:
                                        break;
                                }
                                // Only the first value per GUID is kept. Type names have the
                                // namespace removed, so "TalviRix.Bus" becomes ".Bus".
                                if (variouspropertyValue != null && deviceGUID != null && !dict[propertyItem].ContainsKey(deviceGUID))
                                    dict[propertyItem].Add(deviceGUID, variouspropertyValue.ToString().Replace("TalviRix", ""));
                            }
                        }
                    }
                }
            }
            // The same dictionary instance that was passed in is returned, now with the added
            // entries.
            return dict;
        }

        /// <summary>
        /// gets a dictionary of device identifiers for the given option
        /// 0 - ID to OtiGUID, 1 - ID to SPEL GUID, 2 - SPEL GUID to OtiGUID
        /// </summary>
        /// <param name="pde"></param>
        /// <param name="guidOpt"></param>
        /// <returns></returns>
        public static Dictionary<string, string> GetGUIDDict(PDE pde, int guidOpt)
        {
            // Builds the full ID to (OtiGUID, SPEL GUID) map once and then picks a key and value
            // from it. For example, ID "B1" with "g1" and "s1" gives B1→g1 for option 0, B1→s1 for
            // option 1, and s1→g1 for option 2.
            Dictionary<string, KeyValuePair<string, string>> allGuids = GetGUIDDict(pde);
            Dictionary<string, string> guidDict = new Dictionary<string, string>();
            string key = null;
            string value = null;
            foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in allGuids)
            {
                // Any guidOpt other than 0, 1 or 2 leaves key and value null, so the result is
                // empty.
                if (guidOpt == 0)
                {
                    key = pair.Key;
                    value = pair.Value.Key;
                }
                else if (guidOpt == 1)
                {
                    key = pair.Key;
                    value = pair.Value.Value;
                }
                else if (guidOpt == 2)
                {
                    key = pair.Value.Value;
                    value = pair.Value.Key;
                }
                // Pairs with an empty key or value are dropped, and the first pair for a key wins.
                // With option 2, two IDs sharing a SPEL GUID keep only the first OtiGUID.
                if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value) && !guidDict.ContainsKey(key))
                    guidDict.Add(key, value);
            }
            return guidDict;
        }

        /// <summary>
        /// gets a dictionary of device ID to (OtiGUID, SPEL GUID) for all devices in the layout
        /// </summary>
        /// <param name="pde"></param>
        /// <returns></returns>
        public static Dictionary<string, KeyValuePair<string, string>> GetGUIDDict(PDE pde)
        {
            Dictionary<string, KeyValuePair<string, string>> guids = new Dictionary<string, KeyValuePair<string, string>>();
            // pde.Components must be non-null, because its runtime type supplies the set
            // properties. The values are read from pde.LayOut.
            Type lytType = pde.Components.GetType();
            IEnumerable listprop;
            string id = string.Empty;
            string otiGuid = string.Empty;
            string spelGuid = string.Empty;
            string sType;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = (IEnumerable)prop.GetValue(pde.LayOut, null);
                    if (listprop != null)
                    {
                        sType = GetPropNameFromFullName(prop.ToString());
                        // Containers are indexed first, by recursing into each one, so their
                        // devices claim IDs before the container set itself is read.
                        if (sType.Equals("CXNetwork"))
                        {
                            HashSet<CXNetwork> networks = prop.GetValue(pde.LayOut, null) as HashSet<CXNetwork>;
                            if (networks != null)
                            {
                                foreach (CXNetwork cx in networks)
                                {
                                    // The private CX overload walks the device, its networks and
                                    // its motors, and returns their ID entries. Entries with an ID
                                    // already present are skipped.
                                    Dictionary<string, KeyValuePair<string, string>> childGuids = GetGUIDDict((CXDevice)cx);
                                    foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in childGuids)
                                        if (!guids.ContainsKey(pair.Key))
                                            guids.Add(pair.Key, pair.Value);
                                }
                            }
                        }
                        else if (sType.Equals("CXMotor"))
                        {
                            HashSet<CXMotor> motors = prop.GetValue(pde.LayOut, null) as HashSet<CXMotor>;
                            if (motors != null)
                            {
                                foreach (CXMotor cm in motors)
                                {
                                    Dictionary<string, KeyValuePair<string, string>> childGuids = GetGUIDDict((CXDevice)cm);
                                    foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in childGuids)
                                        if (!guids.ContainsKey(pair.Key))
                                            guids.Add(pair.Key, pair.Value);
                                }
                            }
                        }
                        // The set's own devices, including the networks or motors themselves, are
                        // added after their descendants. An ID already taken by a nested device
                        // keeps the nested device's GUIDs.
                        foreach (Device dev in listprop)
                        {
                            id = dev.ID;
                            otiGuid = dev.OtiGUID;
                            spelGuid = dev.GUID_SPEL;
                            // ID is the dictionary key, so every device reached needs a non-null
                            // ID; Dictionary rejects a null key.
                            if (!guids.ContainsKey(id))
                                guids.Add(id, new KeyValuePair<string, string>(otiGuid, spelGuid));
                        }
                    }
                }
            }
            return guids;
        }

        /// <summary>
        /// gets a dictionary of device ID to (OtiGUID, SPEL GUID) for all devices in the CX device
        /// </summary>
        /// <param name="cxDevice"></param>
        /// <returns></returns>
        private static Dictionary<string, KeyValuePair<string, string>> GetGUIDDict(CXDevice cxDevice)
        {
            // Recursive step of the GUID index for one CX device. It searches its sub-networks and
            // its motors, including networks inside a motor, and then adds its own sets.
            Dictionary<string, KeyValuePair<string, string>> guids = new Dictionary<string, KeyValuePair<string, string>>();
            Type cxType = cxDevice.GetType();//need this to iterate trough the CXDevices
            IEnumerable listprop;
            string id = string.Empty;
            string otiGuid = string.Empty;
            string spelGuid = string.Empty;
            string sType;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    listprop = (IEnumerable)prop.GetValue(cxDevice, null);
                    if (listprop != null)
                    {
                        sType = GetPropNameFromFullName(prop.ToString());
                        // Both container kinds are followed here, whether this device is a network
                        // or a motor.
                        if (sType.Equals("CXNetwork"))
                        {
                            HashSet<CXNetwork> networks = prop.GetValue(cxDevice, null) as HashSet<CXNetwork>;
                            if (networks != null)
                            {
                                foreach (CXNetwork cx in networks)
                                {
                                    Dictionary<string, KeyValuePair<string, string>> childGuids = GetGUIDDict((CXDevice)cx);
                                    foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in childGuids)
                                        if (!guids.ContainsKey(pair.Key))
                                            guids.Add(pair.Key, pair.Value);
                                }
                            }
                        }
                        else if (sType.Equals("CXMotor"))
                        {
                            HashSet<CXMotor> motors = prop.GetValue(cxDevice, null) as HashSet<CXMotor>;
                            if (motors != null)
                            {
                                foreach (CXMotor cm in motors)
                                {
                                    Dictionary<string, KeyValuePair<string, string>> childGuids = GetGUIDDict((CXDevice)cm);
                                    foreach (KeyValuePair<string, KeyValuePair<string, string>> pair in childGuids)
                                        if (!guids.ContainsKey(pair.Key))
                                            guids.Add(pair.Key, pair.Value);
                                }
                            }
                        }
                        // A duplicate ID keeps the first entry found, which at this point is the
                        // deepest one.
                        foreach (Device dev in listprop)
                        {
                            id = dev.ID;
                            otiGuid = dev.OtiGUID;
                            spelGuid = dev.GUID_SPEL;
                            if (!guids.ContainsKey(id))
                                guids.Add(id, new KeyValuePair<string, string>(otiGuid, spelGuid));
                        }
                    }
                }
            }
            return guids;
        }

        /// <summary>
        /// returns the dictionary containing the element name and the property name
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, string> GetETAPXMLNames()
        {
            // Maps each set's element type key to the element name in the XmlElement attribute on
            // the same property. For example, a HashSet<TalviRix.Bus> property marked
            // [XmlElement("X")] gives "Bus"→"X".
            Dictionary<string, string> dev_strings = new Dictionary<string, string>();
            PDE pde = new PDE();
            // Relies on a freshly built PDE having a non-null Components, because its runtime type
            // supplies the property list.
            Type type = pde.Components.GetType();
            string propName;
            string elementName;
            foreach (PropertyInfo prop in type.GetProperties())
            {
                propName = string.Empty;
                elementName = string.Empty;
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    string sWireString = prop.ToString();
                    int index = sWireString.IndexOf('[');
                    int lastindex = sWireString.LastIndexOf(']');
                    // Same bracket parsing as GetPropNameFromFullName. Properties that are not
                    // HashSets keep an empty key, so they never enter the map.
                    if (lastindex > index && index != -1 && lastindex != -1)
                    {
                        string substring = sWireString.Substring(index + 1, lastindex - index - 1);
                        if (substring != null && substring.Length > 1 && substring.IndexOf("TalviRix") != -1)
                        {
                            string[] array = substring.Split('.');
                            if (array != null && array.Count() > 1 && array[0].Equals("TalviRix"))
                                propName = array[1];
                        }
                    }
                }
                foreach (Attribute attr in prop.GetCustomAttributes(false))
                {
                    // Only an attribute of exactly the XmlElementAttribute type counts. A derived
                    // attribute type is ignored.
                    if (attr.GetType() == typeof(XmlElementAttribute))
                    {
                        elementName = (attr as XmlElementAttribute).ElementName;
                        // The first attribute with a non-empty ElementName is used, and a key
                        // already present from an earlier property is not replaced.
                        if (!string.IsNullOrEmpty(elementName) && !string.IsNullOrEmpty(propName) && !dev_strings.ContainsKey(propName))
                        {
                            dev_strings.Add(propName, elementName);
                            break;
                        }
                    }
                }
            }
            return dev_strings;
        }

        /// <summary>
        /// check if given pde is empty
        /// </summary>
        /// <param name="pde"></param>
        /// <returns></returns>
        public static bool isEmpty(PDE pde)
        {
            // Only the first non-null of Components, LayOut and DumpSter is checked, in that
            // order. The others are not examined even if they hold devices.
            List<LayOut> layouts = new List<LayOut>();
            if (pde.Components != null)
                layouts.Add(pde.Components);
            else if (pde.LayOut != null)
                layouts.Add(pde.LayOut);
            else if (pde.DumpSter != null)
                layouts.Add(pde.DumpSter);
            else
                return false;
            Type lytType;
            IEnumerable listprop;
            foreach (LayOut layout in layouts)
            {
                lytType = layout.GetType();//need this to iterate trough the layout LV2 constructor
                foreach (PropertyInfo prop in lytType.GetProperties())
                {
                    listprop = null;
                    // Every property whose value is IEnumerable is tested, not only HashSets.
                    // Because string is IEnumerable, a non-empty string property also makes the
                    // PDE count as not empty.
                    listprop = prop.GetValue(layout, null) as IEnumerable;
                    if (listprop != null)
                    {
                        // One element in any collection is enough to return false.
                        if (listprop.GetEnumerator().MoveNext())
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// filters the etap device from "from PDE" and sets the value on the "copy PDE"
        /// </summary>
        /// <param name="copy">to modify</param>
        /// <param name="base">used as this PDE data as a base for setting a value on copy PDE</param>
        /// <param name="copyValue">set of the property names to copy on other PDE from "from base" PDE</param>
        public static void FilterTalviRixElements(PDE copy, PDE from, HashSet<string> copyValue = null, bool copyLocation = false)
        {
            // Devices in from.LayOut are written to, with their values taken from the device in
            // copy that has the same OtiGUID. The first pass gathers every device of copy,
            // top-level and nested, into one list for those lookups.
            Type lytType = copy.LayOut.GetType();
            IEnumerator enumerator;
            List<Device> allDevicesFromPDE = new List<Device>();
            Device etapDevObj = null;IEnumerable lstAllDevices;
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    lstAllDevices = (IEnumerable)prop.GetValue(copy.LayOut, null);
                    if (lstAllDevices != null)
                    {
                        enumerator = lstAllDevices.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            // Entries that are not Device instances are skipped. Every device is
                            // listed, including networks and motors themselves.
                            if ((etapDevObj = (enumerator.Current as Device)) != null)
                            {
                                allDevicesFromPDE.Add(etapDevObj);
                                string sType = GetPropNameFromFullName(etapDevObj.GetType().ToString());
                                if (sType.Equals("CXNetwork"))
                                {
                                    CXNetwork cxnetwork = enumerator.Current as CXNetwork;
                                    // With a null filter, the CZ helper keeps every device, so all
                                    // nested devices of the network are gathered.
                                    List<Device> lstDevs = GtormeLiaWithFilterCZ(cxnetwork, null);
                                    if (lstDevs != null && lstDevs.Count > 0)
                                        allDevicesFromPDE.AddRange(lstDevs);
                                }
                                else if (sType.Equals("CXMotor"))
                                {
                                    CXMotor cxnetwork = enumerator.Current as CXMotor;
                                    List<Device> lstDevs = GtormeLiaWithFilterCZ(cxnetwork, null);
                                    if (lstDevs != null && lstDevs.Count > 0)
                                        allDevicesFromPDE.AddRange(lstDevs);
                                }
                            }
                        }
                    }
                }
            }
            //nothing to copy from as we have nothing in base PDE
            if (allDevicesFromPDE.Count == 0)
            {
                return;
            }

            Device fromDev = null;
            string otiDeviceGUID;
            // The second pass uses the same set properties, read from from.LayOut. It works nested
            // devices first and then the top-level device.
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    lstAllDevices = (IEnumerable)prop.GetValue(from.LayOut, null);
                    if (lstAllDevices != null)
                    {
                        enumerator = lstAllDevices.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            object current = enumerator.Current;
                            // Entries without an OtiGUID, or that are not Devices, are skipped,
                            // along with any CX children they hold.
                            otiDeviceGUID = otiDeviceGUID = GetOTIGUID(current);
                            if (string.IsNullOrEmpty(otiDeviceGUID)) continue;
                            string scurrenttype = GetPropNameFromFullName(current.GetType().ToString());
                            // Nested devices of a network or motor in from are updated before the
                            // container itself.
                            if (scurrenttype.Equals("CXNetwork"))
                            {
                                CXNetwork cxnetwork = current as CXNetwork;
                                CopyValuesCZ(cxnetwork, allDevicesFromPDE, copyValue, copyLocation);
                            }
                            else if (scurrenttype.Equals("CXMotor"))
                            {
                                CXMotor cxnetwork = current as CXMotor;
                                CopyValuesCZ(cxnetwork, allDevicesFromPDE, copyValue, copyLocation);
                            }
                            //now set the actual device 
                            try
                            {
                                // The first device in copy with the same OtiGUID is used. When
                                // none has it, First throws and the entry is left unchanged.
                                fromDev = allDevicesFromPDE.First(dev => dev.OtiGUID != null && dev.OtiGUID.Equals(otiDeviceGUID));
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            if (fromDev != null)
                            {
                                // SetValue changes the properties of current in place, and it
                                // never reassigns the object, so the device inside the set is the
                                // one updated.
                                SetValue(ref current, fromDev, copyValue, copyLocation, true, false);
                                fromDev = null;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// copy values from cxnetwork 
        /// </summary>
        /// <param name="cxnetwork">cxnetwork from which we have to copy all the base data</param>
        /// <param name="allDevicesFromPDE">all to be copied devices</param>
        /// <param name="copyValue"></param>
        /// <param name="copyLocation"></param>
        public static void CopyValuesCZ(CXDevice cxnetwork, List<Device> allDevicesFromPDE, HashSet<string> copyValue, bool copyLocation)
        {
            // Recursive part of FilterTalviRixElements. For each device in this CX device's sets,
            // it looks up the device in allDevicesFromPDE with the same OtiGUID and copies its
            // values over.
            Type cxType = cxnetwork.GetType();//need this to iterate trough the CXDevices
            IEnumerator enumerator;
            object obj, devFrom;string otiDeviceGUID;
            string propName;
            foreach (PropertyInfo prop in cxType.GetProperties())
            {
                if (prop.PropertyType.Name.Equals("HashSet`1"))
                {
                    IEnumerable lstAllDevices = (IEnumerable)prop.GetValue(cxnetwork, null);
                    if (lstAllDevices != null)
                    {
                        enumerator = lstAllDevices.GetEnumerator();
                        while (enumerator.MoveNext())
                        {
                            obj = enumerator.Current;
                            otiDeviceGUID = otiDeviceGUID = GetOTIGUID(obj);
                            // A device without an OtiGUID is skipped before the recursion, so its
                            // nested devices are not updated either.
                            if (string.IsNullOrEmpty(otiDeviceGUID)) continue;
                            propName = GetPropNameFromFullName(obj.GetType().ToString());
                            if (propName.Equals("CXNetwork"))
                            {
                                CXNetwork cx1 = obj as CXNetwork;
                                // Sub-networks and motors are updated depth first before the
                                // container's own values are set.
                                CopyValuesCZ(cx1, allDevicesFromPDE, copyValue, copyLocation);
                            }
                            else if (propName.Equals("CXMotor"))
                            {
                                CXMotor cx1 = obj as CXMotor;
                                CopyValuesCZ(cx1, allDevicesFromPDE, copyValue, copyLocation);
                            }
                            try
                            {
                                // First throws when no source device has this OtiGUID. The catch
                                // then leaves this device unchanged and moves on.
                                devFrom = allDevicesFromPDE.First(dev => dev.OtiGUID != null && dev.OtiGUID.Equals(otiDeviceGUID));
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            if (devFrom != null)
                            {
                                // The target object is changed in place, so the entry stays the
                                // same object inside its set.
                                SetValue(ref obj, devFrom, copyValue, copyLocation, true, false);
                                devFrom = null;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// use this method to clone then etap object using colne
        /// </summary>
        /// <param name="copyObj"></param>
        /// <returns></returns>
        public static object CloneDev(object copyObj)
        {
            // Makes a shallow copy through a public parameterless constructor of the same runtime
            // type. Reference-typed property values are shared, not copied.
            Type type = copyObj.GetType();
            object copydev = Activator.CreateInstance(type);
            object setToObj;
            MethodInfo methodInfo;
            foreach (PropertyInfo prop in type.GetProperties())
            {
                // Properties without a public getter are left at the value set by the constructor.
                methodInfo = prop.GetGetMethod();
                if (methodInfo == null) continue;
                setToObj = methodInfo.Invoke(copyObj, new object[0]);
                methodInfo = prop.GetSetMethod();
                if (methodInfo == null) continue;
                // A null value is replaced by an empty string, so cloned string properties are
                // never null.
                if (setToObj == null)
                    setToObj = string.Empty;
                methodInfo.Invoke(copydev, new object[] { setToObj });
            }
            return copydev;
        }


        /// <summary>
        /// sets the value form the getObj to setObj for all the primitive types
        /// setobj is the origianl propery i.e. the base PDE propety,
        /// setNull - set to null if get obj is null
        /// copyAll - copy every property value regardless of its type
        /// </summary>
        /// <param name="setobj"></param>
        /// <param name="getobj"></param>
        /// <param name="copyValue"></param>
        /// <param name="copyLocation"></param>
        public static void SetValue(ref object setobj, object getobj, HashSet<string> copyValue = null, bool copyLocation = false, bool setNull = true, bool copyAll = false)
        {
            // Nothing is copied unless both objects have exactly the same runtime type; a derived
            // type counts as different.
            if (setobj.GetType() != getobj.GetType())
            {
                return;
            }
            Type lytType = setobj.GetType();//need this to iterate trough the layout LV2 constructor
            foreach (PropertyInfo prop in lytType.GetProperties())
            {
                // Each property is handled inside its own try block, so an exception from one
                // getter or setter skips only that property.
                try
                {
                    MethodInfo method1 = prop.GetGetMethod();
                    if (method1 == null) continue;
                    object setobj1 = method1.Invoke(setobj, new object[] { });
                    object getobj1 = method1.Invoke(getobj, new object[] { });
                    // A property whose value on setobj is null is skipped entirely, so it stays
                    // null even if getobj has a value.
                    if (setobj1 == null) continue;
                    Type type = setobj1.GetType();
                    method1 = prop.GetSetMethod();
                    if (method1 == null) continue;
                    // With copyAll, every writable property that passed the null check takes
                    // getobj's value, including null.
                    if (copyAll)
                    {
                        method1.Invoke(setobj, new object[] { getobj1 });
                        continue;
                    }
                    // The case is chosen by the runtime type of the current value, not the
                    // declared property type. A property declared as object that holds a string
                    // goes through the String case.
                    switch (type.Name)
                    {
                        case "String":
                            string v1 = setobj1 == null ? null : setobj1.ToString();
                            string v2 = getobj1 == null ? null : getobj1.ToString();
                            if (v1 != null)
                            {
                                // copyValue entries are matched against the setter's method name,
                                // which for a property Revision is set_Revision.
                                if (copyValue != null && copyValue.Contains(method1.Name))
                                {
                                    if (v2 == null) v2 = string.Empty;
                                    method1.Invoke(setobj, new object[] { v2 });
                                }
                                else if (string.IsNullOrEmpty(v2) && setNull != false)
                                    method1.Invoke(setobj, new object[] { null });
                                else if (!string.IsNullOrEmpty(v1) && !string.IsNullOrEmpty(v2) &&
                                    v1.Length != v2.Length && v1.Contains(".") && v2.Contains("."))
                                {
                                    double d1 = 0, d2 = 0;
                                    if (double.TryParse(v1, out d1) && double.TryParse(v2, out d2))
                                    {
                                        double difference = d1 - d2;
                                        if (Math.Abs(d1) > 1 && Math.Abs(d2) > 1 || d1 < -1 && d2 < -1)
                                        {
                                            if (difference > 0 && difference < 1) //25.12 - 25.1
                                            {
                                                method1.Invoke(setobj, new object[] { v2 });
                                                continue;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        default:
                            // For non-string values, listed properties take getobj's value, and
                            // any other property is cleared to null only when getobj's value is
                            // null, whatever setNull is.
                            if (copyValue != null && copyValue.Contains(method1.Name))
                                method1.Invoke(setobj, new object[] { getobj1 });
                            else if (getobj1 == null)
                                method1.Invoke(setobj, new object[] { null });
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// gets otiguid for a given device
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private static string GetOTIGUID(object device)
        {
            // A non-Device object, null included, or a Device with a null OtiGUID, gives an empty
            // string, which the callers treat as no GUID.
            if (device is Device)
            {
                if ((device as Device).OtiGUID != null)
                    return (device as Device).OtiGUID.ToString();
                return string.Empty;
            }
            return string.Empty;
        }

        #endregion
    }
}
