using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using PointF = TormeLia.PointF;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using TormeLia;
using TELTERIX;

namespace TCCConvert
{
    /// <summary>
    /// Fields of a fuse's library reference (the decoded STAR_Ref of the [Fuse] map table),
    /// split on '|'.
    /// </summary>
    public enum FuseParams
    {
        Standard,
        ACDC,
        Manufacturer,
        Model,
        kV,
        Speed,
        Size,
        Interrupt
    }

    public partial class DataEx
    {
        /// <summary>
        /// The host's export of the open project (existing elements, CTs, connections); without
        /// one every device is new.
        /// </summary>
        public string XMLFromPS
        {
            get { return m_GU.XMLFromPS; }
            set { m_GU.XMLFromPS = value; }
        }

        //------------------------------------------------------------------------------------
        //  Reading the PowerPlot reports and the plot project
        //------------------------------------------------------------------------------------

        /// <summary>
        /// Reads one CSV report per device class (&lt;RepPath&gt;\&lt;class&gt;.csv, a header line
        /// then one row per device) into m_dsPPReps, then the .plt project into m_PLTFile and the
        /// host's project export into m_XmlFromPS. False when the report folder or the .plt file
        /// cannot be read.
        /// </summary>
        private bool ReadPPRepsAsCSVFiles()
        {
            if (!Directory.Exists(m_RepPath))
                return false;

            m_dsPPReps = new DataSet("PPReps");
            ArrayList types = new ArrayList();
            for (PPElements el = PPElements.Cable; el < PPElements.NumOfPPElements; el++)
                types.Add(el.ToString());
            m_XmlLog.InitType3PNodes(types);
            m_XmlLog.Init3PTypeMsgNodes(m_3PMsgs);

            for (PPElements el = PPElements.Cable; el <= PPElements.XFmr; el++)
            {
                string file = Path.Combine(m_RepPath, el.ToString() + ".csv");
                if (!File.Exists(file))
                {
                    m_XmlLog.Add3PItemNode(RMsg.PowerPlotReportNotFound.ToString(), el.ToString(), "Report", file);
                    continue;
                }
                int cols = CsvColumnCount(el);
                DataTable dt = new DataTable(el.ToString());
                for (int c = 0; c < cols; c++)
                    dt.Columns.Add(string.Format("Column{0}", c), typeof(string));

                string[] lines = File.ReadAllLines(file);
                for (int i = 1; i < lines.Length; i++)
                {
                    if (lines[i].Trim().Length == 0)
                        continue;
                    string[] vals = SplitCsvLine(lines[i]);
                    if (vals.Length != cols)
                    {
                        m_XmlLog.Add3PItemNode(RMsg.UnexpectedNumberOfAttributes.ToString(), el.ToString(),
                            string.Format("Line{0}", i + 1), lines[i]);
                        continue;
                    }
                    dt.Rows.Add(vals);
                }
                m_dsPPReps.Tables.Add(dt);
            }

            try
            {
                m_PLTFile = new XmlDocument();
                m_PLTFile.XmlResolver = null;
                m_PLTFile.Load(m_ProjectFile);
            }
            catch (Exception)
            {
                return false;
            }

            m_XmlFromPS = new XmlDocument();
            m_XmlFromPS.XmlResolver = null;
            try
            {
                if (m_GU.XMLFromPS.Length > 0)
                    m_XmlFromPS.Load(m_GU.XMLFromPS);
                else
                    m_XmlFromPS.LoadXml("<PDE/>");
            }
            catch (Exception)
            {
                m_XmlLog.Add3PItemNode(RMsg.ErrorInLoadingXMLFromPS.ToString(), "GeneralMessage", "XMLFromPS", m_GU.XMLFromPS);
                m_XmlFromPS.LoadXml("<PDE/>");
            }
            return true;
        }

