using System;
using System.Collections.Generic;

namespace VelneNia
{
    /// <summary>
    /// Low-voltage circuit breaker settings together with its trip unit. Trip-unit values are kept
    /// in TripProperty under library element names, and label-type values are shortened to the
    /// library's field lengths when exported.
    /// </summary>
    public  class ETapLVCB : IEtapProtDevBase, IEtapProtDev, ICloneable
    {
        public string Std { get; set; }
        public string Acdc { get; set; }
        public string size { get; set; }
        /// <summary>
        /// Exported as "ansiVoltage" by GetXmlPropValueDict, even when null.
        /// </summary>
        public string KV { get; set; }
		
		/// <summary>
		/// kolonn AK11
		/// </summary>
		private string m_DeviceID;
		/// <summary>
		/// This setter calls SetID, which has an empty body, so DeviceID adds nothing to
		/// TripProperty.
		/// </summary>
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
		/// <summary>
		/// Exported as "ansiInterrupting" by GetXmlPropValueDict.
		/// </summary>
		public string Interuptin { get; set; }
		public string TccID { get; set; }
        public string LVCBType { get; set; }
        public string NoPoles { get; set; }

        /// <summary>
		/// kolonn AK8
		/// </summary>
		private string m_TripDevType;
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
		public string TripID
		{
            get { return m_TripID; }
            set
            {
                m_TripID = value;
                // The TripID text becomes the trip device size ID in the library.
                SetTripDevSize(value);
            }
		}

		/// <summary>
		/// kolonn AK49
		/// </summary>
		private string m_TripRatingPlug;
		public string TripRatingPlug
		{
            get { return m_TripRatingPlug; }
            set
            {
                m_TripRatingPlug = value;
                // Writes SstRatingPlug. That key is not pre-added in SetTripProperty; the indexer
                // adds it on first assignment.
                SetTripDevRatingPlug(value);
            }
		}

		public string TripFunction { get; set; }

		public ETapTripDev TripDev { get; set; }
		public DevMapped DeviceMapped { get; set; }
		public string LVCBTripType { get; set; }

		public Dictionary<EtapLVCBXmlElem, KeyValuePair<string, string>> TripProperty { get; set; }

        /// <summary>
        /// Maximum character counts for library fields. Labels and tags allow 25 characters, the
        /// two I2t fields allow 5. Elements not listed here are exported at full length.
        /// </summary>
        private Dictionary<EtapLVCBXmlElem, int> m_EtapTableFieldLen = new Dictionary<EtapLVCBXmlElem, int>()
        {
            { EtapLVCBXmlElem.SstPhLTPickup_Label, 25 },
            { EtapLVCBXmlElem.SstPhLTBand_Label, 25 },
            { EtapLVCBXmlElem.SstPhSTPickup_Label, 25 },
            { EtapLVCBXmlElem.SstPhSTBand_Label, 25 },
            { EtapLVCBXmlElem.SstPhInstPickup_Label, 25 },
            { EtapLVCBXmlElem.SstGrdPickup_Label, 25 },
            { EtapLVCBXmlElem.SstGrdBand_Label, 25 },
            { EtapLVCBXmlElem.McpPickupRange, 25 },
            { EtapLVCBXmlElem.McpPickup_Label, 25 },
            { EtapLVCBXmlElem.ElectroMechSTPickup_Label, 25 },
            { EtapLVCBXmlElem.ElectroMechSTBand_Label, 25 },
            { EtapLVCBXmlElem.ElectroMechLTPickup_Label, 25 },
            { EtapLVCBXmlElem.ElectroMechSTHBand_Label, 25 },
            { EtapLVCBXmlElem.ElectroMechInstPickup_Label, 25 },
            { EtapLVCBXmlElem.ElectroMechLTBand_Label, 25 },
            { EtapLVCBXmlElem.ThermalMagMagTrip_Label, 25 },
            { EtapLVCBXmlElem.SstPhLTPickup_Tag, 25 },
            { EtapLVCBXmlElem.SstPhLTBand_Tag, 25 },
            { EtapLVCBXmlElem.SstGrdI2t, 5 },
            { EtapLVCBXmlElem.SstPhSTI2t, 5 }
        };

