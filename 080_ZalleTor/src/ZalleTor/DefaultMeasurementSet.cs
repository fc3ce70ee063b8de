/*
 * Holds the built-in tag profiles for each kind of power-system element, plus lookup tables that
 * translate between display names, enum values, protocol names, type GIDs and data-type codes.
 * Several parallel arrays and enums share positions, so ElementTypes, ElementTypeGID and
 * ElementTypesEnum must stay in the same order. The same holds for Protocols and Protocol, and for
 * DevDataTypes, MapDevDataTypes and DevDataType. Construction resolves an element name to an
 * index, takes the GID at that index, and picks the matching static measurement, monitor and
 * output dictionaries by that GID. It then fills the public measurements, monitors and outputs
 * dictionaries, converting each measurement with a Copy method chosen by protocol. The static
 * helpers need no instance, and GetDevDataType builds its two lookup dictionaries on first use and
 * keeps them for later calls.
 */
using System;
using System.Collections.Generic;

namespace ZalleTor
{
    /// <summary>
    /// One instance is the default tag set for a single element type and protocol. The constructor
    /// fills the public dictionaries once, and GetMeasurement reads only from measurements.
    /// </summary>
    public class DefaultMeasurementSet
	{
        /// <summary>
        /// Positions here are used as indexes into ElementTypes and ElementTypeGID. For example
        /// (int)ElementTypesEnum.OTHER is 16 and picks "Other" and its GID, so inserting a member
        /// anywhere shifts every later index in all three.
        /// </summary>
        public enum ElementTypesEnum
        {
            /// <summary>
            /// Index 0. The constructor also lands on this position when it is given a null or
            /// empty element name.
            /// </summary>
            MULTIMETER = 0,
            VOLTMETER,
            AMMETER,
            /// <summary>
            /// D_TAGLINK and A_TAGLINK carry the same value in ElementTypeGID, so the constructor
            /// tells them apart by display name rather than by GID.
            /// </summary>
            D_TAGLINK,
            A_TAGLINK,
            HVCB,
            LVCB,
            FUSE,
            CONTACTOR,
            SINGLE_SWITCH,
            GROUND_SWITCH,
            XFORM2W,
            XFORM3W,
            PT,
            SYNGEN,
            SYNMOTOR,
            /// <summary>
            /// ElementTypeFromString and the constructor both fall back to this member when a name
            /// is not found.
            /// </summary>
            OTHER,
            INDMOTOR,
            DOUBLESWITCH,
            ILS,
            SCRATCH,
        }

        /// <summary>
        /// Numeric values equal the positions in Protocols, which ProtocolFromString and
        /// StringFromProtocol rely on when casting between the two.
        /// </summary>
        public enum Protocol
        {
            Modbus = 0,
            /// <summary>
            /// Shown as "DNP" in Protocols, so ProtocolFromString maps "DNP" here, but not "DNP3".
            /// </summary>
            DNP3 = 1,
            IEC61850 = 2,
            /// <summary>
            /// Shown to users as "Device Monitor" through Protocols. The constructor converts
            /// measurements for it with CopyPing.
            /// </summary>
            Ping = 3,
            /// <summary>
            /// Also the value ProtocolFromString returns for any text it cannot match.
            /// </summary>
            OPCDA = 4,
            /// <summary>
            /// The constructor has no Copy branch for this value, so an instance built with it gets
            /// an empty measurements dictionary.
            /// </summary>
            OPCARSQL = 5,
        }

        /// <summary>
        /// Display names, one per Protocol value in the same order. ProtocolFromString matches them
        /// exactly and case-sensitively, so "iec 61850" would not be found.
        /// </summary>
        public static string[] Protocols = new string[] {"Modbus", "DNP", "IEC 61850", "Device Monitor", "OPC DA", "OPC AR SQL" };

        /// <summary>
        /// Display names per element type, ordered like ElementTypesEnum. The constructor and
        /// ElementTypeFromString look names up here, and ElementTypeFromGID returns an entry from
        /// here.
        /// </summary>
        public static string[] ElementTypes = new string[]
		{
			"Multi-meter",     // GID_ELEM_MULTIMETER,
			"Voltmeter",       // GID_ELEM_VOLTMETER,
			"Ammeter",         // GID_ELEM_AMMETER,
			"Digital Taglink", // GID_ELEM_TAGLINKD,
			"Analog Taglink",  // GID_ELEM_TAGLINKA,
			"HVCB",            // GID_ELEM_HVCB,
			"LVCB",            // GID_ELEM_LVCB,
			"Fuse",            // GID_ELEM_FUSE,
			"Contactor",       // GID_ELEM_CONTACTOR,
			"Single Switch",   // GID_ELEM_SINGLESWITCH,
			"Ground Switch",   // GID_ELEM_GROUNDSWITCH,
			"2-W Transformer", // GID_ELEM_XFORMER2W,
			"3-W Transformer", // GID_ELEM_XFORMER3W,
			"Potential Transformer", // GID_ELEM_POTENTIALXFORMER,
			"Synchronous Generator",       // GID_ELEM_SYNGEN,
			"Synchronous Motor",       // GID_ELEM_SYNMOTOR,
			"Other", //OTHER,
			"Induction Motor", //INDMOTOR,
			"Double Switch",   // GID_ELEM_DOUBLESWITCH,
            "ILS Trigger",  // GID_ELEM_ILS,
            "Scratch Table",    // GID_ELEM_SCRATCH
        };			// For UI display

        /// <summary>
        /// Type GID per element type, at the same index as ElementTypes. Both taglink entries hold
        /// the same value, so Array.IndexOf on that value always stops at the digital one first,
        /// and ElementTypeFromGID returns "Digital Taglink" for it.
        /// </summary>
        public static uint[] ElementTypeGID =
		{
			0x82220001,  // GID_ELEM_MULTIMETER,
			0x82240001,  // GID_ELEM_VOLTMETER,
			0x82200001,  // GID_ELEM_AMMETER,
			0x82e00001,  // GID_ELEM_TAGLINKD,
			0x82e00001,  // GID_ELEM_TAGLINKA,
			0x82090001,  // GID_ELEM_HVCB,
			0x820c0001,  // GID_ELEM_LVCB,
			0x820a0001,  // GID_ELEM_FUSE,
			0x82320001,  // GID_ELEM_CONTACTOR,
			0x82280001,  // GID_ELEM_SINGLESWITCH,
			0x82580001,  // GID_ELEM_GROUNDSWITCH,
			0x820e0001,  // GID_ELEM_XFORMER2W,
			0x82170001,  // GID_ELEM_XFORMER3W,
			0x82260001,  // GID_ELEM_POTENTIALXFORMER,
			0x82130001,  // GID_ELEM_SYNGEN,
			0x82180001,  // GID_ELEM_SYNMOTOR,
			0xb0000001,  // OTHER,
			0x82120001,  // INDMOTOR,
			0x822a0001,  // DOUBLESWITCH,
            0x84050001,  // GID_ELEM_ILS,
            0x84050002,  // GID_ELEM_SCRATCH,
        };			// For generating device ID

