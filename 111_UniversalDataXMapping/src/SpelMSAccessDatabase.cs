using System;
using System.Collections.Generic;
using CalneTor;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Linq;

namespace Universal_DataX_Mapping
{
    partial class SpelMSAccessDatabase : MSAccessDatabase
    {
        /// <summary>
        /// Keys are the NORRITIXTable values as written in TableMap and are matched case-sensitively
        /// by ContainsKey, so spelling and case must match the database exactly.
        /// </summary>
        public Dictionary<string, string> TableMapToNorritixXMLNameDict = new Dictionary<string, string>()
        {
            {"AMMETER","Ammeter"},
            {"BATTERY","Battery"},
            {"Bus","Bus"},
            {"BUSDUCT","BusDuct"},
            {"Cable","Cable"},
            {"Capacitor","Capacitor"},
            {"Charger","Charger"},
            {"Contactor","Contactor"},
            {"CXFORM","CurrentTransformer"},
            {"FRELAY","FrequencyRelay"},
            {"Fuse","Fuse"},
            {"GROUNDSWITCH","GroundSwitch"},
            {"HARMFILTER","HFilter"},
            {"HVCB","HighVoltageCircuitBreaker"},
            {"HVDC_LINK","HVDCLink"},
            {"Impedance","Impedance"},
            {"Induction Machine","InductionMotor"},
            {"INVERTER","Inverter"},
            {"Lumped Load","LumpedLoad"},
            {"MGSET","MGSet"},
            {"MOV","MotorOperatedValve"},
            {"MULTIMETER","MultiMeter"},
            {"LVCB","LowVoltageCircuitBreaker"},
            {"Overload Heater","OverloadHeater"},
            {"Panel","Panel"},
            {"PVArray","PVArray"},
            {"PXFORM","PotentialTransformer"},
            {"Reactor","Reactor"},
            {"Recloser","Recloser"},
            {"ST Switch","SingleSwitch"},
            {"STATICVAR","StaticVar"},
            {"Static Load","StaticLoad"},
            {"Synchronous Generator","SynchronousGenerator"},
            {"Synchronous Motor","SynchronousMotor"},
            {"UNIVERSALRELAY","Relay"},
            {"Power Grid","Utility"},
            {"UPS","UPS"},
            {"WTGEN","WindTurbineGenerator"},
            {"VFD","VFD"},
            {"VOLTMETER","VoltMeter"},
            {"VoltageRegulator","VoltageRegulator"},
            {"XLINE","TransmissionLine"},
            {"Two Winding Transformer","Transformer2W"},
            {"Three Winding Transformer","Transformer3W"},
            {"ZIGZAGXFMR","ZigZagTransformer"},
            {"DCBUS","DCBus"},
            {"DCLUMPLOAD","DCLump"},
            {"DCCable","DCCable"},
            {"DCCB","DCCircuitBreaker"},
            {"DCFUSE","DCFuse"},
            {"DCMACHINE","DCMach"},
            {"DCSTLOAD","DCStaticLoad"},
            {"DCIMPEDANCE","DCImpedance"},
            {"DCCONVERTER","DCConverter"},
            {"DCPVArray","DCPVArray"},
			{"DCSINGLESWITCH","DCSingleSwitch"}
        };

        public SpelMSAccessDatabase(string filePath)
            : base(filePath)
        {
            this.filePath = filePath;
        }

        // 3rd party database to NORRITIX database
        public string FieldMapNorritixTableName(string wSorTable3P)
        {
            // Matching is case-insensitive; unknown names come back unchanged in their original
            // case.
            switch (wSorTable3P.ToLower())
            {
                case "cabinet": return "STLOAD_CABINET";
                case "generator_induction": return "INDMOTOR_GENERATOR";
                case "heater": return "STLOAD_HEATER";
                case "heattrace": return "STLOAD_HEATTRACE";
                case "instrument": return "STLOAD_INSTRUMENT";
                case "junctionbox": return "BUS_NODE";
                case "otherelectequipment_lightingfixture": return "STLOAD_LIGHTFIX";
                case "otherelectequipment_socketoutlet": return "STLOAD_SOCKET";
                case "otherelectequipment_weldingoutlet": return "STLOAD_WELDING";
                case "otherelectequipment_lumpedload": return "LUMPEDLOAD";
                case "otherelectequipment_hvac": return "LUMPEDLOAD_HVAC";
                case "resistor": return "STLOAD_RESISTOR";
                case "starter": return "CONTACTOR_STARTER";
                case "cable_dc": return "DCCable";
                case "offsitepower_pva_dc": return "DCPVArray";
                default:
                    return wSorTable3P;
            }
        }

