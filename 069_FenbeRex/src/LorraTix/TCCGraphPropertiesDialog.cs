/*
 * Loads a copy of a graph's display properties into a multi-tab Windows Forms dialog so they can
 * be edited, working either on a live CTCCGraph or, when no graph is set, on default properties.
 * The constructor builds the controls; SetGraph then sets the graph, its callbacks and its access
 * controller before calling SetProperties, which copies the source into m_Properties and runs
 * LoadPropertiesIntoForm. That method lays out the sample axes and grid, fills the combo boxes and
 * control groups, and calls the general, grid and legend loaders in a fixed order. It then builds
 * the element tree from the graph's top-level elements or from the stored element property array.
 * Whether m_Graph is null decides, throughout, between live graph data and default or resource
 * placeholder values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	public partial class TCCGraphPropertiesDialog : Form
	{
		/// <summary>
		/// Graph being edited. Null means the dialog is editing default properties: SetProperties,
		/// LoadLegendProperties, LoadPropertiesIntoForm and SetExtrapolateCombinedCurveVisibility
		/// each branch on this.
		/// </summary>
		protected CTCCGraph m_Graph;

		/// <summary>
		/// Per-element properties, indexed the same way as graphElements when a graph is set; that
		/// index is what each element tree node stores in its Tag.
		/// </summary>
		private CGraphElementProperties[] elementProperties;

		/// <summary>
		/// Working set that every load method reads from. SetProperties fills it with CopyAllFrom
		/// rather than replacing the reference, so this instance stays the one the form is loaded
		/// from.
		/// </summary>
		protected CGraphProperties m_Properties = CGraphProperties.Create();

		protected CGraphProperties m_DefaultProperties = CTCCGraph.defaultGraphProperties;

		protected FenbeRex.IAppHost m_StaticCallbacks;

		internal FenbeRex.AccessController graphController;

		/// <summary>
		/// Tree node the dialog treats as current in the element tree.
		/// </summary>
		private TreeNode CurrentNode;

		private string baseTitle = string.Empty;

		private string dialogCaption = string.Empty;

		private string customValue = string.Empty;

		private string selectedDeviceName = string.Empty;

		private DBID selectedDbid;

		private DisplaykVEnum DisplayMode;

		/// <summary>
		/// True only while SetProperties is running LoadPropertiesIntoForm, so other code can tell
		/// loading from a user edit.
		/// </summary>
		private bool isLoadingProperties;

		private float autoScaleVoltage = -1f;

		private float deviceValue = -1f;

		private float autoScaleVoltageKv = -1f;

		private float leftValue = -1f;

		private float rightValue = -1f;

		private bool isDirty;

		protected FenbeRex.CGrid m_SampleGrid = new FenbeRex.CGrid();

		protected FenbeRex.HorizontalAxisBase m_SampleXAxis = new FenbeRex.HorizontalFarLabelAxis();

		protected FenbeRex.VerticalAxisBase m_SampleYAxis = new FenbeRex.VerticalRightAxis();

		protected int m_DeviceLabelSubComponentIndex = -1;

		protected System.Collections.ArrayList m_DeviceLabelProperties = new System.Collections.ArrayList();

		protected int m_DefaultDeviceIndex = 0;

		protected int m_SelectedDeviceColorIndex = -1;

		protected TreeNode m_TopNode;

		/// <summary>
		/// Filled in the constructor with the seven device-related controls: the color and label
		/// combos with their captions, the label text, the font label and the device default
		/// button.
		/// </summary>
		protected Control[] m_DeviceControlsFontOnly;

		/// <summary>
		/// Filled in the constructor with just the device color and device label combos.
		/// </summary>
		protected ComboBox[] m_DeviceControlsComboBoxes;

		protected TextBox[] m_DeviceControlsTextBoxes;

		/// <summary>
		/// Color fill properties of the devices, kept in the order the dialog uses for them.
		/// </summary>
		protected CGraphElementColorFillProperty[] m_DeviceColorOrder;

		/// <summary>
		/// Looks up resources stored for this dialog type.
		/// </summary>
		private ResourceManager resourceManager = new ResourceManager(typeof(TCCGraphPropertiesDialog));

		/// <summary>
		/// Maps a controlling CheckBox to an ArrayList of the controls that belong to it.
		/// LoadPropertiesIntoForm adds the entries, so any lookup by key has to come after that
		/// point.
		/// </summary>
		private Hashtable controlGroupMap = new Hashtable();

		private Pen gridPen;

		private Brush fillBrush;

		/// <summary>
		/// Top-level elements taken from the graph; entry i matches elementProperties[i].
		/// </summary>
		private CGraphElement[] graphElements;

		private Font defaultFont;

		private Font titleFont;

		/// <summary>
		/// Legend fonts hold clones made in LoadLegendProperties, not the property objects' own
		/// fonts.
		/// </summary>
		private Font legendTitleFont;

		private Font legendTextFont;

		private Hashtable majorTicMap = TCCGraphPropertiesDialog.ValueCache;

		private Hashtable minorTicMap = TCCGraphPropertiesDialog.ValueCache;

		private Hashtable styleMap = TCCGraphPropertiesDialog.ValueCache;

		private Button okButton;

		private Button cancelButton;

		private FontDialog fontDialog;

		private TabPage gridTabPage;

		private GroupBox gridStyleGroup;

		private RadioButton showGridRadio;

		private RadioButton hideGridRadio;

		private Label majorStyleLabel;

		private Label minorStyleLabel;

		private Button gridColorButton;

		private GroupBox gridSpacingGroup;

		private ComboBox majorTicDisplayCombo;

		private Label majorTicLabel;

		private ComboBox majorTicStyleCombo;

		private Button majorTicColorButton;

		private Label majorTicWidthLabel;

		private GroupBox backgroundGroup;

		private ComboBox gridElementCombo;

		private Label gridElementLabel;

		private Label offsetLabel;

		private Label scaleLabel;

		private TextBox offsetTextBox;

		private CheckBox showGridCheck;

		private ComboBox secondGridElementCombo;

		private TextBox scaleTextBox;

		private ComboBox axisColorCombo;

		private TabPage gridDisplayTabPage;

		private TrackBar backAlphaTrackBar;

		private Label backAlphaLabel;

		private Label backColorLabel;

		private ComboBox majorPenStyleCombo;

		private ComboBox backColorCombo;

		private Label majorColorLabel;

		private ComboBox majorColorCombo;

		private CheckBox showGridLinesCheck;

		private CheckBox gridLinesOnTopCheck;

		private CheckBox keepSquareCheck;

		private TabControl mainTabControl;

		private GroupBox axisGroup;

		private GroupBox scaleGroup;

		private Label minorPenStyleLabel;

		private Label minorColorLabel;

		private GroupBox majorGridGroup;

		private GroupBox minorGridGroup;

		private ComboBox minorPenStyleCombo;

		private ComboBox minorColorCombo;

		private Label labelPositionLabel;

		private Label labelColorLabel;

		private Label labelStyleLabel;

		private Label labelTextLabel;

		private Button axisFontButton;

		private TextBox deviceLabelText;

		private Label deviceLabelCaption;

		private ComboBox deviceLabelCombo;

		private ComboBox deviceLineColorCombo;

		private TabPage deviceLabelTabPage;

		private OpenFileDialog openFileDialog;

		private Label deviceFontLabel;

		private TabPage generalTab;

		private TextBox starNameText;

		private CheckBox showNameCheck;

		private TextBox projectTitleText;

		private CheckBox showProjectTitleCheck;

		private CheckBox showLocationCheck;

		private TextBox siteText;

		private TextBox contractText;

		private CheckBox showContractCheck;

		private TextBox circuitText;

		private CheckBox showCircuitCheck;

		private CheckBox showDateRevCheck;

		private TextBox dateText;

		private TextBox revisionLevelText;

		private CheckBox showFaultCheck;

		private TabControl deviceTabs;

		private TabPage legendTitlesTabPage;

		private TabPage legendInfoTabPage;

		private FenbeRex.FloatUpDown legendPreview;

		private ComboBox lineStyleCombo;

		private ComboBox fillBackColorCombo;

		private ComboBox fillStyleCombo;

		private ComboBox fillForeColorCombo;

		private TextBox faultText;

		private CheckBox showLegendCheck;

		private CheckBox showEngineerCheck;

		private TextBox engineerText;

		private CheckBox showSerialNumberCheck;

		private TextBox serialNumberText;

		private Button fontButton;

		private CheckBox showFilenameCheck;

		private TextBox filenameText;

		private TreeView elementTree;

		private CheckBox customCheckBox;

		private Button resetDefaultButton;

		private GroupBox transformerOptionsGroup;

		private RadioButton primaryRadio;

		private RadioButton secondaryRadio;

		private RadioButton tertiaryRadio;

		private TextBox revisionText;

		private Label dialogTitleLabel;

		private ComboBox zoneCombo;

		private ComboBox fineScaleCombo;

		private Label zoneLabel;

		private Label fineScaleLabel;

		private Label ticksPerDecadeLabel;

		private ComboBox ticksPerDecadeCombo;

		private Label lineStyleLabel;

		private Button browseButton;

		private GroupBox leftTitleGroup;

		private GroupBox rightTitleGroup;

		private CheckBox showRevisionCheck;

		private TextBox revText;

		private Button legendFontButton;

		private TextBox rightTitleText;

		private TextBox leftTitleText;

		private CheckBox showStudyRemarksCheck;

		private TextBox studyRemarksText;

		private CheckBox showProjectRemarksCheck;

		private TextBox projectRemarksText;

		private TextBox rightLogoText;

		private TextBox leftLogoText;

		private CheckBox showRightTitleCheck;

		private CheckBox showLeftTitleCheck;

		private CheckBox rightTitleTypeCheck;

		private CheckBox leftTitleTypeCheck;

		private PictureBox logoPictureBox;

		private Button logoBrowseButton;

		private GroupBox logoGroup;

		private GroupBox labelGroup;

		private ComboBox deviceColorCombo;

		private Button labelFontButton;

		private Label deviceColorLabel;

		private CheckBox extraCheckBox;

		private TabPage elementTabPage;

		private GroupBox elementOptionsGroup;

		private CheckBox firstElementCheck;

		private CheckBox secondElementCheck;

		private ListBox patternListBox;

		private Label factorLabel;

		private CheckBox showSettingCheck;

		private CheckBox showArrowCheck;

		private CheckBox showLabelCheck;

		private System.Windows.Forms.Panel axisPanel;

		private CheckBox deviceColorCheck;

		private Button deviceColorButton;

		private Label deviceColorIndexLabel;

		private TabPage optionsTabPage;

		private CheckBox showRangeCheck;

		private CheckBox showExtendedTooltipCheck;

		private TextBox userCurveBaseText;

		private Label userCurveBaseLabel;

		private RadioButton labelFrontRadio;

		private RadioButton labelBackRadio;

		private CheckBox solidBackgroundCheck;

		private ErrorProvider iconErrorProvider;

		private CheckBox firstOptionCheck;

		private CheckBox secondOptionCheck;

		private CheckBox extrapolateInverseCheck;

		private Label optionsLabel1;

		private Label optionsLabel2;

		private Label optionsLabel3;

		private Label optionsLabel4;

		private Label optionsLabel5;

		private Label optionsLabel6;

		private Button deviceDefaultButton;

		private CheckBox gridOptionCheck;

		private CheckBox overrideCheckBox;

		private ComboBox leftComboBox;

		private ComboBox rightComboBox;

		private GroupBox damageGroup;

		private ComboBox customComboBox;

		private Label offsetCaptionLabel;

		private Label scaleCaptionLabel;

		private Label rightCaptionLabel;

		private Label damageSideLabel;

		private Label customLabel;

		private ComboBox sideComboBox;

		private CheckBox limitCheckBox;

		private CheckBox inverseDottedCheck;

		private CheckBox integrateMotorCurvesCheck;

		private CheckBox showIdCheck;

		private CheckBox extrapolateCombinedCurveCheck;

		private Label scaleFactorLabel;

		private TextBox scaleFactorBox;

		private IContainer components;

		private Button applyButton;

		private string distanceRelayLabel = "DISTANCE RELAY";

		private string phaseZsiLabel = "PHASE-ZSI";

		private string groundZsiLabel = "GROUND-ZSI";

		private string seenImpedancesLabel = "SEEN IMPEDANCES";

		private string elementCharacteristicsLabel = "ELEMENT CHARACTERISTICS";

		/// <summary>
		/// Builds the controls, restores the dialog position from the default graph properties when
		/// those exist, and records the initial window and label titles. InitializeComponent must
		/// come first, because every control referenced afterwards is created there.
		/// </summary>
		public TCCGraphPropertiesDialog()
		{
			this.InitializeComponent();
			if (CTCCGraph.defaultGraphProperties != null)
			{
				base.Location = CTCCGraph.defaultGraphProperties.m_PlotOptionsPosition;
			}
			// Stored before any load runs, because LoadLegendProperties rebuilds Text as
			// "baseTitle (name)". Reading Text later would keep adding suffixes.
			this.baseTitle = Text;
			this.dialogCaption = this.dialogTitleLabel.Text;
			this.m_DeviceControlsFontOnly = new Control[]
			{
				this.deviceFontLabel,
				this.deviceColorCombo,
				this.deviceColorLabel,
				this.deviceLabelCombo,
				this.deviceLabelCaption,
				this.deviceLabelText,
				this.deviceDefaultButton
			};
			this.m_DeviceControlsComboBoxes = new ComboBox[]
			{
				this.deviceColorCombo,
				this.deviceLabelCombo
			};
			this.m_DeviceControlsTextBoxes = new TextBox[]
			{
				this.deviceLabelText
			};
		}

		/// <summary>
		/// Returns true when no access controller exists, as in defaults mode, or when the
		/// controller reports that editing is allowed.
		/// </summary>
		internal bool IsControllerReady()
		{
			return this.graphController == null || this.graphController.CanEdit();
		}

		/// <summary>
		/// Clears the preview control's font and disposes the icon of the error provider.
		/// </summary>
		internal void ReleaseResources()
		{
			this.legendPreview.Font = null;
			this.iconErrorProvider.Icon.Dispose();
		}

		/// <summary>
		/// The order matters. m_Graph must be set before SetProperties, which picks
		/// RefreshGraphElementProperties or ResetColorEntries according to whether it is null. The
		/// controller must exist before the load, because LoadPropertiesIntoForm ends by calling
		/// IsControllerReady.
		/// </summary>
		internal void SetGraph(CTCCGraph graph)
		{
			this.m_Graph = graph;
			this.m_StaticCallbacks = this.m_Graph.apf;
			this.graphController = this.m_Graph.CreateRevisionAccessController();
			this.SetProperties(this.m_Graph.CurrentGraphProperties());
		}

		/// <summary>
		/// Copies the given properties into the working set, then either refreshes the element
		/// properties against the graph or, with no graph, resets the color entries. The form is
		/// then loaded with isLoadingProperties raised.
		/// </summary>
		internal void SetProperties(CGraphProperties properties)
		{
			this.m_Properties.CopyAllFrom(properties);
			if (this.m_Graph == null)
			{
				this.m_Properties.ResetColorEntries();
			}
			else
			{
				this.m_Properties.RefreshGraphElementProperties();
			}
			this.isLoadingProperties = true;
			this.LoadPropertiesIntoForm();
			this.isLoadingProperties = false;
		}

		/// <summary>
		/// Picks a description by the control's Name. The four fixed names map to OK, reset
		/// default, apply and cancel; any other name, or a null Name, returns the control's current
		/// AccessibleDescription unchanged. For example, a control named "buttonApply" returns
		/// applyDesp.
		/// </summary>
		protected string SetButtonAccessibleDescription(Control c, string defaultDesp, string applyDesp, string okDesp, string cancelDesp)
		{
			string name;
			if ((name = c.Name) != null)
			{
				if (name == "buttonOK")
				{
					return okDesp;
				}
				if (name == "buttonResetDefault")
				{
					return defaultDesp;
				}
				if (name == "buttonApply")
				{
					return applyDesp;
				}
				if (name == "buttonCancel")
				{
					return cancelDesp;
				}
			}
			return c.AccessibleDescription;
		}

		/// <summary>
		/// Copies the general curve options into their checkboxes. Three of them then call their
		/// handler methods directly, with the checkbox as sender and null event args, so those
		/// handlers must accept a null argument.
		/// </summary>
		protected void LoadGeneralProperties()
		{
			this.showRangeCheck.Checked = this.m_Properties.m_ShowRange;
			this.showExtendedTooltipCheck.Checked = this.m_Properties.m_ShowExtendedTooltip;
			this.userCurveBaseText.Text = this.m_Properties.m_UserCurveBase;
			this.firstOptionCheck.Checked = this.m_Properties.m_ExtrapolateRelayCurve;
			this.OnSubPanelToggled(this.firstOptionCheck, null);
			this.extrapolateInverseCheck.Checked = this.m_Properties.m_ExtrapolateRelayInverseCurve;
			this.OnPlaceholderClick(this.extrapolateInverseCheck, null);
			this.secondOptionCheck.Checked = this.m_Properties.m_ConnectRelayDefiniteCurve;
			this.UpdateLimitVisibility(this.secondOptionCheck, null);
			this.limitCheckBox.Checked = this.m_Properties.m_ExtrapolateDefiniteDotted;
			this.inverseDottedCheck.Checked = this.m_Properties.m_ExtrapolateInverseDotted;
			this.integrateMotorCurvesCheck.Checked = this.m_Properties.m_IntegrateMotorProtectionCurves;
			// The motor-curve option is still loaded from the properties but always hidden here.
			this.integrateMotorCurvesCheck.Visible = false;
			// Visibility is settled first; the checked state is loaded afterwards whether or not
			// the box is visible.
			this.SetExtrapolateCombinedCurveVisibility();
			this.extrapolateCombinedCurveCheck.Checked = this.m_Properties.m_ExtrapolateCombinedCurve;
		}

		/// <summary>
		/// Copies the grid settings into the grid tab. The pen style combos get their text from the
		/// enum ToString, which matches the Enum.GetNames entries added to those combos just before
		/// this runs.
		/// </summary>
		protected void LoadGridProperties()
		{
			this.majorPenStyleCombo.Text = this.m_Properties.m_GridProps.m_MajorPenStyle.ToString();
			this.minorPenStyleCombo.Text = this.m_Properties.m_GridProps.m_MinorPenStyle.ToString();
			this.majorColorCombo.SelectedItem = this.m_Properties.m_GridProps.a();
			this.minorColorCombo.SelectedItem = this.m_Properties.m_GridProps.b();
			// The back color selection is cleared before the trackbar is set and selected again
			// afterwards. TrackBar.Value throws if m_Alpha falls outside the trackbar's Minimum to
			// Maximum range.
			this.backColorCombo.SelectedItem = null;
			this.backAlphaTrackBar.Value = this.m_Properties.m_GridProps.m_BackColor.m_Alpha;
			this.backColorCombo.SelectedItem = this.m_Properties.m_GridProps.m_BackColor.b();
			this.showGridLinesCheck.Checked = this.m_Properties.m_GridProps.m_Visible;
			this.gridLinesOnTopCheck.Checked = this.m_Properties.m_GridProps.m_DrawGridLinesOnTop;
			this.keepSquareCheck.Checked = this.m_Properties.m_GridProps.m_KeepSquare;
			// Always selected on load, whatever the stored properties hold.
			this.showGridRadio.Checked = true;
			this.ticksPerDecadeCombo.SelectedItem = this.m_Properties.m_GridProps.m_TicksPerDecade;
			// Enables or disables the controls that controlGroupMap lists under
			// showGridLinesCheck, so that entry must already have been added.
			this.SetControlGroupEnabled(this.showGridLinesCheck, this.showGridLinesCheck.Checked);
		}

		/// <summary>
		/// Loads the legend options, then the project text fields. The static isInitialized flag
		/// stays false from the start of the load until the end.
		/// </summary>
		protected void LoadLegendProperties()
		{
			TCCGraphPropertiesDialog.isInitialized = false;
			// Font.Clone returns a new Font, so changing the dialog's fonts leaves the property
			// object's fonts untouched.
			this.legendTitleFont = (this.m_Properties.m_LegendProps.b().Clone() as Font);
			this.legendTextFont = (this.m_Properties.m_LegendProps.a().Clone() as Font);
			this.showLegendCheck.Checked = this.m_Properties.m_LegendProps.m_Visible;
			this.circuitText.Text = this.m_Properties.m_LegendProps.m_Circuit;
			this.studyRemarksText.Text = this.m_Properties.m_LegendProps.m_StudyRemarks;
			this.rightTitleText.Text = this.m_Properties.m_LegendProps.m_RightTitle;
			this.leftTitleText.Text = this.m_Properties.m_LegendProps.m_LeftTitle;
			this.rightLogoText.Text = this.m_Properties.m_LegendProps.m_RightLogo;
			this.leftLogoText.Text = this.m_Properties.m_LegendProps.m_LeftLogo;
			this.rightTitleTypeCheck.Checked = (this.m_Properties.m_LegendProps.m_RightTitleType == TitleTypeEnum.Text);
			this.leftTitleTypeCheck.Checked = (this.m_Properties.m_LegendProps.m_LeftTitleType == TitleTypeEnum.Text);
			this.rightTitleTypeCheck.Checked = (this.m_Properties.m_LegendProps.m_RightTitleType == TitleTypeEnum.Logo);
			this.leftTitleTypeCheck.Checked = (this.m_Properties.m_LegendProps.m_LeftTitleType == TitleTypeEnum.Logo);
			this.showRightTitleCheck.Checked = this.m_Properties.m_LegendProps.m_ShowRightTitle;
			this.showLeftTitleCheck.Checked = this.m_Properties.m_LegendProps.m_ShowLeftTitle;
			this.showProjectTitleCheck.Checked = this.m_Properties.m_LegendProps.m_ShowProjectTitle;
			this.showLocationCheck.Checked = this.m_Properties.m_LegendProps.m_ShowLocation;
			this.showContractCheck.Checked = this.m_Properties.m_LegendProps.m_ShowContract;
			this.showEngineerCheck.Checked = this.m_Properties.m_LegendProps.m_ShowEngineer;
			this.showFilenameCheck.Checked = this.m_Properties.m_LegendProps.m_ShowFilename;
			this.showNameCheck.Checked = this.m_Properties.m_LegendProps.m_ShowName;
			this.showDateRevCheck.Checked = this.m_Properties.m_LegendProps.m_ShowDateRev;
			this.showSerialNumberCheck.Checked = this.m_Properties.m_LegendProps.m_ShowSerialNumber;
			this.showRevisionCheck.Checked = this.m_Properties.m_LegendProps.m_ShowRevision;
			this.showFaultCheck.Checked = this.m_Properties.m_LegendProps.m_ShowFault;
			this.showCircuitCheck.Checked = this.m_Properties.m_LegendProps.m_ShowCircuit;
			this.showProjectRemarksCheck.Checked = this.m_Properties.m_LegendProps.m_ShowProjectRemarks;
			this.showStudyRemarksCheck.Checked = this.m_Properties.m_LegendProps.m_ShowStudyRemarks;
			this.dateText.Text = this.m_Properties.m_LegendProps.m_Date;
			this.revText.Text = this.m_Properties.m_LegendProps.m_Rev;
			// With a graph, the project fields show its real values.
			if (this.m_Graph != null)
			{
				this.starNameText.Text = this.m_Graph.STARName;
				this.projectTitleText.Text = this.m_Graph.ProjectTitle;
				this.siteText.Text = this.m_Graph.Site;
				this.filenameText.Text = this.m_Graph.ProjectFile;
				this.contractText.Text = this.m_Graph.Contract;
				this.engineerText.Text = this.m_Graph.Engineer;
				this.serialNumberText.Text = this.m_Graph.SerialNumber;
				this.revisionLevelText.Text = this.m_Graph.CurrentRevisionLevel;
				this.faultText.Text = this.m_Graph.Fault;
				this.projectRemarksText.Text = this.m_Graph.ProjectRemarks;
			}
			else
			{
				// Without a graph, each field shows a resource text, and the name field is made
				// read-only.
				this.starNameText.Text = FenbeRex.ResourceText.GetText("STAR_Defaults");
				this.starNameText.ReadOnly = true;
				this.projectTitleText.Text = FenbeRex.ResourceText.GetText("Project_Title");
				this.siteText.Text = FenbeRex.ResourceText.GetText("Site");
				this.filenameText.Text = FenbeRex.ResourceText.GetText("Filename");
				this.contractText.Text = FenbeRex.ResourceText.GetText("Contract");
				this.engineerText.Text = FenbeRex.ResourceText.GetText("Engineer");
				this.serialNumberText.Text = FenbeRex.ResourceText.GetText("Serial_Number");
				this.revisionLevelText.Text = FenbeRex.ResourceText.GetText("Current_Revision_Level");
				this.faultText.Text = FenbeRex.ResourceText.GetText("Fault1");
				this.projectRemarksText.Text = FenbeRex.ResourceText.GetText("Project_Remarks");
			}
			// Adds the name to the title: a base title T with name N gives "T (N)". The name comes
			// from the text box just filled, so defaults mode shows the resource text.
			this.Text = string.Format("{0} ({1})", this.baseTitle, this.starNameText.Text);
			TCCGraphPropertiesDialog.isInitialized = true;
		}

		/// <summary>
		/// Builds the form contents in a fixed order: sample axes and grid, combo lists, control
		/// groups, color lists, then the general, voltage, axis, grid and legend loads, then the
		/// element tree and fill styles.
		/// </summary>
		protected void LoadPropertiesIntoForm()
		{
			this.axisPanel.Visible = false;
			// With a graph, the sample axes take the graph's axis bounds and sync with those axes,
			// and the sample grid takes the bounds of the graph's Q() element.
			if (this.m_Graph != null)
			{
				this.m_SampleXAxis.Bounds = this.m_Graph.C().Bounds;
				this.m_SampleXAxis.SyncWith(this.m_Graph.C());
				this.m_SampleYAxis.Bounds = this.m_Graph.D().Bounds;
				this.m_SampleYAxis.SyncWith(this.m_Graph.D());
				this.m_SampleGrid.XAxis = this.m_SampleXAxis;
				this.m_SampleGrid.YAxis = this.m_SampleYAxis;
				this.m_SampleGrid.Bounds = this.m_Graph.Q().Bounds;
			}
			else
			{
				// Fixed layout for defaults: a 40-wide Y axis at x 0, with the X axis and the 300
				// by 300 grid both starting at x 40, so the grid sits just right of the Y axis and
				// shares the X axis's span.
				this.m_SampleXAxis.Bounds = new Rectangle(40, 0, 300, 40);
				this.m_SampleYAxis.Bounds = new Rectangle(0, 0, 40, 300);
				this.m_SampleGrid.XAxis = this.m_SampleXAxis;
				this.m_SampleGrid.YAxis = this.m_SampleYAxis;
				this.m_SampleGrid.Bounds = new Rectangle(40, 0, 300, 300);
			}
			// Items.AddRange appends to any items already in the list.
			this.gridElementCombo.Items.AddRange(TCCGraphPropertiesDialog.ScaleValues);
			this.secondGridElementCombo.Items.AddRange(TCCGraphPropertiesDialog.ScaleValues);
			this.fineScaleCombo.Items.AddRange(TCCGraphPropertiesDialog.FineScaleValues);
			this.zoneCombo.Items.AddRange(TCCGraphPropertiesDialog.CoarseZoneValues);
			// The converters are initialized before the two that follow are read.
			FenbeRex.AxisTypeConverters.InitializeConverters();
			TypeConverter typeConverter = FenbeRex.AxisTypeConverters.MinorTicDisplayConverter;
			// Items are the converter's display strings for All, None and Standard, in that order.
			this.majorTicDisplayCombo.Items.AddRange(new object[]
			{
				typeConverter.ConvertTo(AxisMinorTicDisplayEnum.All, typeof(string)),
				typeConverter.ConvertTo(AxisMinorTicDisplayEnum.None, typeof(string)),
				typeConverter.ConvertTo(AxisMinorTicDisplayEnum.Standard, typeof(string))
			});
			typeConverter = FenbeRex.AxisTypeConverters.TicStyleConverter;
			this.majorTicStyleCombo.Items.AddRange(new object[]
			{
				typeConverter.ConvertTo(AxisTicStyleEnum.Cross, typeof(string)),
				typeConverter.ConvertTo(AxisTicStyleEnum.Inside, typeof(string)),
				typeConverter.ConvertTo(AxisTicStyleEnum.Outside, typeof(string)),
				typeConverter.ConvertTo(AxisTicStyleEnum.None, typeof(string))
			});
			// Each entry ties a controlling checkbox to the controls that go with it;
			// LoadGridProperties relies on the showGridLinesCheck entry.
			this.controlGroupMap[this.customCheckBox] = new System.Collections.ArrayList(new Control[]
			{
				this.gridElementCombo,
				this.leftComboBox
			});
			this.controlGroupMap[this.showGridCheck] = new System.Collections.ArrayList(new Control[]
			{
				this.offsetCaptionLabel,
				this.scaleCaptionLabel,
				this.rightCaptionLabel,
				this.secondGridElementCombo,
				this.rightComboBox,
				this.offsetTextBox,
				this.gridOptionCheck
			});
			this.controlGroupMap[this.showGridLinesCheck] = new System.Collections.ArrayList(new Control[]
			{
				this.gridLinesOnTopCheck,
				this.keepSquareCheck,
				this.majorPenStyleCombo,
				this.majorColorCombo,
				this.minorPenStyleCombo,
				this.minorColorCombo
			});
			this.PopulateColorList(this.axisColorCombo);
			this.PopulateColorList(this.majorColorCombo);
			this.PopulateColorList(this.minorColorCombo);
			this.PopulateColorList(this.backColorCombo);
			this.PopulateColorList(this.deviceLineColorCombo);
			this.PopulateColorList(this.fillBackColorCombo);
			this.PopulateColorList(this.fillForeColorCombo);
			this.PopulateColorList(this.deviceLabelCombo);
			this.PopulateColorList(this.deviceColorCombo);
			// Tick counts per decade come from the axis multipliers; LoadGridProperties selects
			// one of them by value.
			this.ticksPerDecadeCombo.Items.AddRange(FenbeRex.Axis.NiceMultipliers);
			this.LoadGeneralProperties();
			this.PopulateVoltageLists();
			this.LoadAxisProperties();
			this.RefreshControls();
			// Pen style names are added before LoadGridProperties sets the style combo text from
			// the enum.
			string[] names = Enum.GetNames(typeof(LORDELINLineStyleEnum));
			this.majorPenStyleCombo.Items.AddRange(names);
			this.minorPenStyleCombo.Items.AddRange(names);
			this.LoadGridProperties();
			this.LoadLegendProperties();
			this.lineStyleCombo.Items.AddRange(names);
			// Root of the element tree, labelled with the name LoadLegendProperties has just put
			// in starNameText.
			this.m_TopNode = new TreeNode(this.starNameText.Text);
			if (this.m_Graph != null)
			{
				// One property entry is looked up per element DBID. IntegratedShape entries stay
				// in the array but get no tree node, so a Tag still holds the array index and not
				// the node's position in the tree.
				this.graphElements = this.m_Graph.GetTopLevelElements();
				this.elementProperties = new CGraphElementProperties[this.graphElements.Length];
				int i = 0;
				while (i < this.elementProperties.Length)
				{
					this.elementProperties[i] = this.m_Properties.m_GraphElementProps.a(this.graphElements[i].DBID);
					if (!(this.elementProperties[i].m_ElementType == typeof(IntegratedShape)))
					{
						TreeNode child = new TreeNode(this.graphElements[i].GetElementName());
						child.Tag = i;
						this.AddElementNode(this.m_TopNode.Nodes, child, this.graphElements[i]);
					}
					i++;
				}
			}
			else
			{
				// Without a graph, the stored property array is used directly. Each
				// non-IntegratedShape entry gets the default label display order, and the entry
				// whose display text is "Relay Test Results" gets no tree node.
				this.elementProperties = this.m_Properties.m_GraphElementProps.PropArray;
				int j = 0;
				while (j < this.elementProperties.Length)
				{
					if (!(this.elementProperties[j].m_ElementType == typeof(IntegratedShape)))
					{
						this.elementProperties[j].AssignLabelDisplayOrder(LabelDisplayOrder.Default);
						TreeNode child2 = new TreeNode(this.elementProperties[j].GetDisplayNameText());
						child2.Tag = j;
						if (child2.Text != "Relay Test Results")
						{
							this.AddPropertiesNode(this.m_TopNode.Nodes, child2, this.elementProperties[j]);
						}
					}
					j++;
				}
			}
			this.elementTree.Nodes.Add(this.m_TopNode);
			// "Solid" goes first, so index 0 means solid and the HatchStyle names start at index
			// 1.
			names = Enum.GetNames(typeof(System.Drawing.Drawing2D.HatchStyle));
			this.fillStyleCombo.Items.Add("Solid");
			this.fillStyleCombo.Items.AddRange(names);
			// When there are no element properties, the general tab is removed from the main tab
			// control.
			if (this.elementProperties.Length > 0)
			{
				this.DefaultDeviceIndex = this.DefaultDeviceIndex;
			}
			else
			{
				this.mainTabControl.Controls.Remove(this.generalTab);
			}
			// Device controls are enabled only when IsControllerReady allows editing, so defaults
			// mode always has them enabled.
			this.SetDeviceControlsEnabled(this.IsControllerReady());
		}

		/// <summary>
		/// The combined-curve option is shown only when a graph is set and its P() check returns
		/// true; in every other case it is hidden.
		/// </summary>
		protected void SetExtrapolateCombinedCurveVisibility()
		{
			if (this.m_Graph != null && this.m_Graph.P())
			{
				this.extrapolateCombinedCurveCheck.Visible = true;
				return;
			}
			this.extrapolateCombinedCurveCheck.Visible = false;
		}

		/// <summary>
		/// The designer container is disposed only on an explicit dispose and only when it exists;
		/// the base Form dispose always runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