        public static string[] Manufacturers = new string[] { "NORRITIX", "Generic", "ABB", "Allen Bradley", "Alstom", "Areva", "Eaton", "GE Multilin", "Schweitzer", "Schneider Electric" };
        /// <summary>
        /// Data-type display names, ordered like DevDataType. GetDevDataType numbers them by
        /// position when building type2Enum, so "INT 8" becomes INT8, "INT 16" becomes INT16, and
        /// so on.
        /// </summary>
        public static string[] DevDataTypes = new string[] { "INT 8", "INT 16", "INT 32", "INT 64", "UINT 8", "UINT 16", "UINT 32", "UINT 64", "REAL 32", "REAL 64", "BINARY" };
        /// <summary>
        /// One short code per DevDataTypes entry, matched by position. Several types share a code:
        /// "INT 8" and "INT 16" both map to "i", and "UINT 8" and "UINT 16" both map to "u", so the
        /// mapping cannot be reversed to a single type.
        /// </summary>
        public static string[] MapDevDataTypes = new string[] { "i", "i", "I", "l", "u", "u", "U", "L", "F", "R", "B" };

        /// <summary>
        /// Order must match DevDataTypes and MapDevDataTypes. GetDevDataType pairs them by
        /// incrementing a value of this enum from INT8 while it walks each array.
        /// </summary>
        public enum DevDataType
        {
            /// <summary>
            /// Starting value that GetDevDataType increments from when it builds both caches.
            /// </summary>
            INT8,
            INT16,
            INT32,
            INT64,
            UINT8,
            UINT16,
            UINT32,
            UINT64,
            REAL32,
            REAL64,
            /// <summary>
            /// Position 10, the last, which pairs with "BINARY" and with "B".
            /// </summary>
            BINARY
        }

        /// <summary>
        /// Maps the upper-cased display name to the enum. It is null until the first GetDevDataType
        /// call, which fills it from DevDataTypes.
        /// </summary>
        static Dictionary<string, DevDataType> type2Enum = null;
        /// <summary>
        /// Maps the enum to its short code. The first GetDevDataType call fills it from
        /// MapDevDataTypes.
        /// </summary>
        static Dictionary<DevDataType, string> enum2Type = null;

        /// <summary>
        /// GID of the resolved element type, read from ElementTypeGID at the same index as
        /// deviceType. The constructor uses it to choose the profile.
        /// </summary>
        private uint gid;
        /// <summary>
        /// Display name of the resolved element type. For an input name that matches nothing this
        /// is "Other", not the name that was passed in.
        /// </summary>
        private string deviceType;
        public Protocol protocol;
        /// <summary>
        /// Protocol-specific copies of the chosen measurement profile, keyed by measurement name.
        /// It is the only dictionary that GetMeasurement searches.
        /// </summary>
        public Dictionary<string, MeasurementDefault> measurements;
        /// <summary>
        /// Monitor entries for the element. Only the Synchronous Generator branch supplies a
        /// monitor table, so for every other type this stays empty.
        /// </summary>
        public Dictionary<string, MeasurementDefault> monitors;
        /// <summary>
        /// Output entries taken from the chosen output profile without a protocol copy. It stays
        /// empty for Other, ILS Trigger and Scratch Table, whose branches set no output table.
        /// </summary>
        public Dictionary<string, MeasurementDefault> outputs;

        /// <summary>
        /// Converts a data-type display name to its short code. The match ignores case because the
        /// key is upper-cased and every DevDataTypes entry is already upper-case. Example: "uint
        /// 16" becomes "UINT 16", maps to UINT16, and returns "u". A name not in DevDataTypes
        /// returns "i". A null argument throws on ToUpper before any lookup.
        /// </summary>
        public static string GetDevDataType( string melnetor )
        {
            string key = melnetor.ToUpper();
            // Built only once, and later calls reuse the dictionary. Add would throw if
            // DevDataTypes ever held two equal entries.
            if (type2Enum == null)
            {
                type2Enum = new Dictionary<string, DevDataType>();
                DevDataType dt = DevDataType.INT8;
                foreach ( string s in DevDataTypes )
                {
                    // dt++ stores the current value before moving to the next member, so the first
                    // string gets INT8 and the eleventh gets BINARY.
                    type2Enum.Add( s, dt++ );
                }
            }

            // Built separately from type2Enum but paired the same way, by position starting from
            // INT8.
            if (enum2Type == null)
            {
                enum2Type = new Dictionary<DevDataType, string>();
                DevDataType dt = DevDataType.INT8;
                foreach ( string s in MapDevDataTypes)
                {
                    enum2Type.Add( dt++, s );
                }
            }

            // Unknown names take this default, including spellings without the space such as
            // "INT8".
            if (!type2Enum.ContainsKey(key))
            {
                return "i";
            }

            // Two-step lookup: the name gives the enum, and the enum gives the code in
            // MapDevDataTypes at the same position. Example: "REAL 32" gives REAL32, which gives
            // "F".
            string result = enum2Type[type2Enum[key]];
            return result;
        }

        /// <summary>
        /// Returns the Protocol whose display text in Protocols equals s exactly. For example "IEC
        /// 61850" gives IEC61850. Any other text, including null or a different case, falls through
        /// to the default below.
        /// </summary>
        public static Protocol ProtocolFromString(string s)
        {
            int index = Array.IndexOf( Protocols, s );
            if ( index >= 0 )
            {
                return (Protocol)index;
            }
            // Unmatched text defaults to OPCDA rather than to Modbus, the zero value of the enum.
            return Protocol.OPCDA;
        }

        /// <summary>
        /// Inverse of ProtocolFromString, by array index. A Protocol value outside 0 to 5 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static string StringFromProtocol(Protocol p)
        {
            return Protocols[(int)p];
        }

        /// <summary>
        /// Exact, case-sensitive match against ElementTypes, with unknown names giving OTHER. The
        /// constructor runs its own case-insensitive search instead of calling this.
        /// </summary>
        public static ElementTypesEnum ElementTypeFromString(string s)
        {
            int index = Array.IndexOf( ElementTypes, s );
            if (index >= 0)
            {
                return (ElementTypesEnum)index;
            }

            return ElementTypesEnum.OTHER;
        }