        /// <summary>
        /// Fills element and property mappings from TableMap and FieldMap, then reads RevNumber
        /// from ProjectDetails. If TableMap is empty, mappings are left as they were but the
        /// version is still read.
        /// </summary>
        public ETAPMapping GenerateEtapMapping(ref ETAPMapping etapMapping)
        {
            DataTable table = GetTableData("TableMap");
            if (table.Columns != null && table.Columns.Count > 0 && table.Rows.Count > 0)
            {
                etapMapping.Elements.ElementList = ReOrganizeList(CreateElementList(table, this.TableMapToNorritixXMLNameDict));
                table = GetTableData("FieldMap");
                // Without these FieldMap columns no property mapping is attempted, and the early
                // return also skips the version read.
                if (!table.Columns.Contains("NORRITIXElement") || !table.Columns.Contains("WSorTable3P")
                  || !table.Columns.Contains("NORRITIXExportFieldName") || !table.Columns.Contains("MappingDirection"))
                {
                    return etapMapping;
                }
                foreach (Element el in etapMapping.Elements.ElementList)
                {
                    string wSorTable3P = el.ThirdPartyElement;
                    if (el.EtapElement != null)
                    {
                        AddPropMapping(ref etapMapping, wSorTable3P, el, table);
                    }
                    // Sub-elements are the "_DC" variants grouped under a parent by
                    // ReOrganizeList; each is matched with its own third-party name.
                    foreach (Element sub in el.SubElement.SubElementList)
                    {
                        wSorTable3P = sub.ThirdPartyElement;
                        AddPropMapping(ref etapMapping, wSorTable3P, sub, table);
                    }
                }
            }
            // let's do a version check, do this
            table = GetTableData("ProjectDetails");
            if (table.Columns != null && table.Columns.Contains("AttributeName") && table.Columns.Contains("AttributeVal"))
            {
                IEnumerable<DataRow> rowQuery = from tb in table.AsEnumerable()
                                                where (tb["AttributeName"].Equals("VersionNum"))
                                                select tb;
                if (rowQuery.Count() == 1)
                    etapMapping.RevNumber = Convert.ToDouble(rowQuery.ElementAt(0)["AttributeVal"]);
            }
            table.Dispose();
            return etapMapping;
        }

        public void AddPropMapping(ref ETAPMapping etapMapping, string wSorTable3P, Element el, DataTable table)
        {
            // Equals compares the cell object with the string, so only exact, case-sensitive
            // string matches are selected.
            IEnumerable<DataRow> rowQuery = from tb in table.AsEnumerable()
                                            where (tb["WSorTable3P"].Equals(wSorTable3P))
                                            select tb;
            if(rowQuery.Count() == 0) return;
            // Checking Count first is needed because CopyToDataTable throws on an empty sequence.
            DataTable dt = rowQuery.CopyToDataTable();
            string thirdPartyNorritixProp = string.Empty;
            foreach (DataRow dr in dt.Rows)
            {
                if (String.IsNullOrEmpty(dr["NORRITIXElement"].ToString().Trim())) continue;
                if (String.IsNullOrEmpty(dr["WSorTable3P"].ToString().Trim()))
                {
                    continue;
                }
                if (String.IsNullOrEmpty(dr["NORRITIXField"].ToString().Trim()))
                {
                    continue;
                }
                thirdPartyNorritixProp = dr["NORRITIXField"].ToString().Trim();
                string spelProp = string.Empty;

                // Field3P is optional; without it the mapping is still added with an empty
                // ThirdPartyProp.
                if (dr.Table.Columns.Contains("Field3P") && !String.IsNullOrEmpty(dr["Field3P"].ToString().Trim()))
                {
                    spelProp = dr["Field3P"].ToString().Trim();
                    try
                    {
                        // Each Field3P name is added to the element's DB properties only once,
                        // while a Property entry is added for every qualifying row.
                        int countProps = el.DBProps.PropList.Count(x => x.Name.Equals(spelProp));
                        if(countProps == 0)
                        {
                            DBProp prop = new DBProp();
                            prop.Name = spelProp;
                            el.DBProps.PropList.Add(prop);
                        }
                    }
                    catch { }
                }

                Property prop1 = new Property();
                prop1.EtapElement = el.EtapElement;
                prop1.ThirdPartyElement = wSorTable3P;
                prop1.EtapProp = thirdPartyNorritixProp;
                prop1.ThirdPartyProp = spelProp;
                prop1.MappingDirection = dr["MappingDirection"].ToString();
                etapMapping.Properties.PropertiesList.Add(prop1); 
            }
            dt.Dispose();
        }

        /// <summary>
        /// Drops repeated third-party names and nests each "X_DC..." element under its parent X.
        /// For "Cable_DC" the parent is "Cable"; a DC element whose parent is not in the input list
        /// stays top-level.
        /// </summary>
        public List<Element> ReOrganizeList(List<Element> list)
        {
            List<Element> newList = new List<Element>();
            HashSet<string> addedTypes = new HashSet<string>();
            foreach (Element el in list)
            {
                int index = el.ThirdPartyElement.IndexOf("_DC");
                if (index == -1)
                {
                    if (!addedTypes.Contains(el.ThirdPartyElement))
                    {
                        newList.Add(el);
                        addedTypes.Add(el.ThirdPartyElement);
                    }
                    continue;
                }
                string parentType = el.ThirdPartyElement.Substring(0, index);
                bool isParentElementAdded = addedTypes.Contains(parentType);
                // A parent not yet output is a new Element carrying only the name and, below, the
                // parent's NorritixElement; its other fields are left unset.
                Element parentEl = !isParentElementAdded
                    ? new Element() { ThirdPartyElement = parentType }
                    : newList.Find(x => x.ThirdPartyElement.Equals(parentType));

                if (!isParentElementAdded)
                {
                    try
                    {
                        // First throws when no parent exists in the input; the catch then keeps
                        // the DC element at top level instead.
                        Element e = list.Where(x => x.ThirdPartyElement.Equals(parentType)).First();
                        if (e != null) parentEl.EtapElement = e.EtapElement;
                    }
                    catch
                    {
                        newList.Add(el);
                        continue;
                    }
                }
                if (parentEl.SubElement == null) parentEl.SubElement = new SubElements();
                if (parentEl.SubElement.SubElementList == null) parentEl.SubElement.SubElementList = new List<Element>();

                parentEl.SubElement.SubElementList.Add(el);
                // The new parent is added only after its first child is attached, and recorded so
                // later rows of the same parent name reuse it instead of duplicating it.
                if (!isParentElementAdded)
                {
                    newList.Add(parentEl);
                    addedTypes.Add(parentEl.ThirdPartyElement);
                }
            }
            return newList;
        }
    }
}
