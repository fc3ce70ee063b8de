using System;
using System.Collections.Generic;

namespace IxnoVex
{
    /// <summary>
    /// Each TripProperty entry maps an element to a pair of (target field name, value). The target
    /// field name comes from Helper.EtapLVCBXmlElem_Dict.
    /// </summary>
    public class ETapLVCB : IEtapProtDevBase, IEtapProtDev, ICloneable
    {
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
        public Dictionary<EtapLVCBXmlElem, KeyValuePair<string, string>> TripProperty { get; set; }
        /// <summary>
        /// This map holds the maximum string length of each target table field. Elements not listed
        /// here are exported untrimmed. Nothing in this class changes the map, so a clone shares
        /// it.
        /// </summary>
        private Dictionary<EtapLVCBXmlElem, int> m_EtapTableFieldLen = new Dictionary<EtapLVCBXmlElem, int>()
        {
            {EtapLVCBXmlElem.SstPhLTPickup_Label, 25},
            {EtapLVCBXmlElem.SstPhLTBand_Label, 25},
            {EtapLVCBXmlElem.SstPhSTPickup_Label, 25},
            {EtapLVCBXmlElem.SstPhSTBand_Label, 25},
            {EtapLVCBXmlElem.SstPhInstPickup_Label, 25},
            {EtapLVCBXmlElem.SstGrdPickup_Label,25},
            {EtapLVCBXmlElem.SstGrdBand_Label, 25},
            {EtapLVCBXmlElem.McpPickupRange, 25},
            {EtapLVCBXmlElem.McpPickup_Label, 25},
            {EtapLVCBXmlElem.ElectroMechSTPickup_Label, 25},
            {EtapLVCBXmlElem.ElectroMechSTBand_Label, 25},
            {EtapLVCBXmlElem.ElectroMechLTPickup_Label, 25},
            {EtapLVCBXmlElem.ElectroMechSTHBand_Label, 25},
            {EtapLVCBXmlElem.ElectroMechInstPickup_Label,25},
            {EtapLVCBXmlElem.ElectroMechLTBand_Label, 25},
            {EtapLVCBXmlElem.ThermalMagMagTrip_Label, 25},
            {EtapLVCBXmlElem.SstPhLTPickup_Tag, 25},
            {EtapLVCBXmlElem.SstPhLTBand_Tag, 25},
            {EtapLVCBXmlElem.SstGrdI2t,5},
            {EtapLVCBXmlElem.SstPhSTI2t,5},
        };

