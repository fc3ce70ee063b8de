/*
 * Models a low-voltage breaker record and turns its trip settings into a map from XML property
 * names to string values. The trip settings live in TripProperty, keyed by element enum, where
 * each entry pairs an XML name looked up in Helper.EtapLVCBXmlElem_Dict with its value. Entries
 * start with a null name and only gain one when the constructor enables four groups or when a
 * trip-device property setter receives a non-null value. GetXmlPropValueDict later collects the
 * named entries, cuts values to the lengths in m_EtapTableFieldLen, and appends the voltage and
 * interrupting values. Clone gives each copy its own TripProperty dictionary.
 */
using System;
using System.Collections.Generic;

namespace IxnoVex
{
    public class ETapLVCB : INorritixProtDevBase, INorritixProtDev, ICloneable
    {
        /// <summary>
        /// Backing fields keep the raw value passed to the matching property, including null, while
        /// the trip-device setters forward only non-null values into TripProperty.
        /// </summary>
        private string m_DeviceID;
        private string m_TripDevType;
        private string m_TripMfr;
        private string m_TripModel;
        private string m_TripID;
        private string m_TripRatingPlug;
        public string Std { get; set; }
        public string Acdc { get; set; }
        public string size { get; set; }
        public string KV { get; set; }
        public string Interuptin { get; set; }
        public string TccID { get; set; }
        /// <summary>
        /// Each value pairs an XML property name (Key) with its text (Value); a default pair has
        /// both null, and GetXmlPropValueDict skips any pair whose Key is null.
        /// </summary>
        public Dictionary<NorritixLVCBXmlElem, KeyValuePair<string, string>> TripProperty { get; set; }
        /// <summary>
        /// Maximum value lengths per element; only elements listed here are cut, so any other
        /// element's value passes through at full length. The shown code only reads this table, and
        /// Clone leaves the copy sharing the same instance.
        /// </summary>
        private Dictionary<NorritixLVCBXmlElem, int> m_EtapTableFieldLen = new Dictionary<NorritixLVCBXmlElem, int>()
        {
            {NorritixLVCBXmlElem.SstPhLTPickup_Label, 25},
            {NorritixLVCBXmlElem.SstPhLTBand_Label, 25},
            {NorritixLVCBXmlElem.SstPhSTPickup_Label, 25},
            {NorritixLVCBXmlElem.SstPhSTBand_Label, 25},
            {NorritixLVCBXmlElem.SstPhInstPickup_Label, 25},
            {NorritixLVCBXmlElem.SstGrdPickup_Label,25},
            {NorritixLVCBXmlElem.SstGrdBand_Label, 25},
            {NorritixLVCBXmlElem.McpPickupRange, 25},
            {NorritixLVCBXmlElem.McpPickup_Label, 25},
            {NorritixLVCBXmlElem.ElectroMechSTPickup_Label, 25},
            {NorritixLVCBXmlElem.ElectroMechSTBand_Label, 25},
            {NorritixLVCBXmlElem.ElectroMechLTPickup_Label, 25},
            {NorritixLVCBXmlElem.ElectroMechSTHBand_Label, 25},
            {NorritixLVCBXmlElem.ElectroMechInstPickup_Label,25},
            {NorritixLVCBXmlElem.ElectroMechLTBand_Label, 25},
            {NorritixLVCBXmlElem.ThermalMagMagTrip_Label, 25},
            {NorritixLVCBXmlElem.SstPhLTPickup_Tag, 25},
            {NorritixLVCBXmlElem.SstPhLTBand_Tag, 25},
            {NorritixLVCBXmlElem.SstGrdI2t,5},
            {NorritixLVCBXmlElem.SstPhSTI2t,5},
        };

