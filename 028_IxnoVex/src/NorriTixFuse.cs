/*
 * Holds one fuse device's descriptive settings and mirrors them into FuseProperty, a map from XML
 * property ids to (XML name, value) pairs that GetFusePropertyValue and GetXmlPropValueDict read
 * back. Most property setters store the value in a backing field, then write the matching pair,
 * taking the XML name from Helper.NorritixFuseXmlProp_Dict, and rebuild the combined
 * cLibHeaderData entry. The constructor must create every dictionary key before any setter runs,
 * because the setters assign by index and the getters read by index. Clone copies the dictionary
 * so the copy can be edited independently.
 */
using System;
using System.Collections.Generic;
using DraleLix;

namespace IxnoVex
{
    public class NorriTixFuse : INorritixProtDev, INorritixProtDevBase, ICloneable
    {
        /// <summary>
        /// Backing fields let each setter store the raw value before updating FuseProperty; the
        /// getters return these fields, not the dictionary values.
        /// </summary>
        private string m_Std;
        private string m_Size;
        private string m_KV;
        private string m_Interrupting;
        private string m_DeviceID;
        private string m_Mfr;
        private string m_Model;
        private DevMapped m_DeviceMapped;
        private string m_Speed;
        private string m_ContAmps;

        /// <summary>
        /// Std writes the cSymbolType entry, not an entry of its own; the field is assigned before
        /// the setter call, so the rebuilt header already contains the new Std.
        /// </summary>
        public string Std            { get { return m_Std; }            set { m_Std = value;            SetSymbolType(value); } }
        /// <summary>
        /// Acdc, TccID, TccIDClr and TccIDMelt are plain auto-properties with no dictionary entry;
        /// Acdc is part of the header string but only appears there after some other setter
        /// rebuilds it.
        /// </summary>
        public string Acdc           { get; set; }
        public string size           { get { return m_Size; }           set { m_Size = value;           SetSize(value);       } }
        public string KV             { get { return m_KV; }             set { m_KV = value;             SetMaxKV(value);      } }
        public string Interuptin     { get { return m_Interrupting; }   set { m_Interrupting = value;   SetInterrupting(value); } }
        public string TccID          { get; set; }
        
        // Used to establish TCC:ID
        public string DeviceID       { get { return m_DeviceID; }       set { m_DeviceID = value;       SetDeviceID(value); } }
        public string Mfr            { get { return m_Mfr; }            set { m_Mfr = value;            SetMfr(value);       } }
        public string Model          { get { return m_Model; }          set { m_Model = value;          SetModel(value); } }

        public event EventHandler DevMappedChangedEvent;
        /// <summary>
        /// Every assignment raises DevMappedChangedEvent, even when the new value equals the old
        /// one.
        /// </summary>
        public DevMapped DeviceMapped { get { return m_DeviceMapped; }  set { m_DeviceMapped = value;   OnDeviceMappingChanged(); }  }

        public void OnDeviceMappingChanged()
        {
            // The null check skips raising the event when no handler is subscribed.
            if (this.DevMappedChangedEvent != null)
                this.DevMappedChangedEvent(this, EventArgs.Empty);
        }
        public string Speed          { get { return m_Speed; }           set { m_Speed = value;          SetSpeed(value); } }
        

        public string TccIDClr       { get; set; }
        public string TccIDMelt      { get; set; }        

        public string ContAmps { get { return m_ContAmps; } set { m_ContAmps = value; SetContinous(value); } }        

        //Norritix Device is based on Fuse / Switch device header
        public Dictionary<NORRITIXFuseXmlProp, KeyValuePair<string, string>> FuseProperty { get; set; }

        /// <summary>
        /// SetFuseProperty runs first so every key exists before any setter, including ones called
        /// from an object initializer, indexes into FuseProperty.
        /// </summary>
        public NorriTixFuse()
        {
            SetFuseProperty();
        }

        //Initialize fuse device header
        private void SetFuseProperty()
        {
            // Each entry starts as a default KeyValuePair with a null Key; the getters treat a
            // null Key as never set.
            FuseProperty = new Dictionary<NORRITIXFuseXmlProp, KeyValuePair<string, string>>();
            FuseProperty.Add(NORRITIXFuseXmlProp.cLibHeaderData,    new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cTCCID,            new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cMfrTCCID,         new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cMfrName,          new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cMaxKV,            new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cModelNumber,      new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cModelTCCID,       new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cSizeName,         new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cSpeed,            new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cTCCCName,         new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cSymbolType,       new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cInterrupting,     new KeyValuePair<string, string>());
            FuseProperty.Add(NORRITIXFuseXmlProp.cContinuous,       new KeyValuePair<string, string>());
        }

