/*
 * Keeps the descriptive fields of one fuse and mirrors each field into FuseProperty, a dictionary
 * keyed by NORRITIXFuseXmlProp whose pairs hold an XML name from
 * IxnoVex.Helper.NorritixFuseXmlProp_Dict and the value to write under it. Each setter stores its
 * backing field and then calls a matching private Set* method, and most of these also rebuild the
 * LibHeaderData entry from the current header fields. The constructor must fill the dictionary
 * with placeholder pairs before any setter runs, because the Set* methods write through the
 * dictionary indexer. GetFusePropertyValue reads a single entry, and GetXmlPropValueDict turns the
 * filled entries into a name-to-value map, renaming two of them when the stored standard flag
 * matches IEC. Clone gives the copy its own dictionary so that setters on either object do not
 * change the other.
 */
using System;
using System.Collections.Generic;

namespace VelneNia
{
    /// <summary>
    /// One fuse as a protection device; the string properties are the inputs and FuseProperty is
    /// the derived view that is exported.
    /// </summary>
    public class ETapFuse : INorritixProtDev, INorritixProtDevBase, ICloneable
    {
        /// <summary>
        /// Kolonn AK4
        /// </summary>
        private string m_Std;

        /// <summary>
        /// std kolonn AJ4
        /// </summary>
        public string Std
        {
            // Std returns the raw text that was assigned, while the Standard dictionary entry
            // holds only the derived "1" or "0" flag.
            get { return m_Std; }
            set
            {
                // The field is assigned before the two calls so the header that SetSymbolType
                // rebuilds already contains the new Std; the same text feeds both the SymbolType
                // entry and the Standard flag.
                m_Std = value;
                SetSymbolType(value);
                SetStd(value);
            }
        }
        /// <summary>
        /// Acdc is part of the header string but has no setter logic, so a new value only appears
        /// in LibHeaderData at the next header-rebuilding assignment.
        /// </summary>
        public string Acdc { get; set; }
		
		/// <summary>
		/// kolonn AJ9
		/// </summary>
		private string m_Size;
		/// <summary>
		/// Assigning size fills MeltingSizeID and rebuilds the header, where size is the last
		/// segment.
		/// </summary>
		public string size { 
			get { return m_Size; }
			set 
			{ 
				m_Size = value;
                SetSize(value);
			} 
		}
		
		/// <summary>
		/// kolonn AJ6
		/// </summary>
		private string m_KV;
		/// <summary>
		/// One KV value is written to both the melting and the clearing max-voltage-index entries.
		/// </summary>
		public string KV 
		{
			get { return m_KV; }
			set
			{
				m_KV = value;
				SetMaxKV(value);
			}
		}
		/// <summary>
		/// LibMaxKV is plain storage with no dictionary entry behind it.
		/// </summary>
		private string m_LibMaxKV;
		public string LibMaxKV {
			get { return m_LibMaxKV; }
			set { m_LibMaxKV = value; }
		}
		/// <summary>
		/// kolonn AJ11
		/// </summary>
		private string m_Interrupting;
		/// <summary>
		/// The interrupting value is stored under TCCClear, and the header is rebuilt.
		/// </summary>
		public string Interuptin {
			get { return m_Interrupting; }
			set
			{
				m_Interrupting = value;
                SetInterrupting(value);
			}
		}
		/// <summary>
		/// TccID is plain storage and never reaches FuseProperty.
		/// </summary>
		public string  TccID { get; set; }
		
		/// <summary>
		/// kolonn AJ1
		/// </summary>
		private string m_DeviceID;
		/// <summary>
		/// DeviceID is not a header segment; a non-null assignment only triggers a header rebuild
		/// from the other fields.
		/// </summary>
		public string  DeviceID
        {
            get { return m_DeviceID; }
            set
            {
                m_DeviceID = value;
                SetDeviceID(value);
            }
        }

		/// <summary>
		/// kolonn AJ2
		/// </summary>
		private string m_Mfr; 
		public string  Mfr
		{
            get { return m_Mfr; }
            set
            {
                m_Mfr = value;
                SetMfr(value);
            }
		}

