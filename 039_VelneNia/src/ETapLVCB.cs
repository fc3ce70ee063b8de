/*
 * Holds one low-voltage circuit breaker and its trip device, with the trip settings kept in
 * TripProperty, a dictionary keyed by NorritixLVCBXmlElem whose pairs hold an XML name from
 * Helper.EtapLVCBXmlElem_Dict and a value. The constructor creates placeholder entries and then
 * sets seven function flags to "1", and the trip setters store their field and then copy the value
 * into a fixed entry. GetXmlPropValueDict exports the filled entries through ValidatedValue, which
 * cuts text to the per-element limits in m_EtapTableFieldLen, and then appends the ANSI voltage
 * and interrupting values. Clone copies the object and gives the copy its own TripProperty.
 */
using System;
using System.Collections.Generic;

namespace VelneNia
{
    public  class ETapLVCB : INorritixProtDevBase, INorritixProtDev, ICloneable
    {
        /// <summary>
        /// The plain properties have no dictionary entry; only KV and Interuptin reach the export,
        /// as "ansiVoltage" and "ansiInterrupting".
        /// </summary>
        public string Std { get; set; }
        public string Acdc { get; set; }
        public string size { get; set; }
        public string KV { get; set; }
		
		/// <summary>
		/// kolonn AK11
		/// </summary>
		private string m_DeviceID;
		public string  DeviceID {
            get { return m_DeviceID; }
            set
            {
                m_DeviceID = value;
                SetID(value);
            }
		}
        
		public string Mfr { get; set; }

		public string Model { get; set; }
		public string Interuptin { get; set; }
		public string TccID { get; set; }
        public string LVCBType { get; set; }
        public string NoPoles { get; set; }

        /// <summary>
		/// kolonn AK8
		/// </summary>
		private string m_TripDevType;
		/// <summary>
		/// The trip device type text is stored under TripDeviceTypeName.
		/// </summary>
		public string TripDevType {
            get { return m_TripDevType; }
            set
            {
                m_TripDevType = value;
                SetTripDevTypeName(value);
            }
		}

		/// <summary>
		/// kolonn AK9
		/// </summary>
		private string m_TripMfr;
		/// <summary>
		/// TripMfr is copied to TripDeviceMfr.
		/// </summary>
		public string TripMfr {
            get { return m_TripMfr; }
            set
            {
                m_TripMfr = value;
                SetTripDevMfr(value);
            }
		}

		/// <summary>
		/// kolonn AK10
		/// </summary>
		private string m_TripModel;
		/// <summary>
		/// TripModel is copied to TripDeviceModel.
		/// </summary>
		public string TripModel 
		{
            get { return m_TripModel; }
            set
            {
                m_TripModel = value;
                SetTripDevModel(value);
            }
		}

		/// <summary>
		/// kolonn AK11
		/// </summary>
		private string m_TripID;
		/// <summary>
		/// TripID is stored under TripDeviceSizeID.
		/// </summary>
		public string TripID
		{
            get { return m_TripID; }
            set
            {
                m_TripID = value;
                SetTripDevSize(value);
            }
		}

		/// <summary>
		/// kolonn AK49
		/// </summary>
		private string m_TripRatingPlug;
		/// <summary>
		/// SstRatingPlug is not among the preloaded keys, so its entry is created by the first
		/// non-null assignment here.
		/// </summary>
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

		/// <summary>
		/// The trip device object is held only as a reference; its contents are not read into
		/// TripProperty.
		/// </summary>
		public ETapTripDev TripDev { get; set; }
		public DevMapped DeviceMapped { get; set; }
		public string LVCBTripType { get; set; }

		/// <summary>
		/// A null Key in a pair marks an entry that was never filled, and the export skips such
		/// entries.
		/// </summary>
		public Dictionary<NorritixLVCBXmlElem, KeyValuePair<string, string>> TripProperty { get; set; }