        /// <summary>
        /// Returns the display name at the first index holding gid. It returns an empty string when
        /// the GID has no entry in ElementTypeGID, even if elementtypeToGID contains it.
        /// </summary>
        public static string ElementTypeFromGID(uint gid)
        {
            int index = Array.IndexOf(ElementTypeGID, gid);
            if(index >= 0)
            {
                return ElementTypes[index];
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves a type name to a GID in two stages. It first tries the case-insensitive
        /// elementtypeToGID keys, such as "HVCB" or "xform2w", then the exact display names in
        /// ElementTypes, such as "Multi-meter". It returns 0 when neither matches. A null argument
        /// makes ContainsKey throw ArgumentNullException.
        /// </summary>
        public static uint ElementGIDFromType(string s)
        {
            if ( elementtypeToGID.ContainsKey(s))
            {
                return elementtypeToGID[s];
            }
            // Reached for display names that differ from the dictionary keys, for example "2-W
            // Transformer" or "Ground Switch", where the key has no space.
            int index = Array.IndexOf(ElementTypes, s);
            if (index >= 0)
            {
                return ElementTypeGID[index];
            }
            return 0;
        }

        /// <summary>
        /// Type name to GID table, compared with OrdinalIgnoreCase, so "Fuse" and "FUSE" both hit.
        /// It covers more element kinds than ElementTypes, and the three taglink keys share one
        /// value. The initializer calls Add for each pair, so keys must stay unique even when case
        /// is ignored.
        /// </summary>
        static readonly Dictionary<string, uint> elementtypeToGID = new Dictionary<string, uint>(StringComparer.OrdinalIgnoreCase)
        {
            { "BUS", 2181562369 },
            { "BusDuct", 2187067393 },
            { "CABLE", 2181103617 },
            { "CAPACITOR", 2184183809 },
            { "CHARGER", 2185232385 },
            { "CONTACTOR", 2184314881 },
            { "CXFORM", 2182873089 },
            { "CXMOTOR", 2182021121 },
            { "CXNETWORK", 2182152193 },
            { "DCBUS", 2185560065 },
            { "DOUBLESWITCH", 2183790593 },
            { "FUSE", 2181693441 },
            { "GroundEarthingAdapter", 2187001857 },
            { "GroundSwitch", 2186805249 },
            { "HARMFILTER", 2185494529 },
            { "HVCB", 2181627905 },
            { "HVDC_LINK", 2185035777 },
            { "IMPEDANCE", 2181496833 },
            { "INDMOTOR", 2182217729 },
            { "INVERTER", 2185297921 },
            { "LUMPEDLOAD", 2184052737 },
            { "LVCB", 2181824513 },
            { "MGSET", 2186739713 },
            { "MOV", 2183921665 },
            { "MULTIMETER", 2183266305 },
            { "OVERLOADHEATER", 2184904705 },
            { "PANEL", 2186412033 },
            { "PROXY", 2187329537 },
            { "PVArray", 2186936321 },
            { "PXFORM", 2183528449 },
            { "REACTOR", 2181431297 },
            { "RECLOSER", 2186674177 },
            { "SINGLESWITCH", 2183659521 },
            { "SPFEEDER", 2193620993 },
            { "STATICVAR", 2184970241 },
            { "STLOAD", 2182414337 },
            { "SYNGEN", 2182283265 },
            { "SYNMOTOR", 2182610945 },
            { "TAGLINK", 2195718145 },
            { "UPS", 2185363457 },
            { "UTIL", 2182348801 },
            { "VFDRIVE", 2185428993 },
            { "WTGEN", 2186608641 },
            { "XFORM2W", 2181955585 },
            { "XFORM3W", 2182545409 },
            { "XLINE", 2182479873 },

            { "VOLTMETER", 2183397377 },
            { "AMMETER", 2183135233 },
            { "TAGLINK_DIGITAL", 2195718145 },
            { "TAGLINK_ANALOG", 2195718145 },

            { "ILS_TRIGGER", 2214920193 },
            { "SCRATCH_TABLE", 2214920194 },

            { "OTHER", 2952790017 }
        };

        /// <summary>
        /// Formats the pair as two eight-digit lowercase hexadecimal numbers joined by a comma. For
        /// example gid 0x82220001 and iid 26 give "82220001,0000001a".
        /// </summary>
        public static string FormatDBID(uint gid, uint iid)
        {
            return string.Format("{0:x8},{1:x8}", gid, iid);
        }

        /// <summary>
        /// Builds the same id from text. The type name goes through ElementGIDFromType and the
        /// instance text through uint.TryParse. An unknown type yields a GID of 0. Unparsable text,
        /// whether null, empty, negative or above uint.MaxValue, yields an iid of 0, so
        /// "Multi-meter" with "abc" gives "82220001,00000000".
        /// </summary>
        public static string FormatDBIDFromTypeString(string typeString, string iidString)
        {
            uint gid = DefaultMeasurementSet.ElementGIDFromType(typeString);
            uint iid = 0;
            // TryParse sets iid to 0 on failure, so its return value can be ignored here.
            uint.TryParse(iidString, out iid);
            return DefaultMeasurementSet.FormatDBID(gid, iid);
        }

        /// <summary>
        /// Resolves elementType to an index into the parallel arrays, then picks profile
        /// dictionaries by the GID at that index. It builds this instance's three dictionaries from
        /// those profiles, converting only the measurements by protocol.
        /// </summary>
        public DefaultMeasurementSet(string elementType, Protocol protocol_)
        {
            // -1 marks "not found" until the loop matches.
            int elemIndex = -1;
            for (int i = 0; i < ElementTypes.Length; ++i)
            {
                // The null or empty test sits inside the loop, so on the first pass it selects
                // index 0, Multi-meter, for a null or empty name.
                if (elementType == null || elementType.Length == 0)
                {
                    elemIndex = i;
                    break;
                }
                else if (string.Equals(elementType, ElementTypes[i], StringComparison.InvariantCultureIgnoreCase))
                {
                    // Matching ignores case, so "hvcb" or "multi-meter" select the same index as
                    // the exact display text.
                    elemIndex = i;
                    break;
                }
            }

            // Names that match no display text end up as Other. This includes dictionary keys such
            // as "XFORM2W" that ElementGIDFromType would accept.
            if (elemIndex < 0)
            {
                elemIndex = (int)ElementTypesEnum.OTHER;
            }

            // gid and deviceType come from the same index, so they always describe one entry of
            // the parallel arrays.
            gid = ElementTypeGID[elemIndex];
            deviceType = ElementTypes[elemIndex];
            protocol = protocol_;

            // Each of these stays null unless the branch for the element's GID sets it. The steps
            // after the branches handle the null case.
            Dictionary<string, MeasurementDefault> base_ = null;
            Dictionary<string, MeasurementDefault> monitor = null;
            Dictionary<string, MeasurementDefault> output = null;

            // Branches are keyed on GID, so element types that share a branch share a profile. The
            // five switching types use one set, and the two motor kinds use another.
            if (gid == 0x82220001) // Multi-meter
            { base_ = defaultMeasurements_0x82220001; output = defaultOutput_0x82220001; }
            else if (gid == 0x82090001 || gid == 0x820C0001 || gid == 0x820A0001 || gid == 0x82280001 || gid == 0x82320001) // HVCB, LVCB, Fuse, Single Switch, Contactor
            { base_ = defaultMeasurements_0x82090001; output = defaultOutput_0x82090001; }
            else if (gid == 0x82200001) // Ammeter
            { base_ = defaultMeasurements_0x82200001; output = defaultOutput_0x82200001; }
            else if (gid == 0x82240001) // Voltmeter
            { base_ = defaultMeasurements_0x82240001; output = defaultOutput_0x82240001; }
            else if (gid == 0x82580001) // GroundSwitch
            { base_ = defaultMeasurements_0x82580001; output = defaultOutput_0x82580001; }
            else if (gid == 0x82E00001) // TagLink
            {
                // This comparison is ordinal and case-sensitive, unlike the search above. Only the
                // exact text "Digital Taglink" picks the digital profile. "Analog Taglink", and
                // any other casing of the digital name, get the analog one.
                if (elementType == ElementTypes[(int)ElementTypesEnum.D_TAGLINK])
                {
                    base_ = defaultMeasurements_0x82e00001_digital;
                    output = defaultOutput_0x82e00001_digital;
                }
                else
                {
                    base_ = defaultMeasurements_0x82e00001_analog;
                    output = defaultOutput_0x82e00001_analog;
                }
            }
            else if (gid == 0x820E0001) // Transformer
            { base_ = defaultMeasurements_0x820E0001; output = defaultOutput_0x820E0001; }
            else if (gid == 0x82170001) // Transformer
            { base_ = defaultMeasurements_0x82170001; output = defaultOutput_0x82170001; }
            else if (gid == 0x82260001) // Potential Transformer
            { base_ = defaultMeasurements_0x82260001; output = defaultOutput_0x82260001; }
            else if (gid == 0x82130001) // Synchronous Generator
            {
                // The only branch that sets a monitor table. Every other branch leaves monitor
                // null.
                base_ = defaultMeasurements_0x82130001;
                monitor = defaultMonitor_0x82130001;
                output = defaultOutput_0x82130001;
            }
            else if (gid == 0x82180001 || gid == 0x82120001) // Synchronous Motor, Induction Motor
            { base_ = defaultMeasurements_0x82180001; output = defaultOutput_0x82180001; }
            else if (gid == 0x84050001) // ILS_Trigger
            {
                // ILS Trigger uses its monitor table as the measurement profile and fills in
                // descriptions and state groups before copying. The writes change the property
                // maps held by the static table's entries, so each construction repeats them with
                // the same values.
                base_ = defaultMonitor_0x84050001;
                // The chained assignment gives "status" and "fire" the same state group.
                base_["status"].defaultProperties["stateGroup"] = base_["fire"].defaultProperties["stateGroup"] = "ILS Trigger Fired";
                base_["enastat"].defaultProperties["stateGroup"] = "ILS Trigger Enabled";
                // "enastat" and "enactl" receive one shared description. "status" gets its own
                // description on the next line.
                base_["enastat"].defaultProperties["Description"] = base_["enactl"].defaultProperties["Description"] = "ILS Trigger Enable Command";
                base_["status"].defaultProperties["Description"] = "ILS Trigger Enabled Status";
                base_["fire"].defaultProperties["Description"] = "ILS Trigger Fire Command (To ILS Controller)";
                base_["OutputTable"].defaultProperties["Description"] = "ILS Historical Output Table Array for Trigger from controller";
                // Forces every ILS entry to Scale "1" and Offset "0", adding the key when it is
                // absent and overwriting it when present. The result therefore does not depend on
                // what the entries started with.
                foreach ( KeyValuePair<string, MeasurementDefault> it in base_)
                {
                    if (!it.Value.defaultProperties.ContainsKey("Scale"))
                    { 
                        it.Value.defaultProperties.Add("Scale", "1");
                    }
                    else
                    {
                        it.Value.defaultProperties["Scale"] = "1";
                    }
                    if (!it.Value.defaultProperties.ContainsKey("Offset"))
                    {
                        it.Value.defaultProperties.Add("Offset", "0");
                    }
                    else
                    {
                        it.Value.defaultProperties["Offset"] = "0";
                    }
                }
            }
            else if (gid == 0x84050002) // Scratch Table
            {
                // Scratch Table also uses its monitor table as the measurement profile. It gets
                // descriptions only, with no Scale or Offset changes and no output profile.
                base_ = defaultMonitor_0x84050002;
                base_["ScratchTable"].defaultProperties["Description"] = "ILS Scratch Table to be sent to controller";
                base_["TableID"].defaultProperties["Description"] = "ILS Scratch Table identification Number to Controller";
                base_["Last_TableID"].defaultProperties["Description"] = "ILS Output Table identification Number From Controller";
                base_["Last_Year"].defaultProperties["Description"] = "Year scanned last ILS Trigger from Controller";
                base_["Last_Month"].defaultProperties["Description"] = "Month scanned last ILS Trigger from Controller";
                base_["Last_Day"].defaultProperties["Description"] = "Day scanned last ILS Trigger from Controller";
                base_["Last_Hour"].defaultProperties["Description"] = "Hour scanned last ILS Trigger from Controller";
                base_["Last_Minute"].defaultProperties["Description"] = "Minute scanned last ILS Trigger from Controller";
                base_["Last_Second"].defaultProperties["Description"] = "Second scanned last ILS Trigger from Controller";
                base_["Last_Millisecond"].defaultProperties["Description"] = "Millisecond scanned last ILS Trigger from Controller";
            }
            else if (gid == 0x822A0001) // Double Switch
            { base_ = defaultMeasurements_0x822a0001; output = defaultOutput_0x822a0001; }
            else if (gid == 0xb0000001) //Other
            { base_ = defaultMeasurements_empty; }  // Build blank measurement profile for defined variables

            // The branches above cover every value in ElementTypeGID, so this fallback applies
            // only if a GID is added there without a branch. The empty profile then gives an empty
            // measurements dictionary.
            if (base_ == null)
            {
                base_ = defaultMeasurements_empty;
            }
            // A new dictionary for each instance, so adding or removing keys here leaves the
            // static profiles unchanged.
            measurements = new Dictionary<string, MeasurementDefault>();
            foreach (KeyValuePair<string, MeasurementDefault> it in base_)
            {
              // Each measurement is converted with the Copy method for the instance's protocol.
              // OPCARSQL matches no branch, so every key is skipped and measurements stays empty.
              if (protocol == Protocol.Modbus)
              {
                measurements[it.Key] = it.Value.CopyModbus();
              }
              else if (protocol == Protocol.DNP3)
              {
                measurements[it.Key] = it.Value.CopyDnp();
              }
              else if (protocol == Protocol.IEC61850)
              {
                measurements[it.Key] = it.Value.CopyIec61850();
              }
              else if (protocol == Protocol.Ping)
              {
                measurements[it.Key] = it.Value.CopyPing();
              }
              else if (protocol == Protocol.OPCDA)
              {
                measurements[it.Key] = it.Value.CopyOPCDA();
              }
            }

            // Monitor entries are stored as they appear in the static table, without the protocol
            // Copy call that measurements go through.
            monitors = new Dictionary<string, MeasurementDefault>();

            if (monitor != null)
            {
                foreach (KeyValuePair<string, MeasurementDefault> it in monitor)
                {
                    monitors[it.Key] = it.Value;
                }
            }
			
            // A new dictionary is created even when no output profile was chosen, so callers can
            // enumerate it without a null check. As with monitors, entries are taken without a
            // protocol copy.
            outputs = new Dictionary<string, MeasurementDefault>();
            if (output != null)
            {
                foreach (KeyValuePair<string, MeasurementDefault> it in output)
                {
                    outputs[it.Key] = it.Value;
                }
            }
        }

        /// <summary>
        /// Returns the protocol copy stored under measName, or null when the name is absent. The
        /// lookup is case-sensitive, and a null name throws from ContainsKey.
        /// </summary>
        public MeasurementDefault GetMeasurement(string measName)
        {
            MeasurementDefault mdef = null;
            if (measurements.ContainsKey(measName))
            {
                mdef = measurements[measName];
            }
            return mdef;
        }

		/// <summary>
		/// Multi-meter profile. Each entry pairs a measurement name and number with further name
		/// and number pairs. The output names reappear as keys in defaultOutput_0x82220001 with the
		/// same numbers; for example "amp" 0 comes with "oAmp" 53 and "oAmpScanned" 52. A number
		/// changed here has to change there too. The per-phase entries leave the first pair as
		/// empty and -1.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82220001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Multi-meter
            { "amp", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp", 0, "oAmp", 53, "oAmpScanned", 52, "ampQuality", 46) },
            { "Vmag", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag", 1, "oVmag", 55, "oVmagScanned", 54, "vQuality", 47) },
            { "freq", new MeasurementDefault(MeasurementDefault.TagType.Analog, "freq", 2, "oFreq", 56, "oFreqScanned", 57, "fQuality", 48) },
            { "pf", new MeasurementDefault(MeasurementDefault.TagType.Analog, "pf", 3, "oPF", 58, "oPFScanned", 59, "pfQuality", 49) },
            { "MW", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MW", 4, "oMW", 60, "oMWScanned", 61, "mwQuality", 50) },
            { "Mvar", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Mvar", 5, "oMvar", 62, "oMvarScanned", 63, "MvarQuality", 51) },
            { "MWh_Import", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MWh_Import", 6, "oMWh_Import", 64, "oMWh_Import_Qlty", 65) },
            { "MWh_Export", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MWh_Export", 7, "oMWh_Export", 66, "oMWh_Export_Qlty", 67) },
            { "Mvarh_Import", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Mvarh_Import", 8, "oMvarh_Import", 68, "oMvarh_Import_Qlty", 69) },
            { "Mvarh_Export", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Mvarh_Export", 9, "oMvarh_Export", 70, "oMvarh_Export_Qlty", 71) },
            { "MVAh_Import", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MVAh_Import", 10, "oMVAh_Import", 72, "oMVAh_Import_Qlty", 73) },
            { "MVAh_Export", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MVAh_Export", 11, "oMVAh_Export", 74, "oMVAh_Export_Qlty", 75) },
            { "MWD", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MWD", 12, "oMWD", 76, "oMWD_Qlty", 77) },
            { "MvarD", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MvarD", 13, "oMvarD", 78, "oMvarD_Qlty", 79) },

            { "amp_a", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_a", 14, string.Empty, -1, "amp_aScanned", 80, "amp_aQuality", 112) },
            { "amp_b", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_b", 15, string.Empty, -1, "amp_bScanned", 81, "amp_bQuality", 113) },
            { "amp_c", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_c", 16, string.Empty, -1, "amp_cScanned", 82, "amp_cQuality", 114) },
            { "amp_n", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_n", 17, string.Empty, -1, "amp_nScanned", 83, "amp_nQuality", 115) },
            { "amp_g", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_g", 18, string.Empty, -1, "amp_gScanned", 84, "amp_gQuality", 116) },
            { "amp_pos", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_pos", 19, string.Empty, -1, "amp_posScanned", 85, "amp_posQuality", 117) },
            { "amp_neg", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_neg", 20, string.Empty, -1, "amp_negScanned", 86, "amp_negQuality", 118) },
            { "amp_zero", new MeasurementDefault(MeasurementDefault.TagType.Analog, "amp_zero", 21, string.Empty, -1, "amp_zeroScanned", 87, "amp_zeroQuality", 119) },

            { "Vangle", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle", 22, string.Empty, -1, "VangleScanned", 88, "angleQuality", 120) },

            { "Vangle_a", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_a", 23, string.Empty, -1, "Vangle_aScanned", 89, "angle_aQuality", 121) },
            { "Vangle_b", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_b", 24, string.Empty, -1, "Vangle_bScanned", 90, "angle_bQuality", 122) },
            { "Vangle_c", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_c", 25, string.Empty, -1, "Vangle_cScanned", 91, "angle_cQuality", 123) },
            { "Vangle_ll", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_ll", 26, string.Empty, -1, "Vangle_llScanned", 92, "angle_llQuality", 124) },
            { "Vangle_ab", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_ab", 27, string.Empty, -1, "Vangle_abScanned", 93, "angle_abQuality", 125) },
            { "Vangle_bc", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_bc", 28, string.Empty, -1, "Vangle_bcScanned", 94, "angle_bcQuality", 126) },
            { "Vangle_ca", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vangle_ca", 29, string.Empty, -1, "Vangle_caScanned", 95, "angle_caQuality", 127) },

            { "Vmag_a", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_a", 30, string.Empty, -1, "Vmag_aScanned", 96, "v_aQuality", 128) },
            { "Vmag_b", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_b", 31, string.Empty, -1, "Vmag_bScanned", 97, "v_bQuality", 129) },
            { "Vmag_c", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_c", 32, string.Empty, -1, "Vmag_cScanned", 98, "v_cQuality", 130) },
            { "Vmag_ll", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_ll", 33, string.Empty, -1, "Vmag_llScanned", 99, "v_llQuality", 131) },
            { "Vmag_ab", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_ab", 34, string.Empty, -1, "Vmag_abScanned", 100, "v_abQuality", 132) },
            { "Vmag_bc", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_bc", 35, string.Empty, -1, "Vmag_bcScanned", 101, "v_bcQuality", 133) },
            { "Vmag_ca", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Vmag_ca", 36, string.Empty, -1, "Vmag_caScanned", 102, "v_caQuality", 134) },

            { "pf_a", new MeasurementDefault(MeasurementDefault.TagType.Analog, "pf_a", 37, string.Empty, -1, "pf_aScanned", 103, "pf_aQuality", 135) },
            { "pf_b", new MeasurementDefault(MeasurementDefault.TagType.Analog, "pf_b", 38, string.Empty, -1, "pf_bScanned", 104, "pf_bQuality", 136) },
            { "pf_c", new MeasurementDefault(MeasurementDefault.TagType.Analog, "pf_c", 39, string.Empty, -1, "pf_cScanned", 105, "pf_cQuality", 137) },

            { "MW_a", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MW_a", 40, string.Empty, -1, "MW_aScanned", 106, "mw_aQuality", 138) },
            { "MW_b", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MW_b", 41, string.Empty, -1, "MW_bScanned", 107, "mw_bQuality", 139) },
            { "MW_c", new MeasurementDefault(MeasurementDefault.TagType.Analog, "MW_c", 42, string.Empty, -1, "MW_cScanned", 108, "mw_cQuality", 140) },

            { "Mvar_a", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Mvar_a", 43, string.Empty, -1, "Mvar_aScanned", 109, "Mvar_aQuality", 141) },
            { "Mvar_b", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Mvar_b", 44, string.Empty, -1, "Mvar_bScanned", 110, "Mvar_bQuality", 142) },
            { "Mvar_c", new MeasurementDefault(MeasurementDefault.TagType.Analog, "Mvar_c", 45, string.Empty, -1, "Mvar_cScanned", 111, "Mvar_cQuality", 143) }
        };

		/// <summary>
		/// Multi-meter outputs, each an AnalogOutput whose number equals the one paired with the
		/// same name in defaultMeasurements_0x82220001. The per-phase and angle values appear here
		/// only as their scanned copies, numbers 80 to 111. No name ending in Quality or _Qlty has
		/// an output entry.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82220001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Multi-meter
            { "oAmp", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oAmp", 53) },
            { "oAmpScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oAmpScanned", 52) },
            { "oVmag", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oVmag", 55) },
            { "oVmagScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oVmagScanned", 54) },
            { "oFreq", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oFreq", 56) },
            { "oFreqScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oFreqScanned", 57) },
            { "oPF", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oPF", 58) },
            { "oPFScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oPFScanned", 59) },
            { "oMW", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMW", 60) },
            { "oMWScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMWScanned", 61) },
            { "oMvar", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMvar", 62) },
            { "oMvarScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMvarScanned", 63) },
            { "oMWh_Import", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMWh_Import", 64) },
            { "oMWh_Export", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMWh_Export", 66) },
            { "oMvarh_Import", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMvarh_Import", 68) },
            { "oMvarh_Export", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMvarh_Export", 70) },
            { "oMVAh_Import", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMVAh_Import", 72) },
            { "oMVAh_Export", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMVAh_Export", 74) },
            { "oMWD", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMWD", 76) },
            { "oMvarD", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "oMvarD", 78) },
            { "amp_aScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_aScanned", 80) },
            { "amp_bScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_bScanned", 81) },
            { "amp_cScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_cScanned", 82) },
            { "amp_nScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_nScanned", 83) },
            { "amp_gScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_gScanned", 84) },
            { "amp_posScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_posScanned", 85) },
            { "amp_negScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_negScanned", 86) },
            { "amp_zeroScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "amp_zeroScanned", 87) },
            { "VangleScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "VangleScanned", 88) },
            { "Vangle_aScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_aScanned", 89) },
            { "Vangle_bScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_bScanned", 90) },
            { "Vangle_cScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_cScanned", 91) },
            { "Vangle_llScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_llScanned", 92) },
            { "Vangle_abScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_abScanned", 93) },
            { "Vangle_bcScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_bcScanned", 94) },
            { "Vangle_caScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vangle_caScanned", 95) },
            { "Vmag_aScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_aScanned", 96) },
            { "Vmag_bScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_bScanned", 97) },
            { "Vmag_cScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_cScanned", 98) },
            { "Vmag_llScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_llScanned", 99) },
            { "Vmag_abScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_abScanned", 100) },
            { "Vmag_bcScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_bcScanned", 101) },
            { "Vmag_caScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Vmag_caScanned", 102) },
            { "pf_aScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "pf_aScanned", 103) },
            { "pf_bScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "pf_bScanned", 104) },
            { "pf_cScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "pf_cScanned", 105) },
            { "MW_aScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "MW_aScanned", 106) },
            { "MW_bScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "MW_bScanned", 107) },
            { "MW_cScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "MW_cScanned", 108) },
            { "Mvar_aScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Mvar_aScanned", 109) },
            { "Mvar_bScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Mvar_bScanned", 110) },
            { "Mvar_cScanned", new MeasurementDefault(MeasurementDefault.TagType.AnalogOutput, "Mvar_cScanned", 111) }
        };

        /// <summary>
        /// Ammeter profile. The single measurement reuses the Multi-meter names with its own small
        /// numbers: 0 for the value and 1 to 3 for the paired names.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82200001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Ammeter
		    { "amp", new MeasurementDefault( MeasurementDefault.TagType.Analog, "amp", 0, "oAmp", 3, "oAmpScanned", 2, "ampQuality", 1) }
		};
		
		/// <summary>
		/// Only the output names from the Ammeter measurement, with the same numbers, 3 and 2. The
		/// quality number 1 has no entry here.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82200001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Ammeter
            { "oAmp", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "oAmp", 3) },
            { "oAmpScanned", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "oAmpScanned", 2) }
		};

        /// <summary>
        /// Voltmeter profile, laid out like the Ammeter one: value at 0, quality at 1, scanned copy
        /// at 2 and output at 3.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82240001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Voltmeter
		    { "Vmag", new MeasurementDefault( MeasurementDefault.TagType.Analog, "Vmag", 0, "oVmag", 3, "oVmagScanned", 2, "VQuality", 1) }
		};
		
		/// <summary>
		/// Output names and numbers repeated from the Voltmeter measurement entry.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82240001 = new Dictionary<string, MeasurementDefault>
		{	// default output profile for Voltmeter
            { "oVmag", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "oVmag", 3) },
            { "oVmagScanned", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "oVmagScanned", 2) }
		};

        /// <summary>
        /// ILS Trigger table, which the constructor uses as the measurement profile rather than as
        /// monitors. Every entry has number -1. The constructor looks up status, enastat, enactl,
        /// fire and OutputTable by name, so renaming any of them makes its indexer throw
        /// KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMonitor_0x84050001 = new Dictionary<string, MeasurementDefault>
        {   // default monitor profile for device
            { "status", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "status", -1) },
            { "enactl", new MeasurementDefault ( MeasurementDefault.TagType.DigitalControl, "enactl", -1) },
            { "enastat", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "enastat", -1) },
            { "fire", new MeasurementDefault ( MeasurementDefault.TagType.DigitalControl, "fire", -1)  },
            { "OutputTable", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "OutputTable", -1) }
        };

        /// <summary>
        /// Scratch Table table, also used as the measurement profile. Two entries are DigitalOutput
        /// and the rest are Digital, all with -1. The constructor writes a description into every
        /// key by name, so a rename here must be matched there.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMonitor_0x84050002 = new Dictionary<string, MeasurementDefault>
        {   // default monitor profile for device
            { "ScratchTable", new MeasurementDefault ( MeasurementDefault.TagType.DigitalOutput, "ScratchTable", -1) },
            { "TableID", new MeasurementDefault ( MeasurementDefault.TagType.DigitalOutput, "TableID", -1) },
            { "Last_TableID", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_TableID", -1) },
            { "Last_Year", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Year", -1) },
            { "Last_Month", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Month", -1) },
            { "Last_Day", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Day", -1) },
            { "Last_Hour", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Hour", -1) },
            { "Last_Minute", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Minute", -1) },
            { "Last_Second", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Second", -1) },
            { "Last_Millisecond", new MeasurementDefault ( MeasurementDefault.TagType.Digital, "Last_Millisecond", -1) },
        };

        /// <summary>
        /// Shared by HVCB, LVCB, Fuse, Single Switch and Contactor through one constructor branch,
        /// so a change here affects all five. The two control entries carry only a number. The
        /// other entries pair their numbers with output names that reappear in
        /// defaultOutput_0x82090001 with the same numbers, such as "oStatus" 4 and "oScanned" 5.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82090001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for HVCB, LVCB, Contactor, Fuse, Single Switch
		    { "status", new MeasurementDefault(MeasurementDefault.TagType.Digital, "status", 0, "oStatus", 4, "oScanned", 5, "Quality", 3) },
		    { "statusCtl", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "statusCtl", 1) },
		    { "statusCtl1", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "statusCtl1", 2) },
		    { "ctlMode", new MeasurementDefault(MeasurementDefault.TagType.Digital, "ctlMode", 6, "oCtlMode", 15, "oCtlModeQuality", 16) },
		    { "operStatus", new MeasurementDefault(MeasurementDefault.TagType.Digital, "operStatus", 7, "oOperStatus", 17, "oOperStatusQuality", 18) },
		    { "ground", new MeasurementDefault(MeasurementDefault.TagType.Digital, "ground", 9, "oGround", 10, "grdQuality", 11) },
		    { "multistate", new MeasurementDefault(MeasurementDefault.TagType.Digital, "multistate", 12, "oMultistate", 13, "multiQuality", 14) }
		};
		
		/// <summary>
		/// Output side of the switching profile. Names ending in Quality, and the bare "Quality" 3,
		/// are left out.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82090001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for HVCB, LVCB, Contactor, Fuse, Single Switch
		    { "oStatus", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oStatus", 4) },
		    { "oScanned", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oScanned", 5) },
		    { "oCtlMode", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oCtlMode", 15) },
		    { "oOperStatus", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oOperStatus", 17) },
		    { "oGround", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oGround", 10) },
		    { "oMultistate", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oMultistate", 13) }
		};

        /// <summary>
        /// GroundSwitch profile: the switching layout without multistate, plus soeTime at 8, an
        /// Analog entry among the Digital ones.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82580001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for GroundSwitch
		    { "status", new MeasurementDefault(MeasurementDefault.TagType.Digital, "status", 0, "oStatus", 4, "oScanned", 5, "Quality", 3) },
		    { "statusCtl", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "statusCtl", 1) },
		    { "statusCtl1", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "statusCtl1", 2) },
		    { "ctlMode", new MeasurementDefault(MeasurementDefault.TagType.Digital, "ctlMode", 6, "oCtlMode", 15, "oCtlModeQuality", 16) },
		    { "operStatus", new MeasurementDefault(MeasurementDefault.TagType.Digital, "operStatus", 7, "oOperStatus", 17, "oOperStatusQuality", 18) },
		    { "soeTime", new MeasurementDefault(MeasurementDefault.TagType.Analog, "soeTime", 8, "oSoeTime", 19, "oSoeTimeQuality", 20) },
		    { "ground", new MeasurementDefault(MeasurementDefault.TagType.Digital, "ground", 9, "oGround", 10, "grdQuality", 11) },
		};

        /// <summary>
        /// GroundSwitch outputs. oSoeTime is the only AnalogOutput, matching the Analog soeTime
        /// measurement.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82580001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for GroundSwitch
		    { "oStatus", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oStatus", 4) },
		    { "oScanned", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oScanned", 5) },
		    { "oCtlMode", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oCtlMode", 15) },
		    { "oOperStatus", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oOperStatus", 17) },
		    { "oSoeTime", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "oSoeTime", 19) },
		    { "oGround", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oGround", 10) }
		};
		
		/// <summary>
		/// Digital Taglink profile. The input value is at 0, its quality, output and scanned names
		/// take 1 to 3, and two controls sit at 4 and 5.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82e00001_digital = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for digital Taglink
		    { "i_in", new MeasurementDefault( MeasurementDefault.TagType.Digital, "i_in", 0, "o_out", 2, "o_scanned", 3, "o_quality", 1) },
		    { "c_control", new MeasurementDefault( MeasurementDefault.TagType.DigitalControl, "c_control", 4) },
		    { "c_control1", new MeasurementDefault( MeasurementDefault.TagType.DigitalControl, "c_control1", 5) }
		};
		
		/// <summary>
		/// Both named outputs of the digital taglink entry, at numbers 2 and 3.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82e00001_digital = new Dictionary<string, MeasurementDefault>
		{   // default output profile for digital Taglink
		    { "o_out", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "o_out", 2) },
		    { "o_scanned", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "o_scanned", 3) }
		};

        /// <summary>
        /// Analog Taglink profile, with the same names and numbers as the digital one but Analog
        /// and AnalogControl tag types.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82e00001_analog = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for analog Taglink
		    { "i_in", new MeasurementDefault( MeasurementDefault.TagType.Analog, "i_in", 0, "o_out", 2, "o_scanned", 3, "o_quality", 1) },
		    { "c_control", new MeasurementDefault( MeasurementDefault.TagType.AnalogControl, "c_control", 4) },
		    { "c_control1", new MeasurementDefault( MeasurementDefault.TagType.AnalogControl, "c_control1", 5) }
		};
		
		/// <summary>
		/// Only o_out 2 is listed for the analog taglink. o_scanned 3 has no output entry here,
		/// unlike in the digital table.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82e00001_analog = new Dictionary<string, MeasurementDefault>
		{   // default output profile for analog Taglink
		    { "o_out", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "o_out", 2) }
		};

        /// <summary>
        /// 2-W Transformer inputs: two tap readings at 8 and 9. Each has an empty first pair and a
        /// quality name at 12 or 13, so neither has an output name of its own.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x820E0001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Transformer
		    { "tap1Input", new MeasurementDefault( MeasurementDefault.TagType.Analog, "tap1Input", 8, string.Empty, -1, "tap1Quality", 12) },
		    { "tap2Input", new MeasurementDefault( MeasurementDefault.TagType.Analog, "tap2Input", 9, string.Empty, -1, "tap2Quality", 13) }
		};

		/// <summary>
		/// 2-W Transformer outputs, numbered 0 to 3 for side 1 and 4 to 7 for side 2. The listing
		/// order differs from the numbering, which a dictionary does not care about.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x820E0001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Transformer
		    { "MW1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW1", 0) },
		    { "MW2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW2", 4) },
		    { "Mvar1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar1", 1) },
		    { "Mvar2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar2", 5) },
		    { "amp1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "amp1", 2) },
		    { "amp2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "amp2", 6) },
		    { "tap1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "tap1", 3) },
		    { "tap2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "tap2", 7) }
		};

        /// <summary>
        /// 3-W Transformer inputs: tap readings at 12 to 14, with qualities at 21 to 23, above the
        /// output numbers 0 to 11.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82170001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for 3-W Transformer
		    { "tap1Input", new MeasurementDefault( MeasurementDefault.TagType.Analog, "tap1Input", 12, string.Empty, -1, "tap1Quality", 21) },
		    { "tap2Input", new MeasurementDefault( MeasurementDefault.TagType.Analog, "tap2Input", 13, string.Empty, -1, "tap2Quality", 22) },
		    { "tap3Input", new MeasurementDefault( MeasurementDefault.TagType.Analog, "tap3Input", 14, string.Empty, -1, "tap3Quality", 23) }
		};

		/// <summary>
		/// 3-W Transformer outputs: the same eight entries as the 2-W table, plus the third side at
		/// 8 to 11.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82170001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for 3-W Transformer
		    { "MW1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW1", 0) },
		    { "MW2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW2", 4) },
		    { "Mvar1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar1", 1) },
		    { "Mvar2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar2", 5) },
		    { "amp1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "amp1", 2) },
		    { "amp2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "amp2", 6) },
		    { "tap1", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "tap1", 3) },
		    { "tap2", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "tap2", 7) },
		    { "MW3", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW3", 8) },
		    { "Mvar3", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar3", 9) },
		    { "amp3", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "amp3", 10) },
		    { "tap3", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "tap3", 11) }
		};	
		
		/// <summary>
		/// Potential Transformer profile: one status entry with the same numbers as the switching
		/// profile's status.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82260001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Potential Transformer
            { "status", new MeasurementDefault(MeasurementDefault.TagType.Digital, "status", 0, "oStatus", 4, "oScanned", 5, "Quality", 3) }
		};

		/// <summary>
		/// Outputs for that status entry, oStatus 4 and oScanned 5.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82260001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Potential Transformer
		    { "oStatus", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oStatus", 4) },
		    { "oScanned", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oScanned", 5) }
		};

        /// <summary>
        /// Synchronous Generator measurements, where each entry has only a tag type, name and
        /// number. Readings and controls are mixed, and the numbers run from 4 to 33 with 22, 23,
        /// 26, 27, 30 and 31 absent. Numbers 0 to 3 belong to the output table.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82130001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Synchronous Generator
		    { "status", new MeasurementDefault(MeasurementDefault.TagType.Digital, "status", 4) },
		    { "operMode", new MeasurementDefault(MeasurementDefault.TagType.Analog, "operMode", 5) },
		    { "fuelChgStatus", new MeasurementDefault(MeasurementDefault.TagType.Digital, "fuelChgStatus", 11) },
		    { "mwCapacity", new MeasurementDefault(MeasurementDefault.TagType.Analog, "mwCapacity", 12) },
		    { "minMW", new MeasurementDefault(MeasurementDefault.TagType.Analog, "minMW", 18) },
		    { "maxMW", new MeasurementDefault(MeasurementDefault.TagType.Analog, "maxMW", 19) },
		    { "govMode", new MeasurementDefault(MeasurementDefault.TagType.Digital, "govMode", 21) },
		    { "autoSynchEnable", new MeasurementDefault(MeasurementDefault.TagType.Digital, "autoSynchEnable", 25) },
		    { "loadShiftEnable", new MeasurementDefault(MeasurementDefault.TagType.Digital, "loadShiftEnable", 29) },
		    { "ctlStart", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "ctlStart", 6) },
		    { "ctlStop", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "ctlStop", 7) },
		    { "dispatch", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "dispatch", 8) },
		    { "operModeCtl", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "operModeCtl", 9) },
		    { "fuelChange", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "fuelChange", 10) },
		    { "MWsp", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "MWsp", 13) },
		    { "Mvarsp", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "Mvarsp", 14) },
		    { "deltaP", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "deltaP", 15) },
		    { "deltaF", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "deltaF", 16) },
		    { "Vsp", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "Vsp", 17) },
		    { "PFsp", new MeasurementDefault(MeasurementDefault.TagType.AnalogControl, "PFsp", 20) },
		    { "govModeCtl", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "govModeCtl", 24) },
		    { "autoSynchCtl", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "autoSynchCtl", 28) },
		    { "loadShiftCtl", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "loadShiftCtl", 32) },
		    { "cancelImpCtl", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "cancelImpCtl", 33) }
		};
		