        /// <summary>Splits one CSV line; a field in double quotes may hold commas and "" for a quote.</summary>
        private static string[] SplitCsvLine(string line)
        {
            ArrayList vals = new ArrayList();
            StringBuilder sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char ch = line[i];
                if (quoted)
                {
                    if (ch == '"' && i + 1 < line.Length && line[i + 1] == '"') { sb.Append('"'); i++; }
                    else if (ch == '"') quoted = false;
                    else sb.Append(ch);
                }
                else if (ch == '"') quoted = true;
                else if (ch == ',') { vals.Add(sb.ToString()); sb.Length = 0; }
                else sb.Append(ch);
            }
            vals.Add(sb.ToString());
            return (string[])vals.ToArray(typeof(string));
        }

        /// <summary>The column layout (the *_CSV enum) of a device class's report.</summary>
        private static Type CsvLayout(PPElements el)
        {
            switch (el)
            {
                case PPElements.Cable: return typeof(Cable_CSV);
                case PPElements.ElecMech: return typeof(ElecMech_CSV);
                case PPElements.Fuse: return typeof(Fuse_CSV);
                case PPElements.LVSolid: return typeof(LVSolid_CSV);
                case PPElements.MCP: return typeof(MCP_CSV);
                case PPElements.MtrRelay: return typeof(MtrRelay_CSV);
                case PPElements.MVTrip: return typeof(MVTrip_CSV);
                case PPElements.Relay: return typeof(Relay_CSV);
                case PPElements.TMag: return typeof(TMag_CSV);
                case PPElements.User: return typeof(User_CSV);
                case PPElements.XFmr: return typeof(XFmr_CSV);
                default: return null;
            }
        }

        private static int CsvColumnCount(PPElements el)
        {
            return (int)Enum.Parse(CsvLayout(el), "NumOfCols");
        }

        /// <summary>Names each report's columns after its *_CSV enum (ID, Manuf, Type …).</summary>
        private void SetColNames()
        {
            foreach (DataTable dt in m_dsPPReps.Tables)
            {
                Type layout = CsvLayout((PPElements)Enum.Parse(typeof(PPElements), dt.TableName));
                for (int c = 0; c < dt.Columns.Count; c++)
                    dt.Columns[c].ColumnName = Enum.GetName(layout, c);
            }
        }

        /// <summary>
        /// Trims the report values and drops rows without a device ID, so that the lookups by ID
        /// and the map-table keys compare plain text.
        /// </summary>
        private void CleanupPPRepTables()
        {
            foreach (DataTable dt in m_dsPPReps.Tables)
            {
                for (int r = dt.Rows.Count - 1; r >= 0; r--)
                {
                    DataRow dr = dt.Rows[r];
                    for (int c = 0; c < dt.Columns.Count; c++)
                        dr[c] = dr[c].ToString().Trim();
                    if (dr[0].ToString().Length == 0)
                        dt.Rows.RemoveAt(r);
                }
                dt.AcceptChanges();
            }
        }

