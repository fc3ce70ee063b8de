/*
 * Shows a dialog for editing and running named macros, each an ordered list of scenario entries
 * with Active and Pause flags, kept in files by a FenbeRex.StudyFileManager. The combo box chooses
 * the current macro, and edID holds its name. Changing the selection first saves any pending edits
 * to the old macro and then loads the new one into macroSet, which the grid shows through a
 * DataView sorted by Ordinal. The grid is never edited directly: the Insert, Add, Delete, Up, Down
 * and header-click handlers change macroSet's rows and keep the ordinals at 1..n. Run passes the
 * form to a frmProgress dialog, and the public IProjectHost members give it the active scenario
 * names and pause flags and forward run, open and stop requests to host.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuasaRia
{
	/// <summary>
	/// Most public members either read the grid's current DataView or pass straight through to
	/// host, so results from them follow the view's current sort order.
	/// </summary>
	public class frmMacro: Form, FenbeRex.IProjectHost
	{
		private frmProgress progressForm;
		/// <summary>
		/// firstSelection stays true until the first combo selection event has run, so that event
		/// does not load a macro before frmMacro_Load has created macroSet; isRunning is true from
		/// Run until SetProgressActiveStatus(false).
		/// </summary>
		private bool firstSelection, isRunning;
		/// <summary>
		/// Source of the project path and name whenever projectPath and projectName are not both
		/// non-empty, and the target of every run, help and LF-results call.
		/// </summary>
		private FenbeRex.ScenarioHost host;
		private FenbeRex.StudyFileManager fileManager;
		/// <summary>
		/// When false, the grid columns are made read-only, the Scenario column becomes plain text
		/// instead of a combo, and every editing button and mouse toggle stays off.
		/// </summary>
		private bool canEdit = true;
		/// <summary>
		/// scenarioListSet holds one "Item" row per scenario id and supplies the combo column's
		/// choices; macroSet holds the rows of the macro named in edID.
		/// </summary>
		private DataSet scenarioListSet;
		private DataTable scenarioListTable;
		private DataSet macroSet;
		private DataTable macroTable;
		/// <summary>
		/// Left empty by the first two constructors, which makes every load and list call fall back
		/// to host's project path and name.
		/// </summary>
		private string projectPath = string.Empty, projectName = string.Empty;
		private DataGridTableStyle tableStyle;
		private DataGrid dataGridScenarios;
		private Button btnCopy;
		private Button btnNew;
		private TextBox edID;
		private Button btnRun;
		private Button btnDel;
		private ComboBox cmbAllList;
		private Button btnCancel;
		private Button btnOK;
		private Button btnNext;
		private Button btnHelp;
		private Button btnPrev;
		private Button btnInsert;
		private Button btnDelete;
		private Button btnUp;
		private Button btnDown;
		private Button btnRename;
		private GroupBox groupBox1;
		private Label label1;
		private GroupBox groupBox2;
		private Button btnAdd;
		private CheckBox checkBoxDumpLFResults;
		private Button buttonLFResultsView;
		private Button buttonLFResultsBrowse;
		private TextBox textLFResultsPath;
		private Button buttonLFResultsClear;
		private Button btnView;
		/// <summary>
		/// Grid display column indexes, matching the order in which SetupTableStyle adds its column
		/// styles (Ordinal, Active, Scenario, Pause). The underlying table is indexed differently:
		/// the code reads the scenario name at row index 1 and the Active flag at index 2.
		/// </summary>
		private int activeColumn=1,pauseColumn=3,ordinalColumn=0,itemColumn=2;
		/// <summary>
		/// Copied from the progress form after each MacroRunNextScenario call and returned by
		/// IsRunFinished.
		/// </summary>
		private bool runFinished=false;
		private Container components=null;

		public frmMacro()
		{
			InitializeComponent();
			runFinished=false;
		}

		/// <summary>
		/// Editable constructor. btnOK and btnNew follow canEdit, and the other buttons are set by
		/// FillMacroCombo according to how many macros exist.
		/// </summary>
		public frmMacro( FenbeRex.ScenarioHost myParent, bool canEdit)
		{
			this.canEdit = canEdit;
			InitializeComponent();

			btnOK.Enabled = this.canEdit;
			btnNew.Enabled = this.canEdit;

			firstSelection = true;
			isRunning = false;
			host = myParent;
			fileManager = new FenbeRex.StudyFileManager( host );
			fileManager.RemoveLegacyScenarios( host.GetProjectPath(), host.GetProjectName() );

			// FillMacroCombo runs before Load, so setting the combo's SelectedIndex fires
			// cmbAllList_SelectedIndexChanged. The firstSelection flag keeps that event from
			// touching macroSet, which is still null at this point.
			edID.Text = FillMacroCombo( 0 );
			btnView.Enabled = false;
			runFinished=false;
		}

		/// <summary>
		/// View-only constructor for an explicit project. FillMacroCombo runs before the disabling
		/// lines because it would otherwise re-enable Run and the editing buttons; the disables
		/// must come last.
		/// </summary>
		public frmMacro( FenbeRex.ScenarioHost myParent, bool canEdit, string projectPath, string projectName)
		{
			this.canEdit = canEdit;
			this.projectPath = projectPath;
			this.projectName = projectName;
			InitializeComponent();

			firstSelection = true;
			isRunning = false;
			host = myParent;
			fileManager = new FenbeRex.StudyFileManager( host );
			fileManager.RemoveLegacyScenarios( projectPath, projectName);

			edID.Text = FillMacroCombo( 0 );
			btnOK.Enabled = false;
			btnNew.Enabled = false;
			btnRun.Enabled = false;
			btnAdd.Enabled = false;
			btnCopy.Enabled = false;
			btnDelete.Enabled = false;
			btnRename.Enabled = false;
			btnRun.Enabled = false;
			btnView.Enabled = false;
			checkBoxDumpLFResults.Enabled = false;

			buttonLFResultsClear.Enabled = false;
			buttonLFResultsView.Enabled = false;
			buttonLFResultsBrowse.Enabled = false;

			runFinished=false;
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources;
			resources = new ComponentResourceManager(typeof(frmMacro));
			dataGridScenarios = new DataGrid();
			btnCopy = new Button();
			btnNew = new Button();
			edID = new TextBox();
			btnRun = new Button();
			btnDel = new Button();
			cmbAllList = new ComboBox();
			btnCancel = new Button();
			btnOK = new Button();
			btnNext = new Button();
			btnHelp = new Button();
			btnPrev = new Button();
			btnInsert = new Button();
			btnDelete = new Button();
			btnUp = new Button();
			btnDown = new Button();
			btnRename = new Button();
			groupBox1 = new GroupBox();
			label1 = new Label();
			groupBox2 = new GroupBox();
			btnView = new Button();
			btnAdd = new Button();
			checkBoxDumpLFResults = new CheckBox();
			buttonLFResultsView = new Button();
			buttonLFResultsBrowse = new Button();
			textLFResultsPath = new TextBox();
			buttonLFResultsClear = new Button();

			((ISupportInitialize)(dataGridScenarios)).BeginInit();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			this.SuspendLayout();

			resources.ApplyResources(dataGridScenarios, "dataGridScenarios");
			dataGridScenarios.DataMember = "";
			dataGridScenarios.HeaderForeColor = SystemColors.ControlText;
			dataGridScenarios.Name = "dataGridScenarios";
			dataGridScenarios.ReadOnly = true;
			dataGridScenarios.KeyDown += new KeyEventHandler( dataGridScenarios_KeyDown );
			dataGridScenarios.KeyPress += new KeyPressEventHandler( dataGridScenarios_KeyPress );
			dataGridScenarios.MouseUp += new MouseEventHandler( dataGridScenarios_MouseUp );
			dataGridScenarios.MouseClick += new MouseEventHandler( dataGridScenarios_MouseClick );

			resources.ApplyResources(btnCopy, "btnCopy");
			btnCopy.Name = "btnCopy";
			btnCopy.Click += new EventHandler( btnCopy_Click );

			resources.ApplyResources(btnNew, "btnNew");
			btnNew.Name = "btnNew";
			btnNew.Click += new EventHandler( btnNew_Click );

			resources.ApplyResources(edID, "edID");
			edID.Name = "edID";
			edID.ReadOnly = true;

			resources.ApplyResources(btnRun, "btnRun");
			btnRun.Name = "btnRun";
			btnRun.Click += new EventHandler( btnRun_Click );

			resources.ApplyResources(btnDel, "btnDel");
			btnDel.Name = "btnDel";
			btnDel.Click += new EventHandler( btnDel_Click );

			resources.ApplyResources(cmbAllList, "cmbAllList");
			cmbAllList.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbAllList.Name = "cmbAllList";
			cmbAllList.SelectedIndexChanged += new EventHandler( cmbAllList_SelectedIndexChanged );

			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Name = "btnCancel";

			resources.ApplyResources(btnOK, "btnOK");  
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Name = "btnOK";
			btnOK.Click += new EventHandler( btnOK_Click );

			resources.ApplyResources(btnNext, "btnNext");
			btnNext.Name = "btnNext";
			btnNext.Click += new EventHandler( btnNext_Click );

			resources.ApplyResources(btnHelp, "btnHelp");
			btnHelp.Name = "btnHelp";
			btnHelp.Click += new EventHandler( btnHelp_Click );

			resources.ApplyResources(btnPrev, "btnPrev");
			btnPrev.Name = "btnPrev";
			btnPrev.Click += new EventHandler( btnPrev_Click );

			resources.ApplyResources(btnInsert, "btnInsert");
			btnInsert.Name = "btnInsert";
			btnInsert.Click += new EventHandler( btnInsert_Click );

			resources.ApplyResources(btnDelete, "btnDelete");
			btnDelete.Name = "btnDelete";
			btnDelete.Click += new EventHandler( btnDelete_Click );
			btnDelete.MouseUp += new MouseEventHandler( btnDelete_MouseUp );

			resources.ApplyResources(btnUp, "btnUp");
			btnUp.Name = "btnUp";
			btnUp.Click += new EventHandler( btnUp_Click );

			resources.ApplyResources(btnDown, "btnDown");
			btnDown.Name = "btnDown";
			btnDown.Click += new EventHandler( btnDown_Click );

			resources.ApplyResources(btnRename, "btnRename");
			btnRename.Name = "btnRename";
			btnRename.Click += new EventHandler( btnRename_Click );

			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(btnCopy);
			groupBox1.Controls.Add(btnNew);
			groupBox1.Controls.Add(btnDel);
			groupBox1.Controls.Add(btnRename);
			groupBox1.Controls.Add(edID);
			groupBox1.Controls.Add(label1);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;

			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";

			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(btnView);
			groupBox2.Controls.Add(btnDelete);
			groupBox2.Controls.Add(btnInsert);
			groupBox2.Controls.Add(btnAdd);
			groupBox2.Controls.Add(btnUp);
			groupBox2.Controls.Add(btnDown);
			groupBox2.Controls.Add(dataGridScenarios);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;

			resources.ApplyResources(btnView, "btnView");
			btnView.Name = "btnView";
			btnView.UseVisualStyleBackColor = true;
			btnView.Click += new EventHandler( btnView_Click );

			resources.ApplyResources(btnAdd, "btnAdd");
			btnAdd.Name = "btnAdd";
			btnAdd.Click += new EventHandler( btnAdd_Click );

			resources.ApplyResources(checkBoxDumpLFResults, "checkBoxDumpLFREsults");
			checkBoxDumpLFResults.Name = "checkBoxDumpLFREsults";
			checkBoxDumpLFResults.UseVisualStyleBackColor = true;

			resources.ApplyResources(buttonLFResultsView, "buttonLFResultsView");
			buttonLFResultsView.Name = "buttonLFResultsView";
			buttonLFResultsView.Click += new EventHandler( buttonLFResultsView_Click );

			resources.ApplyResources(buttonLFResultsBrowse, "buttonLFResultsBrowse");
			buttonLFResultsBrowse.Name = "buttonLFResultsBrowse";
			buttonLFResultsBrowse.Click += new EventHandler( buttonLFResultsBrowse_Click );

			resources.ApplyResources(textLFResultsPath, "textLFResultsPath");
			textLFResultsPath.Name = "textLFResultsPath";
			textLFResultsPath.ReadOnly = true;

			resources.ApplyResources(buttonLFResultsClear, "buttonLFResultsClear");
			buttonLFResultsClear.Name = "buttonLFResultsClear";
			buttonLFResultsClear.Click += new EventHandler( buttonLFResultsClear_Click );

			resources.ApplyResources(this, "$this");
			this.Controls.Add(buttonLFResultsClear);
			this.Controls.Add(buttonLFResultsView);
			this.Controls.Add(buttonLFResultsBrowse);
			this.Controls.Add(textLFResultsPath);
			this.Controls.Add(checkBoxDumpLFResults);
			this.Controls.Add(groupBox1);
			this.Controls.Add(btnRun);
			this.Controls.Add(cmbAllList);
			this.Controls.Add(btnCancel);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnNext);
			this.Controls.Add(btnHelp);
			this.Controls.Add(btnPrev);
			this.Controls.Add(groupBox2);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMacro";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Closed += new EventHandler( frmMacro_Closed );
			this.Load += new EventHandler( frmMacro_Load );

			((ISupportInitialize)(dataGridScenarios)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Builds the data once the window exists. It loads the scenario list and the current
		/// macro, then binds the grid through a view sorted by Ordinal that refuses new rows,
		/// deletes and edits, so all changes go through the button handlers.
		/// </summary>
		private void frmMacro_Load(object sender, EventArgs e)
		{
			scenarioListSet = new DataSet();
			scenarioListTable = new DataTable();
			macroSet = new DataSet();
			macroTable = new DataTable();
			// An explicit project is used only when both path and name are non-empty; otherwise
			// host supplies them. LoadMacroList below makes the same choice.
			if (projectPath.Length>0 && projectName.Length>0)
			{
				LoadScenarioList( projectPath, projectName);
			}
			else
			{  
				LoadScenarioList( host.GetProjectPath(), host.GetProjectName() );
			}
			// The macro DataSet must get its schema from CreateMacroDataSet before LoadMacroList
			// fills it with the rows of the macro named in edID.
			fileManager.CreateMacroDataSet( ref macroSet);
			if (projectPath.Length > 0 && projectName.Length > 0)
			{
				fileManager.LoadMacroList(projectPath, projectName, edID.Text, ref macroSet);
			}
			else
			{
				fileManager.LoadMacroList(host.GetProjectPath(), host.GetProjectName(), edID.Text, ref macroSet);
			}
			// Both sets name their table "List", which is also the MappingName that
			// SetupTableStyle gives the grid style.
			scenarioListTable=scenarioListSet.Tables["List"];
			macroTable=macroSet.Tables["List"];

			int cntr2,rec13;
			// In view-only mode every column of the macro table is marked read-only as well as the
			// grid. A null macroTable is skipped.
			if( !canEdit)
			{
				dataGridScenarios.ReadOnly = true;
				if( null!=macroTable)
				{
					rec13 = macroTable.Columns.Count;
					for (cntr2 = 0; cntr2<rec13; cntr2 ++)
					{
						macroTable.Columns[ cntr2].ReadOnly = true;
					}
				}
			}

			tableStyle = new DataGridTableStyle();
			SetupTableStyle( tableStyle);
			// The view is set to refuse adding, deleting and editing, but InsertRow and
			// btnDelete_Click still change the underlying table directly, and the sort by Ordinal
			// makes those changes appear in order.
			DataView view = new DataView( macroTable);
			view.Sort="Ordinal ASC";
			view.AllowNew = false;
			view.AllowDelete = false;
			view.ListChanged += new ListChangedEventHandler(this.OnListChanged);
			view.AllowEdit = false;	//don't allow user to edit datagrid directly.
			dataGridScenarios.CaptionText = String.Empty;
			dataGridScenarios.DataSource = view;
			dataGridScenarios.DataMember = "";

			dataGridScenarios.TableStyles.Add( tableStyle);

			// Renumbers ordinals loaded from file so that the view's sort agrees with table
			// position.
			FixOrdinals();

			// Starts the LF results controls from host's settings. The button states depend on
			// whether the saved file path exists.
			checkBoxDumpLFResults.Checked = host.GetAppendLfResults();
			textLFResultsPath.Text = host.GetGlobalLfResultsPath();
			UpdateLfResultsButtons();
		}

		/// <summary>
		/// Renumbers each row's Ordinal to its table position plus one. For example, rows loaded
		/// with 1, 3, 4 become 1, 2, 3. Rows that are already correct are left untouched, so they
		/// create no change to save.
		/// </summary>
		private void FixOrdinals()
		{
			// 
			// If rows happen to have incorrect order, update the ordinals.
			// 
			for (int i=0; i< macroSet.Tables[0].Rows.Count; i++) {
				// The cast requires the Ordinal column to hold Int32 values; a null or other type
				// throws here.
				int ordinal = (int)macroSet.Tables[0].Rows[i]["Ordinal"];
				if (ordinal != i+1) {
					macroSet.Tables[0].Rows[i]["Ordinal"] = i+1;
				}
			}
		}

		protected void OnListChanged(object sender, ListChangedEventArgs args)
		{
			switch(args.ListChangedType)
			{
				case ListChangedType.ItemAdded:
					break;
				case ListChangedType.ItemDeleted:
					break;
				case ListChangedType.ItemChanged:
					break;
			}
		}

		/// <summary>
		/// Saves only in edit mode and only when a macro is selected. The LF results append flag
		/// and path are pushed to host in every case, and the button's DialogResult then closes the
		/// form.
		/// </summary>
		private void btnOK_Click( object sender, EventArgs e)
		{
			if( edID.Text!="" && canEdit)
			{
    			// AcceptChanges marks every row as unchanged before SaveMacro receives the whole
    			// DataSet.
    			macroSet.AcceptChanges();
				string sourdir = host.GetProjectPath();
				string sourfile = host.GetProjectName();
				string macroname = edID.Text, sErrMsg;
				DataSet data = macroSet;
				sErrMsg = fileManager.SaveMacro(sourdir, sourfile, macroname, data);
  				// A null or empty result from SaveMacro means success; any other text is shown in
  				// an error box, and the form still closes.
  				if (!String.IsNullOrEmpty(sErrMsg))
				{
					String tmpstr = String.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_save_macro_0"), sErrMsg);
					MessageBox.Show(tmpstr, FenbeRex.ResourceStrings.GetResourceString("Macro1"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			//
			// Add the additional parameters for hooking in LF results.
			//
			host.SetAppendLfResults(checkBoxDumpLFResults.Checked);
			host.SetGlobalLfResultsPath(textLFResultsPath.Text);
		}

		/// <summary>
		/// Rebuilds scenarioListSet from the id string returned by the file manager, one "Item" row
		/// per non-empty id, sorted with EtapStringComparer.
		/// </summary>
		private void LoadScenarioList( string path, string name)
		{
			// Clear removes the rows of any earlier table, but the table is then replaced by a
			// newly created "List" table.
			scenarioListSet.Clear();

			string strList = fileManager.GetScenarioIds( path, name);
			string strList_wrk;

			// remove duplicate lines.
			if(strList.Length>0)
			{
				// Collapses runs of newlines one pass at a time. "a\n\n\nb" becomes "a\n\nb" after
				// the first Replace and "a\nb" after the second, so the loop repeats until no
				// "\n\n" remains.
				while(strList.IndexOf("\n\n")>-1)
				{
					strList_wrk = strList.Replace("\n\n", "\n");
					strList = strList_wrk;
				}
			}

			string [] strLines;
			IComparer myComparer = new FenbeRex.EtapStringComparer( host);
			// Tabs split entries just as newlines do, so an id list separated by tabs gives the
			// same rows.
			strLines = strList.Split( new char[] { '\n','\t' });


			Array.Sort(strLines, myComparer);

			scenarioListTable = CreateListTable();
			scenarioListSet.Tables.Add(scenarioListTable);

			DataRow newrow;				
			foreach(string line in strLines)
			{
				// Empty pieces, such as the one after a trailing newline, are skipped.
				if(line.Length>0 && '\n'!=line[0])
				{
					newrow = scenarioListTable.NewRow();
					newrow[0]=line;
					scenarioListTable.Rows.Add(newrow);
				}
			}

		}

		/// <summary>
		/// Makes the one-column "List" table used for the scenario choices. Its name must match the
		/// lookups in Load and SetupTableStyle.
		/// </summary>
		private DataTable CreateListTable()
		{
			// Creates the tableResults DataTable
			DataTable todotable = new DataTable("List");

			// Creates the Results column
			DataColumn todocol = new DataColumn("Item", Type.GetType("System.String"));
			todotable.Columns.Add(todocol);

			return todotable;
		}

		/// <summary>
		/// Defines the grid's four columns in display order: Ordinal, Active, Scenario, Pause. Each
		/// column style reports edits through OnItemChanged and is also hooked to the grid's
		/// MouseUp event.
		/// </summary>
		private void SetupTableStyle( DataGridTableStyle style)
		{
			Graphics graphics=Graphics.FromHwnd( this.Handle);
			// Average character width in the form's font: the width of the 26 capital letters
			// divided by 26. If that string measures 182 pixels, charWidth is 7 and the Scenario
			// column below is 140 pixels wide.
			int charWidth=(int)(graphics.MeasureString("ABCDEFGHIJKLMNOPQRSTUVWXYZ", this.Font).Width/26);
			scenarioListTable=scenarioListSet.Tables["List"];
			macroTable=macroSet.Tables["List"];

			// A DataGrid applies a table style only to a list whose name matches, so this must
			// equal the macro table's name, "List".
			style.MappingName = "List";

			FenbeRex.TextColumnStyle bb=new FenbeRex.TextColumnStyle(0);
			bb.ReadOnly = true;
			bb.MappingName = "Ordinal";
			bb.HeaderText = FenbeRex.ResourceStrings.GetResourceString("Order");
			bb.Width = 70;
			bb.AddItemChangedHandler(new FenbeRex.ItemChangedHandler(OnItemChanged));
			dataGridScenarios.MouseUp += new MouseEventHandler(bb.HandleMouseUp);

			style.GridColumnStyles.Add(bb);					

			FenbeRex.CheckColumnStyle bc=new FenbeRex.CheckColumnStyle(1);
			bc.FalseValue = false;
			bc.TrueValue = true;
			bc.MappingName = "Active";
			bc.Width = 70;
			bc.HeaderText = "Active";
			bc.AllowNull = false;
			bc.AddItemChangedHandler(new FenbeRex.ItemChangedHandler(OnItemChanged));
			dataGridScenarios.MouseUp += new MouseEventHandler(bc.HandleMouseUp);

			style.GridColumnStyles.Add(bc);

			// In edit mode the Scenario cell is a combo bound to scenarioListTable's "Item"
			// column, so only listed scenario ids can be chosen; in view-only mode it is read-only
			// text.
			if( canEdit)
			{
				FenbeRex.ComboColumnStyle bd = new FenbeRex.ComboColumnStyle( 2, "List", scenarioListTable, "Item", dataGridScenarios, this);
				bd.MappingName = "Item";
				bd.HeaderText = FenbeRex.ResourceStrings.GetResourceString("Scenario");
				bd.Alignment = HorizontalAlignment.Left;
				bd.Width = charWidth*20;
				bd.NullText = String.Empty;
				bd.AddItemChangedHandler(new FenbeRex.ItemChangedHandler(OnItemChanged));
				dataGridScenarios.MouseUp += new MouseEventHandler(bd.HandleMouseUp);

				style.GridColumnStyles.Add(bd);					
			}
			else
			{
				FenbeRex.TextColumnStyle bf = new FenbeRex.TextColumnStyle( 2);
				bf.ReadOnly = true;
				bf.MappingName = "Item";
				bf.HeaderText = FenbeRex.ResourceStrings.GetResourceString("Scenario");
				bf.Alignment = HorizontalAlignment.Left;
				bf.Width = charWidth*20;
				bf.AddItemChangedHandler(new FenbeRex.ItemChangedHandler(OnItemChanged));
				dataGridScenarios.MouseUp += new MouseEventHandler(bf.HandleMouseUp);

				style.GridColumnStyles.Add(bf);					
			}

			FenbeRex.CheckColumnStyle be=new FenbeRex.CheckColumnStyle(3);
			be.FalseValue = false;
			be.TrueValue = true;
			be.MappingName = "Pause";
			be.Width = 70;
			be.HeaderText = FenbeRex.ResourceStrings.GetResourceString("Pause");
			be.AllowNull = false;
			be.AddItemChangedHandler(new FenbeRex.ItemChangedHandler(OnItemChanged));
			dataGridScenarios.MouseUp += new MouseEventHandler(be.HandleMouseUp);

			style.GridColumnStyles.Add(be);

			// Built-in header sorting is turned off; dataGridScenarios_MouseClick sorts by hand
			// when a header is clicked.
			style.AllowSorting = false;
		}

		/// <summary>
		/// Refills the combo with the sorted, non-empty macro ids and selects the one at index,
		/// using 0 when index is past the end. It returns the selected name, or "" with every macro
		/// control disabled when no macros exist.
		/// </summary>
		private string FillMacroCombo( int index)
		{	
			string strList = GetMacroList();
			string [] strLines;
			IComparer myComparer = new FenbeRex.EtapStringComparer( host);
			strLines = strList.Split( new char [] {'\n','\t' });
			Array.Sort(strLines, myComparer);

			cmbAllList.Items.Clear();
			foreach(string strLine in strLines)
			{
				if(strLine.Length!=0)
				{
					cmbAllList.Items.Add(strLine);
				}
			}
			
			// Delete and View are not enabled in the non-empty branch below;
			// dataGridScenarios_MouseUp enables them when rows are clicked.
			if( 0==cmbAllList.Items.Count)
			{
				btnNext.Enabled = false;
				
				btnPrev.Enabled = false;
				btnCopy.Enabled = false;
				btnDel.Enabled = false;
				btnRename.Enabled = false;
				btnRun.Enabled = false;
				btnUp.Enabled = false;
				btnDown.Enabled = false;
				btnInsert.Enabled = false;
				btnDelete.Enabled = false;
				btnAdd.Enabled = false;
				dataGridScenarios.Enabled = false;
				
				btnView.Enabled = false;

				return "";
			}

			if(cmbAllList.Items.Count>0)
			{
                // Next and Prev are enabled only when there is somewhere else to go. With one
                // macro they keep whatever state they had before.
                if( cmbAllList.Items.Count>1)
				{
					btnNext.Enabled = true;	
					btnPrev.Enabled = true;
				}

				btnCopy.Enabled = canEdit;
				btnDel.Enabled = canEdit;
				btnRename.Enabled = canEdit;
				btnRun.Enabled = true;
				btnUp.Enabled = canEdit;
				btnDown.Enabled = canEdit;
				btnInsert.Enabled = canEdit;
				btnAdd.Enabled = canEdit;
			}

			// Clamps an index that is too large. For example, index 5 with 3 macros selects item
			// 0.
			if( index>cmbAllList.Items.Count-1)
			{
				index = 0;
			}

			// Setting SelectedIndex raises cmbAllList_SelectedIndexChanged, which may save the old
			// macro and load this one.
			cmbAllList.SelectedIndex = index;

			return cmbAllList.Items[index].ToString();
		}

		/// <summary>
		/// Returns the macro ids as one string separated by newlines or tabs, using the explicit
		/// project when both path and name are set and host's project otherwise.
		/// </summary>
		private string GetMacroList()
		{
			if (projectPath.Length > 0 && projectName.Length > 0 )
			{
				return fileManager.GetMacroIds(projectPath, projectName);
			} else
			{
				return ( fileManager.GetMacroIds( host.GetProjectPath(), host.GetProjectName()));
			}
		}

		/// <summary>
		/// The current row index refers to the sorted view, so the code maps it to the row's
		/// position in the table before inserting there.
		/// </summary>
		private void btnInsert_Click( object sender, EventArgs e)
		{
			if(dataGridScenarios.CurrentRowIndex<0)
			{
				return;
			}

			InsertRow(macroSet.Tables[0].Rows.IndexOf(((DataView)dataGridScenarios.DataSource)[dataGridScenarios.CurrentRowIndex].Row));
		}

		/// <summary>
		/// Inserts a new active, unpaused row with an empty scenario at table position index, and
		/// shifts the ordinals at or after that position up by one. A negative index does nothing.
		/// </summary>
		private void InsertRow( int index)
		{
			if(index<0)
			{
				return;
			}

			DataRow newRow=macroSet.Tables[0].NewRow();
			newRow["Ordinal"]=index+1;
			newRow["Active"]=true;
			newRow["Pause"]=false;

			int rec3,b_wrk,c_wrk;
			rec3 = macroSet.Tables[0].Rows.Count;
			// For example, with ordinals 1, 2, 3 and index 1, the new row gets 2 and the old rows
			// 2 and 3 become 3 and 4. A row whose Ordinal does not parse as an integer keeps its
			// value.
			for(b_wrk=0;b_wrk<rec3;b_wrk++)
			{
				try
				{
					c_wrk=int.Parse(macroSet.Tables[0].Rows[b_wrk]["Ordinal"].ToString());
					if (c_wrk-1>=index)
					{
						macroSet.Tables[0].Rows[b_wrk]["Ordinal"] = c_wrk+1;
					}
				}
				catch{}
			}

			macroSet.Tables[0].Rows.InsertAt(newRow, index);

			// The grid is bound to a new sorted view so that the new row shows at its ordinal
			// position, and then that position is selected. This view does not get the ListChanged
			// handler or the no-edit setting.
			DataView result = new DataView( macroTable);
			result.Sort="Ordinal ASC";
			result.AllowNew = false;
			result.AllowDelete = false;
			dataGridScenarios.SetDataBinding(result, "");
			dataGridScenarios.Refresh();
			dataGridScenarios.CurrentRowIndex = index;
			dataGridScenarios.Select( index);
		}

		/// <summary>
		/// Asks for confirmation and then removes every selected grid row, not only the current
		/// one, from macroSet. The remaining rows are renumbered 1..n in table order.
		/// </summary>
		private void btnDelete_Click( object sender, EventArgs e)
		{
			if(dataGridScenarios.CurrentRowIndex<0)
			{
				return;
			}

			if( DialogResult.Yes!=MessageBox.Show( FenbeRex.ResourceStrings.GetResourceString("Are_you_sure_you_want_to_delete_the_selected_scenarios"), FenbeRex.ResourceStrings.GetResourceString("Delete_Confirmation"), MessageBoxButtons.YesNo))
			{
				return;
			}			 
 
			// Slots that are not used stay at -1, which marks the end of the list after sorting.
			int[] todeleted=new int[macroSet.Tables[0].Rows.Count];
			int i;
			for(  i=0;i<todeleted.Length;i++)
			{
				todeleted[i]=-1;
			}

			int cntr=0;
			int rec4=macroSet.Tables[0].Rows.Count;
			DataView data = (DataView)dataGridScenarios.DataSource;
			// Selection is tested by view position, and each selected row is mapped to its table
			// position before removal.
			for(int rori=rec4-1;rori>=0;rori--)
			{
				if( dataGridScenarios.IsSelected(rori))
				{
					todeleted[cntr++]=macroSet.Tables[0].Rows.IndexOf(data[rori].Row);
				}
			}

			// Sorting and then reversing puts the largest table index first. For example, selected
			// indexes 4 and 1 in five rows give [4, 1, -1, -1, -1], so removing 4 first leaves
			// index 1 still valid.
			Array.Sort(todeleted);
			Array.Reverse(todeleted);

			if( todeleted.Length > 0 && todeleted[0]!=-1)
			{
				cntr = 0;
				for(; cntr<todeleted.Length && todeleted[cntr]!=-1; cntr++)
				{
					macroSet.Tables[0].Rows.RemoveAt(todeleted[cntr]);
				}

				// After removal the ordinals may have gaps, so each row's table position plus one
				// becomes its new ordinal.
				rec4 = macroSet.Tables[0].Rows.Count;
				for(int counter4=0;counter4<rec4;counter4++)
				{
					macroSet.Tables[0].Rows[counter4]["Ordinal"] = counter4+1;
				}
			}
		}

		/// <summary>
		/// Moves the current entry up by swapping the contents of two rows. The first row or no
		/// current row returns at once.
		/// </summary>
		private void btnUp_Click( object sender, EventArgs e)
		{			
			int lFttrt = dataGridScenarios.CurrentRowIndex;
			if(lFttrt<=0)
			{
				return;
			}

			int uprowidx=lFttrt-1;	// the idx for upper row.
			dataGridScenarios.UnSelect(lFttrt);

			DataView data = (DataView)dataGridScenarios.DataSource;
			DataRow rcur = data[lFttrt].Row;
			// arlst is a copy of the current row's values taken before the first loop overwrites
			// them; the second loop writes it into the row above. Column 0 is not swapped in
			// either direction.
			ArrayList arlst=new ArrayList( rcur.ItemArray);
			DataRow chandle = data[uprowidx].Row;

			int lFngh;
			for(lFngh=1;lFngh<arlst.Count;lFngh++)
			{
				rcur[lFngh] = chandle[lFngh];
			}

			for(lFngh=1;lFngh<arlst.Count; lFngh++)
			{
				chandle[lFngh] = arlst[lFngh];
			}

			// The selection follows the moved contents into the upper row.
			dataGridScenarios.CurrentRowIndex=uprowidx;
			dataGridScenarios.Select( uprowidx);
		}

		/// <summary>
		/// Same swap as btnUp_Click, but with the row below. It returns when there is no current
		/// row or when the current row is the last one.
		/// </summary>
		private void btnDown_Click( object sender, EventArgs e)
		{

			int lFttrt = dataGridScenarios.CurrentRowIndex;
			int ttrtCollCount=macroSet.Tables[0].Rows.Count;
			if(lFttrt<0 || lFttrt>=ttrtCollCount-1)
			{
				return;
			}
			
			int lowrowidx=lFttrt+1;	// the idx for lower row.
			dataGridScenarios.UnSelect(lFttrt);

			DataView data = (DataView)dataGridScenarios.DataSource;
			DataRow rcur = data[lFttrt].Row;
			ArrayList arlst=new ArrayList( rcur.ItemArray);
			DataRow chandle = data[lowrowidx].Row;

			int lFngh;
			for(lFngh=1;lFngh<arlst.Count;lFngh++)
			{
				rcur[lFngh] = chandle[lFngh];
			}

			for(lFngh=1;lFngh<arlst.Count; lFngh++)
			{
				chandle[lFngh] = arlst[lFngh];
			}

			dataGridScenarios.CurrentRowIndex=lowrowidx;
			dataGridScenarios.Select( lowrowidx);
		}

		/// <summary>
		/// Saves pending edits to the current macro, then creates a new macro name and starts it
		/// with one empty row. The new name exists only in the combo and in memory until a later
		/// save writes it.
		/// </summary>
		private void btnNew_Click( object sender, EventArgs e)
		{
			if( canEdit)
			{
				dataGridScenarios.Enabled = canEdit;
				string strErr = null;
				// Pending edits are saved only when there are changes. With no changes, strErr
				// stays null, which counts as success below.
				if(macroSet.HasChanges())
				{
					// need to accept changes here so the new empty row isn't written to the macro file.
					macroSet.AcceptChanges();
					strErr = fileManager.SaveMacro( host.GetProjectPath(), host.GetProjectName(), edID.Text, macroSet);
				}
				// Only a null result leads to creating the macro. Any non-empty text is shown as
				// an error, and an empty string does neither.
				if (null == strErr)
				{
					CreateNewMacro();
					fileManager.ResetListTable( ref macroSet, ref macroTable);
					InsertRow( 0);
				}

  				if (!String.IsNullOrEmpty(strErr))
				{
					String tmpstr = String.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_create_macro_0"), strErr);
					MessageBox.Show(tmpstr, FenbeRex.ResourceStrings.GetResourceString("Macro1"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}

		/// <summary>
		/// Refills the combo, which selects and loads the first macro, and then adds and selects
		/// the new name, which raises the selection event again for that name.
		/// </summary>
		private void CreateNewMacro()
		{
			FillMacroCombo( 0);
			string newname = GenerateNewName();
			edID.Text=newname;
			SelectMacro( newname);
		}


		/// <summary>
		/// Tries "Macro1", "Macro2" and so on, and returns the first name that is not in the list,
		/// ignoring case. For example, existing "macro1" and "Macro2" give "Macro3". The loop
		/// always ends because the list is finite.
		/// </summary>
		public string GenerateNewName()
		{	
			string strList = GetMacroList();
			string [] strLines;
			bool bvar = false;
			int	 icntr = 1;
			string szres = "";

			strLines = strList.Split( new char [] {'\n','\t' });
			while( !bvar)
			{
				szres = "Macro" + (icntr++).ToString();
				if( IsNameUnused( szres, strLines))
				{
					bvar = true;
				}
			}

			return szres;
		}

		// 
		// Test if the new name is new; new name is not used in other macros.
		// 
		private bool IsNameUnused( string name, string [] istr)
		{	
			// Compares after upper-casing both strings, so names that differ only in case count as
			// used. IsNewNameGood, by contrast, compares case-sensitively.
			bool bvar = true;
			foreach(string strLine in istr)
			{
				if(strLine.ToUpper()==name.ToUpper())
				{
					bvar = false;
				}
			}

			return( bvar);
		}

		/// <summary>
		/// Adds name to the combo if it is missing and non-empty, selects it, and sets the buttons
		/// by how many macros there are. Selecting raises the selection event, so the macro is
		/// saved and loaded as in cmbAllList_SelectedIndexChanged.
		/// </summary>
		private void SelectMacro(String name)
		{
			bool bvar=false;
			int cntr=0;
			for(;cntr<cmbAllList.Items.Count;cntr++)
			{
				if(cmbAllList.Items[cntr].ToString()==name)
				{
					bvar=true;
				}
			}

			if( !bvar && name!="")
			{
				cmbAllList.Items.Add(name);
			}

			// The last matching index wins. If no item matches, as for "", index 0 is selected.
			int ewEt=0;
			for( int qqr=0;qqr<cmbAllList.Items.Count;qqr++)
			{
				if( cmbAllList.Items[qqr].ToString()==name)
				{
					ewEt = qqr;
				}
			}

			if(cmbAllList.Items.Count>0)
			{
				cmbAllList.SelectedIndex = ewEt;
			}

			switch(cmbAllList.Items.Count)
			{
				case 0: // empty
					btnCopy.Enabled = false;
					btnDel.Enabled = false;
					btnRename.Enabled = false;
					btnRun.Enabled = false;
					btnUp.Enabled = false;
					btnDown.Enabled = false;
					btnInsert.Enabled = false;
					btnDelete.Enabled = false;
					btnAdd.Enabled = false;
					dataGridScenarios.Enabled = false;

					btnPrev.Enabled = false;
					btnNext.Enabled = false;
					
					btnView.Enabled = false;
					break;
				case 1: // 1 member
					btnCopy.Enabled = canEdit;
					btnDel.Enabled = canEdit;
					btnRename.Enabled = canEdit;
					btnRun.Enabled = true;
					btnUp.Enabled = canEdit;
					btnDown.Enabled = canEdit;
					btnInsert.Enabled = canEdit;
					btnAdd.Enabled = canEdit;
					dataGridScenarios.Enabled = canEdit;

					btnPrev.Enabled = false;
					btnNext.Enabled = false;
					
					break;
				default: // more than 1 member.
					btnCopy.Enabled = canEdit;
					btnDel.Enabled = canEdit;
					btnRename.Enabled = canEdit;
					btnRun.Enabled = true;
					btnUp.Enabled = canEdit;
					btnDown.Enabled = canEdit;
					btnInsert.Enabled = canEdit;
					btnAdd.Enabled = canEdit;
					dataGridScenarios.Enabled = canEdit;

					btnPrev.Enabled = true;
					btnNext.Enabled = true;
					break;
			}
		}


		/// <summary>
		/// Saves pending edits under the current name, then saves the same rows under the name
		/// returned by frmCopy and switches to that copy. Nothing is done unless the dialog returns
		/// OK with a non-empty name.
		/// </summary>
		private void btnCopy_Click( object sender, EventArgs e)
		{
			if(canEdit)
			{
				String myresult_str = null;
				frmCopy myform = new frmCopy(this, false);
				if (DialogResult.OK == myform.ShowDialog() && myform.Result().Length>0)
				{
					if(macroSet.HasChanges())
					{
						// need to accept changes here so the new empty row isn't written to the macro file.
						macroSet.AcceptChanges();
						myresult_str = fileManager.SaveMacro( host.GetProjectPath(), host.GetProjectName(), edID.Text, macroSet);
					}

					if (null == myresult_str)
					{
						String tmpname = myform.Result();
						// Reached only when the earlier save succeeded or was not needed; edID and
						// the selection change only if this save also returns null.
						myresult_str = fileManager.SaveMacro( host.GetProjectPath(), host.GetProjectName(), tmpname, macroSet);
						if (null == myresult_str)
						{
							edID.Text = tmpname;
							SelectMacro( tmpname);
						}
					}
				}

				myform.Close();

  				if (!String.IsNullOrEmpty(myresult_str))
				{
					String tmpstr = String.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_copy_macro_0"), myresult_str);
					MessageBox.Show(tmpstr, FenbeRex.ResourceStrings.GetResourceString("Copy_Macro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		
		//----------------------------------------------------------------
		// Implement all interfaces to LF macro dll.
		//----------------------------------------------------------------
		public string CurrentMacroName()
		{
			return( edID.Text);
		}

		/// <summary>
		/// Called for every change of combo selection, including ones made by code. It saves the
		/// macro still named in edID, and only afterwards replaces edID and loads the newly
		/// selected macro.
		/// </summary>
		private void cmbAllList_SelectedIndexChanged( object sender, EventArgs e)
		{
			// edID still holds the old name at this point, so edits are saved under the macro they
			// belong to. Moving the assignment below this check would save them under the new
			// name.
			if(edID.Text!="" && canEdit && macroSet.HasChanges())
			{
				macroSet.AcceptChanges();
  				string sErrMsg = String.Empty;
				if (projectPath.Length> 0 && projectName.Length>0)
				{
					sErrMsg=fileManager.SaveMacro( projectPath, projectName, edID.Text, macroSet);
				}
				else
				{
					sErrMsg=fileManager.SaveMacro( host.GetProjectPath(), host.GetProjectName(), edID.Text, macroSet);
				}
  				if (!String.IsNullOrEmpty(sErrMsg))
				{
					String tmpstr = String.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_save_macro_0"), sErrMsg);
					MessageBox.Show(tmpstr, FenbeRex.ResourceStrings.GetResourceString("Macro1"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			edID.Text=cmbAllList.SelectedItem.ToString();

			// Skipped on the first selection made during construction, when macroSet does not
			// exist yet; Load does that first load.
			if(edID.Text.Length!=0 && !firstSelection)
			{
				fileManager.ResetListTable( ref macroSet, ref macroTable);
				if (projectPath.Length > 0 && projectName.Length > 0)
				{
					fileManager.LoadMacroList(projectPath, projectName, edID.Text, ref macroSet);
				 }
				else
				{
					fileManager.LoadMacroList(host.GetProjectPath(), host.GetProjectName(), edID.Text, ref macroSet);
				}

				DataView result=new DataView( macroTable);
				result.Sort="Ordinal ASC";
				result.AllowNew = false;
				result.AllowDelete = false;
				// Renumbers the loaded rows before the grid is bound to the new view.
				FixOrdinals();
				dataGridScenarios.SetDataBinding( result, "");
				dataGridScenarios.Refresh();
			}

			firstSelection = false;
		}

		/// <summary>
		/// Moves to the next macro and wraps from the last to the first. For example, with 3 macros
		/// index 2 goes to 0.
		/// </summary>
		private void btnNext_Click( object sender, EventArgs e)
		{
			int ewwot=cmbAllList.SelectedIndex;
			ewwot++;
			if( ewwot>cmbAllList.Items.Count-1)
			{
				ewwot = 0;
			}
			cmbAllList.SelectedIndex=ewwot;
		}

		/// <summary>
		/// Moves to the previous macro and wraps from the first to the last. For example, with 3
		/// macros index 0 goes to 2.
		/// </summary>
		private void btnPrev_Click( object sender, EventArgs e)
		{
			int ewwot=cmbAllList.SelectedIndex;
			if( ewwot==0)
			{
				ewwot = cmbAllList.Items.Count-1;
			}
			else
			{
				ewwot--;
			}
			cmbAllList.SelectedIndex=ewwot;
		}

		/// <summary>
		/// After confirmation, removes the macro from the combo and moves the selection to a
		/// neighbour, deletes the macro through the file manager, and clears its name from the
		/// wizard item.
		/// </summary>
		private void btnDel_Click( object sender, EventArgs e)
		{
			string macroName = edID.Text;
			string strMsg = String.Format( FenbeRex.ResourceStrings.GetResourceString("Delete_macro"), macroName);
			if( DialogResult.Yes != MessageBox.Show( strMsg, FenbeRex.ResourceStrings.GetResourceString("Confirm_Macro_Delete"), MessageBoxButtons.YesNo))
			{
				return;
			}

			// When only one macro exists, the combo is emptied, all controls are disabled through
			// SelectMacro(""), and the in-memory table is cleared.
			if( 1==cmbAllList.Items.Count)
			{
				cmbAllList.Items.RemoveAt(0);
				SelectMacro( "");
				edID.Text = "";
				ClearMacroTable();
			}
			else
			{
				// The neighbour is the next item, or the previous one when the last item is
				// deleted. For example, deleting C from A, B, C selects B.
				int indx=cmbAllList.SelectedIndex;
				if(indx==cmbAllList.Items.Count-1)
				{
					indx--;
				}
				cmbAllList.Items[indx].ToString();
				
				cmbAllList.Items.RemoveAt(cmbAllList.SelectedIndex);
				cmbAllList.SelectedIndex=indx;
			}


  			// UpdateWizardItem runs only when DeleteMacro returned no error. The first error text
  			// from either call is reported with the macro name.
  			String eErrStr = fileManager.DeleteMacro(host.GetProjectPath(), host.GetProjectName(), macroName);
			// still need to delete in result file too
			if (String.IsNullOrEmpty(eErrStr))
			{
  				eErrStr = fileManager.UpdateWizardItem(host.GetWizardPath(), host.GetProjectPath(), host.GetProjectName(), macroName, "");
			}

  			if (!String.IsNullOrEmpty(eErrStr))
			{
				String tmpstr = String.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_delete_macro_0_1"), macroName, eErrStr);
				MessageBox.Show(tmpstr, FenbeRex.ResourceStrings.GetResourceString("Delete_macro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	
		/// <summary>
		/// Pushes the LF results settings to host, marks the form as running so the LF view and
		/// clear buttons turn off, and opens the progress dialog modally with this form as its
		/// host.
		/// </summary>
		private void btnRun_Click( object sender, EventArgs e)
		{
			//
			// Pass down parameters for hooking in LF results.
			//
			host.SetAppendLfResults(checkBoxDumpLFResults.Checked);
			host.SetGlobalLfResultsPath(textLFResultsPath.Text);
			progressForm = new frmProgress( this);
			isRunning = true;
			UpdateLfResultsButtons();
			progressForm.ShowDialog();
		}
		/// <summary>
		/// Grid column styles report edits here. An edit on a row past the end of the table appends
		/// a row through InsertRow, and Delete and View are turned off until the next click on a
		/// grid row.
		/// </summary>
		private void OnItemChanged( object sender, FenbeRex.ItemChangedEventArgs e)
		{
			if(cmbAllList.Items.Count<=0 || !canEdit)
			{
				return;
			}

			if( e.GetRow()>=macroSet.Tables[0].Rows.Count)
			{
				InsertRow( e.GetRow());
			}

			btnDelete.Enabled = false;
			btnView.Enabled = false;
		}

		/// <summary>
		/// Empties and disposes the "List" table but leaves it in macroSet.
		/// </summary>
		private void ClearMacroTable()	// removes everything from the macro file.
		{
			macroSet.Tables["List"].Clear();
			macroSet.Tables["List"].Dispose();
		}

		public bool IsRunFinished()
		{
			return runFinished;
		}

		/// <summary>
		/// Asks the progress form to go on with retCode and records whether the run has finished.
		/// It returns false when no run is active.
		/// </summary>
		public bool MacroRunNextScenario(int retCode)
		{
			if(isRunning)
			{
				bool lbRes = progressForm.RunNextScenario(retCode);
				runFinished=progressForm.IsRunFinished();
				return (lbRes);
			}
			else
			{
				return false;
			}
		}
		#region get data table from datagrid
		/// <summary>
		/// Returns one slot per view row, in the view's current order. Inactive rows and rows with
		/// no scenario stay null, so indexes line up with the Active and Pause arrays.
		/// </summary>
		public string [] GetAllCurrentItemsToRunByName()
		{
			DataView data = (DataView) dataGridScenarios.DataSource;
			int totalcnt= data.Count;
			bool[] actives = GetAllCurrentItemsActiveStatus();
			string[] ar=new string[totalcnt];
			for(int counter3 = 0;counter3<totalcnt;counter3++)
			{
				if (actives[counter3])
				{
					// Index 1 here is a column of the underlying row, not the grid's display
					// column 1, which shows the Active flag.
					ar[counter3]=data[counter3][1].ToString();
				}
			}

			return ar;
		}

		/// <summary>
		/// Pause flags by view position; rows that are not active always report false.
		/// </summary>
		public bool[] GetAllCurrentItemsPauseStatus()
		{
			DataView data = (DataView) dataGridScenarios.DataSource;
			int totalcnt= data.Count;

			bool[] actives = GetAllCurrentItemsActiveStatus();
			bool[] lcrr = new bool[totalcnt];
			for(int counter = 0;counter<totalcnt;counter++)
			{
				if (actives[counter])
				{
					lcrr[counter]= (bool)data[counter][3];
				}
			}

			return lcrr;
		}

		/// <summary>
		/// A row counts as active only when its flag at row index 2 is true and its scenario name
		/// at index 1 is not empty. The cast throws if the flag is null.
		/// </summary>
		public bool[] GetAllCurrentItemsActiveStatus()
		{
			DataView data = (DataView) dataGridScenarios.DataSource;
			int totalcnt= data.Count;

			bool[] lcrr = new bool[totalcnt];
			for(int counter=0;counter<totalcnt;counter++)
			{
				lcrr[counter] = (bool)data[counter][2];
				if (String.Empty == data[counter][1].ToString())
				{
					lcrr[counter] = false;
				}
			}

			return lcrr;
		}

		/// <summary>
		/// Returns 0 for every entry, since all entries belong to the one macro being shown.
		/// </summary>
		public int[] GetAllItemsMacroIdx()
		{
			DataView data = (DataView) dataGridScenarios.DataSource;
			int totalcnt= data.Count;

			bool[] actives = GetAllCurrentItemsActiveStatus();

			int[] lcrr=new int[totalcnt];

			for(int counter=0;counter<totalcnt;counter++)
			{
				if (actives[counter])
				{
					// only single macro return
					lcrr[counter] = 0;
				}
			}

			return lcrr;
		}
		#endregion get data table from datagrid

		#region // other get methods
		//----------  get functions.
		public bool IsCSDScenarioForBSStillRunning()
		{
			return host.IsCsdScenarioRunning();
		}
		public string GetProjectPath()
		{
			return host.GetProjectPath();
		}
		public string GetProjectName()
		{
			return host.GetProjectName();
		}
		/// <summary>
		/// The macro index is ignored; the per-macro getters answer from host's current project,
		/// and GetPauseStatusPerMacro always answers false.
		/// </summary>
		public string GetProjectPathPerMacro( int MacroIdx)
		{
			return host.GetProjectPath();
		}
		public string GetProjectNamePerMacro( int MacroIdx)
		{
			return host.GetProjectName();
		}
		public bool GetPauseStatusPerMacro( int MacroIdx)
		{
			return false;
		}
		public string GetSQLVersionOfMDB( string theDb)
		{
			return host.GetSqlVersionOfMdb( theDb);
		}
		#endregion // other get methods

		public bool RunScenario( string fileName, IntPtr hwnd)
		{
			return host.RunScenario(fileName, true, hwnd);
		}

		public bool RunScenarioFromFile( string projPath, string projName, string scenarioName, IntPtr hwnd)
		{
			return host.RunScenarioFromFile(projPath, projName, scenarioName, true, hwnd);
		}
		public bool OpenProject(string FileName)
		{
			return host.OpenProject(FileName);
		}
		public bool StopStudy( string FileName)
		{
			return (host.StopStudy( FileName));
		}

		/// <summary>
		/// When running stops, the host's stop dialog is reset, this window is brought to the top
		/// through host, and the LF buttons are enabled again based on whether the results file
		/// exists.
		/// </summary>
		public void SetProgressActiveStatus(bool newstatus)
		{
			isRunning = newstatus;
			if(!isRunning)
			{
				host.ResetStopDialog();
				host.SetTopMostWindow( this.Handle);
				UpdateLfResultsButtons();
			}
		}

		public FenbeRex.ScenarioHost GetParentMgr()
		{
			return host;
		}

		/// <summary>
		/// A click on a column header sorts by hand, flipping between ascending and descending. For
		/// example, while the view is "Ordinal ASC", a click on the Scenario header gives "[Item]
		/// DESC".
		/// </summary>
		private void dataGridScenarios_MouseClick( object sender, MouseEventArgs e)
		{
			DataView data = (DataView)dataGridScenarios.DataSource;

			DataGrid.HitTestInfo hitInfo=dataGridScenarios.HitTest( e.X, e.Y);
			try 
			{
				if (hitInfo.Type == DataGrid.HitTestType.ColumnHeader) 
				{
					data.ApplyDefaultSort = true;
					// The direction flips whenever the current sort text contains "DESC", whatever
					// column that sort was on.
					String strOrder = data.Sort.Contains("DESC") ? "ASC" : "DESC";
					if (hitInfo.Column == itemColumn) 
					{
						data.Sort = "[Item] " + strOrder;
					}
					else if (hitInfo.Column == ordinalColumn) 
					{
						data.Sort = "[Ordinal] " + strOrder;
					}
					else if (hitInfo.Column == activeColumn) 
					{
						// A click on the Active header sets every row to inactive when all rows
						// are active, and every row to active otherwise. Values that do not parse
						// as Boolean count as inactive.
						int totrec = data.Count;
						int actcnt = 0;

						foreach (DataRowView row in data) 
						{
							bool bOut = false; 
							bool bOK = Boolean.TryParse(row.Row[2].ToString(), out bOut);
							if (bOK)
							{
								if(bOut)
								{
									actcnt ++;
								}
							}
						}

						bool bvar = true; 
						if (actcnt==totrec)
						{
							bvar = false;
						}

						foreach (DataRowView row in data) 
						{
							row.Row[2] = bvar;
						}
					}
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString() + dataGridScenarios[hitInfo.Row, hitInfo.Column]);
			}
		}

		/// <summary>
		/// In edit mode, a click on an Active or Pause cell flips that boolean, and the View button
		/// is then enabled or disabled from the rows now selected.
		/// </summary>
		private void dataGridScenarios_MouseUp(object sender, MouseEventArgs e)
		{
			if(!canEdit)
			{
				return;
			}

			DataGrid.HitTestInfo hitInfo=dataGridScenarios.HitTest( e.X, e.Y);
			int totrec = macroSet.Tables[0].Rows.Count;

			try 
			{
				if (hitInfo.Type == DataGrid.HitTestType.Cell) 
				{
					//
					// Update the Enable and Paused columns.
					//
					if( hitInfo.Column==activeColumn || hitInfo.Column==pauseColumn)
					{
						if( hitInfo.Row<totrec)
						{
							// The cell is addressed by grid display column. A null value makes the
							// cast throw, and the catch shows the exception text.
							dataGridScenarios[hitInfo.Row, hitInfo.Column] = !((bool) dataGridScenarios[hitInfo.Row, hitInfo.Column]);
						}
					}
				}

			}
			catch(Exception err)
			{
				MessageBox.Show(err.ToString() + dataGridScenarios[hitInfo.Row, hitInfo.Column]);
			}

			//
			// Manage the [View] button.
			//
			if (hitInfo.Row >= 0 && hitInfo.Row<totrec && cmbAllList.Items.Count > 0)
			{
				// Any click on a real row enables Delete in edit mode.
				btnDelete.Enabled=canEdit;
				string stsScName = string.Empty;

				DataView data = (DataView)dataGridScenarios.DataSource;
				int totalrecs = data.Count;
				int seledrecs = 0;
				// Counting stops at three selected rows, because the only question is whether
				// exactly one is selected; stsScName holds that row's scenario name.
				for (int qtry = 0; qtry < totalrecs && seledrecs < 3; qtry++)
				{
					if (dataGridScenarios.IsSelected(qtry) )
					{
						seledrecs ++;
						DataRow rHandle = data[ qtry].Row;
						stsScName = rHandle[1].ToString();
					}
				}

				btnView.Enabled = (1 == seledrecs && stsScName.Length > 0 ? true: false);
			}
		}

		/// <summary>
		/// Closes the file manager's log and tells host that the macro dialog is no longer open.
		/// </summary>
		private void frmMacro_Closed( object sender, EventArgs e)
		{
			fileManager.CloseLog();
			host.SetMacroOpen( false);
		}

		private void btnDelete_MouseUp(object sender, MouseEventArgs e)
		{}

		public void RefreshComboInDataGrid(int row)
		{}

		/// <summary>
		/// Used by frmCopy to check a proposed name. It matches exactly, so a name that differs
		/// only in case from an existing macro is accepted.
		/// </summary>
		public bool IsNewNameGood(string newname)
		{
			bool bvar = true;
			int cntr = 0;
			for(; cntr < cmbAllList.Items.Count; cntr ++)
			{
				if(newname == cmbAllList.Items[cntr].ToString())
				{
					bvar=false;
				}
			}

			return bvar;
		}

		public object GetDataSource(int curRow)
		{
			return new string[]{};
		}
		
		private void btnHelp_Click( object sender, EventArgs e)
		{
			int commidx = FenbeRex.ScenarioHost.GetHelpContextId() + 2;	// there are two short cut help commands in ScDlg.
			host.ShowWinHelp( commidx);
		}
		

		/// <summary>
		/// Saves pending edits, renames the macro files, and then changes the wizard item from the
		/// old name to the new one. Each step runs only if the one before it returned no error, and
		/// edID and the combo change only when all of them succeed.
		/// </summary>
		private void btnRename_Click( object sender, EventArgs e)
		{	
			if( canEdit)
			{
				frmCopy myform = new frmCopy( this, true);
				if (DialogResult.OK == myform.ShowDialog() && myform.Result().Length>0)
				{
					string myresult_str = null;
					if(macroSet.HasChanges())
					{
						// need to accept changes here so the new empty row isn't written to the macro file.
						macroSet.AcceptChanges();
						myresult_str = fileManager.SaveMacro( host.GetProjectPath(), host.GetProjectName(), 
							edID.Text, macroSet);
					}

					// myresult_str is still null if nothing needed saving, and
					// String.IsNullOrEmpty treats that as success.
					string result_str = myform.Result();
					if(String.IsNullOrEmpty(myresult_str))
					{
                        myresult_str = fileManager.RenameMacro( host.GetProjectPath(), host.GetProjectName(), edID.Text, result_str);
					}
					if( String.IsNullOrEmpty(myresult_str))
					{
						// macro 
						myresult_str = fileManager.UpdateWizardItem( host.GetWizardPath(), host.GetProjectPath(), 
							host.GetProjectName(), edID.Text, result_str);
					}

  					if (!String.IsNullOrEmpty(myresult_str))
					{
						String tmpstr = String.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Failed_to_rename_Macro_0_to_1_2"), edID.Text, myform.Result(), myresult_str);
						MessageBox.Show(tmpstr, FenbeRex.ResourceStrings.GetResourceString("Rename_Macro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						// FillMacroCombo(0) reloads the renamed list, and SelectMacro then selects
						// the new name, which fires the selection event that loads it.
						edID.Text = result_str;
						FillMacroCombo( 0);
						SelectMacro(result_str);
					}
				}
				myform.Close();
			}
		}

		/// <summary>
		/// Appends a row after the last one. With 3 rows it is inserted at table position 3 and
		/// gets ordinal 4.
		/// </summary>
		private void btnAdd_Click( object sender, EventArgs e)
		{
			int curtotrec=macroSet.Tables[0].Rows.Count;
			InsertRow( curtotrec);
		}

		/// <summary>
		/// The Delete key runs the same confirmed multi-row delete as the Delete button.
		/// </summary>
		private void dataGridScenarios_KeyDown( object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Delete && canEdit)
			{
				btnDelete_Click( sender, e);
			}
		}

		/// <summary>
		/// only integers can be inserted.
		/// </summary>
		///
		private void dataGridScenarios_KeyPress( object sender, KeyPressEventArgs e)
		{
			// Only the '.' character is swallowed; every other key press reaches the grid
			// unchanged.
			if(e.KeyChar=='.')
			{
				e.Handled = true;
			}
		}

		///---------------------------------------------------------------
		/// <summary>
		/// Returns a filter string for the SaveFileDialog.  An entry for
		/// the extension of fname and an entry for fext (when they are
		/// given and differ) are put in front of the text/all files entries.
		/// </summary>
		private string BuildSearchString (string fname, string fext)
		{           
			// Builds the filter with the fext entry first, then the entry for fname's extension,
			// then the text and all-files entries. For example, fname "out.csv" and fext ".log"
			// give "log files (*.log)|*.log|csv files (*.csv)|*.csv|" followed by the resource
			// text. A matching fext is not added twice.
			string allstr =  FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Text_files_txt_txt_All_files");
			string schext = "";

			if (fname != "")
			{
				schext = Path.GetExtension(fname);
				if (schext != "")
				{
					//remove the period
					schext = schext.Substring(1);
					allstr = string.Format("{0} files (*.{0})|*.{0}", schext) + "|" + allstr;
				}
			}
			if (fext != "")
			{
				//remove the period
				if (fext[0] == '.') fext = fext.Substring(1);
				if (fext != "" && fext != schext)
				{
					allstr = string.Format("{0} files (*.{0})|*.{0}", fext) + "|" + allstr;
				}
			}

			return (allstr);        
		}

		/// <summary>
		/// Wrapper with no extra extension, so the filter offers only the extension of the given
		/// path plus the text and all-files entries.
		/// </summary>
		private string ShowSave( string filepath, string strMsg)
		{
			return ( ShowSaveDialog( filepath, strMsg, ""));
		}

		///---------------------------------------------------------------
		/// <summary>
		/// Displays a SaveFileDialog, and returns the chosen file name. 
		/// If no file is chosen, an empty string (string set to "") is returned.
		/// </summary>
		/// <param name="filelocation">
		/// Default file location
		/// </param>
		/// <param name="retval">
		/// Title of the dialog
		/// </param>
		/// <param name="fext">
		/// Extension offered in the file filter
		/// </param>
		/// <remarks>
		/// filelocation is only a suggested location -- user can 
		/// browse around and choose to save it in a different location.
		/// </remarks>
		private string ShowSaveDialog( string filelocation, string retval, string fext)
		{
			string retstr = "";

			SaveFileDialog savefiledialog = new SaveFileDialog();

			if (filelocation != "")
			{
				savefiledialog.InitialDirectory = Path.GetDirectoryName(filelocation);
				savefiledialog.FileName = filelocation;
			}
			// FilterIndex 1 selects the first filter entry, which is the extension of the current
			// path when it has one.
			savefiledialog.Filter = BuildSearchString(filelocation, fext);
			savefiledialog.FilterIndex = 1;
			savefiledialog.RestoreDirectory = true;
			savefiledialog.Title = retval;
			DialogResult retstr2;
			// If showing the dialog throws, it is shown again with the initial directory and file
			// name cleared.
			try
			{
				retstr2 = savefiledialog.ShowDialog();
			}
			catch
			{
				savefiledialog.InitialDirectory = string.Empty;
				savefiledialog.FileName = string.Empty;
				retstr2 = savefiledialog.ShowDialog();
			}
			if (retstr2 == DialogResult.OK)
			{
				retstr = savefiledialog.FileName;
			}

			return retstr;
		}

		/// <summary>
		/// Opens the file with the application associated with it.
		/// </summary>
		private void ShowFile(string filepath)
		{
			// An empty path does nothing; a path that does not exist shows a message instead of
			// starting a process.
			if (filepath != "")
			{
				if (false == File.Exists(filepath))
				{
					string tmpstr = "The file '{0}' either does not exist or is not accessible.";
					MessageBox.Show(string.Format(tmpstr, filepath));
					return;
				}
				System.Diagnostics.Process.Start(filepath);
			}
		}

		/// <summary>
		/// Set Edit|LFResults* buttons enables state depending on whether a file name has been selected
		/// </summary>
		private void SetButtonEnabled( Button browseBTN, string filepath )
		{
			// The button is enabled only when the path is non-empty and the file exists at the
			// moment of the check.
			bool bOK = (filepath != "" && File.Exists(filepath)); 
			browseBTN.Enabled = bOK;
		}

		/// <summary>
		/// Only the View and Clear buttons are updated; the Browse button is never changed here.
		/// </summary>
		private void UpdateLfResultsButtons()
		{
			// Don't allow clear results if the ScDlg is in run mode.
			if (isRunning)
			{
				buttonLFResultsView.Enabled = false;
				buttonLFResultsClear.Enabled = false;
				return;
			}

			SetButtonEnabled(buttonLFResultsView, textLFResultsPath.Text);
			SetButtonEnabled(buttonLFResultsClear, textLFResultsPath.Text);
		}

		/// <summary>
		/// Cancelling the save dialog returns "", which keeps the previous path; the button states
		/// are updated in either case.
		/// </summary>
		private void buttonLFResultsBrowse_Click( object sender, EventArgs e)
		{
			string filepath = ShowSave(textLFResultsPath.Text, FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Select_destination_for_LF_results"));
			if (filepath != "")
			{
				textLFResultsPath.Text = filepath;
			}
			UpdateLfResultsButtons();
		}

		private void buttonLFResultsView_Click( object sender, EventArgs e)
		{
			ShowFile(textLFResultsPath.Text);
		}
		/// <summary>
		/// After confirmation the results file is deleted, and any exception message is shown. The
		/// buttons are updated afterwards, so they turn off once the file is gone.
		/// </summary>
		private void buttonLFResultsClear_Click( object sender, EventArgs e)
		{
			if (textLFResultsPath.Text != "" && File.Exists(textLFResultsPath.Text))
			{
				string msgstr = string.Format(FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Clear_results_file_0"), textLFResultsPath.Text);
				if(DialogResult.Yes == MessageBox.Show(msgstr, FenbeRex.ResourceStrings.GetResourceString("LordelinSc_Confirm_Clear_Results"), MessageBoxButtons.YesNo))
				{
					try
					{
						File.Delete(textLFResultsPath.Text);
					}
					catch (Exception deleteError)
					{
						System.Windows.Forms.MessageBox.Show(deleteError.Message);
					}
				}
			}
			UpdateLfResultsButtons();
		}

		/// <summary>
		/// Opens frmScenario for the first selected row in view order. It does nothing when there
		/// is no current row or no row is selected.
		/// </summary>
		private void btnView_Click( object sender, EventArgs e)
		{
			if (dataGridScenarios.CurrentRowIndex < 0)
			{
				return;
			}

			DataView data = (DataView)dataGridScenarios.DataSource;
			int totalrecs = data.Count;
			int seledrow = -1;
			for (int qtry = 0; qtry < totalrecs && -1 == seledrow; qtry++)
			{
				if (dataGridScenarios.IsSelected(qtry) )
				{
					seledrow = qtry;
				}
			}
	
			if (-1 != seledrow)
			{
				DataRow rHandle = data[ seledrow].Row;
				string ScName = rHandle[1].ToString();

				frmScenario myform = new frmScenario( host, false, ScName);
				myform.ShowDialog();
			}
		}
	}
}