		/// <summary>
		/// Generator outputs at 0 to 3, the numbers left free by the measurement table.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82130001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Synchronous Generator
		    { "Vang", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Vang", 0) },
		    { "Vmag", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Vmag", 1) },
		    { "MW", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW", 2) },
		    { "Mvar", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar", 3) }
		};	
		
		/// <summary>
		/// Generator monitor table, the only one the constructor places in monitors. All entries
		/// use -1 and are stored without a protocol conversion.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultMonitor_0x82130001 = new Dictionary<string, MeasurementDefault>
		{   // default monitor profile for Synchronous Generator
		    { "maintStatus", new MeasurementDefault( MeasurementDefault.TagType.Digital, "maintStatus", -1) },
		    { "lastStartHr", new MeasurementDefault( MeasurementDefault.TagType.Analog, "lastStartHr", -1) },
		    { "lastMaintHr", new MeasurementDefault( MeasurementDefault.TagType.Analog, "lastMaintHr", -1) },
		    { "sinceLastStart", new MeasurementDefault( MeasurementDefault.TagType.Analog, "sinceLastStart", -1) },
		    { "sinceLastMaint", new MeasurementDefault( MeasurementDefault.TagType.Analog, "sinceLastMaint", -1) },
		    { "numStartLastMaint", new MeasurementDefault( MeasurementDefault.TagType.Analog, "numStartLastMaint", -1) },
		    { "numStartLifetime", new MeasurementDefault( MeasurementDefault.TagType.Analog, "numStartLifetime", -1) },
		    { "totalRunningHr", new MeasurementDefault( MeasurementDefault.TagType.Analog, "totalRunningHr", -1) },
		    { "dailyFuelCon", new MeasurementDefault( MeasurementDefault.TagType.Analog, "dailyFuelCon", -1) },
		    { "accFuelCon", new MeasurementDefault( MeasurementDefault.TagType.Analog, "accFuelCon", -1) },
		    { "accFuelLiters", new MeasurementDefault( MeasurementDefault.TagType.Analog, "accFuelLiters", -1) },
		    { "autoSyncCompleted", new MeasurementDefault( MeasurementDefault.TagType.Digital, "autoSyncCompleted", -1) },
		    { "autoSyncInProgress", new MeasurementDefault( MeasurementDefault.TagType.Digital, "autoSyncInProgress", -1) },
		    { "autoSyncFailed", new MeasurementDefault( MeasurementDefault.TagType.Digital, "autoSyncFailed", -1) }
		};


		/// <summary>
		/// Shared by Synchronous Motor and Induction Motor, which reach the same constructor
		/// branch. It holds a status reading at 7 and start and stop controls at 8 and 9.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x82180001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Synchronous Motor and Induction Motor
		    { "status", new MeasurementDefault( MeasurementDefault.TagType.Digital, "status", 7) },
		    { "ctlStart", new MeasurementDefault( MeasurementDefault.TagType.DigitalControl, "ctlStart", 8) },
		    { "ctlStop", new MeasurementDefault( MeasurementDefault.TagType.DigitalControl, "ctlStop", 9) }
		};
		
		/// <summary>
		/// Motor outputs at 0 to 6, below the measurement numbers. The listing order differs from
		/// the numbering.
		/// </summary>
		static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x82180001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Synchronous Motor and Induction Motor
		    { "Vdrop", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Vdrop", 0) },
		    { "Vt", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Vt", 1) },
		    { "amp", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "amp", 4) },
		    { "kWLoss", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "kWLoss", 5) },
		    { "kvarLoss", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "kvarLoss", 6) },
		    { "MW", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "MW", 2) },
		    { "Mvar", new MeasurementDefault( MeasurementDefault.TagType.AnalogOutput, "Mvar", 3) }
		};