		/// <summary>
		/// kolonn AJ3
		/// </summary>
		private string m_Model;
		public string  Model
		{
            get { return m_Model; }
            set
            {
                m_Model = value;
                SetModel(value);
            }
		}

        /// <summary>
        /// FuseProps endret/oppdatert
        /// </summary>
        public event EventHandler DevMappedChangedEvent;

        /// <summary>
        /// The mapping object itself is held only here; it never reaches FuseProperty.
        /// </summary>
        private DevMapped m_DeviceMapped;

        public DevMapped DeviceMapped
        {
            get { return m_DeviceMapped; }
            // The event fires on every assignment, including null or a repeat of the current
            // value.
            set { m_DeviceMapped = value; OnDeviceMappingChanged(); }
        }

        public void OnDeviceMappingChanged()
		{
			// Copying the delegate to a local first keeps the null check and the call on the same
			// delegate if a subscriber detaches in between.
			EventHandler handler = DevMappedChangedEvent;
			
			if (handler != null)
                handler(this, EventArgs.Empty);
		}

//***********************************
// Fuse Xml Values
//***********************************

        /// <summary>
		/// kolonn AJ8
		/// </summary>
		private string m_Speed;
		/// <summary>
		/// Speed fills MeltingSpeedID and is the sixth header segment.
		/// </summary>
		public string  Speed 
		{
            get { return m_Speed; }
            set
            {
                m_Speed = value;
                SetSpeed(value);
            }
		}

		/// <summary>
		/// Clearing time characteristics
		/// </summary>
		public string TccIDClr { get; set; }
		
		/// <summary>
		/// Melting time characteristics
		/// </summary>
		public string TccIDMelt { get; set; }
		
		/// <summary>
		/// KVFuseProp has no setter logic; GetXmlPropValueDict uses it in place of the stored
		/// max-voltage-index value.
		/// </summary>
		public string  KVFuseProp  { get; set; }

		/// <summary>
		/// kolonn AJ13
		/// </summary>
		private string m_ContAmps;
		/// <summary>
		/// ContAmps is stored under the MeltingStd entry, which GetXmlPropValueDict may export as
		/// "IECCurrent".
		/// </summary>
		public string  ContAmps 
		{
			get { return m_ContAmps; }
			set
			{
                m_ContAmps = value;
                SetContinous(value);
			}
		}
		
		/// <summary>
		/// kolonn AJ15
		/// </summary>
		private string m_TestPF;
		/// <summary>
		/// TestPF fills TCCMeltStartVoltage and does not touch the header.
		/// </summary>
		public string  TestPF 
		{
			get { return m_TestPF; }
            set
            {
                m_TestPF = value;
                SetTestPF(value);
            }
		}
		
		/// <summary>
		/// kolonn AJ14
		/// </summary>
		private string m_TRV;
		/// <summary>
		/// TRV fills TCCMeltEndVoltage and does not touch the header.
		/// </summary>
		public string  TRV
        {
            get { return m_TRV; }
            set
            {
                m_TRV = value;
                SetTRV(value);
            }
        }

		/// <summary>
		/// kolonn AJ16
		/// </summary>
		private string m_Breaking;
		/// <summary>
		/// Breaking fills the Breaking entry and does not touch the header.
		/// </summary>
		public string  Breaking 
        {
            get { return m_Breaking; }
            set
            {
                m_Breaking = value;
                SetBreaking(value);
            }
        }

        /// <summary>
        /// Gets or sets the fuse property.
        /// </summary>
        /// <value>The fuse property.</value>
        public Dictionary<NORRITIXFuseXmlProp, KeyValuePair<string, string>> FuseProperty { get; set; }

        /// <summary>
        /// Konstruktør Initialiserer Fuse Dictionary
        /// </summary>
        public ETapFuse()
        {
            // Must run before any setter, since every Set* method writes into FuseProperty.
            SetFuseProperty();

        }

