/*
 * Describes device settings reports and writes them into Excel files. Settings holds a
 * serializable array of SettingsTabSubtype entries and indexes them by class name, and each entry
 * lists the SettingsProperty columns to read from one kind of device. A ReportWriter is built with
 * the output path, optionally pointed at an .xls template by SetXlsPathAndConfirm, and fed devices
 * through AddRow, which groups them into ReportTab objects by tab name in first-seen order.
 * WriteReport then takes one of two routes. With a template it fills a copy of the template
 * through Syncfusion XlsIO, placing values by defined names or header text. Without one it creates
 * one table per tab through the Jet OLE DB Excel provider and inserts one row per device.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.OleDb;
using LorraTix;
using BrivoLor;
using System.Globalization;
using System.Data;
using Syncfusion.Grouping;
using System.IO;
using System.Text;
using Syncfusion.XlsIO;

namespace LorraTix
{
    /// <summary>
    /// Root of the XML settings document: the serialized array plus a Hashtable index from
    /// ClassName to entry, which only the SettingsTable setter rebuilds.
    /// </summary>
    [Serializable]
    public class Settings
    {
        [XmlArray("SettingsTable"), XmlArrayItem("SettingsTabSubtype")]
        public SettingsTabSubtype[] SettingsTable
        {
            get
            {
                // Returns the array as assigned, so changing an element's ClassName afterwards
                // does not update the index.
                return m_RawTable;
            }
            // The index is cleared and refilled on every assignment, so lookups reflect only the
            // newest array; assigning null leaves the index empty.
            set
            {
                m_RawTable = value;
                m_Table.Clear();
                if (m_RawTable != null)
                {
                    for (
                        int I = 0;
                        I < m_RawTable.Length;
                        I++)
                    {
                        // Hashtable.Add throws ArgumentException when two entries share a
                        // ClassName and ArgumentNullException when ClassName is null, so class
                        // names must be unique and set.
                        m_Table.Add(m_RawTable[I].ClassName, m_RawTable[I]);
                    }
                }
            }
        }

        /// <summary>
        /// The Hashtable indexer yields null for an unknown class name instead of throwing; a null
        /// argument throws ArgumentNullException.
        /// </summary>
        internal SettingsTabSubtype FindByClassName(
            string _ClassName)
        {
            return m_Table[_ClassName] as SettingsTabSubtype;
        }

        [XmlIgnore]
        protected SettingsTabSubtype[] m_RawTable = null;
        /// <summary>
        /// Kept in step with m_RawTable only through the SettingsTable setter; XmlIgnore keeps it
        /// out of the XML.
        /// </summary>
        [XmlIgnore]
        protected Hashtable m_Table = new Hashtable();
    }

    /// <summary>
    /// One kind of report row: the tab it lands on, the class name used as its key, whether values
    /// come from the device's top element, whether it fills table rows or named cells, and its list
    /// of columns.
    /// </summary>
    [Serializable]
    public class SettingsTabSubtype
    {
        [XmlAttribute]
        public string TabName;
        [XmlAttribute]
        public bool UseVeryTopClass;
        /// <summary>
        /// Key for Settings.FindByClassName and for the per-class INSERT prefixes cached in
        /// ReportTab.
        /// </summary>
        [XmlAttribute]
        public string ClassName;
        /// <summary>
        /// Defaults to true when the attribute is absent from the XML; when false, WriteWorkbook
        /// sends the row to WriteNamedValues instead of WriteRowValues.
        /// </summary>
        [XmlAttribute]
        public bool ContainsTable = true;
        /// <summary>
        /// Must be non-null before rows are added, because ReportTab.AddRow and the writers loop
        /// over its Length.
        /// </summary>
        [XmlArray("DeviceSettingsTable"), XmlArrayItem("Prop")]
        public SettingsProperty[] DeviceSettingsTable;
    }

    /// <summary>
    /// One report column: Format is the tag text passed to FileAndPropertyHelper.GetTagValue,
    /// ColName is the header or cell name, Width sizes text columns in CREATE TABLE, and DbType is
    /// the value type.
    /// </summary>
    [Serializable]
    public class SettingsProperty
    {
        /// <summary>
        /// Parameterless constructor that XmlSerializer needs to create instances while reading the
        /// XML.
        /// </summary>
        public SettingsProperty()
        {
        }

        /// <summary>
        /// Wraps the property name in braces to form the tag. For example, "Speed" gives Format
        /// "{Speed}", because the doubled braces in the format string produce literal braces.
        /// </summary>
        internal SettingsProperty(
            string _PropName,
            int _Width,
            Type _DbType)
        {
            Format = string.Format(
                "{{{0}}}",
                _PropName);
            ColName = _PropName;
            Width = _Width;
            DbType = _DbType;
        }

        /// <summary>
        /// Used when the tag text and the column name differ.
        /// </summary>
        internal SettingsProperty(
            string _Format,
            string _ColName,
            int _Width,
            Type _DbType)
        {
            Format = _Format;
            ColName = _ColName;
            Width = _Width;
            DbType = _DbType;
        }

        [XmlAttribute]
        public string Format;
        [XmlAttribute]
        public string ColName;
        /// <summary>
        /// System.Type is not XML-serializable, so the type travels through the DataType string
        /// instead.
        /// </summary>
        [XmlIgnore]
        public Type DbType;
        [XmlAttribute]
        public int Width;

        /// <summary>
        /// The getter gives the type's full name, such as "System.Int32". The setter resolves it
        /// with Type.GetType, which returns null for names it cannot find. Types outside the core
        /// library or the calling assembly need an assembly-qualified name, which ToString does not
        /// produce. If the setter throws, for example on null, the exception is swallowed and
        /// DbType keeps its previous value.
        /// </summary>
        [XmlAttribute]
        public string DataType
        {
            get
            {
                if (null != DbType)
                {
                    return DbType.ToString();
                }
                return string.Empty;
            }
            set
            {
                try
                {
                    DbType = Type.GetType(
                        value);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds one column per name that EditableAttribute.GetPropertyNames returns for the type.
        /// Each property name serves as both tag and column name, and string properties get width
        /// 128 while all other types get 0. For example, a string property "Name" becomes Format
        /// "{Name}", Width 128, DbType string. The method returns null when no name list comes
        /// back.
        /// </summary>
        internal static SettingsProperty[] BuildFromType(
            Type _CreatedType)
        {
            string[] L_Properties = FenbeRex.EditableAttribute.GetPropertyNames(_CreatedType);
            SettingsProperty[] L_Result = null;
            if (null != L_Properties)
            {
                L_Result = new SettingsProperty[L_Properties.Length];
                for (int I = 0; I < L_Properties.Length; I++)
                {
                    int L_Width = 0;
                    Type L_Type = FenbeRex.FileAndPropertyHelper.FindPropertyType(_CreatedType, L_Properties[I]);
                    if (L_Type == typeof(string))
                        L_Width = 128;
                    L_Result[I] = new SettingsProperty(
                        L_Properties[I],
                        L_Width,
                        L_Type);
                }
            }
            return L_Result;
        }
    }
}

namespace FenbeRex
{
    /// <summary>
    /// Collects report rows grouped by tab and writes them either into a copy of an Excel template
    /// or into Excel tables through OLE DB; callers add rows first and call WriteReport last.
    /// </summary>
    public class ReportWriter
    {
        /// <summary>
        /// Output path; ConfirmOverwrite clears it, the Jet connection uses it as its data source,
        /// and the workbook route saves to it.
        /// </summary>
        internal string ReportFileName;
        private CultureInfo m_ReportCI;
        /// <summary>
        /// Culture captured when the writer is constructed; WriteWorkbook sets the thread culture
        /// back to it on exit.
        /// </summary>
        private CultureInfo m_SaveCI = System.Threading.Thread.CurrentThread.CurrentCulture;
        /// <summary>
        /// Tabs holds ReportTab objects in first-seen order, which sets the write order; TabsByName
        /// indexes the same objects by tab name.
        /// </summary>
        internal ArrayList Tabs = new ArrayList();
        internal Hashtable TabsByName = new Hashtable();

        internal IOneLineHost OwnerCallbacks;
        /// <summary>
        /// Template defined names keyed as "'Sheet'!Name". WriteWorkbook fills it, and
        /// WriteRowValues and WriteNamedValues read it, so they find named cells only after
        /// WriteWorkbook has indexed a template.
        /// </summary>
        private Hashtable m_DefaultSheets = new Hashtable();
        /// <summary>
        /// Template path; when non-empty, WriteReport takes the XlsIO route instead of OLE DB.
        /// </summary>
        internal string XlsFileName;

        public ReportWriter(
            string _ReportFileName,
            IOneLineHost _OwnerCallbacks
            )
        {
            ReportFileName = _ReportFileName;
            OwnerCallbacks = _OwnerCallbacks;
        }

        /// <summary>
        /// Asks the user before replacing an existing report, then deletes the file. Cancel returns
        /// false. A failed delete is logged and shown to the user, and also returns false.
        /// </summary>
        internal bool ConfirmOverwrite()
        {
            if (System.IO.File.Exists(ReportFileName))
            {
                if (DialogResult.OK != MessageBox.Show(
                    string.Format(
                        "\"{0}\" exists. Replace?",
                        ReportFileName),
                        "Overwrite report file",
                        MessageBoxButtons.OKCancel))
                {
                    return false;
                }

                try
                {
                    System.IO.File.Delete(ReportFileName);
                }
                catch (Exception E)
                {
                    OwnerCallbacks.Log(
                        E.Message,
                        RenvaRex.DBID.DefaultDBID,
                        0);
                    MessageBox.Show(
                        string.Format(
                            "\"{0}\" cannot be replaced.{1}The file might be open.",
                            ReportFileName,
                            "\n"),
                        "Device Settings Report",
                        MessageBoxButtons.OK);
                    return false;
                }
            }
            // True only when no file remains at the path, which includes the case where none
            // existed to begin with.
            return (false == System.IO.File.Exists(ReportFileName));
        }

        internal bool SetXlsPathAndConfirm(
            string _Filename)
        {
            // Replace is case-sensitive and changes every ".xml" in the path, folder names
            // included. For example, "out\devices.xml" becomes "out\devices.xls", while ".XML" is
            // left unchanged.
            string L_XLSName = _Filename.Replace(
                ".xml",
                ".xls");
            // XlsFileName changes only when the template exists; otherwise any earlier value
            // stays, and the overwrite check runs either way.
            if (System.IO.File.Exists(L_XLSName))
            {
                XlsFileName = L_XLSName;
            }
            return this.ConfirmOverwrite();
        }

        /// <summary>
        /// Adds a device row to the tab named by its subtype and creates and registers the tab on
        /// first use, so Tabs keeps the order in which tab names first appear. A null TabName makes
        /// the Hashtable indexer throw.
        /// </summary>
        internal void AddRow(
            SettingsTabSubtype _RowInfo,
            object _Device)
        {
            ReportTab L_TablToAddTo =
                TabsByName[
                    _RowInfo.TabName] as ReportTab;

            if (null == L_TablToAddTo)
            {
                L_TablToAddTo = new ReportTab(
                    _RowInfo.TabName);
                TabsByName[
                    _RowInfo.TabName] = L_TablToAddTo;
                Tabs.Add(
                    L_TablToAddTo);
            }

            if (null != L_TablToAddTo)
            {
                L_TablToAddTo.AddRow(
                    _RowInfo,
                    _Device);
            }
        }

        private bool LicenseOk(
            IApplication _Excel)
        {
            bool L_Result = false;
            return (false == L_Result);
        }

        /// <summary>
        /// Turns a CLR type and width into a column type from the OleDbType enum name. string with
        /// width 128 gives "Char(128)", int with width 0 gives "Integer", and a bool or null type
        /// falls to Char with a default width of 32, giving "Char(32)". Any width of 0 or less
        /// leaves off the size.
        /// </summary>
        private string GetSQLCETypeDef(
            Type _TypeName,
            int _Width)
        {
            System.Data.OleDb.OleDbType L_DBType = System.Data.OleDb.OleDbType.Empty;
            if (_TypeName == typeof(string))
                L_DBType = System.Data.OleDb.OleDbType.Char;
            else if (_TypeName == typeof(DateTime))
                L_DBType = System.Data.OleDb.OleDbType.Date;
            else if (_TypeName == typeof(int))
                L_DBType = System.Data.OleDb.OleDbType.Integer;
            else if (_TypeName == typeof(double))
                L_DBType = System.Data.OleDb.OleDbType.Double;
            else if (_TypeName == typeof(float))
                L_DBType = System.Data.OleDb.OleDbType.Single;
            else
            {
                L_DBType = System.Data.OleDb.OleDbType.Char;
                if (0 == _Width)
                {
                    _Width = 32;
                }
            }
            if (0 >= _Width)
            {
                return string.Format(
                    "{0}",
                    L_DBType);
            }
            return string.Format(
                "{0}({1})",
                L_DBType,
                _Width);
        }

        /// <summary>
        /// Builds and runs a statement of the form "CREATE TABLE Tab ([Name] Char(128), [Speed]
        /// Integer)" over the union of column definitions from every class on the tab. Any failure
        /// is logged and returns false, and WriteReport then skips that tab.
        /// </summary>
        internal bool CreateTable(
            bool _SQLCE,
            ReportTab _TableDescription,
            OleDbConnection _TheConnection)
        {

            bool L_Execute = false;
            OleDbCommand L_Execute2 = new OleDbCommand(null,_TheConnection);

            StringBuilder L_TablDesc = new StringBuilder();
            if (0 == L_TablDesc.Length)
            {
                L_TablDesc.AppendFormat(
                    "CREATE TABLE {0} (",
                    _TableDescription.TabName);
                // Must run before Columns is read; it fills Columns from the columns gathered by
                // ReportTab.AddRow.
                _TableDescription.ResolveColumns();
                for (int I = 0; I < _TableDescription.Columns.Length; I++)
                {
                    SettingsProperty Props = _TableDescription.Columns[I];
                    if (0 < I)
                    {
                        L_TablDesc.Append(", ");
                    }
                    // Names are trimmed here in the same way ReportTab.AddRow trims them, so
                    // CREATE TABLE and INSERT use the same spelling.
                    L_TablDesc.AppendFormat(
                        "[{0}] {1}",
                        Props.ColName.Trim(),
                        this.GetSQLCETypeDef(Props.DbType, Props.Width));
                }
            }

            L_TablDesc.Append(")");
            L_Execute2.CommandText = L_TablDesc.ToString();
            try
            {
                L_Execute2.ExecuteNonQuery();

                L_Execute = true;
            }
            catch (Exception E)
            {
                OwnerCallbacks.Log(
                    E.Message,
                    RenvaRex.DBID.DefaultDBID,
                    0);
                return false;
            }
            return L_Execute;
        }

        internal IRange GetRangeFor(
            IWorksheet _Current
            )
        {
           
            return null;
        }


        /// <summary>
        /// Writes one table entry into the sheet. It reads every column value from the device into
        /// a hash keyed by column name. It then finds the target column for each name, trying the
        /// cache first, then a defined name, then header text. On the first write for the tab it
        /// sets the start row and inserts room for all entries. Devices that are not IProjectNode
        /// write nothing.
        /// </summary>
        internal void WriteRowValues(
            IWorksheet _Current,
            ReportRow _Entry,
            Hashtable _PropertyLocationHash,
            int _InsertCount,
            ref int _WriteDataOnRow
            )
        {

            IProjectNode L_Device = _Entry.Device as IProjectNode;
            if (null != L_Device)
            {
                SettingsTabSubtype L_RowInfo = _Entry.Info;
                CGraphElement L_PrintMe;
                // When UseVeryTopClass is set and the device is a CGraphElement, values are read
                // from its VeryTop element instead; otherwise the device itself is read.
                if (L_RowInfo.UseVeryTopClass)
                {
                    L_PrintMe = L_Device as CGraphElement;
                    if (null != L_PrintMe)
                    {
                        L_Device = L_PrintMe.VeryTop;
                    }
                }
                // The override is checked on the original device, not on VeryTop, and the value
                // returned by OverrideForReport is passed back to RestoreOverride after writing.
                IReportOverride L_VirtualConn = _Entry.Device as IReportOverride;
                bool L_bOverride = false;
                if (null != L_VirtualConn)
                {
                    L_bOverride = L_VirtualConn.OverrideForReport();
                }


                // Several properties can share a ColName, and later non-empty values win. Example:
                // values "5", then "", then "7" for "Addr". "5" is stored, "" is skipped, and "7"
                // replaces it and logs a duplicate. A null stored first is replaced silently.
                Hashtable L_ValueHash = new Hashtable();

                for (int I = 0; I < L_RowInfo.DeviceSettingsTable.Length; I++)
                {
                    SettingsProperty L_Prop =
                        L_RowInfo.DeviceSettingsTable[I];

                    // A column whose read throws is left out of the hash, so its cell is not
                    // written for this entry.
                    try
                    {
                        if (m_ReportCI != null)
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = m_SaveCI;
                        }
                        object L_Value = FileAndPropertyHelper.GetTagValue(
                            L_Device,
                            L_Prop.Format,
                            L_Prop.DbType);
                        if (m_ReportCI != null)
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = m_ReportCI;
                        }
                        if (L_ValueHash.Contains(L_Prop.ColName))
                        {
                            if ((null == L_Value) ||
                                (L_Value is string && ((string)L_Value == string.Empty)))
                            {
                                continue;
                            }

                            object L_Prev = L_ValueHash[L_Prop.ColName];
                            if (null != L_Prev)
                            {
                                if (false == (L_Prev is string
                                    && (string)L_Prev == string.Empty))
                                {

                                    OwnerCallbacks.Log(
                                        string.Format(
                                            ResourceText.GetText(
                                            "LordelinGr_Duplicate_entries_for_column_0_on_1"),
                                            L_Prop.ColName,
                                            L_Device.ID),
                                        RenvaRex.DBID.DefaultDBID,
                                        0);
                                }
                            }
                        }
                        L_ValueHash[L_Prop.ColName] = L_Value;

                    }
                    catch (Exception)
                    {
                    }
                }

                // Hashtable order is not column order. The first enumerated name that finds a
                // single-column cell fixes the data row, and every other column writes on that
                // same row whatever row its own header is on.
                System.Collections.IDictionaryEnumerator L_ValueEnum = L_ValueHash.GetEnumerator();
                while (true == L_ValueEnum.MoveNext())
                {
                    string PropertyName = (string)L_ValueEnum.Key;
                    try
                    {
                        // The cache lives for a whole tab, so each name's cell is found once;
                        // names with no cell are searched again for every entry.
                        IRange L_CellToWriteTo = _PropertyLocationHash[PropertyName] as IRange;
                        if (null == L_CellToWriteTo)
                        {
                            // The key has to match the "'Sheet'!Name" form built in WriteWorkbook;
                            // it works because the copied sheet keeps the template's tab name.
                            string L_FullName = string.Format(
                                "'{0}'!{1}",
                                _Current.Name,
                                PropertyName);
                            IName L_Name = this.m_DefaultSheets[
                                L_FullName] as IName;
                            if (null != L_Name)
                            {
                                try
                                {
                                    // RefersToRange can throw for names that do not point to
                                    // cells, and that case is treated as no match.
                                    L_CellToWriteTo = L_Name.RefersToRange;
                                }
                                catch
                                {
                                    L_CellToWriteTo = null;
                                }
                            }
                            if (null == L_CellToWriteTo)
                            {
                                // Falls back to the first cell whose text matches the column name,
                                // treating the template header text as the anchor.
                                L_CellToWriteTo = _Current.FindFirst(
                                    PropertyName,
                                    ExcelFindType.Text);
                            }
                            if (null != L_CellToWriteTo)
                            {
                                _PropertyLocationHash[PropertyName] =
                                    L_CellToWriteTo;
                            }
                        }
                        // Only single-column targets are used; a name covering several columns is
                        // ignored for this value.
                        if ((null != L_CellToWriteTo)
                            && (L_CellToWriteTo.Columns.Length == 1))
                        {
                            // -1 means no start row is set yet for this tab; the caller passes the
                            // same variable for every entry.
                            if (-1 == _WriteDataOnRow)
                            {
                                // Find out how many new rows we need
                                // entered.
                                _WriteDataOnRow = L_CellToWriteTo.Row;
                                // A header merged over rows 3 and 4 moves the start to 4, so the
                                // first entry writes on row 5.
                                if (null != L_CellToWriteTo.MergeArea)
                                {
                                    _WriteDataOnRow = _WriteDataOnRow
                                        + (
                                        L_CellToWriteTo.MergeArea.Rows.Length
                                        - 1);
                                }
                                // Inserts one row fewer than the entry count because the template
                                // row under the header takes one entry. Example: header on row 3
                                // and 5 entries insert 4 rows at row 4. Entries then write rows 4
                                // to 8, and the template's old row 4 moves down to 8.
                                if (1 < _InsertCount)
                                {

                                    _Current.InsertRow(
                                        _WriteDataOnRow + 1,
                                        _InsertCount - 1, ExcelInsertOptions.FormatAsBefore);
                                }
                            }
                            // Data lands one row below the header or its merge area. The caller
                            // increments _WriteDataOnRow after every entry, including entries that
                            // wrote nothing, once the start row is set, so row positions track
                            // entry order.
                            _Current[_WriteDataOnRow + 1, L_CellToWriteTo.Column].Value2 =
                                L_ValueEnum.Value;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // Puts the report culture back even when the write throws.
                        if (null != m_ReportCI)
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = m_ReportCI;
                        }
                    }
                }

                if (null != L_VirtualConn)
                {
                    L_VirtualConn.RestoreOverride(L_bOverride);
                }

            }
        }

        /// <summary>
        /// Handles entries whose subtype has ContainsTable false. Each column goes to the top-left
        /// cell of the template name "'Sheet'!ColName", and columns without such a name are
        /// skipped. Null or empty values leave the template's content in place, and later entries
        /// that hit the same name overwrite earlier ones.
        /// </summary>
        internal void WriteNamedValues(
            IWorksheet _Current,
            ReportRow _Entry)
        {
            SettingsTabSubtype L_RowInfo = _Entry.Info;
            for (int I = 0; I < L_RowInfo.DeviceSettingsTable.Length; I++)
            {
                SettingsProperty L_Prop = L_RowInfo.DeviceSettingsTable[I];

                try
                {
                    string L_FullName = string.Format(
                        "'{0}'!{1}",
                        _Current.Name,
                        L_Prop.ColName);

                    IName L_Name = this.m_DefaultSheets[
                                L_FullName] as IName;
                    if (null == L_Name)
                    {
                        continue;
                    }

                    IRange L_CellToWriteTo = L_Name.RefersToRange;

                    if (null == L_CellToWriteTo)
                    {
                        continue;
                    }
                    // The saved culture is in effect only while the value is read; the report
                    // culture is set again before the cell is written.
                    if (null != m_ReportCI)
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = m_SaveCI;
                    }
                    object L_Value = FileAndPropertyHelper.GetTagValue(
                    _Entry.Device as IProjectNode,
                    L_Prop.Format,
                    L_Prop.DbType);
                    if (m_ReportCI != null)
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = m_ReportCI;
                    }
                    if (null != L_Value)
                    {
                        if (false == (L_Value is string && ((string)L_Value == string.Empty)))
                        {
                            _Current[
                                L_CellToWriteTo.Row,
                                L_CellToWriteTo.Column].Value2 = L_Value;
                        }
                    }

                }
                catch (Exception)
                {
                }
                finally
                {
                    if (null != m_ReportCI)
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = m_ReportCI;
                    }
                }
            }

        }

        /// <summary>
        /// Takes the template route when XlsFileName is set. Otherwise it opens ReportFileName as
        /// an Excel 8.0 workbook through Jet with HDR=Yes, so the first row holds column names. It
        /// creates one table per tab and inserts one row per entry. A failed open is logged and
        /// ends the write.
        /// </summary>
        internal void WriteReport()
        {
            if (!string.IsNullOrEmpty(XlsFileName))
            {
                WriteWorkbook();
                return;
            }

            OleDbConnection L_TheConnection = new OleDbConnection();
            L_TheConnection.ConnectionString =
                string.Format(
                    "Provider=Microsoft.Jet.Oledb.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes\"",
                    ReportFileName);

            if (L_TheConnection.State == System.Data.ConnectionState.Closed)
            {
                try
                {
                    L_TheConnection.Open();
                }
                catch (Exception E)
                {
                    OwnerCallbacks.Log(
                        E.Message,
                        RenvaRex.DBID.DefaultDBID,
                        0);
                    return;
                }
            }

            foreach (ReportTab L_TableDescription in Tabs)
            {
                if (null != L_TableDescription.Rows)
                {
                    // A tab whose CREATE TABLE fails gets no INSERTs.
                    if (true == this.CreateTable(
                        false,
                        L_TableDescription,
                        L_TheConnection))
                    {
                        // One command is reused for all rows of a tab, so its text and parameters
                        // are reset for each row.
                        OleDbCommand L_Cmd = new OleDbCommand(null, L_TheConnection);

                        StringBuilder L_Builder = new StringBuilder();

                        foreach (ReportRow L_Entry in
                            L_TableDescription.Rows)
                        {
                            SettingsTabSubtype L_RowInfo = L_Entry.Info;
                            L_Builder.Length = 0;
                            L_Cmd.Parameters.Clear();
                            // The cached prefix lists only this class's columns, not the tab-wide
                            // union, so each INSERT names just the columns this row supplies.
                            L_Builder.Append(
                                L_TableDescription.GetInsertStatement(
                                L_RowInfo.ClassName));
                            if (0 == L_Builder.Length)
                            {
                                // Skip bad rows.
                                continue;
                            }
                            L_Builder.Append(") VALUES (");

                            // Values are read in DeviceSettingsTable order, which is the order the
                            // cached prefix listed them in.
                            for (int I = 0; I < L_RowInfo.DeviceSettingsTable.Length; I++)
                            {
                                SettingsProperty L_Prop =
                                    L_RowInfo.DeviceSettingsTable[I];
                                try
                                {
                                    object L_Value = FileAndPropertyHelper.GetTagValue(
                                    L_Entry.Device as IProjectNode,
                                    L_Prop.Format,
                                    L_Prop.DbType);

                                    if (0 < I)
                                    {
                                        L_Builder.Append(", ");
                                    }
                                    // Non-null values become a positional "?" with the value's
                                    // ToString text as the parameter, so 42 is sent as "42". Null
                                    // becomes a literal NULL with no parameter, which keeps
                                    // parameters matched to placeholders, since OLE DB binds them
                                    // by position and ignores the "?" names.
                                    if (null != L_Value)
                                    {
                                        L_Builder.Append("?");
                                        L_Cmd.Parameters.AddWithValue(
                                            "?",
                                            L_Value.ToString());
                                    }
                                    else
                                    {
                                        L_Builder.Append(
                                            "NULL");
                                    }
                                }
                                catch (Exception E)
                                {
                                    OwnerCallbacks.Log(
                                        E.Message,
                                        RenvaRex.DBID.DefaultDBID,
                                        0);
                                }
                            }
                            try
                            {
                                L_Builder.Append(")");
                                L_Cmd.CommandText = L_Builder.ToString();
                                L_Cmd.ExecuteNonQuery();
                            }
                            catch (Exception E)
                            {
                                OwnerCallbacks.Log(
                                    E.Message,
                                    RenvaRex.DBID.DefaultDBID,
                                    0);
                            }

                        }

                    }
                }
            }
            L_TheConnection.Close();
        }

        private static object oReadOnly = System.Type.Missing;



        /// <summary>
        /// Opens the template read-only, creates a new one-sheet workbook, and indexes the
        /// template's defined names. It then copies each populated tab's sheet and fills it,
        /// removes the starting blank sheet, and saves the result to ReportFileName. Every handled
        /// failure is logged, and the thread culture goes back to the saved one at the end.
        /// </summary>
        internal void WriteWorkbook()
        {
            try
            {
                ExcelEngine excelEngine = new ExcelEngine();

                IApplication iApplication = excelEngine.Excel;
                if (null == iApplication)
                    return;

                if (!LicenseOk(iApplication))
                {
                    return;
                }
                // A single starting sheet lets the blank sheet at index 0 be removed after the
                // copies are appended.
                iApplication.SheetsInNewWorkbook = 1;

                IWorkbook DefaultWorkbook = iApplication.Workbooks.OpenReadOnly(XlsFileName);
                if (null == DefaultWorkbook)
                {
                    // Early exits restore the saved culture here themselves.
                    System.Threading.Thread.CurrentThread.CurrentCulture = m_SaveCI;
                    return;
                }

                IWorkbook SourceWorkbook = iApplication.Workbooks.Add();


                if (null == SourceWorkbook)
                {
                    DefaultWorkbook.Close();
                    System.Threading.Thread.CurrentThread.CurrentCulture = m_SaveCI;
                    return;
                }
                IWorksheet SourceWorksheet = SourceWorkbook.Worksheets[SourceWorkbook.Worksheets.Count - 1];

                this.m_DefaultSheets.Clear();
                // Keys each name by the sheet it points to. For example, RefersToR1C1
                // "='Devices'!R3C2" split on '=', quote and '!' gives "Devices" and "R3C2", so the
                // key is "'Devices'!Name"; Scope is used only when the split yields nothing. A
                // duplicate key makes Add throw, the catch swallows it, and the first name stays.
                foreach (IName L_Name in DefaultWorkbook.Names)
                {
                    try
                    {
                        string L_SheetName = L_Name.Scope;
                        string[] L_ReferTo = L_Name.RefersToR1C1.Split(
                            @"='!".ToCharArray(),
                            StringSplitOptions.RemoveEmptyEntries);
                        if ((null != L_ReferTo) && (0 < L_ReferTo.Length))
                        {
                            L_SheetName = L_ReferTo[0];
                        }
                        string L_FullName = string.Format(
                            "'{0}'!{1}",
                            L_SheetName,
                            L_Name.Name);
                        m_DefaultSheets.Add(
                            L_FullName,
                            L_Name);
                    }
                    catch
                    {
                    }
                }

                foreach (ReportTab L_TableDescription in Tabs)
                {
                    try
                    {
                        if (null != L_TableDescription.Rows)
                        {
                            // Tabs without a matching template sheet are skipped.
                            IWorksheet L_Current = DefaultWorkbook.Worksheets[L_TableDescription.TabName];
                            if (null == L_Current)
                            {
                                continue;
                            }
                            _ = L_Current[1, 1, L_Current.Rows.Length, L_Current.Columns.Length];

                            // AddCopy appends the sheet to the new workbook; the copy is looked up
                            // again by the same tab name and written in place of the read-only
                            // template.
                            SourceWorkbook.Worksheets.AddCopy(L_Current);
                            IWorksheet L_CurrentTemp = SourceWorkbook.Worksheets[L_TableDescription.TabName];
                            if (null == L_CurrentTemp)
                            {
                                continue;
                            }

                            ReportRow L_Entry;
                            // This hash is to prevent us from looking for the same thing more than once.
                            Hashtable L_WriteDestinations = new Hashtable();
                            // Each tab starts with no data row and an empty cell cache.
                            int L_WriteDataOnRow = -1;

                            foreach (ReportRow L_Entry_Loopvar in
                                L_TableDescription.Rows)
                            {
                                L_Entry = L_Entry_Loopvar;
                                if (true == L_Entry.Info.ContainsTable)
                                {
                                    // The insert count is the tab's full row count, including
                                    // entries routed to named cells.
                                    this.WriteRowValues(
                                        L_CurrentTemp,
                                        L_Entry,
                                        L_WriteDestinations,
                                        L_TableDescription.Rows.Count,
                                        ref L_WriteDataOnRow);
                                }
                                else
                                {
                                    WriteNamedValues(
                                        L_CurrentTemp,
                                        L_Entry);
                                }
                                if (-1 != L_WriteDataOnRow)
                                {
                                    L_WriteDataOnRow++;
                                }
                            }
                        }
                    }
                    catch (Exception E)
                    {
                        OwnerCallbacks.Log(
                                E.Message,
                                RenvaRex.DBID.DefaultDBID,
                                0);
                    }

                }
                try
                {
                    // If SaveAs fails, the workbook is still closed and the error is logged.
                    SourceWorkbook.Worksheets[0].Remove();
                    SourceWorkbook.SaveAs(ReportFileName);
                    SourceWorkbook.Close();
                }
                catch (Exception E)
                {
                    OwnerCallbacks.Log(
                        E.Message,
                        RenvaRex.DBID.DefaultDBID,
                        0);
                    SourceWorkbook.Close();
                }
                DefaultWorkbook.Close();
                excelEngine.Dispose();

            }

            catch (Exception E)
            {
                OwnerCallbacks.Log(
                    E.Message,
                    RenvaRex.DBID.DefaultDBID,
                    0);
            }

            // Runs after success and after a logged failure, resetting the culture captured at
            // construction.
            System.Threading.Thread.CurrentThread.CurrentCulture = m_SaveCI;
        }

    }

    /// <summary>
    /// One report tab. Rows keeps entries in add order, InsertStatements holds one INSERT prefix
    /// per class name, and ColumnsByName with UniqueColumns gathers the tab-wide column set in
    /// first-seen order.
    /// </summary>
    public class ReportTab
    {
        public string TabName;
        public SettingsProperty[] Columns;
        public ArrayList Rows = new ArrayList();
        // This hash is to make sure we don't repeat header information.
        protected Hashtable InsertStatements = new Hashtable();
        // And this hash is to keep track of what header items we've seen.
        protected Hashtable ColumnsByName = new Hashtable();
        // Accumulate the list in here.
        protected ArrayList UniqueColumns = new ArrayList();

        public ReportTab(
            string _TabName)
        {
            TabName = _TabName;
        }

        /// <summary>
        /// On a class's first row it caches an unterminated prefix, which WriteReport completes
        /// with ") VALUES (". Example: class A with Name and Addr, then class B with Name and
        /// Speed. A gets "INSERT INTO [Tab$] ([Name], [Addr]", and the union becomes Name, Addr,
        /// Speed. A trimmed name keeps the type and width of the first SettingsProperty that used
        /// it.
        /// </summary>
        public void AddRow(
            SettingsTabSubtype _RowInfo,
            object _Device)
        {
            Rows.Add(new ReportRow(
                _RowInfo,
                _Device));

            if (false == InsertStatements.Contains(_RowInfo.ClassName))
            {
                StringBuilder L_InsertKeyword = new StringBuilder();
                L_InsertKeyword.AppendFormat(
                    "INSERT INTO [{0}$] (",
                    _RowInfo.TabName);

                for (int I = 0; I < _RowInfo.DeviceSettingsTable.Length; I++)
                {
                    SettingsProperty Props = _RowInfo.DeviceSettingsTable[I];
                    if (0 < I)
                    {
                        L_InsertKeyword.Append(", ");
                    }
                    // Remove trailing/leading spaces.
                    string L_BaseName = Props.ColName.Trim();

                    // Put it in brackets to preserve spaces.
                    L_InsertKeyword.AppendFormat("[{0}]",
                        L_BaseName);

                    SettingsProperty L_SeenIt = ColumnsByName[
                        L_BaseName] as SettingsProperty;
                    if (null == L_SeenIt)
                    {
                        ColumnsByName[L_BaseName] = Props;
                        UniqueColumns.Add(Props);
                    }
                }
                InsertStatements[
                    _RowInfo.ClassName] = L_InsertKeyword.ToString();
            }
        }

        /// <summary>
        /// Columns stays null until this runs, and rows added afterwards are not reflected until it
        /// runs again.
        /// </summary>
        public void ResolveColumns()
        {
            // This sets Columns to all of the properties for 
            // the entries added to this slice of the settings report.
            Columns = UniqueColumns.ToArray(typeof(SettingsProperty)) as SettingsProperty[];
        }

        /// <summary>
        /// Unknown class names give an empty string, which WriteReport treats as a row to skip.
        /// </summary>
        public string GetInsertStatement(
            string _ClassName)
        {
            object L_Result = InsertStatements[_ClassName];
            if (L_Result is string)
            {
                return (string)L_Result;
            }

            return string.Empty;
        }
    }

    /// <summary>
    /// Pairs a device object with the subtype that says which tab and columns it fills.
    /// </summary>
    public class ReportRow
    {
        public SettingsTabSubtype Info;
        public object Device;

        public ReportRow(
            SettingsTabSubtype _RowInfo,
            object _Device)
        {
            Info = _RowInfo;
            Device = _Device;
        }


    }

}