        /// <summary>
        /// Builds the full set of unnamed entries first, because the indexer writes below replace
        /// entries that SetTripProperty has just created.
        /// </summary>
        public ETapLVCB()
        {
            SetTripProperty();
            // These four entries get their XML name and the value "1", so a fresh object already
            // yields exactly these four names plus the two ansi entries from GetXmlPropValueDict.
            TripProperty[NorritixLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLT], "1");
            TripProperty[NorritixLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhST], "1");
            TripProperty[NorritixLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInst], "1");
            TripProperty[NorritixLVCBXmlElem.SstGrd] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrd], "1");
        }

        /// <summary>
        /// Replaces TripProperty with a new dictionary of default pairs. Calling it after
        /// construction also drops the four "1" entries and any trip-device values written by the
        /// setters, while the backing fields such as m_TripMfr keep their values.
        /// </summary>
        public void SetTripProperty()
        {
            TripProperty = new Dictionary<NorritixLVCBXmlElem, KeyValuePair<string, string>>();
            TripProperty.Add(NorritixLVCBXmlElem.SstPhLT, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhLTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhLTPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhLTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhLTBand, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhInst, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhInstPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhInstPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhST, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhSTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhSTPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhSTBand, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhSTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstPhSTI2t, new KeyValuePair<string, string>());

            TripProperty.Add(NorritixLVCBXmlElem.SstGrd, new KeyValuePair<string, string>());            
            TripProperty.Add(NorritixLVCBXmlElem.SstGrdBand, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstGrdBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstGrdI2t, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstGrdPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.SstGrdPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ThermalMagGrdPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ThermalMagGrdTimeDelay, new KeyValuePair<string, string>());

            TripProperty.Add(NorritixLVCBXmlElem.ThermalMagMagTrip, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ThermalMagMagTrip_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ThermalMagThermalTrip, new KeyValuePair<string, string>());

            TripProperty.Add(NorritixLVCBXmlElem.McpPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.McpPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.McpPickupRange, new KeyValuePair<string, string>());

            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechInst, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechInstPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechInstPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechLT, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechLTBand, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechLTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechLTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechLTPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechST, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechSTBand, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechSTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechSTHBand, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechSTHBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechSTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.ElectroMechSTPickup_Label, new KeyValuePair<string, string>());
            
            TripProperty.Add(NorritixLVCBXmlElem.TripDeviceMfr, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.TripDeviceModel, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.TripDeviceSizeID, new KeyValuePair<string, string>());
            TripProperty.Add(NorritixLVCBXmlElem.TripDeviceTypeName, new KeyValuePair<string, string>());
        }

        /// <summary>
        /// Uses the indexer getter, so an element that was never added (for example SstRatingPlug
        /// before TripRatingPlug gets a non-null value) throws KeyNotFoundException; a pre-created
        /// default entry returns null.
        /// </summary>
        public string GetKeyValuePairValue(NorritixLVCBXmlElem elem)
        {
            return TripProperty[elem].Value;
        }
        public string GetKeyValuePairKey(NorritixLVCBXmlElem elem)
        {
            return TripProperty[elem].Key;
        }

        #region variables map to the tripdevice
        private void SetID(string value)
        {
        }
        private void SetTripDevMfr(string value)
        {
            if (value != null)
            {
                // A null value is skipped, so the earlier entry, named or still default, stays in
                // TripProperty.
                this.TripProperty[NorritixLVCBXmlElem.TripDeviceMfr] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceMfr], value);
            }
        }
        private void SetTripDevModel(string value)
        {
            if (value != null)
            {
                this.TripProperty[NorritixLVCBXmlElem.TripDeviceModel] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceModel], value);
            }
        }
        private void SetTripDevSize(string value)
        {
            if(value != null)
            {
                // TripID, not a size property, feeds this TripDeviceSizeID entry.
                this.TripProperty[NorritixLVCBXmlElem.TripDeviceSizeID] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceSizeID], value);
            }
        }

        private void SetTripDevRatingPlug(string value)
        {
            if(value != null)
            {
                // SstRatingPlug is not pre-created by SetTripProperty, so this indexer assignment
                // is what adds it; until then it is absent from TripProperty and from the XML map.
                this.TripProperty[NorritixLVCBXmlElem.SstRatingPlug] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstRatingPlug], value);
            }
        }
        
        private void SetTripDevTypeName(string value)
        {
            if(value != null)
            {
                this.TripProperty[NorritixLVCBXmlElem.TripDeviceTypeName] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceTypeName], value);
            }
        }

        #endregion
        #region properties
        public string DeviceID
        {
            get
            {
                return m_DeviceID;
            }
            set
            {
                m_DeviceID = value;
                SetID(value);
            }
        }
        public string Mfr { get; set; }
        public string Model { get; set; }
        public string LVCBType { get; set; }
        public string NoPoles { get; set; }
        public ETapTripDev TripDev { get; set; }
        public DevMapped DeviceMapped { get; set; }
        public string LVCBTripType { get; set; }
        public string TripDevType
        {
            get { return m_TripDevType; }
            set
            {
                m_TripDevType = value;
                SetTripDevTypeName(value);
            }
        }
        /// <summary>
        /// Also sets the paring trip device to etap equivalent value
        /// </summary>
        public string TripMfr
        {
            get { return m_TripMfr; }
            // Setting null clears m_TripMfr, but SetTripDevMfr ignores null, so the previous
            // manufacturer stays in TripProperty and is still emitted.
            set
            {
               m_TripMfr = value;
               SetTripDevMfr(value);
            }
        }
        public string TripModel
        {
            get { return m_TripModel; }
            set
            {
                m_TripModel = value;
                SetTripDevModel(value);
            }
        }
        public string TripID
        {
            get { return m_TripID;}
            set
            {
                m_TripID = value;
                SetTripDevSize(value);
            }
        }
        public string TripRatingPlug
        {
            get { return m_TripRatingPlug; }
            set
            {
                m_TripRatingPlug = value;
                SetTripDevRatingPlug(value);
            }
        }
        public string TripFunction { get; set; }

        #endregion

        /// <summary>
        /// Only entries with an XML name are emitted; each value goes through ValidatedValue first,
        /// so over-long values come back cut to their table length.
        /// </summary>
        public Dictionary<string, string> GetXmlPropValueDict()
        {
            Dictionary<string, string> XMLPropNameValuepair = new Dictionary<string, string>();
            string strVal;
            // Dictionary.Add throws ArgumentException if two entries carry the same XML name, so
            // every named entry must map to a distinct name.
            foreach (KeyValuePair<string, string> pair in TripProperty.Values)
            {
                //Illegal the key will not be added to the XML
                if (pair.Key != null)
                {
                    strVal = this.ValidatedValue(pair);
                    XMLPropNameValuepair.Add(pair.Key, strVal);
                }
            }
            // Added after the loop with Add, so a trip entry already named "ansiVoltage" or
            // "ansiInterrupting" would throw; a null KV or Interuptin is stored as a null value.
            XMLPropNameValuepair.Add("ansiVoltage", this.KV);
            XMLPropNameValuepair.Add("ansiInterrupting", this.Interuptin);
            return XMLPropNameValuepair;
        }
        /// <summary>
        /// Checks if the value is bigger than the size of the field in the ETap Table, If so trim the value.
        /// </summary>
        private string ValidatedValue(KeyValuePair<string, string> keyValuePair)
        {
            // Starts from the original value, so elements without a length limit, and values that
            // are null or short enough, are returned unchanged.
            string valueStr = keyValuePair.Value;
            if (keyValuePair.Key != null)
            {
                // Reverse lookup from the XML name back to the element enum, because the length
                // table is keyed by enum rather than by name.
                NorritixLVCBXmlElem elem = Helper.EtapLVCBXmlElem_Dict.FindKeyFromValue(keyValuePair.Key);
                if (m_EtapTableFieldLen.ContainsKey(elem))
                {
                    int fieldLen = m_EtapTableFieldLen[elem];
                    // The comparison is strict: with SstGrdI2t's limit of 5, "ABCDE" stays as is
                    // and "ABCDEFG" becomes "ABCDE"; a 30-character SstPhLTPickup_Label value
                    // keeps its first 25 characters.
                    if (keyValuePair.Value != null && fieldLen < keyValuePair.Value.Length)
                    {
                        valueStr = GetTrimStr(keyValuePair.Value, fieldLen);
                    }
                }
            }
            return valueStr;
        }

        private string GetTrimStr(string value, int len)
        {
            // Callers must pass len no greater than value.Length; ValidatedValue only calls this
            // after checking that.
            return value.Substring(0, len);
        }

        public object Clone()
        {
            // MemberwiseClone copies all fields, including the TripProperty reference and
            // reference-typed members such as TripDev and DeviceMapped, so the dictionary has to
            // be replaced before the copy is returned.
            ETapLVCB obj = (ETapLVCB)this.MemberwiseClone();
            CopyTripProperty(obj);
            return obj;
        }
        private void CopyTripProperty(ETapLVCB lvcb)
        {
            // The copy constructor copies every pair into a new dictionary; the pairs are value
            // types holding strings, so later writes to either object's TripProperty do not affect
            // the other.
            lvcb.TripProperty = this.TripProperty == null
                ? null
                : new Dictionary<NorritixLVCBXmlElem, KeyValuePair<string, string>>(this.TripProperty);
        }
    }
}