        private void SetFuseProperty()
        {
            // Each placeholder is default(KeyValuePair), with a null Key; a null Key is the marker
            // for "not set" that both getters test. Standard is not preloaded, so its entry exists
            // only after a non-null Std has been assigned.
            FuseProperty = new Dictionary<NORRITIXFuseXmlProp, KeyValuePair<string, string>>();

            FuseProperty.Add(NORRITIXFuseXmlProp.LibHeaderData, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.TCCMelt, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.ClearingMaxVoltageIndex, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.MeltingMfr, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.MeltingMaxVoltageIndex, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.MeltingModel, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.TCCClearIEC, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.MeltingSizeID, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.MeltingSpeedID, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.TCCMeltIEC, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.SymbolType, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.TCCClear, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.MeltingStd, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.TCCMeltStartVoltage, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.TCCMeltEndVoltage, new KeyValuePair<string,string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.Breaking, new KeyValuePair<string,string>());

        }


        /// <summary>
        /// Sets props to dictionary collections 
        /// to extract for presentation, or for injecting to library
        /// </summary>

        private void SetDeviceID(string value)
        {
            // A null assignment is ignored here and in every Set* method: the old dictionary entry
            // stays, while the backing field becomes null and shows as an empty header segment at
            // the next rebuild.
            if (value != null)
            {
               SetLibHeaderData();
            }
        }