        /// <summary>
        /// Double Switch profile. "position" has one paired output name, "oStatus" 4, which
        /// reappears in defaultOutput_0x822a0001; the remaining entries carry only a number.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_0x822a0001 = new Dictionary<string, MeasurementDefault>
		{   // default measurement profile for Double Switch
		    { "position", new MeasurementDefault( MeasurementDefault.TagType.Digital, "position", 0, "oStatus", 4) },
		    { "statusCtl", new MeasurementDefault( MeasurementDefault.TagType.DigitalControl, "statusCtl", 1) },
            { "statusCtl1", new MeasurementDefault(MeasurementDefault.TagType.DigitalControl, "statusCtl1", 2) },
		    { "ctlMode", new MeasurementDefault( MeasurementDefault.TagType.Digital, "ctlMode", 6) },
            { "operStatus", new MeasurementDefault(MeasurementDefault.TagType.Digital, "operStatus", 7) },
            { "soeTime", new MeasurementDefault(MeasurementDefault.TagType.Analog, "soeTime", 8) }
        };

        /// <summary>
        /// Double Switch outputs. Besides oStatus 4, it lists oScanned 5 and quality 3.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultOutput_0x822a0001 = new Dictionary<string, MeasurementDefault>
		{   // default output profile for Double Switch
		    { "oStatus", new MeasurementDefault( MeasurementDefault.TagType.DigitalOutput, "oStatus", 4) },
            { "oScanned", new MeasurementDefault(MeasurementDefault.TagType.DigitalOutput, "oScanned", 5) },
            { "quality", new MeasurementDefault(MeasurementDefault.TagType.DigitalOutput, "quality", 3) }
        };

        /// <summary>
        /// Empty profile used for Other and as the fallback. It yields an empty measurements
        /// dictionary for any protocol.
        /// </summary>
        static readonly Dictionary<string, MeasurementDefault> defaultMeasurements_empty = new Dictionary<string, MeasurementDefault> { };
    }
}