        private void SetDeviceID(string value)
        {
            // A null value still updates the backing field but leaves the previous dictionary
            // entry and header unchanged, so the getters keep returning the last non-null value;
            // the other Set methods below follow the same rule.
            if (value != null)
            {
                // Indexer assignment replaces the pair created in SetFuseProperty, pairing the XML
                // name for cTCCID with the new value.
                FuseProperty[NORRITIXFuseXmlProp.cTCCID] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cTCCID], value);
                SetLibHeaderData();
            }
        }

        private void SetMfr(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cMfrName] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cMfrName], value);
                SetLibHeaderData();
            }
        }

        private void SetModel(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cModelNumber] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cModelNumber], value);
                SetLibHeaderData();
            }
        }
        private void SetStd(string value)
        {
            if (value != null)
            {
                SetLibHeaderData();
            }
        }

        private void SetSymbolType(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cSymbolType] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cSymbolType], value);
                SetLibHeaderData();
            }
        }
        private void SetMaxKV(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cMaxKV] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cMaxKV], value);
                SetLibHeaderData();
            }
        }

        private void SetSize(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cSizeName] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cSizeName], value);
                SetLibHeaderData();
            }
        }
        private void SetSpeed(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cSpeed] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cSpeed], value);
                SetLibHeaderData();
            }
        }
        private void SetContinous(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cContinuous] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cContinuous], value);
                SetLibHeaderData();
            }
        }
        private void SetInterrupting(string value)
        {
            if (value != null)
            {
                FuseProperty[NORRITIXFuseXmlProp.cInterrupting] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cInterrupting], value);
                SetLibHeaderData();
            }
        }
        
        /// <summary>
        /// Joins Std, Acdc, Mfr, Model, KV, Speed and size with '|' in that fixed order; null parts
        /// become empty text, so after only Mfr = "X" has been set the header value is "||X||||".
        /// DeviceID, Interuptin and ContAmps also rebuild it although they are not part of it.
        /// </summary>
        private void SetLibHeaderData()
        {
            string concatenatedString = Std + "|" + Acdc + "|" + Mfr + "|" + Model + "|" + KV + "|" + Speed + "|" + size;

            FuseProperty[NORRITIXFuseXmlProp.cLibHeaderData] = new KeyValuePair<string, string>(Helper.NorritixFuseXmlProp_Dict[NORRITIXFuseXmlProp.cLibHeaderData], concatenatedString);
        }

        //to get value for a given xml property
        public string GetFusePropertyValue(NORRITIXFuseXmlProp fuseProp)
        {
            // Returns empty text for a property whose Key is still null, meaning no non-null value
            // was ever set; the dictionary indexer throws KeyNotFoundException for an id not added
            // in SetFuseProperty.
            string fusePropValue = string.Empty;            
            var fuseProperty = this.FuseProperty[fuseProp];

            if (fuseProperty.Key != null)
            {                
                fusePropValue = fuseProperty.Value;
            }
            return fusePropValue;
        }

        //to get all properties
        public Dictionary<string,string> GetXmlPropValueDict()
        {
            // Keys here are the XML names, not the enum ids; entries never set are skipped, so a
            // new fuse yields an empty dictionary, and once any tracked setter has run with a
            // non-null value cLibHeaderData is included.
            Dictionary<string,string> xmlProp_Values = new Dictionary<string, string>();

            foreach (var fuseProperty in this.FuseProperty.Values)
            {
                if (fuseProperty.Key != null)
                {
                    // Add throws if two properties map to the same XML name in
                    // Helper.NorritixFuseXmlProp_Dict.
                    xmlProp_Values.Add(fuseProperty.Key, fuseProperty.Value);
                }
            }
            return xmlProp_Values;
        }

        public object Clone()
        {
            // MemberwiseClone is shallow, so the clone shares event subscribers with the original.
            // The FuseProperty dictionary is copied, so setting a property on one object does not
            // change the entries seen by the other.
            NorriTixFuse fuse = (NorriTixFuse)this.MemberwiseClone();
            fuse.FuseProperty = new Dictionary<NORRITIXFuseXmlProp, KeyValuePair<string, string>>(this.FuseProperty);
            return fuse;
        }
    }
}