        public ETapLVCB()
        {
            SetTripProperty();
            // These lines must run after SetTripProperty, which would otherwise replace these
            // values. They give the four solid-state functions the value "1" and their export
            // name, so they are always exported.
            TripProperty[EtapLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstPhLT], "1");
            TripProperty[EtapLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstPhST], "1");
            TripProperty[EtapLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstPhInst], "1");
            TripProperty[EtapLVCBXmlElem.SstGrd] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstGrd], "1");
        }

        public void SetTripProperty()
        {
            // Every slot starts as a default KeyValuePair with a null Key. GetXmlPropValueDict
            // skips null keys, so a setting is exported only after something stores it with its
            // mapped field name. This call replaces the whole dictionary, so calling it again
            // discards all stored settings, including the "1" flags set by the constructor.
            TripProperty = new Dictionary<EtapLVCBXmlElem, KeyValuePair<string, string>>();
            TripProperty.Add(EtapLVCBXmlElem.SstPhLT, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhLTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhLTPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhLTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhLTBand, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhInst, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhInstPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhInstPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhST, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhSTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhSTPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhSTBand, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhSTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstPhSTI2t, new KeyValuePair<string, string>());

            TripProperty.Add(EtapLVCBXmlElem.SstGrd, new KeyValuePair<string, string>());            
            TripProperty.Add(EtapLVCBXmlElem.SstGrdBand, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstGrdBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstGrdI2t, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstGrdPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.SstGrdPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ThermalMagGrdPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ThermalMagGrdTimeDelay, new KeyValuePair<string, string>());

            TripProperty.Add(EtapLVCBXmlElem.ThermalMagMagTrip, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ThermalMagMagTrip_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ThermalMagThermalTrip, new KeyValuePair<string, string>());

            TripProperty.Add(EtapLVCBXmlElem.McpPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.McpPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.McpPickupRange, new KeyValuePair<string, string>());

            TripProperty.Add(EtapLVCBXmlElem.ElectroMechInst, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechInstPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechInstPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechLT, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechLTBand, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechLTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechLTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechLTPickup_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechST, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechSTBand, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechSTBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechSTHBand, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechSTHBand_Label, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechSTPickup, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.ElectroMechSTPickup_Label, new KeyValuePair<string, string>());
            
            TripProperty.Add(EtapLVCBXmlElem.TripDeviceMfr, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.TripDeviceModel, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.TripDeviceSizeID, new KeyValuePair<string, string>());
            TripProperty.Add(EtapLVCBXmlElem.TripDeviceTypeName, new KeyValuePair<string, string>());
        }

        public string GetKeyValuePairValue(EtapLVCBXmlElem elem)
        {
            // This throws KeyNotFoundException for any elem that SetTripProperty did not add and
            // no setter has stored. An added slot that was never set returns null.
            return TripProperty[elem].Value;
        }
        public string GetKeyValuePairKey(EtapLVCBXmlElem elem)
        {
            return TripProperty[elem].Key;
        }

        #region variables map to the tripdevice
        private void SetID(string value)
        {
        }
        private void SetTripDevMfr(string value)
        {
            // A null value is ignored and the previously stored entry is kept. Setting the
            // property to null therefore does not remove the setting from the export.
            if (value != null)
            {
                this.TripProperty[EtapLVCBXmlElem.TripDeviceMfr] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceMfr], value);
            }
        }
        private void SetTripDevModel(string value)
        {
            if (value != null)
            {
                this.TripProperty[EtapLVCBXmlElem.TripDeviceModel] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceModel], value);
            }
        }
        private void SetTripDevSize(string value)
        {
            if(value != null)
            {
                // TripID is stored under TripDeviceSizeID, not under an ID field.
                this.TripProperty[EtapLVCBXmlElem.TripDeviceSizeID] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceSizeID], value);
            }
        }

        private void SetTripDevRatingPlug(string value)
        {
            if(value != null)
            {
                // SstRatingPlug is not pre-added by SetTripProperty. The indexer adds it on first
                // assignment, so GetKeyValuePairValue(SstRatingPlug) throws KeyNotFoundException
                // until TripRatingPlug has been set to a non-null value.
                this.TripProperty[EtapLVCBXmlElem.SstRatingPlug] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstRatingPlug], value);
            }
        }
        
        private void SetTripDevTypeName(string value)
        {
            if(value != null)
            {
                this.TripProperty[EtapLVCBXmlElem.TripDeviceTypeName] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceTypeName], value);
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
                // Assigning a trip property also updates the matching TripProperty entry, so the
                // backing field and the exported value stay in step for non-null values.
                SetTripDevTypeName(value);
            }
        }
        /// <summary>
        /// Also sets the paring trip device to etap equivalent value
        /// </summary>
        public string TripMfr
        {
            get { return m_TripMfr; }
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
        /// Builds the field name to value map used for export. Slots never assigned are left out,
        /// and over-long values are trimmed to the target field length.
        /// </summary>
        public Dictionary<string, string> GetXmlPropValueDict()
        {
            Dictionary<string, string> XMLPropNameValuepair = new Dictionary<string, string>();
            string strVal;
            // Keys come from Helper.EtapLVCBXmlElem_Dict. If two stored elements map to the same
            // name, Add throws ArgumentException.
            foreach (KeyValuePair<string, string> pair in TripProperty.Values)
            {
                //Illegal the key will not be added to the XML
                if (pair.Key != null)
                {
                    strVal = this.ValidatedValue(pair);
                    XMLPropNameValuepair.Add(pair.Key, strVal);
                }
            }
            // These two entries are added after the loop. A trip property whose field name is
            // "ansiVoltage" or "ansiInterrupting" would make Add throw. KV and Interuptin may be
            // null; a Dictionary accepts null values.
            XMLPropNameValuepair.Add("ansiVoltage", this.KV);
            XMLPropNameValuepair.Add("ansiInterrupting", this.Interuptin);
            return XMLPropNameValuepair;
        }
        /// <summary>
        /// Checks if the value is bigger than the size of the field in the ETap Table, If so trim the value.
        /// </summary>
        private string ValidatedValue(KeyValuePair<string, string> keyValuePair)
        {
            string valueStr = keyValuePair.Value;
            if (keyValuePair.Key != null)
            {
                // This is a reverse lookup from the field name back to the element, so that
                // element's length limit can be found.
                EtapLVCBXmlElem elem = Helper.EtapLVCBXmlElem_Dict.FindKeyFromValue(keyValuePair.Key);
                // Elements without a listed length are passed through at any length.
                if (m_EtapTableFieldLen.ContainsKey(elem))
                {
                    int fieldLen = m_EtapTableFieldLen[elem];
                    // Only values longer than the limit are cut, keeping the first fieldLen
                    // characters. For example, a 31-character SstPhLTPickup_Label becomes its
                    // first 25 characters, and a 7-character SstGrdI2t becomes its first 5. A null
                    // value is returned unchanged.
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
            // The caller only passes a len smaller than value.Length, so Substring stays within
            // range.
            return value.Substring(0, len);
        }

        public object Clone()
        {
            // MemberwiseClone leaves the clone sharing this instance's TripProperty dictionary.
            // Without the copy below, a trip setter called on the clone would also change the
            // original. TripDev and DeviceMapped stay shared references.
            ETapLVCB obj = (ETapLVCB)this.MemberwiseClone();
            CopyTripProperty(obj);
            return obj;
        }
        private void CopyTripProperty(ETapLVCB lvcb)
        {
            // KeyValuePair is a struct holding strings, so copying the dictionary's entries is
            // enough to separate the two objects. A null TripProperty stays null instead of
            // throwing.
            lvcb.TripProperty = this.TripProperty == null
                ? null
                : new Dictionary<EtapLVCBXmlElem, KeyValuePair<string, string>>(this.TripProperty);
        }
    }
}
