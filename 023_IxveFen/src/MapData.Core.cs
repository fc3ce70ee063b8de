// The core of MapData: the mapping-table setup that its constructor and grid handlers call, taken
// over from the same-named members of MapDataGrid (the same grid on its own form), the loading of
// each lookup table, and the voltage map tab built from the four voltage field-type tables.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using TELTERIX;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace IxveFen
{
    public partial class MapData
    {
        private string m_ProjectPathAndName;

        /// <summary>The four voltage tables of the voltage map tab, with the relation each hangs from.</summary>
        private static readonly string[][] VoltageTables =
        {
            new[] { "NominalFieldTypes", "Relation1" },
            new[] { "OperatingFieldTypes", "Operating Voltage" },
            new[] { "MaxOperatingFieldTypes", "Max Operating Voltage" },
            new[] { "LowSideFieldTypes", "Low Side Voltage" },
        };

        /// <summary>
        /// Sets up the mapping table tab as MapDataGrid sets up its grid; the constructor has built
        /// the form already. A non-empty ProjectPathAndName loads both mapping tables from the Jet
        /// database (and keeps m_con open for the other tabs); an empty path uses the caller's
        /// DataSet. A PDE import shows the mappings read-only.
        /// </summary>
        private void InitMyProps(ref DataSet dsMap, string ProjectPathAndName, string FieldTable, string NameOfThirdParty, bool ReadOnly, bool norritixDistribution)
        {
            m_ProjectPathAndName = ProjectPathAndName;

            m_sTableMap = "TableMap";
            m_sFieldMap = "FieldMap";
            ThirdPartyName = NameOfThirdParty;

            m_GU = new TELTERIX.NortaNo();

            m_FieldTable = FieldTable;
            mk_BlockedColor = Color.Lavender;
            mk_ReadonlyColor = Color.FromKnownColor(KnownColor.Control);

            m_ReadOnly = ReadOnly;

            // An empty path skips the database entirely, so m_con, m_adTable and m_adField stay
            // null. Later code checks m_con before touching the database.
            if (ProjectPathAndName != string.Empty)
            {
                RefreshData(ProjectPathAndName);
            }
            else
            {
                m_dsMap = dsMap;
            }

            // These three steps run after m_dsMap is set. Create3PFieldValueLists reads the
            // FieldMap table, and the element lists decide which field lists exist.
            CreateListOfNORRITIXTables(norritixDistribution);
            CreateNORRITIXFieldLists(norritixDistribution);
            Create3PFieldValueLists();

            if (ProjectPathAndName != string.Empty)
            {
                ultraGrid1.DataSource = m_dsMap;
            }
            else
            {
                ultraGrid1.DataSource = m_dsMap.Tables[m_sTableMap];
            }

            // Both calls index Bands[1], so the bound source must expose the TableField relation
            // as a child band.
            InitMyLayout(m_sTableMap);
            InitMyLayout(m_sFieldMap);

            // Blocked rows are coloured first. In read-only mode SetReadOnlyRows then repaints
            // every row, so the read-only colour wins.
            SetBlockedRows();

            SetReadOnlyRows();
            if (m_ReadOnly)
            {
                btnSaveMappingTable.Visible = false;
                btnOK.Visible = false;
                btnCancel.Text = "&Close";
            }

            // Every table row starts collapsed, so m_CurrentExpandedRow can safely start as null.
            // The context menu and the Delete and Insert keys do nothing until a row is expanded.
            for (UltraGridRow oRow = ultraGrid1.GetRow(ChildRow.First); oRow != null; oRow = oRow.GetSibling(SiblingRow.Next))
            {
                oRow.Expanded = false;
            }

            m_CurrentExpandedRow = null;
            m_MappingChanged = false;

            // Guard flag that stops ultraGrid1_AfterCellUpdate from re-entering when it writes
            // cells itself.
            m_IsInAfterCellUpdate = false;
        }

        /// <summary>
        /// Opens the Jet database and fills TableMap and FieldMap, linking them by Table3P to
        /// WSOrTable3P. Only update commands are generated explicitly. An OleDbException is shown
        /// to the user and thrown on, so the form is not built on a missing DataSet.
        /// </summary>
        private void RefreshData(string ProjectPathAndName)
        {
            OleDbCommand cmd;
            string oleDBProperties;

            try
            {
                oleDBProperties = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;
                m_con = new OleDbConnection();
                m_con.ConnectionString = oleDBProperties;

                m_con.Open();
                // For ArcGIS, the row whose Field3P is OBJECTID is rewritten before loading, so it
                // always maps to the element's key property. Index 0 is used for distribution
                // elements and index 33 otherwise; the same pair of indices is used in
                // AfterCellUpdate and CreateNORRITIXFieldLists. Any failure here is swallowed, so
                // loading continues.
                if(ThirdPartyName=="ArcGIS")
                {
                    try
                    {
                        TormeLia.ETCommonProps m_oDevice;
                        string oleCommandText;

                        OleDbCommand oCommand = new OleDbCommand();
                        oCommand.CommandType = CommandType.Text;
                        oCommand.Connection = m_con;

                        if(m_norritixDist)
                        {
                            m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(TELTERIX.E_Num.norritixDISTDISTRIBUTEDLOAD), m_norritixDist);
                            oleCommandText = string.Format("UPDATE {0} SET [NORRITIXField] = '{1}' WHERE Trim([Field3P]) = 'OBJECTID'",
                                            m_sFieldMap, m_oDevice.PropNames[0]);
                        }
                        else
                        {
                            m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(TELTERIX.E_Num.norritixLUMPEDLOAD), m_norritixDist);
                            oleCommandText = string.Format("UPDATE {0} SET [NORRITIXField] = '{1}' WHERE Trim([Field3P]) = 'OBJECTID'",
                                            m_sFieldMap, m_oDevice.PropNames[33]);

                        }
                        m_oDevice = null;

                        oCommand.CommandText = oleCommandText;
                        oCommand.ExecuteNonQuery();

                        oCommand.Dispose();
                        oCommand = null;
                    }
                    catch
                    {
                    }
                }
                m_dsMap = new DataSet();

                cmd = new OleDbCommand();
                cmd.CommandType = CommandType.Text;
                cmd.Connection = m_con;
                cmd.CommandText = string.Format("SELECT * FROM {0}", m_sTableMap);
                m_adTable = new OleDbDataAdapter();
                m_adTable.SelectCommand = cmd;

                OleDbCommandBuilder cb = new OleDbCommandBuilder(m_adTable);
                m_adTable.UpdateCommand = cb.GetUpdateCommand();

                m_adTable.Fill(m_dsMap, m_sTableMap);

                cmd = new OleDbCommand();
                cmd.CommandType = CommandType.Text;
                cmd.Connection = m_con;
                cmd.CommandText = string.Format("SELECT * FROM {0}", m_sFieldMap);
                m_adField = new OleDbDataAdapter();
                m_adField.SelectCommand = cmd;

                cb = new OleDbCommandBuilder(m_adField);
                m_adField.UpdateCommand = cb.GetUpdateCommand();

                m_adField.Fill(m_dsMap, m_sFieldMap);

                // This relation is what gives the grid its second band. It throws if any FieldMap
                // row names a 3P table missing from TableMap, and that exception is not an
                // OleDbException.
                DataRelation relTableField = new DataRelation("TableField",
                                                            m_dsMap.Tables[m_sTableMap].Columns["Table3P"],
                                                            m_dsMap.Tables[m_sFieldMap].Columns["WSOrTable3P"]);

                m_dsMap.Relations.Add(relTableField);
            }
            catch (OleDbException e)
            {
                MessageBox.Show(e.Message, "MapData - Refresh Data");
                throw;
            }
        }

        /// <summary>
        /// Builds the sorted "NORRITIXTables" drop-down. Names starting with "NV" and components
        /// invalid for this third party are left out, and a trailing blank entry allows an unmapped
        /// choice. Every name needs at least two characters, or Substring throws.
        /// </summary>
        private void CreateListOfNORRITIXTables(bool norritixDistribution)
        {
            int numElements;
            if(norritixDistribution)
            {
                numElements = m_GU.DistElementNames.Length;
            }
            else
            {
                numElements = m_GU.ElementNames.Length;
            }
            string[] sortedList = new string[numElements];
            if(norritixDistribution)
            {
                Array.Copy(m_GU.DistElementNames, 0, sortedList, 0, numElements);
            }
            else
            {
                Array.Copy(m_GU.ElementNames, 0, sortedList, 0, numElements);
            }
            Array.Sort(sortedList);

            ultraGrid1.DisplayLayout.ValueLists.Add("NORRITIXTables");
            ValueListItem vli;

            ValueList valueList = ultraGrid1.DisplayLayout.ValueLists["NORRITIXTables"];

            for (int i = 0; i < numElements; i++)
            {
                if ((sortedList[i].Trim().Substring(0, 2).ToUpper().CompareTo("NV") != 0) && IsValidComp(sortedList[i]))
                {
                    vli = new ValueListItem();
                    vli.DisplayText = sortedList[i];
                    vli.DataValue = sortedList[i];
                    valueList.ValueListItems.Add(vli);
                }
            }

            vli = new ValueListItem();
            vli.DisplayText = " ";
            vli.DataValue = " ";
            valueList.ValueListItems.Add(vli);
        }

		/// <summary>
		/// Builds one value list per offered element, named exactly as the element, that holds its
		/// sorted property names. The key property and "NV" names are left out, and a blank entry
		/// is added last. The parameter hides the field of the same name.
		/// </summary>
		private void CreateNORRITIXFieldLists(bool m_norritixDist)
		{
            string[] unsortedList;
            int numElements;
            bool isDist = m_norritixDist;
            if(m_norritixDist)
            {
                unsortedList = m_GU.DistElementNames;
            }
            else
            {
                unsortedList = m_GU.ElementNames;
            }
            numElements = unsortedList.Length;

            for (int i = 0; i < numElements; i++)
            {
                if ((unsortedList[i].Trim().Substring(0, 2).ToUpper().CompareTo("NV") != 0) && IsValidComp(unsortedList[i]))
                {
                    isDist = m_norritixDist;
                    bool isSharedDistOrCndt = SharedDistElement(unsortedList[i]);
                    TormeLia.ETCommonProps m_oDevice;
                    if (m_norritixDist && isSharedDistOrCndt != false)
                    {
                        // isDist is false only for this shared element, so the key-property index
                        // used below follows the definition chosen for it.
                        isDist = false;
                        m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(unsortedList[i]), isDist);
                    }
                    else if (isDist && isSharedDistOrCndt == false)
                    {
                        m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(unsortedList[i], isDist), isDist);
                    }
                    else
                    {
                        m_oDevice = new TormeLia.ETCommonProps(m_GU.DevXMLTag(unsortedList[i]), isDist);
                    }
                    int m_numprops = m_oDevice.PropNames.Length;
                    string[] sortedList = new string[m_numprops];
                    Array.Copy(m_oDevice.PropNames, 0, sortedList, 0, m_numprops);

                    //Renamed <rpm> in Induction Machine to <poles>
                    if (ThirdPartyName == "SPEL" && unsortedList[i] == "Induction Machine")
                    {
                        int j = 0;
                        foreach (var item in sortedList)
                        {
                            if (item.ToString() == "RPM")
                            {
                                sortedList[j] = "Poles";
                                break;
                            }
                            j++;
                        }
                    }

                    Array.Sort(sortedList);

                    ultraGrid1.DisplayLayout.ValueLists.Add(unsortedList[i]);
                    ValueList valueList = ultraGrid1.DisplayLayout.ValueLists[unsortedList[i]];

                    for (int j = 0; j < m_numprops; j++)
                    {
                        if (sortedList[j].Trim().Length < 2 || sortedList[j].Trim().Substring(0, 2).ToUpper().CompareTo("NV") != 0)
                        {
                            string devName;
                            if (isDist)
                            {
                                devName = m_oDevice.PropNames[0];
                            }
                            else
	                        {
                                devName = m_oDevice.PropNames[33];
                            }

                            // The key property, at index 0 or 33 as in RefreshData, is left out of
                            // the drop-down because the ArcGIS OBJECTID row fills it in
                            // automatically.
                            if (sortedList[j].Trim() == devName)
                            {
                                continue;
                            }

                            ValueListItem vli = new ValueListItem();
                            vli.DataValue = sortedList[j];
                            vli.DisplayText = sortedList[j];
                            valueList.ValueListItems.Add(vli);
                        }
                    }
                    ValueListItem vlith = new ValueListItem();
                    vlith.DisplayText = " ";
                    vlith.DataValue = " ";
                    valueList.ValueListItems.Add(vlith);
                }
            }
		}

		/// <summary>
		/// Groups the 3P field names that are already mapped into one list per 3P table, leaving
		/// out blocked ones, and sorts each ascending. Duplicate names across rows appear more than
		/// once.
		/// </summary>
		private void Create3PFieldValueLists()
		{
			m_3PFieldValueLists = new ValueListsCollection(null);

			for (int i=0; i<m_dsMap.Tables[m_sFieldMap].Rows.Count; i++)
			{
				string strTable = m_dsMap.Tables[m_sFieldMap].Rows[i]["WSorTable3P"].ToString();

				if (!m_3PFieldValueLists.Exists(strTable))
				{
					m_3PFieldValueLists.Add(strTable);
				}

				ValueList vl = m_3PFieldValueLists[strTable];
				
				string strField = m_dsMap.Tables[m_sFieldMap].Rows[i]["Field3P"].ToString();
				if (!IsBlocked(strField))
				{
					ValueListItem li = new ValueListItem();
					li.DataValue = strField;
					li.DisplayText = strField;

					vl.ValueListItems.Add(li);
				}
			}

			foreach (ValueList vlf in m_3PFieldValueLists)
			{
				vlf.SortStyle = ValueListSortStyle.Ascending;
			}
		}

		/// <summary>
		/// Sets up one band. Called once per band name, but the shared settings at the top are
		/// applied on both calls. Bands[1] must exist.
		/// </summary>
		private void InitMyLayout(string BandName)
		{
			ultraGrid1.DisplayLayout.Override.AllowColSizing = AllowColSizing.Free;
			ultraGrid1.DisplayLayout.AutoFitColumns = true;

			ultraGrid1.DisplayLayout.Bands[0].HeaderVisible = false;
			ultraGrid1.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.Select;
			ultraGrid1.DisplayLayout.Bands[1].Override.HeaderClickAction = HeaderClickAction.SortSingle;

			if (BandName.CompareTo(m_sTableMap) == 0)
			{
				UltraGridColumn oColumn;
				
				oColumn = ultraGrid1.DisplayLayout.Bands[0].Columns["Table3P"];
				oColumn.Header.Caption = string.Format("{0} Equipment", m_s3PName);
				oColumn.CellActivation = Activation.NoEdit;

				oColumn = ultraGrid1.DisplayLayout.Bands[0].Columns["NORRITIXTable"];
				oColumn.Header.Caption = "NORRITIX Element";

                // Only ArcGIS lets the user pick the NORRITIX element. The list is validated against
                // "NORRITIXTables", which is built in CreateListOfNORRITIXTables.
                if(ThirdPartyName == "ArcGIS")
                {
                    oColumn.Style = ColumnStyle.DropDownValidate;
                    oColumn.ValueList = ultraGrid1.DisplayLayout.ValueLists["NORRITIXTables"];
                }

                else
                {
                    oColumn.CellActivation = Activation.NoEdit;
                }
			}
			else if (BandName.CompareTo(m_sFieldMap) == 0)
			{
				UltraGridColumn oColumn;

				// All FieldMap columns are hidden first, and then only the ones used here are
				// shown again.
				foreach (UltraGridColumn col in ultraGrid1.DisplayLayout.Bands[1].Columns)
				{
					col.Hidden = true;
				}

				oColumn = ultraGrid1.DisplayLayout.Bands[1].Columns["WSOrTable3P"];
				oColumn.Hidden = true;

				// 3P Field
				oColumn = ultraGrid1.DisplayLayout.Bands[1].Columns["Field3P"];
				oColumn.Hidden = false;
				oColumn.Header.Caption = string.Format("{0} Field", m_s3PName);
				oColumn.Style = ColumnStyle.DropDown;

				// NORRITIX Field
				oColumn = ultraGrid1.DisplayLayout.Bands[1].Columns["NORRITIXField"];
				oColumn.Hidden = false;
				oColumn.Header.Caption = "NORRITIX Field";
				oColumn.Style = ColumnStyle.DropDownList;

				// Adding a value list with the name "MappingDirection" a second time would fail.
				// This method runs once for the FieldMap band, so it is added only once.
				if (ThirdPartyName == "SPEL")
				{
					ultraGrid1.DisplayLayout.ValueLists.Add("MappingDirection");
					ValueList vlMapDir = ultraGrid1.DisplayLayout.ValueLists["MappingDirection"];
					
					ValueListItem vli = new ValueListItem();
					vli.DisplayText = "From NORRITIX to SPEL";
					vli.DataValue = "0";		// Not Importable
					vlMapDir.ValueListItems.Add(vli);

					vli = new ValueListItem();
					vli.DisplayText = "From SPEL to NORRITIX";
					vli.DataValue = "1";		// Importable
					vlMapDir.ValueListItems.Add(vli);

					vli = new ValueListItem();
					vli.DisplayText = "Both Directions";
					vli.DataValue = "2";		// Both importable and exportable
					vlMapDir.ValueListItems.Add(vli);

					oColumn = ultraGrid1.DisplayLayout.Bands[1].Columns["MappingDirection"];
					if (oColumn != null)
					{
						oColumn.Hidden = false;
						oColumn.Header.Caption = "Mapping Direction";
						oColumn.Style = ColumnStyle.DropDownList;
						oColumn.ValueList = ultraGrid1.DisplayLayout.ValueLists["MappingDirection"];
					}
				}

				UpdateFieldList();
				Update3PFieldList();
			}
		}

		private void UpdateFieldList()
		{
			UpdateFieldList("");
		}

		/// <summary>
		/// Points the NORRITIXField drop-down at the value list named after the element. An empty
		/// argument is resolved from the active row's parent, or from the first row when none is
		/// active. Unknown or invalid elements clear the list.
		/// </summary>
		private void UpdateFieldList(string NORRITIXTable)
		{
			if (NORRITIXTable.Trim().Length == 0)
			{
				UltraGridRow oTableRow;
				if (ultraGrid1.ActiveRow == null)
				{
					oTableRow =  ultraGrid1.GetRow(ChildRow.First);
				}
				else
				{
					oTableRow = ultraGrid1.ActiveRow.ParentRow;
				}
				if (oTableRow == null)
				{
					oTableRow = ultraGrid1.ActiveRow;
				}
				if (oTableRow != null)
				{
					NORRITIXTable = Convert.ToString(oTableRow.Cells["NORRITIXTable"].Value);
				}
			}

			UltraGridColumn col = ultraGrid1.DisplayLayout.Bands[1].Columns["NORRITIXField"];

            // "Induction Machine" with any spacing or casing is looked up under the "Induction
            // Motor" list name.
            if (NORRITIXTable.ToUpper().Replace(" ", "") == "INDUCTIONMACHINE")
            {
                NORRITIXTable = "Induction Motor";
            }
			if (NORRITIXTable.Trim().Length > 0 && IsValidComp(Convert.ToString(NORRITIXTable.Trim())))
			{
				// Indexing by a name for which no list was created in CreateNORRITIXFieldLists is
				// not guarded here. IsValidComp only filters by third party.
				col.ValueList = ultraGrid1.DisplayLayout.ValueLists[NORRITIXTable];
			}
			else
			{
				col.ValueList = null;		// Set to blank
			}
			
			m_PresentTable = NORRITIXTable;
		}

		private void Update3PFieldList()
		{
			Update3PFieldList("");
		}

		/// <summary>
		/// Same resolution as UpdateFieldList, but it picks the list of 3P field names collected
		/// for that table.
		/// </summary>
		private void Update3PFieldList(string Table3P)
		{
			if (Table3P.Trim().Length == 0)
			{
				UltraGridRow oTableRow;
				if (ultraGrid1.ActiveRow == null)
				{
					oTableRow =  ultraGrid1.GetRow(ChildRow.First);
				}
				else
				{
					oTableRow = ultraGrid1.ActiveRow.ParentRow;
				}
				if (oTableRow == null)
				{
					oTableRow = ultraGrid1.ActiveRow;
				}
				if (oTableRow != null)
				{
					Table3P = Convert.ToString(oTableRow.Cells["Table3P"].Value);
				}
			}

			UltraGridColumn col = ultraGrid1.DisplayLayout.Bands[1].Columns["Field3P"];
			if (Table3P.Trim().Length > 0)
			{
				col.ValueList = m_3PFieldValueLists[Table3P];
			}
			else
			{
				col.ValueList = null;		// Set to blank
			}
			
			m_Present3PTable = Table3P;
		}

		/// <summary>
		/// In read-only mode, greys out and locks every table and field row. Otherwise nothing is
		/// done.
		/// </summary>
		private void SetReadOnlyRows()
		{
			if (!m_ReadOnly)
			{
				return;
			}

			UltraGridRow oTableRow, oFieldRow;

			for (oTableRow = ultraGrid1.GetRow(ChildRow.First); oTableRow != null; oTableRow = oTableRow.GetSibling(SiblingRow.Next))
			{
				oTableRow.Appearance.BackColor = mk_ReadonlyColor;
				oTableRow.Activation = Activation.NoEdit;

				for (oFieldRow = oTableRow.GetChild(ChildRow.First); oFieldRow != null; oFieldRow = oFieldRow.GetSibling(SiblingRow.Next))
				{
					oFieldRow.Appearance.BackColor = mk_ReadonlyColor;
					oFieldRow.Activation = Activation.NoEdit;
				}
			}
		}

		private void SetBlockedRows()
		{
			UltraGridRow oFieldRow;

            for (var oTableRow = ultraGrid1.GetRow(ChildRow.First); oTableRow != null; oTableRow = oTableRow.GetSibling(SiblingRow.Next))
			{
				for (oFieldRow = oTableRow.GetChild(ChildRow.First); oFieldRow != null; oFieldRow = oFieldRow.GetSibling(SiblingRow.Next))
				{
					if (IsBlocked(Convert.ToString(oFieldRow.Cells["Field3P"].Value)))
					{
						oFieldRow.Appearance.BackColor = mk_BlockedColor;
						oFieldRow.Activation = Activation.NoEdit;
					}
				}
			}
		}

		/// <summary>
		/// A field is blocked when it is a GUID-style field, when it is OBJECTID under ArcGIS, or
		/// when its Blocked flag is set in m_FieldTable. The GUID check runs before m_con, so it
		/// also applies without a database. With no connection, any other field counts as not
		/// blocked.
		/// </summary>
		private bool IsBlocked(string Field3P)
		{
            if (Field3P == "OtiGUID" || Field3P == "OTI GUID" || Field3P == "OTI  GUID" )
            {
                return true;
            }
			if(m_con == null)
				return false;
            if (ThirdPartyName == "ArcGIS")
            {
                if ((Field3P.ToUpper(new CultureInfo("en-US", false))) == "OBJECTID")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
			string strSQL;
			object oBlocked;

			OleDbCommand oCommand = new OleDbCommand();
			oCommand.CommandType = CommandType.Text;
			oCommand.Connection = m_con;

			// Single quotes are doubled, so names containing an apostrophe still form valid Jet
			// SQL. No row, or a DBNull, is treated as not blocked.
			strSQL = string.Format("SELECT [Blocked] FROM {0} WHERE Trim([ExactName]) = '{1}'",
				m_FieldTable, Field3P.Trim().Replace("'", "''"));
			oCommand.CommandText = strSQL;

			oBlocked = oCommand.ExecuteScalar();
			oCommand.Dispose();
			oCommand = null;

			return oBlocked != null && (bool)oBlocked;
		}

		public string ThirdPartyName
		{
			get
			{
				return m_s3PName;
			}
			// The captions are updated only once the columns exist. The constructor sets this
			// before binding, so InitMyLayout sets the captions again.
			set
			{
				m_s3PName = value;
				if (ultraGrid1.DisplayLayout.Bands[0].Columns.IndexOf("Table3P") >= 0)
				{
					ultraGrid1.DisplayLayout.Bands[0].Columns["Table3P"].Header.Caption = string.Format("{0} Equipment", m_s3PName);
					ultraGrid1.DisplayLayout.Bands[1].Columns["Field3P"].Header.Caption = string.Format("{0} Field", m_s3PName);
				}
			}
		}

		/// <summary>
		/// Restricts the elements offered to the listed third parties. Any other name, including
		/// ArcGIS, accepts every element.
		/// </summary>
		private bool IsValidComp(string CompName)
		{
			if (m_s3PName == "Selvevio" || m_s3PName == "MSAccess" || m_s3PName =="MSExcel")
			{
				if (CompName == m_GU.DevName(TELTERIX.E_Num.norritixLUMPEDLOAD) ||		// Load
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixINDMOTOR) ||		// Motor
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||		// 2W Xfmr
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixBUS) ||			// Bus
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixUNIVERSALRELAY) ||		// Relay
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixHVCB) ||		// HVCB 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixFUSE) ||		// Fuse 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixMULTIMETER) ||		// PMeter 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixRECLOSER) ||	// Recloser 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXLINE) ||	// Segment
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixDCLUMPLOAD) ||		// DC Lump Load
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixBATTERY) ||	// Battery
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER))		// Inverter
				{
					return true;
				}
				return false;
			}
            else if (m_s3PName == "e-DPP")
            {
                if (CompName == m_GU.DevName(TELTERIX.E_Num.norritixLUMPEDLOAD) ||		// Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINDMOTOR) ||		// Motor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||		// 2W Xfmr
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBUS) ||			// Bus
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixUNIVERSALRELAY) ||		// Relay
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixHVCB) ||		// HVCB 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixFUSE) ||		// Fuse 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixMULTIMETER) ||		// PMeter 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixRECLOSER) ||	// Recloser 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXLINE) ||	// Segment
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixDCLUMPLOAD) ||		// DC Lump Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBATTERY) ||	// Battery
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER) ||	// Inverter
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixUTIL) ||         // Power Grid
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSYNMOTOR) ||    // Syncronous Motor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSYNGEN) ||     // Syncronous Machine
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixPVARRAY) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM3W) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSINGLESWITCH) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||	// CB-Type Link
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixDOUBLESWITCH)
                    )
                {
                    return true;
                }
                return false;
            }
			else if (m_s3PName == "SPEL")
			{
				if (CompName == m_GU.DevName(TELTERIX.E_Num.norritixLUMPEDLOAD) ||		// Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixIMPEDANCE) ||      // Branch
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixUTIL) ||			// Source
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINDMOTOR) ||		// Motor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSYNMOTOR) ||    // Syncronous Machine
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||		// 2W Xfmr
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBUS) ||         // Bus
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixUNIVERSALRELAY) ||		// Relay
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM2W) ||	// Transformer Winding
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixFUSE) ||		// Fuse 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixMULTIMETER) ||		// PMeter
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixRECLOSER) ||	// Recloser 
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixXLINE) ||	// Segment
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixDCLUMPLOAD) ||		// DC Lump Load
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixBATTERY) ||	// Battery
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixXFORM3W) ||
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||		// LVCB 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixLVCB) ||	// CB-Type Link
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixSINGLESWITCH) ||		// SPS
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixDOUBLESWITCH) ||		// DPS
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixMOV) ||	// Arrester
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixCONTACTOR) ||
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixREACTOR) ||		// Reactor
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER) ||	// Inverter
					CompName == m_GU.DevName(TELTERIX.E_Num.norritixHVCB) ||		// HVCB 
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixSINGLESWITCH) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixINVERTER) ||
                    CompName == m_GU.DevName(TELTERIX.E_Num.norritixCAPACITOR)
					)
				{
					return true;
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Elements that keep the non-distribution device definition even in distribution mode. The
		/// names must match the element names exactly.
		/// </summary>
		private bool SharedDistElement(string SharedElement)
		{
            if (SharedElement == "Two Winding Transformer" ||
                SharedElement == "HVCB" ||
                SharedElement == "Bus" ||
                SharedElement == "Lumped Load" ||
                SharedElement == "Induction Motor" ||
                SharedElement == "Synchronous Motor" ||
                SharedElement == "Power Grid" ||
                SharedElement == "Synchronous Generator" ||
                SharedElement == "BusDuct")
                return true;
            else
                return false;
		}

        /// <summary>
        /// Loads one lookup table of the project database into ds under its own name, as
        /// PhaseMapGrid loads the phase table: the table name goes into sTable, the connection and
        /// an adapter with an insert command come back for the later save. An OleDbException is
        /// shown and leaves the out values as far as they got.
        /// </summary>
        private void RefreshData(string ProjectPathAndName, ref string sTable, string TableName, ref OleDbConnection con, ref OleDbDataAdapter adapter, ref DataSet ds)
        {
            RefreshData(ProjectPathAndName, ref sTable, TableName, ref con, ref adapter, ref ds, true);
        }

        /// <summary>
        /// As above; with NewDataSet false the table is added to the DataSet the caller passes in,
        /// so several tables can share one DataSet, connection and adapter.
        /// </summary>
        private void RefreshData(string ProjectPathAndName, ref string sTable, string TableName, ref OleDbConnection con, ref OleDbDataAdapter adapter, ref DataSet ds, bool NewDataSet)
        {
            try
            {
                sTable = TableName;
                if (con == null)
                {
                    con = new OleDbConnection();
                    con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ProjectPathAndName;
                }
                if (con.State != ConnectionState.Open)
                {
                    con.Open();
                }
                if (NewDataSet || ds == null)
                {
                    ds = new DataSet();
                }

                OleDbCommand cmd = new OleDbCommand();
                cmd.Connection = con;
                cmd.CommandType = CommandType.TableDirect;
                cmd.CommandText = TableName;
                adapter = new OleDbDataAdapter(cmd);
                OleDbCommandBuilder builder = new OleDbCommandBuilder(adapter);
                adapter.InsertCommand = builder.GetInsertCommand();
                adapter.Fill(ds, TableName);
            }
            catch (OleDbException e)
            {
                MessageBox.Show(e.Message, "MapData - Refresh Data");
            }
        }

        /// <summary>
        /// Object-ID fields of the GIS source (OBJECTID, OID) are filled by the importer itself.
        /// </summary>
        private bool IsOID(string Field3P)
        {
            string name = Convert.ToString(Field3P).Trim().ToUpper(new CultureInfo("en-US", false));
            return name == "OBJECTID" || name == "OID";
        }

        /// <summary>
        /// Fills the voltage map tab: one Elements row per GIS equipment (and subtype) named in the
        /// stored voltage mappings or in the voltages the caller collected from the GIS, and under
        /// each the voltage codes of the four field types with their NORRITIX value and unit. A code
        /// the caller found that has no stored mapping comes in with an empty NORRITIX value. With
        /// Refresh set, the tables are emptied first.
        /// </summary>
        private void CreateVoltageMap(bool Refresh)
        {
            if (Refresh)
            {
                foreach (DataTable t in voltageMapDataSet.Tables)
                {
                    t.Rows.Clear();
                }
            }
            DataTable elements = voltageMapDataSet.Tables["Elements"];
            List<AllVoltagesMap>[] stored = { dictNomVolt, dictOpVolt, dictMaxOpVolt, dictTransVolt };
            Dictionary<string, Hashtable>[] found = { htNominalVoltage, htOperatingVoltage, htMaxOperatingVoltage, htLowSideVoltage };

            for (int i = 0; i < VoltageTables.Length; i++)
            {
                DataTable table = voltageMapDataSet.Tables[VoltageTables[i][0]];
                if (i > 0 && !voltageMapDataSet.Relations.Contains(VoltageTables[i][1]))
                {
                    voltageMapDataSet.Relations.Add(new DataRelation(VoltageTables[i][1], elements.Columns["ArcGis"], table.Columns["ArcGISEquipment"], false));
                }
                if (stored[i] != null)
                {
                    foreach (AllVoltagesMap map in stored[i])
                    {
                        AddVoltage(elements, table, map.GISEquipment, map.Subtype, map.VoltageCode, map.ActualGISVoltage, map.NorritixEditorValue, map.VoltageUnit);
                    }
                }
                if (found[i] != null)
                {
                    foreach (KeyValuePair<string, Hashtable> equipment in found[i])
                    {
                        foreach (DictionaryEntry code in equipment.Value)
                        {
                            AddVoltage(elements, table, equipment.Key, "", Convert.ToString(code.Key), Convert.ToString(code.Value), "", "");
                        }
                    }
                }
            }
            gridGroupingControl2.DataSource = elements;
        }


        /// <summary>Adds a voltage code under its equipment unless that code is there already.</summary>
        private void AddVoltage(DataTable elements, DataTable table, string equipment, string subtype, string code, string gisValue, string norritixValue, string unit)
        {
            if (equipment.Trim().Length == 0)
            {
                return;
            }
            if (elements.Rows.Find(equipment) == null)
            {
                string element;
                ElementMapping.TryGetValue(equipment, out element);
                elements.Rows.Add(equipment, element ?? "", subtype);
            }
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToString(row["ArcGISEquipment"]) == equipment && Convert.ToString(row["ArcGISCode"]) == code)
                {
                    return;
                }
            }
            DataRow r = table.NewRow();
            r["ArcGISCode"] = code;
            r["ArcGISValue"] = gisValue;
            r["NORRITIXValue"] = norritixValue;
            r["NORRITIXVoltageUnit"] = unit;
            r["ArcGISEquipment"] = equipment;
            table.Rows.Add(r);
            if (norritixValue.Length > 0)
            {
                NorritixVoltages.Add(norritixValue);
            }
        }

        /// <summary>
        /// Writes the voltage map tab back: each of the four field-type tables that the project
        /// database holds is emptied and refilled from the tab, one row per voltage code.
        /// </summary>
        private void SaveVoltageMapChanges()
        {
            DataTable elements = voltageMapDataSet.Tables["Elements"];
            foreach (string[] names in VoltageTables)
            {
                if (!TableExist(m_con, names[0]))
                {
                    continue;
                }
                OleDbCommand delete = new OleDbCommand(string.Format("DELETE FROM {0}", names[0]), m_con);
                delete.ExecuteNonQuery();
                foreach (DataRow row in voltageMapDataSet.Tables[names[0]].Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    DataRow element = elements.Rows.Find(row["ArcGISEquipment"]);
                    OleDbCommand insert = new OleDbCommand(string.Format(
                        "INSERT INTO {0} (GISEquipment, VoltageCode, ActualGISVoltage, ETAPEditorValue, VoltageUnit, Subtype) VALUES (?, ?, ?, ?, ?, ?)", names[0]), m_con);
                    insert.Parameters.AddWithValue("@GISEquipment", Convert.ToString(row["ArcGISEquipment"]));
                    insert.Parameters.AddWithValue("@VoltageCode", Convert.ToString(row["ArcGISCode"]));
                    insert.Parameters.AddWithValue("@ActualGISVoltage", Convert.ToString(row["ArcGISValue"]));
                    insert.Parameters.AddWithValue("@ETAPEditorValue", Convert.ToString(row["NORRITIXValue"]));
                    insert.Parameters.AddWithValue("@VoltageUnit", Convert.ToString(row["NORRITIXVoltageUnit"]));
                    insert.Parameters.AddWithValue("@Subtype", element == null ? "" : Convert.ToString(element["Subtype"]));
                    insert.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Reads the voltage tables again and rebuilds the voltage map tab from them.</summary>
        private void RefreshVoltageMap()
        {
            FillVoltageDataFromDB();
            CreateVoltageMap(true);
        }

        /// <summary>
        /// Reads the mapping tables again and rebinds the mapping grid, as the constructor bound it.
        /// </summary>
        private void RefreshMapping()
        {
            if (m_ProjectPathAndName == null || m_ProjectPathAndName.Length == 0)
            {
                return;
            }
            RefreshData(m_ProjectPathAndName);
            ultraGrid1.DataSource = m_dsMap;
            InitMyLayout(m_sTableMap);
            InitMyLayout(m_sFieldMap);
            SetBlockedRows();
            SetReadOnlyRows();
            m_CurrentExpandedRow = null;
        }
    }
}