        /// <summary>
        /// Maximum text length per element, applied on export: 25 characters for labels, tags and
        /// the pickup range, and 5 for the two I2t entries. Elements not listed are not cut.
        /// </summary>
        private Dictionary<NorritixLVCBXmlElem, int> m_EtapTableFieldLen = new Dictionary<NorritixLVCBXmlElem, int>()
        {
            { NorritixLVCBXmlElem.SstPhLTPickup_Label, 25 },
            { NorritixLVCBXmlElem.SstPhLTBand_Label, 25 },
            { NorritixLVCBXmlElem.SstPhSTPickup_Label, 25 },
            { NorritixLVCBXmlElem.SstPhSTBand_Label, 25 },
            { NorritixLVCBXmlElem.SstPhInstPickup_Label, 25 },
            { NorritixLVCBXmlElem.SstGrdPickup_Label, 25 },
            { NorritixLVCBXmlElem.SstGrdBand_Label, 25 },
            { NorritixLVCBXmlElem.McpPickupRange, 25 },
            { NorritixLVCBXmlElem.McpPickup_Label, 25 },
            { NorritixLVCBXmlElem.ElectroMechSTPickup_Label, 25 },
            { NorritixLVCBXmlElem.ElectroMechSTBand_Label, 25 },
            { NorritixLVCBXmlElem.ElectroMechLTPickup_Label, 25 },
            { NorritixLVCBXmlElem.ElectroMechSTHBand_Label, 25 },
            { NorritixLVCBXmlElem.ElectroMechInstPickup_Label, 25 },
            { NorritixLVCBXmlElem.ElectroMechLTBand_Label, 25 },
            { NorritixLVCBXmlElem.ThermalMagMagTrip_Label, 25 },
            { NorritixLVCBXmlElem.SstPhLTPickup_Tag, 25 },
            { NorritixLVCBXmlElem.SstPhLTBand_Tag, 25 },
            { NorritixLVCBXmlElem.SstGrdI2t, 5 },
            { NorritixLVCBXmlElem.SstPhSTI2t, 5 }
        };

