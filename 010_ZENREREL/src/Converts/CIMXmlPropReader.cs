/*
 * Loads a property-mapping XML file into tables held as shared members on Helper. A reader is
 * opened on the given path, the stream is scanned for elements named by Helper.CIMXMLPropRootElem,
 * and inside each such element every child element whose local name maps to a handled CIMDevEnum
 * value has its attributes read into a Hashtable of name to value. Most of those tables are also
 * inverted into value-to-name tables stored under a second Helper member. Because the results live
 * on Helper rather than on the instance, a later element with the same name, or a later load,
 * replaces earlier tables.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;
using GarneBex.Converts;

namespace ZENREREL.Converts
{
    /// <summary>
    /// Reads one mapping file and publishes what it finds to Helper; the instance itself keeps only
    /// the path, the reader and the IsRead flag.
    /// </summary>
    public class CIMXmlPropReader
    {
        /// <summary>
        /// Path of the input XML file
        /// </summary>
        private string xmlPath;
        /// <summary>
        /// Determines if a file has been read
        /// </summary>
        public bool IsRead;
        /// <summary>
        /// used for reading input XML file
        /// </summary>
        private XmlReader norritixXmlReader;
        /// <summary>
        /// Leaves the path and reader unset and IsRead false; CreateNorritixReader must then be
        /// called directly, and its return value is not stored in IsRead.
        /// </summary>
        public CIMXmlPropReader()
        {
        }

        public CIMXmlPropReader(string path)
        {
            xmlPath = path;
            // IsRead is true only when the reader was created and the whole scan finished without
            // an exception; a failure partway can leave some Helper tables already replaced and
            // others untouched.
            IsRead = CreateNorritixReader(xmlPath);
        }

        private bool ReadCIMXmlProp()
        {
           return true;
        }

        /// <summary>
        /// Creates file reader of the input Xml file
        /// </summary>
        /// <returns></returns>
        public bool CreateNorritixReader(string norritixXmlPath)
        {
           // Any exception from opening or parsing the file, including one raised in
           // ReadAttributes, is caught here and reported only as a false result.
           try
                {
                    norritixXmlReader = XmlReader.Create(norritixXmlPath);
                    ReadNorritixXmlFile();
                    return true;
                }
           catch { return false; }
        }
        /// <summary>
        /// Reads elements of input file format
        /// </summary>
        private void ReadNorritixXmlFile()
        {
            // Returns without reading when no reader has been created.
            if (norritixXmlReader == null)
            {
                return;
            }
            while (norritixXmlReader.Read())
            {
                // ReadToFollowing skips forward to the next element with the root name and returns
                // false at end of input, so content outside such elements is never examined.
                if (norritixXmlReader.ReadToFollowing(Helper.CIMXMLPropRootElem))
                {
                    ReadCILordeLinPropMap();
                  
                }
            }
        }

        private void ReadCILordeLinPropMap()
        {
         
            // The field is replaced by a reader scoped to the current root element, so
            // ReadAttributes, which reads through the field, sees only nodes inside it, and this
            // loop stops at that element's end tag.
            using (norritixXmlReader = norritixXmlReader.ReadSubtree())
            {
                while (norritixXmlReader.Read())
                {
                    XmlNodeType nType = norritixXmlReader.NodeType;
                    if (nType == XmlNodeType.Element)
                    {
                        string elementNameTree = norritixXmlReader.LocalName;

                        // Helper turns the local name into a CIMDevEnum value; none and any value
                        // without a case below are skipped, but their child elements are still
                        // visited by Read and handled on their own names.
                        CIMDevEnum cimMapEnum = Helper.GetCIMDEVEnum(norritixXmlReader.LocalName);

                        switch (cimMapEnum)
                        {
                            case CIMDevEnum.none:
                                break;
                            case CIMDevEnum.CIMTONorritixElementMap:
                                // This table is stored only as read, with no reversed copy.
                                Helper.CIMTONorritixElemementMap = ReadAttributes();

                                break;
                            case CIMDevEnum.ACLineSegment:// Cable
                                Helper.ACLineSegmentPropHash = ReadAttributes();
                                // The forward table maps attribute name to value and the reversed
                                // one maps value back to name; an element with a="b" gives {a: b}
                                // and {b: a}.
                                Helper.CablePropHash = ReverseHash(Helper.ACLineSegmentPropHash);
                                break;

                            case CIMDevEnum.Breaker: //LVCircuitBreaker
                                Helper.BreakerPropHash = ReadAttributes();
                                // Each ReverseHash call builds a new table, so these two hold
                                // equal entries but are separate objects; changing one later does
                                // not affect the other.
                                Helper.LVBCPropHash = ReverseHash(Helper.BreakerPropHash);
                                Helper.HVCBPropHash = ReverseHash(Helper.BreakerPropHash);
                                break;

                            case CIMDevEnum.BusbarSection://"Bus":
                                Helper.BusBarSectionPropHash = ReadAttributes();
                                Helper.BusPropHash = ReverseHash(Helper.BusBarSectionPropHash);
                                break;

                            case CIMDevEnum.CurrentRelay: //CurrentRelay
                                Helper.CurrentRelayPropHash = ReadAttributes();
                                Helper.OverCurRelayPropHash = ReverseHash(Helper.CurrentRelayPropHash);
                                break;

                            case CIMDevEnum.EnergyConsumer:
                                Helper.EnergyConsumerPropHash = ReadAttributes();
                                Helper.OverCurRelayPropHash = ReverseHash(Helper.CurrentRelayPropHash);
                                break;

                            case CIMDevEnum.EquivalentLoad:
                                Helper.EquivalentLoadPropHash = ReadAttributes();
                                Helper.LumpedLoadPropHash = ReverseHash(Helper.EquivalentLoadPropHash);
                                break;

                            case CIMDevEnum.EquivalentSource:
                                Helper.EquivalentSourcePropHash = ReadAttributes();
                                Helper.UtilityPropHash = ReverseHash(Helper.EquivalentSourcePropHash);
                                break;

                            case CIMDevEnum.FrequencyConverter:
                                Helper.FrequencyConverterPropHash = ReadAttributes();
                                Helper.VFDPropHash = ReverseHash(Helper.FrequencyConverterPropHash);
                                break;

                            case CIMDevEnum.Fuse:
                                Helper.FusePropHash = ReadAttributes();
                                Helper.FuseNorritixPropHash = ReverseHash(Helper.FusePropHash);
                                break;

                            case CIMDevEnum.Ground:
                                Helper.GroundPropHash = ReadAttributes();
                                Helper.GroundPropHash = ReverseHash(Helper.GroundPropHash);
                                break;

                            case CIMDevEnum.GroundDisconnector:
                                Helper.GroundDisconnectorPropHash = ReadAttributes();
                                Helper.GroundSwitchPropHash = ReverseHash(Helper.GroundDisconnectorPropHash);
                                break;

                            case CIMDevEnum.InductionMotorLoad:
                                Helper.InductionMotorLoadPropHash = ReadAttributes();
                                Helper.InductionMotorNorritixPropHash = ReverseHash(Helper.InductionMotorLoadPropHash);
                                break;

                            case CIMDevEnum.Jumper:
                                Helper.JumperPropHash = ReadAttributes();
                                Helper.JumperNorritixPropHash = ReverseHash(Helper.JumperPropHash);
                                break;

                            case CIMDevEnum.Junction://node
                                  Helper.JunctionPropHash = ReadAttributes();
                                Helper.JunctionNorritixPropHash = ReverseHash(Helper.JunctionPropHash);
                                break;

                            case CIMDevEnum.Line:
                                Helper.LinePropHash = ReadAttributes();
                                Helper.TransmissionLinePropHash = ReverseHash(Helper.LinePropHash);
                                break;

                            case CIMDevEnum.LoadBreakSwitch:
                                Helper.LoadBreakSwitchPropHash =
                                    ReadAttributes();
                                Helper.STSwitchPropHash = ReverseHash(Helper.LoadBreakSwitchPropHash);
                          
                                break;

                            case CIMDevEnum.PowerTransformer: //PowerTransformer
                                Helper.PowerTransformerPropHash = ReadAttributes();
                                Helper.Transformer3WPropHash = ReverseHash(Helper.PowerTransformerPropHash);
                                // As with Breaker, both tables come from the same source through
                                // separate ReverseHash calls.
                                Helper.Tranformer2WPropHash = ReverseHash(Helper.PowerTransformerPropHash);
                                break;

                            case CIMDevEnum.RectifierInverter: //RectifierInverter
                                Helper.RectifierInverterPropHash = ReadAttributes();
                                Helper.ChargerPropHash = ReverseHash(Helper.RectifierInverterPropHash);
                                break;

                            case CIMDevEnum.SeriesCompensator: //SeriesCompensator
                                Helper.SeriesCompensatorPropHash = ReadAttributes();
                                Helper.ImpedancePropHash = ReverseHash(Helper.SeriesCompensatorPropHash);
                                break;

                            case CIMDevEnum.ShuntCompensator: //ShuntCompensator
                                Helper.ShuntCompesatorPropHash = ReadAttributes();
                                Helper.CapacitorPropHash = ReverseHash(Helper.ShuntCompesatorPropHash);
                                // Two independent reversed tables are built from the one
                                // compensator table.
                                Helper.StaticLoadPropHash = ReverseHash(Helper.ShuntCompesatorPropHash);
                                break;

                            case CIMDevEnum.StaticVarCompensator:
                                Helper.StaticVarCompensatorPropHash = ReadAttributes();
                                Helper.StaticVarColordeLinPropHash = ReverseHash(Helper.StaticVarCompensatorPropHash);
                                break;

                            case CIMDevEnum.SynchronousMachine:
                                Helper.SynchronousMachinePropHash = ReadAttributes();
                                Helper.SyncGenPropHash = ReverseHash(Helper.SynchronousMachinePropHash);
                                // Generator and motor tables are separate reversed copies of the
                                // same machine table.
                                Helper.SyncMotorPropHash = ReverseHash(Helper.SynchronousMachinePropHash);
                                break;

                            case CIMDevEnum.TransformerWinding: //TransformerWinding
                                // No reversed table is built for this element.
                                Helper.TransformerWindingPropHash = ReadAttributes();

                                break;

                            default:
                                break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Swaps keys and values. When several keys share one value only the first one enumerated
        /// is kept, and Hashtable gives no fixed order, so which key wins is not defined: {p: x, q:
        /// x, r: y} gives {x: p or q, y: r}. An empty table gives an empty table.
        /// </summary>
        private Hashtable ReverseHash(Hashtable hashTable)
        {
            Hashtable revHash= new Hashtable();
            foreach (DictionaryEntry entry in hashTable)
            {
              // The check prevents Add from throwing on a repeated value.
              if(!revHash.ContainsKey(entry.Value))
                    revHash.Add(entry.Value, entry.Key);
            }
            return revHash;
        }
        private Hashtable ReadAttributes()
        {
         Hashtable propHashTable= new Hashtable();
            // MoveToNextAttribute starts at the element's first attribute and returns false when
            // none remain, so an element without attributes yields an empty table that still
            // replaces the earlier Helper entry. The reader is left on the last attribute, and the
            // caller's next Read moves on to the node after the element.
            while (norritixXmlReader.MoveToNextAttribute())
            {
                XmlNodeType nType = norritixXmlReader.NodeType;
                if (nType == XmlNodeType.Attribute)
                {
                    // Keys come from the local name, so any namespace prefix is dropped, and both
                    // key and value are trimmed of surrounding whitespace before being stored.
                    string attrib = norritixXmlReader.LocalName;
                    string DefaultValue = norritixXmlReader.Value;
                    // Add throws if two attributes have the same trimmed local name, for example
                    // when two namespace prefixes share a local name. That exception aborts the
                    // whole load in CreateNorritixReader. Values may be empty strings, and these
                    // then become keys when the table is reversed.
                    propHashTable.Add(norritixXmlReader.LocalName.Trim(),norritixXmlReader.Value.Trim());
                   
                }
            }
            // The caller assigns this table straight to a Helper member; nothing merges it with an
            // earlier table of the same kind.
            return propHashTable;
        }
    }
}