        /// <summary>
        /// Connects (without opening) to the PowerPlot-to-STAR map database PP2Star.mdb beside the
        /// program; the Get*Props lookups of the protective devices open it for each query. Without
        /// the file there is no connection, and only cables, transformers, motors and user curves
        /// convert.
        /// </summary>
        private void InitMapDB()
        {
            string mdb = Path.Combine(Application.StartupPath, "PP2Star.mdb");
            if (File.Exists(mdb))
                m_conMap = new OleDbConnection(string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", mdb));
        }

        /// <summary>An empty table with the report columns of a device class (PPElements index).</summary>
        private DataTable CreateDevTable(int ppElement)
        {
            PPElements el = (PPElements)ppElement;
            DataTable dt = new DataTable(el.ToString());
            Type layout = CsvLayout(el);
            for (int c = 0; c < CsvColumnCount(el); c++)
                dt.Columns.Add(Enum.GetName(layout, c), typeof(object));
            return dt;
        }

        //------------------------------------------------------------------------------------
        //  The plot project (.plt) and the host's project
        //------------------------------------------------------------------------------------

        private static PLTDevNodes PLTNode(PPElements el)
        {
            switch (el)
            {
                case PPElements.Cable: return PLTDevNodes.CABLE;
                case PPElements.ElecMech: return PLTDevNodes.EMTRIP;
                case PPElements.Fuse: return PLTDevNodes.Fuse;
                case PPElements.LVSolid: return PLTDevNodes.LVTRIP;
                case PPElements.MCP: return PLTDevNodes.MOTORP;
                case PPElements.MtrRelay: return PLTDevNodes.MOTORR;
                case PPElements.MVTrip: return PLTDevNodes.MVSS;
                case PPElements.Relay: return PLTDevNodes.Relay;
                case PPElements.TMag: return PLTDevNodes.THERMMAG;
                case PPElements.User: return PLTDevNodes.User;
                case PPElements.XFmr: return PLTDevNodes.TRANS;
                case PPElements.MotorStartCurve: return PLTDevNodes.MOTORS;
                default: return PLTDevNodes.NumOfPPElements;
            }
        }

        private static string XPathLiteral(string s)
        {
            return s.IndexOf('"') >= 0 ? "'" + s + "'" : "\"" + s + "\"";
        }

        /// <summary>The device of any class whose ID (DEVID of the TCC curves) is given.</summary>
        private XmlNode GetPLTDevice(string DevID)
        {
            return m_PLTFile.SelectSingleNode(string.Format("//DEVICES/*[ID = {0}]", XPathLiteral(DevID)));
        }

        /// <summary>The device of a class whose name (the report's ID column) is given; logged when absent.</summary>
        private XmlNode GetPLTDevice(PPElements ppType, string Name)
        {
            XmlNode nd = m_PLTFile.SelectSingleNode(string.Format("//DEVICES/{0}[NAME = {1}]", PLTNode(ppType), XPathLiteral(Name)));
            if (nd == null)
                m_XmlLog.AddItemNode(ppType.ToString(), m_3PMsgs[(int)Msg3P.DevNotFoundInPLTFile].Name, Name, string.Empty, string.Empty);
            return nd;
        }

        /// <summary>True (and logged) when the plot gives the device a custom label: such rows are skipped.</summary>
        private bool HasCustomLabel(PPElements ppType, string Name)
        {
            XmlNode nd = m_PLTFile.SelectSingleNode(string.Format("//DEVICES/{0}[NAME = {1}]/CUSTOM_LABEL", PLTNode(ppType), XPathLiteral(Name)));
            if (nd == null)
                return false;
            string val = nd.InnerText.Trim();
            bool custom = val.Length > 0 && val != "0" && string.Compare(val, bool.FalseString, true) != 0;
            if (custom)
                m_XmlLog.AddItemNode(ppType.ToString(), m_3PMsgs[(int)Msg3P.DeviceWithCustomLabel].Name, Name, "CUSTOM_LABEL", val);
            return custom;
        }

        private bool ElementExistsInNORRITIX(E_Num DevType, string ID, out XmlNode Dev, out string NorritixID, out string IID)
        {
            return ElementExistsInNORRITIX(m_GU.DevXMLTag(DevType), ID, out Dev, out NorritixID, out IID);
        }

        /// <summary>
        /// Looks the element up by tag and ID in the host's project. Found: its node, ID and IID.
        /// Not found: the given ID and a new IID for the element to be added.
        /// </summary>
        private bool ElementExistsInNORRITIX(string Tag, string ID, out XmlNode Dev, out string NorritixID, out string IID)
        {
            Dev = m_XmlFromPS.SelectSingleNode(string.Format("//{0}[@ID = {1}]", Tag, XPathLiteral(ID)));
            if (Dev != null)
            {
                NorritixID = Dev.Attributes["ID"].Value;
                IID = Dev.Attributes["IID"] != null ? Dev.Attributes["IID"].Value : XmlConvert.ToString(m_GU.UniqueNum);
                return true;
            }
            NorritixID = ID;
            IID = XmlConvert.ToString(m_GU.UniqueNum);
            return false;
        }

        private string DupIDChecker(string ID, PPElements ppType, XmlNode PLTDev, ref bool Exists)
        {
            return DupIDChecker(ID, ppType, PLTDev, false, ref Exists);
        }

        /// <summary>
        /// Makes the ID unique in this transfer and in the host's project and records it for the
        /// plot device (key: its plot ID, plus "_OL" for an overload heater), which CreateTCCs
        /// reads. An ID already given to another plot device, or held in the host by an element of
        /// another type, gets a suffix, and the device is then new (Exists false). A TCC view is
        /// renamed only when the host already has a view of that name.
        /// </summary>
        private string DupIDChecker(string ID, PPElements ppType, XmlNode PLTDev, bool IsOverloadHeater, ref bool Exists)
        {
            bool view = ppType == PPElements.TCC;
            string scope = view ? "//" + new SolviRa().MyXmlTag : "//*";
            string newID = ID;
            bool used = !view && m_htppIDList.ContainsValue(ID);
            if (used)
            {
                m_XmlLog.AddItemNode(ppType.ToString(), m_3PMsgs[(int)(Exists ? Msg3P.DifferentPPDevsMapToSameNORRITIXDev : Msg3P.DuplicateID)].Name, ID, string.Empty, string.Empty);
                Exists = false;
            }
            else if (!Exists && m_XmlFromPS.SelectSingleNode(string.Format("{0}[@ID = {1}]", scope, XPathLiteral(ID))) != null)
            {
                m_XmlLog.AddItemNode(ppType.ToString(), m_3PMsgs[(int)(view ? Msg3P.DuplicateID : Msg3P.IDMatchingWithDiffElementType)].Name, ID, string.Empty, string.Empty);
                used = true;
            }
            for (int n = 1; used; n++)
            {
                newID = string.Format("{0}-{1}", ID, n);
                used = (!view && m_htppIDList.ContainsValue(newID))
                    || m_XmlFromPS.SelectSingleNode(string.Format("{0}[@ID = {1}]", scope, XPathLiteral(newID))) != null;
            }
            if (!view)
                m_htppIDList[PLTDev.ChildNodes[0].InnerText + (IsOverloadHeater ? "_OL" : string.Empty)] = newID;
            return newID;
        }

        //------------------------------------------------------------------------------------
        //  Values
        //------------------------------------------------------------------------------------

        /// <summary>Volts to kV text, e.g. "480" gives "0.480"; blank stays blank.</summary>
        private string GetkV(string Volts)
        {
            if (Volts.Trim().Length == 0) return string.Empty;
            return m_GU.CXmlString(m_GU.CXmlDouble(Volts.Trim()) / 1000.0, 3);
        }

        /// <summary>Amperes to kA text, e.g. "25000" gives "25.000"; blank stays blank.</summary>
        private string GetkA(string Amps)
        {
            if (Amps.Trim().Length == 0) return string.Empty;
            return m_GU.CXmlString(m_GU.CXmlDouble(Amps.Trim()) / 1000.0, 3);
        }

        /// <summary>The map table's library reference (text stored as bytes) as a string.</summary>
        private string DecodeSTARRef(byte[] Ref)
        {
            return Encoding.Default.GetString(Ref).TrimEnd('\0');
        }

        /// <summary>
        /// Splits a CT ratio such as "400:5" or "400/5" into primary and secondary; with no
        /// secondary given it is set to 1 and logged.
        /// </summary>
        private void GetCTPrimAndSec(object Ratio, out string Prim, out string Sec)
        {
            string[] parts = Ratio.ToString().Split(':', '/');
            Prim = parts[0].Trim();
            if (parts.Length > 1 && parts[1].Trim().Length > 0)
                Sec = parts[1].Trim();
            else
            {
                Sec = "1";
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.CTSecSetTo1].Name, m_XmlLog.ItemID, "PowerPlot_CTRatio", Ratio.ToString());
            }
        }

        /// <summary>
        /// Phase (1 single-phase, 0 three-phase), connections and groundings of a transformer's
        /// connection text (an XformGrdType name such as "Delta-Wye Solid Grd"); an unknown one is
        /// logged and left blank.
        /// </summary>
        private string GetXformGrounding(string Conn, out string PrimConn, out string PrimGrdType, out string SecConn, out string SecGrdType)
        {
            string key = Conn.Replace(" ", "").Replace("-", "").ToUpper();
            PrimConn = PrimGrdType = SecConn = SecGrdType = string.Empty;
            if (!m_htXformGroundingMap.ContainsKey(key))
            {
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.XformUnhandledConnection].Name, m_XmlLog.ItemID, "PowerPlot_Connection", Conn);
                return XmlConvert.ToString(0);
            }
            string[] v = m_htXformGroundingMap[key].ToString().Split('|');
            PrimConn = v[0]; PrimGrdType = v[1]; SecConn = v[2]; SecGrdType = v[3];
            return XmlConvert.ToString(key == XformGrdType.SinglePhase.ToString().ToUpper() ? 1 : 0);
        }

        /// <summary>The report row as a comment on the element: "PowerPlot &lt;class&gt;: column=value, …".</summary>
        private string GetComment(PPElements ppType, DataRow r)
        {
            StringBuilder sb = new StringBuilder();
            for (int c = 0; c < r.Table.Columns.Count; c++)
            {
                string val = r[c].ToString().Trim();
                if (val.Length == 0) continue;
                sb.AppendFormat("{0}{1}={2}", sb.Length == 0 ? "" : ", ", r.Table.Columns[c].ColumnName, val);
            }
            return string.Format("PowerPlot {0}: {1}", ppType, sb);
        }

        /// <summary>
        /// Compares the existing breaker's trip device with the incoming one. A different trip
        /// device (manufacturer, model, size ID) goes to the mismatch log (case 2), a different
        /// trip device type to case 3; either returns the existing device's library header, which
        /// the caller keeps with the trip device marked custom. Empty when they match.
        /// </summary>
        private string LogLVCBAndTDMismatch(XmlNode Existing, ETLVCB Incoming)
        {
            if (Existing == null)
                return string.Empty;
            string[] names = { "TripDeviceMFR", "TripDeviceModel", "TripDeviceSizeID" };
            string[] mods = { Incoming.TripDeviceMFR, Incoming.TripDeviceModel, Incoming.TripDeviceSizeID };
            string[] exist = new string[names.Length];
            bool differs = false;
            for (int i = 0; i < names.Length; i++)
            {
                exist[i] = Existing.Attributes[names[i]] != null ? Existing.Attributes[names[i]].Value.Trim() : string.Empty;
                mods[i] = (mods[i] ?? string.Empty).Trim();
                if (string.Compare(exist[i], mods[i], true) != 0) differs = true;
            }
            string eType = Existing.Attributes["TripDeviceTypeName"] != null ? Existing.Attributes["TripDeviceTypeName"].Value.Trim() : string.Empty;
            string mType = (Incoming.TripDeviceTypeName ?? string.Empty).Trim();
            bool typeDiffers = eType.Length > 0 && string.Compare(eType, mType, true) != 0;
            if (!differs && !typeDiffers)
                return string.Empty;

            string id = Existing.Attributes["ID"].Value;
            if (typeDiffers)
            {
                if (m_sbMLVCBLogCase3 == null)
                    m_sbMLVCBLogCase3 = MismatchSection("LVCBTypeMismatchHeader");
                m_sbMLVCBLogCase3.AppendFormat("\r\n{0}:\r\n     {1}  (Existing)\r\n     {2}  (Modified)\r\n", id, eType, mType);
            }
            else
            {
                if (m_sbMLVCBLogCase2 == null)
                    m_sbMLVCBLogCase2 = MismatchSection("LVCBMismatchHeader");
                m_sbMLVCBLogCase2.AppendFormat("\r\n{0}:\r\n     {1}  (Existing)\r\n     {2}  (Modified)\r\n", id,
                    string.Join(", ", exist), string.Join(", ", mods));
            }
            return Existing.Attributes["LibHeaderData"] != null ? Existing.Attributes["LibHeaderData"].Value : string.Empty;
        }

        private StringBuilder MismatchSection(string HeaderKey)
        {
            StringBuilder sb = new StringBuilder("\r\n");
            sb.Append('-', 100);
            sb.AppendFormat("\r\n{0}\r\n", m_RM.GetString(HeaderKey));
            sb.Append('-', 100);
            sb.Append("\r\n");
            return sb;
        }

        //------------------------------------------------------------------------------------
        //  Imports
        //------------------------------------------------------------------------------------

        /// <summary>
        /// Motor circuit protectors are modelled as solid-state trips (their overload heaters come
        /// from ImportMCP_OLH); rows with a custom label are skipped.
        /// </summary>
        private bool ImportMCP()
        {
            if (!m_dsPPReps.Tables.Contains(PPElements.MCP.ToString()))
                return true;
            m_XmlLog.Type3P_ID = PPElements.MCP.ToString();
            DataTable dt = m_dsPPReps.Tables[PPElements.MCP.ToString()];
            if (dt.Rows.Count > 0)
                m_DevLoc.ResetDevLocators();
            foreach (DataRow r in dt.Rows)
            {
                if (HasCustomLabel(PPElements.MCP, r[0].ToString()))
                    continue;
                m_XmlLog.AddItemNode(m_3PMsgs[(int)Msg3P.MCPModeledAsLVSST].Name, r[0].ToString(), string.Empty, string.Empty);
                if (!CreateLVSST(r, PPElements.MCP))
                    return false;
            }
            m_DevLoc.RestoreY();
            return true;
        }

        /// <summary>
        /// Each user curve row becomes a UserCurve (name, pickup, description from the report;
        /// base kV, fault kA, units and points from the plot), kept for the TCC views that show it.
        /// The plot's POINTS text lists current and time values in pairs.
        /// </summary>
        private bool ImportUserCurve()
        {
            try
            {
                if (!m_dsPPReps.Tables.Contains(PPElements.User.ToString()))
                    return true;
                m_XmlLog.Type3P_ID = PPElements.User.ToString();
                foreach (DataRow r in m_dsPPReps.Tables[PPElements.User.ToString()].Rows)
                {
                    if (HasCustomLabel(PPElements.User, r[0].ToString()))
                        continue;
                    XmlNode plt = GetPLTDevice(PPElements.User, r[0].ToString());
                    if (plt == null)
                        continue;
                    bool exists = false;
                    UserCurve uc = new UserCurve(null);
                    m_XmlLog.ItemID = uc.ID = DupIDChecker(r[(int)User_CSV.ID].ToString(), PPElements.User, plt, ref exists);
                    uc.Category = PPElements.User.ToString();
                    uc.Curve_Name = r[(int)User_CSV.Manuf_Type].ToString();
                    uc.Pickup_Amps = r[(int)User_CSV.Pick_Up_Amps_Size].ToString();
                    uc.Description = r[(int)User_CSV.Gen_Info].ToString();
                    uc.Units = plt.ChildNodes[(int)User_PLT.UNIT].InnerText;
                    uc.Base_kV = GetkV(plt.ChildNodes[(int)User_PLT.VOLTAGE].InnerText);
                    uc.Fault_kA = GetkA(plt.ChildNodes[(int)User_PLT.CURRENT].InnerText);
                    string[] nums = plt.ChildNodes[(int)User_PLT.POINTS].InnerText.Split(new[] { ' ', ',', ';', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    PointF[] pts = new PointF[nums.Length / 2];
                    for (int i = 0; i < pts.Length; i++)
                        pts[i] = new PointF(XmlConvert.ToSingle(nums[2 * i]), XmlConvert.ToSingle(nums[2 * i + 1]));
                    uc.Curve_Points_1 = pts;
                    uc.PdeAction = PdeActionType.Add.ToString();
                    m_htUserCurves[uc.ID] = uc;
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unexpected error message: {0}\r\n\r\nData transfer failed.", ex.Message),
                                string.Format("{0}: ImportUserCurve", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