		public ETapLVCB()
		{
            // The seven flags must be written after SetTripProperty, because that method replaces
            // the whole dictionary.
            SetTripProperty();
            TripProperty[NorritixLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhLT], "1");
            TripProperty[NorritixLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhST], "1");
            TripProperty[NorritixLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstPhInst], "1");
            TripProperty[NorritixLVCBXmlElem.SstGrd] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstGrd], "1");
            TripProperty[NorritixLVCBXmlElem.ElectroMechInst] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechInst], "1");
            TripProperty[NorritixLVCBXmlElem.ElectroMechLT] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechLT], "1");
            TripProperty[NorritixLVCBXmlElem.ElectroMechST] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.ElectroMechST], "1"); 

		}

        /// <summary>
        /// Being public, a later call resets every entry to a placeholder, which also drops the "1"
        /// flags set in the constructor and any trip values.
        /// </summary>
        public void SetTripProperty()
        {
            TripProperty = new Dictionary<NorritixLVCBXmlElem, KeyValuePair<string, string>>();

            TripProperty.Add(NorritixLVCBXmlElem.SstPhLT, new KeyValuePair<string,string>());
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

        public  string GetKeyValuePairValue(NorritixLVCBXmlElem elem)
        {
            // Throws KeyNotFoundException for an element with no entry, such as SstRatingPlug
            // before a rating plug is set, and returns null for an unfilled placeholder.
            return TripProperty[elem].Value;
        }

        public string GetKeyValuePairKey(NorritixLVCBXmlElem elem)
        {
            // A null result means the entry has never been filled.
            return TripProperty[elem].Key;
        }

        private void SetID(string value)
        {

        }

        private void SetTripDevMfr(string value)
        {
            // A null assignment leaves the previous entry in place, though the backing field
            // becomes null.
            if (value != null)
            {
                TripProperty[NorritixLVCBXmlElem.TripDeviceMfr] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceMfr], value);
            }

        }

        private void SetTripDevModel(string value)
        {
            if (value != null)
            {
                TripProperty[NorritixLVCBXmlElem.TripDeviceModel] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceModel], value);
            }

        }

        private void SetTripDevSize(string value)
        {
            if (value != null)
            {
                TripProperty[NorritixLVCBXmlElem.TripDeviceSizeID] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceSizeID], value);
            }

        }

        private void SetTripDevRatingPlug(string value)
        {
            if (value != null)
            {
                TripProperty[NorritixLVCBXmlElem.SstRatingPlug] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.SstRatingPlug], value);
            }

        }

        private void SetTripDevTypeName(string value)
        {
            if (value != null)
            {
                TripProperty[NorritixLVCBXmlElem.TripDeviceTypeName] = new KeyValuePair<string, string>(Helper.EtapLVCBXmlElem_Dict[NorritixLVCBXmlElem.TripDeviceTypeName], value);
            }

        }


        /// <summary>
        /// Gets the xml prop value dict.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetXmlPropValueDict()
        {

            Dictionary<string, string> xmlDict = new Dictionary<string, string>();
            string val;
            // Entries are visited in dictionary order, and each filled one is run through the
            // length check before it is added.
            foreach (KeyValuePair<string, string> kv in this.TripProperty.Values)
            {
                if (kv.Key != null) // Ta bare med de som har verdi
                {
                    val = ValidatedValue(kv);

                    xmlDict.Add(kv.Key, val);
                }
            }

            // These two are added even when null, and Add throws ArgumentException if a trip entry
            // already uses either name.
            xmlDict.Add("ansiVoltage", this.KV);
            xmlDict.Add("ansiInterrupting", this.Interuptin);

            return xmlDict;
        }

        /// <summary>
        /// Returns the pair's value, shortened when its element has a length limit and the text is
        /// longer. A null value passes through unchanged.
        /// </summary>
        private string ValidatedValue(KeyValuePair<string, string> keyValuePair)
        {
            string val = keyValuePair.Value;
            if (keyValuePair.Key != null)
            {
                // FindKeyFromValue is used to get the enum element for the pair's XML name, so the
                // length table can be keyed by element rather than by name.
                NorritixLVCBXmlElem e = Helper.EtapLVCBXmlElem_Dict.FindKeyFromValue(keyValuePair.Key);
                if (m_EtapTableFieldLen.ContainsKey(e))
                {
                    int len = m_EtapTableFieldLen[e];
                    if (keyValuePair.Value != null)
                    {
                        // Only strictly longer text is cut. For example, a 30-character
                        // SstPhLTPickup_Label becomes its first 25 characters, a 25-character one
                        // is kept, and SstGrdI2t "ABCDEFG" becomes "ABCDE".
                        if (len < keyValuePair.Value.Length)
                        {
                            val = GetTrimStr(keyValuePair.Value, len);
                        }
                    }

                }
            }
            return val;
        }

        private string GetTrimStr(string value, int len)
        {
            // The caller has already checked that len is less than the length, so the Substring
            // range always holds here.
            return value.Substring(0, len);
        }


        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone copies field values, so the copy starts out sharing TripProperty
            // with this instance until CopyTripProperty replaces it.
            ETapLVCB lvcb = (ETapLVCB)this.MemberwiseClone();

            CopyTripProperty(lvcb);

            return lvcb;
        }

        private void CopyTripProperty(ETapLVCB lvcb)
        {
            // A null TripProperty stays null; otherwise the entries are copied into a new
            // dictionary, and since each pair holds immutable strings, later assignments on either
            // object leave the other unchanged.
            lvcb.TripProperty = this.TripProperty == null
                ? null
                : new Dictionary<NorritixLVCBXmlElem, KeyValuePair<string, string>>(this.TripProperty);
        }
        #endregion

    }
}