		public ETapLVCB()
		{
            // The dictionary must be rebuilt before the defaults below are written, since they
            // overwrite its entries.
            SetTripProperty();
            // These seven section switches start as "1". Their non-null keys mean they are always
            // exported, even when no other trip value is set.
            TripProperty[EtapLVCBXmlElem.SstPhLT] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstPhLT], "1");
            TripProperty[EtapLVCBXmlElem.SstPhST] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstPhST], "1");
            TripProperty[EtapLVCBXmlElem.SstPhInst] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstPhInst], "1");
            TripProperty[EtapLVCBXmlElem.SstGrd] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstGrd], "1");
            TripProperty[EtapLVCBXmlElem.ElectroMechInst] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.ElectroMechInst], "1");
            TripProperty[EtapLVCBXmlElem.ElectroMechLT] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.ElectroMechLT], "1");
            TripProperty[EtapLVCBXmlElem.ElectroMechST] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.ElectroMechST], "1"); 

		}

        public void SetTripProperty()
        {
            // Calling this again discards every value set so far, including the constructor's "1"
            // switches.
            TripProperty = new Dictionary<EtapLVCBXmlElem, KeyValuePair<string, string>>();

            // All entries start with a null key, meaning "not set", and GetXmlPropValueDict skips
            // them.
            TripProperty.Add(EtapLVCBXmlElem.SstPhLT, new KeyValuePair<string,string>());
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

        public  string GetKeyValuePairValue(EtapLVCBXmlElem elem)
        {
            // Returns null for an entry that was never set. Throws KeyNotFoundException for an
            // element that was never added.
            return TripProperty[elem].Value;
        }

        public string GetKeyValuePairKey(EtapLVCBXmlElem elem)
        {
            return TripProperty[elem].Key;
        }

        private void SetID(string value)
        {

        }

        private void SetTripDevMfr(string value)
        {
            if (value != null)
            {
                TripProperty[EtapLVCBXmlElem.TripDeviceMfr] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceMfr], value);
            }

        }

        private void SetTripDevModel(string value)
        {
            if (value != null)
            {
                TripProperty[EtapLVCBXmlElem.TripDeviceModel] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceModel], value);
            }

        }

        private void SetTripDevSize(string value)
        {
            if (value != null)
            {
                TripProperty[EtapLVCBXmlElem.TripDeviceSizeID] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceSizeID], value);
            }

        }

        private void SetTripDevRatingPlug(string value)
        {
            if (value != null)
            {
                TripProperty[EtapLVCBXmlElem.SstRatingPlug] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.SstRatingPlug], value);
            }

        }

        private void SetTripDevTypeName(string value)
        {
            if (value != null)
            {
                TripProperty[EtapLVCBXmlElem.TripDeviceTypeName] = new KeyValuePair<string, string>(DataExHelper.EtapLVCBXmlElem_Dict[EtapLVCBXmlElem.TripDeviceTypeName], value);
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
            // Export order follows the dictionary's enumeration, which is not guaranteed to match
            // insertion order.
            foreach (KeyValuePair<string, string> kv in this.TripProperty.Values)
            {
                if (kv.Key != null) // Ta bare med de som har verdi
                {
                    // Values longer than the library field are cut to its limit.
                    val = ValidatedValue(kv);

                    xmlDict.Add(kv.Key, val);
                }
            }

            // Add throws ArgumentException if a trip entry's key is already "ansiVoltage" or
            // "ansiInterrupting".
            xmlDict.Add("ansiVoltage", this.KV);
            xmlDict.Add("ansiInterrupting", this.Interuptin);

            return xmlDict;
        }

        private string ValidatedValue(KeyValuePair<string, string> keyValuePair)
        {
            string val = keyValuePair.Value;
            if (keyValuePair.Key != null)
            {
                // This is a reverse lookup from the library name to the enum, done so the length
                // table, which is keyed by enum, can be used.
                EtapLVCBXmlElem e = DataExHelper.EtapLVCBXmlElem_Dict.FindKeyFromValue(keyValuePair.Key);
                if (m_EtapTableFieldLen.ContainsKey(e))
                {
                    int len = m_EtapTableFieldLen[e];
                    if (keyValuePair.Value != null)
                    {
                        // Only values longer than the limit change. For example, a 30-character
                        // label is cut to its first 25 characters, and a null value passes through
                        // unchanged.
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
            // The caller guarantees len is shorter than value, so Substring cannot go past the
            // end.
            return value.Substring(0, len);
        }


        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone would leave TripProperty shared, so it is replaced right after with
            // a copy of its own.
            ETapLVCB lvcb = (ETapLVCB)this.MemberwiseClone();

            CopyTripProperty(lvcb);

            return lvcb;
        }

        private void CopyTripProperty(ETapLVCB lvcb)
        {
            // The new dictionary copies the entries. KeyValuePair is a struct, so later setter
            // calls on either object do not affect the other. TripDev and DeviceMapped stay shared
            // references.
            lvcb.TripProperty = this.TripProperty == null
                ? null
                : new Dictionary<EtapLVCBXmlElem, KeyValuePair<string, string>>(this.TripProperty);
        }
        #endregion

    }
}