        private void SetMfr(string value)
        {
            if (value != null)
            {
                // The key comes from the Helper name table, so each entry carries its own XML name
                // for export.
                FuseProperty[NORRITIXFuseXmlProp.MeltingMfr] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingMfr], value);
                SetLibHeaderData();
            }

        }

        private void SetModel(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.MeltingModel] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingModel], value);
                SetLibHeaderData();
            }
        }

        private void SetStd(string value)
        {
            if (value != null)
            {
                // ToString("G") gives the enum member's name, and Equals is case-sensitive. For
                // example, Std "IEC" stores "1", while "iec" or "ANSI" stores "0".
                FuseProperty[NORRITIXFuseXmlProp.Standard] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.Standard],
                    value.Equals(Standard.IEC.ToString("G")) ? "1" : "0");
                SetLibHeaderData();
            }
        }

        private void SetSymbolType(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.SymbolType] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.SymbolType], value);
                SetLibHeaderData();
            }
        }

        private void SetMaxKV(string value)
        {
            if (value != null)
            {
                // Both voltage-index entries get the same value, so they cannot differ after a KV
                // assignment.
                FuseProperty[NORRITIXFuseXmlProp.MeltingMaxVoltageIndex] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingMaxVoltageIndex], value);
                FuseProperty[NORRITIXFuseXmlProp.ClearingMaxVoltageIndex] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.ClearingMaxVoltageIndex], value);
                SetLibHeaderData();
            }
        }

        private void SetSize(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.MeltingSizeID] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingSizeID], value);
                SetLibHeaderData();
            }
        }
        private void SetSpeed(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.MeltingSpeedID] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingSpeedID], value);
                SetLibHeaderData();
            }
        }

        private void SetContinous(string value)
        {
            if (value != null)
            {
                // The continuous-current text goes into the MeltingStd slot.
                FuseProperty[NORRITIXFuseXmlProp.MeltingStd] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingStd], value);
                SetLibHeaderData();
            }

        }

        private void SetTestPF(string value)
        {
            if (value != null)
            {
                // Unlike most setters, the test, TRV and breaking setters skip SetLibHeaderData.
                FuseProperty[NORRITIXFuseXmlProp.TCCMeltStartVoltage] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.TCCMeltStartVoltage], value);
            }
        }

        private void SetTRV(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.TCCMeltEndVoltage] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.TCCMeltEndVoltage], value);
            }

        }

        private void SetBreaking(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.Breaking] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.Breaking], value);
            }

        }

        private void SetInterrupting(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.TCCClear] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.TCCClear], value);
                SetLibHeaderData();
            }
        }

        /// <summary>
        /// Constructs the Header Data string
        /// </summary>
        private void SetLibHeaderData()
        {
            // Concatenating a null string adds nothing, so unset fields leave empty segments. For
            // example, Std "IEC", Mfr "M", Model "X", KV "12" and the rest unset give
            // "IEC||M|X|12||".
            string headerData = this.Std + "|" + this.Acdc + "|" + this.Mfr + "|" + this.Model + "|" + this.KV + "|" + this.Speed + "|" + this.size;
            FuseProperty[NORRITIXFuseXmlProp.LibHeaderData] = new KeyValuePair<string, string>(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.LibHeaderData],
                                                                headerData);
        }

        /// <summary>
        /// Gets the name of the fuse property value.
        /// </summary>
        /// <param name="fuseProp">The fuse prop.</param>
        /// <returns></returns>
        public string GetFusePropertyValue(NORRITIXFuseXmlProp fuseProp)
        {
            string value = string.Empty;

            // Throws KeyNotFoundException for a key with no entry, such as Standard before Std has
            // been set.
            KeyValuePair<string, string> kv = FuseProperty[fuseProp];

            // A null Key means the placeholder was never filled, so the caller gets an empty
            // string rather than null.
            if(kv.Key != null)
            {
                value = kv.Value;
            }
            
            return value;
        }

        /// <summary>
        /// Gets the xml prop value dict.
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetXmlPropValueDict()
        {
            Dictionary<string, string> xmlDict = new Dictionary<string, string>();
            string key;
            string val;
            foreach (KeyValuePair<string, string> kv in this.FuseProperty.Values)
            {
                // Placeholder entries are left out, so only fields that were assigned non-null
                // reach the output.
                if (kv.Key != null) // Ta bare med de som har verdi
                {
                    key = kv.Key;
                    val = kv.Value;

                    // Compares the XML name, not the enum key, so the rename applies to the
                    // MeltingMaxVoltageIndex entry only.
                    if(key.Equals(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingMaxVoltageIndex]))
                    {
                        if(this.FuseProperty.ContainsKey(NORRITIXFuseXmlProp.Standard))
                        {
                            KeyValuePair<string, string> pair = this.FuseProperty[NORRITIXFuseXmlProp.Standard];
                            // ToString("D") is the enum's numeric text, so the rename happens only
                            // when the stored flag equals IEC's number.
                            if(pair.Value == Standard.IEC.ToString("D"))
                            {
                                key = "Voltage";
                            }
                        }
                        // The exported value is KVFuseProp whether or not the key was renamed, so
                        // the KV text stored in this entry is not written out, and a null
                        // KVFuseProp is exported as null.
                        val = this.KVFuseProp;
                    }

                    // The MeltingStd entry, which holds ContAmps, is exported as "IECCurrent"
                    // under the same IEC test.
                    if(key.Equals(IxnoVex.Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.MeltingStd]))
                    {
                        if (this.FuseProperty.ContainsKey(NORRITIXFuseXmlProp.Standard))
                        {
                            if (this.FuseProperty[NORRITIXFuseXmlProp.Standard].Value == Standard.IEC.ToString("D"))
                            {
                                key = "IECCurrent";
                            }
                        }
                    }
                    // Dictionary.Add throws ArgumentException on a repeated key, so the XML names,
                    // including the two renames, must be distinct.
                    xmlDict.Add(key, val);
                }
            }
            return xmlDict;
        }

        #region ICloneable Members

        public object Clone()
        {
            // MemberwiseClone copies the FuseProperty reference, so the clone is given its own
            // copy of the dictionary. A setter called on one no longer changes the other. The
            // event's subscribers are copied too.
            ETapFuse fuse = (ETapFuse)this.MemberwiseClone();
            // KeyValuePair<string,string> is a struct of immutable strings, so copying the
            // dictionary's entries is enough to isolate them.
            fuse.FuseProperty = new Dictionary<NORRITIXFuseXmlProp, KeyValuePair<string, string>>(this.FuseProperty);

            return fuse;
        }  
        #endregion
    }
}
