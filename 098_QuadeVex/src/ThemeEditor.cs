/*
 * Implements a theme editing dialog. The constructor gathers the designer's color pickers, style
 * boxes, check boxes and kV rows into parallel arrays. Initialize must be called next: it stores
 * the theme manager and edit flags, fills every picker and style list, sets up a watcher on the
 * theme directory and loads the themes. InitializeThemes clones each ThemeData from the manager's
 * table into m_ThemeCopy, marks it unchanged in m_ChangedThemes and lists its key in the theme
 * combo, falling back to the default theme's name when the requested name is absent. Handlers for
 * the color-coding combo and the tab control adjust picker enabling and button states, and CanEdit
 * decides whether the selected theme may be changed.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
namespace QuadeVex
{
	/// <summary>
	/// Summary description for ThemeEditor.
	/// </summary>
	public partial class ThemeEditor : System.Windows.Forms.Form, IThemeHandler
	{
		#region Data Members

		#region Const Members
		/// <summary>
		/// Number of kV rows. It sizes both m_Colors3 and m_txtkVValue, so entry i of one array
		/// belongs with entry i of the other.
		/// </summary>
		private const int MAX_COLORS = 24;
		#endregion

		#region Protected Members
		/// <summary>
		/// Created in Initialize on ThemeManager.ThemeDirectory and set to report attribute changes
		/// only.
		/// </summary>
		protected System.IO.FileSystemWatcher m_WatchReadonlyDirectory;
		/// <summary>
		/// The delegate added to the watcher's Changed event is kept here, so this same instance is
		/// available if it needs to be detached later.
		/// </summary>
		protected System.IO.FileSystemEventHandler m_ChangedHandler;
		/// <summary>
		/// The 28 general-purpose color pickers, in the order the constructor lists them. Each
		/// one's position in the array comes from that list.
		/// </summary>
		protected ColorPickerButton[] m_Colors;
		/// <summary>
		/// Typed as Control because it holds both a TextBox (grid spacing) and a NumericUpDown
		/// (zoom transparency).
		/// </summary>
		protected Control[] m_Edits;
		protected ComboBox[] m_Styles;
		/// <summary>
		/// Same 14 items as m_Styles2 and in the same order, so index i of each array refers to one
		/// item.
		/// </summary>
		protected ColorPickerButton[] m_Colors2;
		protected ComboBox[] m_Styles2;
		protected CheckBox[] m_CheckBox2;
		/// <summary>
		/// The kV colors use plain ComboBoxes rather than ColorPickerButtons. Entry i pairs with
		/// the value box m_txtkVValue[i].
		/// </summary>
		protected ComboBox[] m_Colors3;
		protected TextBox[] m_txtkVValue;
		/// <summary>
		/// Set by casting the color-coding combo's SelectedIndex, so the combo's item order must
		/// follow the enum's numeric values.
		/// </summary>
		protected Energized_Type m_EnergizedType;
		/// <summary>
		/// Grounding-related pickers. comboBoxGroundSwitchAC is kept here and not in m_Colors.
		/// </summary>
		protected ColorPickerButton[] m_Colors4;
		protected ComboBox[] m_Styles4;		
		/// <summary>
		/// One white and one black SolidBrush, created for each form instance.
		/// </summary>
		protected Brush m_WhiteBrush = new SolidBrush(Color.White);
		protected Brush m_BlackBrush = new SolidBrush(Color.Black);
		/// <summary>
		/// Maps each theme key to a Clone of its ThemeData. It is rebuilt by InitializeThemes, and
		/// the manager's own objects are not stored here.
		/// </summary>
		protected Hashtable m_ThemeCopy = new Hashtable();
		/// <summary>
		/// Maps each theme key to a bool. InitializeThemes resets every listed theme to false.
		/// </summary>
		protected Hashtable m_ChangedThemes = new Hashtable();
		/// <summary>
		/// Empty until a theme is chosen. InitializeThemes empties it again just before it sets the
		/// combo's selection.
		/// </summary>
		protected string m_SelectedTheme = string.Empty;
		protected ThemeManager m_ThemeManager;
		protected bool m_ChangesSaved = false;
		/// <summary>
		/// Set from the canEdit argument of Initialize.
		/// </summary>
		protected bool m_CanEdit = false;
		/// <summary>
		/// Set from the calledInVD argument of Initialize.
		/// </summary>
		protected bool m_CalledInVD = false;
		protected bool m_ColorCodingBoxEnable = true;
		#endregion

		#region Private Members
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonSetGlobal;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private ColorPickerButton comboBoxEnergizedAC;
		private ColorPickerButton comboBoxEnergizedDC;
		private ColorPickerButton comboBoxEnergizedComp;
		private ColorPickerButton comboBoxDeenergizedAC;
		private ColorPickerButton comboBoxDeenergizedDC;
		private ColorPickerButton comboBoxDeenergizedComp;
		private ColorPickerButton comboBoxGroundSwitchDC;
		private ColorPickerButton comboBoxGroundSwitchComp;
		private ColorPickerButton comboBoxPinsAC;
		private ColorPickerButton comboBoxPinsDC;
		private ColorPickerButton comboBoxPinsComp;
		private ColorPickerButton comboBoxSelectedAC;
		private ColorPickerButton comboBoxSelectedDC;
		private ColorPickerButton comboBoxSelectedComp;
		private ColorPickerButton comboBoxFaultedAC;
		private ColorPickerButton comboBoxFaultedDC;
		private ColorPickerButton comboBoxNORRITIXAlarm;
		private ColorPickerButton comboBoxNORRITIXWarning;
		private ColorPickerButton comboBoxAcknowledgedNORRITIXAlarm;
		private ColorPickerButton comboBoxHyperlinkColor;
		private ColorPickerButton comboBoxVisitedHyperlinkColor;
		private ColorPickerButton comboBoxOnlineColor;
		private ColorPickerButton comboBoxPlaybackColor;
		private ColorPickerButton comboBoxGrid;
		private ColorPickerButton comboBoxBackground;
		private ColorPickerButton comboBoxZoomColor;
		private ColorPickerButton comboBoxBadQualityColor;
		private ColorPickerButton comboBoxNoTagColor;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.Label label59;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBoxThemeName;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonSaveAs;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Button buttonPerPhaseAC;
		private System.Windows.Forms.GroupBox groupBoxAnnotation;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.GroupBox groupBoxElements;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageThreePhaseACDC;
		private System.Windows.Forms.TabPage tabPagekVBased;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button buttonkVDelete;
		private System.Windows.Forms.ComboBox comboBoxACStyle;
		private System.Windows.Forms.ComboBox comboBoxDCStyle;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.TextBox textBoxGridSpacing;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Label label48;
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.Label label50;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.Label label52;
		private System.Windows.Forms.Label label53;
		private System.Windows.Forms.ComboBox comboBoxSP2AStyle;
		private System.Windows.Forms.ComboBox comboBoxSP2BStyle;
		private System.Windows.Forms.ComboBox comboBoxSP2CStyle;
		private System.Windows.Forms.ComboBox comboBoxSP2UStyle;
		private System.Windows.Forms.ComboBox comboBoxGroundingStyle;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxGroundingColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxInstrumentColor;
		private System.Windows.Forms.ComboBox comboBoxInstrumentStyle;
		private System.Windows.Forms.ComboBox comboBoxL1Style;
		private System.Windows.Forms.ComboBox comboBoxL2Style;
		private System.Windows.Forms.ComboBox comboBoxLLNStyle;
		private System.Windows.Forms.ComboBox comboBoxSP2ABStyle;
		private System.Windows.Forms.ComboBox comboBoxSP2BCStyle;
		private System.Windows.Forms.ComboBox comboBoxSP2CAStyle;
		private System.Windows.Forms.ComboBox comboBoxSP3ABStyle;
		private System.Windows.Forms.ComboBox comboBoxSP3BCStyle;
		private System.Windows.Forms.ComboBox comboBoxSP3CAStyle;
		private System.Windows.Forms.ComboBox comboBoxLLStyle;
		private System.Windows.Forms.TabPage tabPageOnePhaseAC;
		private System.Windows.Forms.Label lblComposite;
		private System.Windows.Forms.TextBox txtBoxkVValue1;
		private System.Windows.Forms.ComboBox cmbBoxkVColor1;
		private System.Windows.Forms.TextBox txtBoxkVValue13;
		private System.Windows.Forms.ComboBox cmbBoxkVColor13;
		private System.Windows.Forms.TextBox txtBoxkVValue2;
		private System.Windows.Forms.TextBox txtBoxkVValue3;
		private System.Windows.Forms.TextBox txtBoxkVValue4;
		private System.Windows.Forms.TextBox txtBoxkVValue5;
		private System.Windows.Forms.TextBox txtBoxkVValue6;
		private System.Windows.Forms.TextBox txtBoxkVValue14;
		private System.Windows.Forms.ComboBox cmbBoxkVColor14;
		private System.Windows.Forms.ComboBox cmbBoxkVColor2;
		private System.Windows.Forms.TextBox txtBoxkVValue15;
		private System.Windows.Forms.ComboBox cmbBoxkVColor15;
		private System.Windows.Forms.ComboBox cmbBoxkVColor3;
		private System.Windows.Forms.TextBox txtBoxkVValue16;
		private System.Windows.Forms.ComboBox cmbBoxkVColor16;
		private System.Windows.Forms.ComboBox cmbBoxkVColor4;
		private System.Windows.Forms.TextBox txtBoxkVValue17;
		private System.Windows.Forms.ComboBox cmbBoxkVColor17;
		private System.Windows.Forms.ComboBox cmbBoxkVColor5;
		private System.Windows.Forms.TextBox txtBoxkVValue18;
		private System.Windows.Forms.ComboBox cmbBoxkVColor18;
		private System.Windows.Forms.ComboBox cmbBoxkVColor6;
		private System.Windows.Forms.TextBox txtBoxkVValue19;
		private System.Windows.Forms.ComboBox cmbBoxkVColor19;
		private System.Windows.Forms.TextBox txtBoxkVValue7;
		private System.Windows.Forms.ComboBox cmbBoxkVColor7;
		private System.Windows.Forms.TextBox txtBoxkVValue20;
		private System.Windows.Forms.ComboBox cmbBoxkVColor20;
		private System.Windows.Forms.TextBox txtBoxkVValue8;
		private System.Windows.Forms.ComboBox cmbBoxkVColor8;
		private System.Windows.Forms.TextBox txtBoxkVValue21;
		private System.Windows.Forms.ComboBox cmbBoxkVColor21;
		private System.Windows.Forms.TextBox txtBoxkVValue9;
		private System.Windows.Forms.ComboBox cmbBoxkVColor9;
		private System.Windows.Forms.TextBox txtBoxkVValue22;
		private System.Windows.Forms.ComboBox cmbBoxkVColor22;
		private System.Windows.Forms.TextBox txtBoxkVValue10;
		private System.Windows.Forms.ComboBox cmbBoxkVColor10;
		private System.Windows.Forms.TextBox txtBoxkVValue23;
		private System.Windows.Forms.ComboBox cmbBoxkVColor23;
		private System.Windows.Forms.TextBox txtBoxkVValue11;
		private System.Windows.Forms.ComboBox cmbBoxkVColor11;
		private System.Windows.Forms.TextBox txtBoxkVValue24;
		private System.Windows.Forms.TextBox txtBoxkVValue12;
		private System.Windows.Forms.ComboBox cmbBoxkVColor12;
		private System.Windows.Forms.ComboBox cmbBoxkVColor24;
		private System.Windows.Forms.Button buttonkVAdd;
		private System.Windows.Forms.Button buttonSort;
		private System.Windows.Forms.Label lblEnergizedAC;
		private System.Windows.Forms.Label lblEnergizedDC;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private ColorPickerButton comboBoxGroundSwitchAC;
		private System.Windows.Forms.CheckBox checkBoxMetersShowBG;
		private System.Windows.Forms.CheckBox checkBoxPTShowBG;
		private System.Windows.Forms.CheckBox checkBoxRelaysShowBG;
		private System.Windows.Forms.CheckBox checkBoxGroundShowBG;
		private System.Windows.Forms.CheckBox checkBoxGroundingShowBG;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.TabPage tabPageAreaBased;
		private System.Windows.Forms.GroupBox groupBox4;
		private DataGridView dataGridView1;
		private TabPage tabPageGrounding;
		private GroupBox groupBox12;
		private TextBox textBoxGSLowZ;
		private Label label54;
		private ColorPickerButton comboBoxGSUngrounded;
		private Label label39;
		private ColorPickerButton comboBoxGSHighZ;
		private Label label38;
		private ColorPickerButton comboBoxGSLowZ;
		private Label label37;
		private ColorPickerButton comboBoxGSSolid;
		private Label label36;
		private GroupBox groupBox11;
		private Label label34;
		private Label label33;
		private Label label32;
		private Label label31;
		private Label label30;
		private Label label29;
		private Label label28;
		private ColorPickerButton comboBoxUndetermined;
		private ColorPickerButton comboBoxNationalElectricCode;
		private ColorPickerButton comboBoxIsolatedEarth;
		private ColorPickerButton comboBoxEarthNeutralCombinedSeparate;
		private ColorPickerButton comboBoxEarthNeutralSeparate;
		private ColorPickerButton comboBoxEarthNeutralCombined;
		private ColorPickerButton comboBoxEarthEarth;
		private GroupBox groupBox5;
		private RadioButton radioButtonGSBackground;
		private RadioButton radioButtonGSUserDefined;
		private RadioButton radioButtonGEBackground;
		private RadioButton radioButtonGEUserDefined;
		private RadioButton radioButtonColor;
		private RadioButton radioButtonSymbol;
		private ImageList imageListSymbol;
		private ImageComboBox comboBoxSymbols;
		private ComboBox comboBoxColorCoding;
		private Label label27;
		private Label label35;
		private GroupBox groupBox10;
		private RadioButton radioButtonInstrumentationUD;
		private RadioButton radioButtonGrndPhase;
		private RadioButton radioButtonInstrumentPhase;
		private TextBox textBox1;
		private Label label10;
		private Label label26;
		private ColorPickerButton comboBoxGndSwitchGrounded;
		private Label label55;
		private GroupBox groupBox13;
		private TabPage tabPageResults;
		private GroupBox groupBox14;
		private Label label57;
		private Label label56;
		private Label label3;
		private ListBox ResultParameterListBox;
		private ListBox UnitListBox;
		private DataGridView dataGridViewResultPrecision;
		/// <summary>
		/// Null until a result parameter is assigned.
		/// </summary>
		private ResultParameter CurrentResultParameter = null;
		private bool bSaveCurrentResultParameter = true;
		private int RPRangeColumnIndex = 1;
		private int RPPrecisionColumnIndex = 2;
		private string RPMaxRangeValueStr = "> 1,000,000";
		/// <summary>
		/// Row limit of 10, kept as a field next to the other RP settings.
		/// </summary>
		private int DataGridViewRP_MAX_RowsCount = 10;
		private CheckBox SuppressLaggingZerosCheckBox;
		private CheckBox HideZeroValuesCheckBox;
		private bool RPNewValueFlag = false;
		private CheckBox UseNORRITIXDeafultSettingsCheckBox;
		private Button RPFontUnderlineButton;
		private Button RPFontItalicButton;
		private Button RPFontBoldButton;
		private NumericUpDown RPFontSizeNumericUpDown;
		private ComboBox RPFontNameComboBox;
		private TextBox RPItemWithFontTextBox;
		private TabPage tabPageFeeder;
		private PageFeeder pageFeeder;
		private TabPage tabPageVoltage;
		private PageVoltage pageVoltage;
		private PageArea pageArea;
		private TabPage tabPageOLVLayer;
		private PageOLVLayer pageOLVLayer;
		private TabPage tabPageAnnotationFont;
		private PageAnnotationFont pageAnnotationFont;
		private TabPage tabPageArea;
		private GroupBox groupBox15;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2AColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxLLNColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxLLColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxL2Color;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxL1Color;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2CAColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2BCColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2ABColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP3CAColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP3BCColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP3ABColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2UColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2CColor;
		private Syncfusion.Windows.Forms.ColorPickerButton comboBoxSP2BColor;
		private System.Windows.Forms.GroupBox groupBoxZoom;
		private System.Windows.Forms.Label labelZoomColor;
		private System.Windows.Forms.Label labelZoomTrans;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.ComboBox comboBoxGridStyle;
		private NumericUpDown textBoxZoomTrans;
		private bool nonNumberEntered = false;

		private object[] s_Colors;
		private object[] s_Pens;

		private SORT_TYPES sortType;
		private ACTION_TYPES actionType;
		private System.ComponentModel.IContainer components;
		private ArrayList kVList = new ArrayList();
		/// <summary>
		/// -1 means no kV row is active. Selecting the kV tab resets it to -1.
		/// </summary>
		private int currentlyActiveIndex = -1;
		#endregion

		#region Public Members
		#endregion
	
		#endregion
		private bool m_bInternalChange = false;
		/// <summary>
		/// Public Constructor
		/// </summary>
		public ThemeEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Position in this list sets each picker's index in m_Colors. The two ground-switch
			// DC/Comp pickers are included here even though the constructor hides them below.
			m_Colors = new ColorPickerButton[] {
															 comboBoxEnergizedAC,
															 comboBoxEnergizedDC,
															 comboBoxEnergizedComp,
															 comboBoxDeenergizedAC,
															 comboBoxDeenergizedDC,
															 comboBoxDeenergizedComp,
															 comboBoxGroundSwitchDC,
															 comboBoxGroundSwitchComp,
															 comboBoxPinsAC,
															 comboBoxPinsDC,
															 comboBoxPinsComp,
															 comboBoxSelectedAC,
															 comboBoxSelectedDC,
															 comboBoxSelectedComp,
															 comboBoxFaultedAC,
															 comboBoxFaultedDC,														
															 comboBoxNORRITIXAlarm,
															 comboBoxNORRITIXWarning,
															 comboBoxAcknowledgedNORRITIXAlarm,
															 comboBoxHyperlinkColor,
															 comboBoxVisitedHyperlinkColor,
															 comboBoxOnlineColor,
															 comboBoxPlaybackColor,
															 comboBoxGrid,
															 comboBoxBackground,
															 comboBoxZoomColor,
                                                             comboBoxNoTagColor,
                                                             comboBoxBadQualityColor
															 
			
														 };

			// The grid-spacing box comes first and the zoom transparency control second.
			m_Edits = new Control[2]
			{
				textBoxGridSpacing,
				textBoxZoomTrans
			};
			// Style boxes for AC, DC and grid lines, in that order.
			m_Styles = new ComboBox[3]
				{
					comboBoxACStyle,
					comboBoxDCStyle,
					comboBoxGridStyle
				};
			// These three controls are hidden as soon as the form is built. The two hidden pickers
			// still get color lists in Initialize.
			buttonPerPhaseAC.Hide();
			comboBoxGroundSwitchDC.Hide();
			comboBoxGroundSwitchComp.Hide();

			
			// m_Colors2 and m_Styles2 name the same 14 items in the same order, so one index gives
			// an item's color and its line style. For example, index 6 is LL in both arrays and
			// index 13 is SP3CA.
			m_Colors2 = new ColorPickerButton[14]{
													 comboBoxSP2AColor,
													 comboBoxSP2BColor,
													 comboBoxSP2CColor,
													 comboBoxSP2UColor,
													 comboBoxL1Color,
													 comboBoxL2Color,
													 comboBoxLLColor,
													 comboBoxLLNColor,
													 comboBoxSP2ABColor,
													 comboBoxSP2BCColor,
													 comboBoxSP2CAColor,
													 comboBoxSP3ABColor,
													 comboBoxSP3BCColor,
													 comboBoxSP3CAColor
												 };

			m_Styles2 = new ComboBox[14]{
											  comboBoxSP2AStyle,
											  comboBoxSP2BStyle,
											  comboBoxSP2CStyle,
											  comboBoxSP2UStyle,
											  comboBoxL1Style,
											  comboBoxL2Style,
											  comboBoxLLStyle,
											  comboBoxLLNStyle,
											  comboBoxSP2ABStyle,
											  comboBoxSP2BCStyle,
											  comboBoxSP2CAStyle,
											  comboBoxSP3ABStyle,
											  comboBoxSP3BCStyle,
											  comboBoxSP3CAStyle
										  };

			// The five show-background check boxes, starting with the PT box and ending with the
			// ground box.
			m_CheckBox2 = new CheckBox[5]{
											 checkBoxPTShowBG,
											 checkBoxMetersShowBG,
											 checkBoxRelaysShowBG,
											 checkBoxGroundingShowBG,
											 checkBoxGroundShowBG
										 };

			// kVColor1 through kVColor24 in order, filling all MAX_COLORS slots. An initializer of
			// any other length would fail to compile against the fixed size.
			m_Colors3 = new ComboBox[MAX_COLORS]
			{
				cmbBoxkVColor1,
				cmbBoxkVColor2,
				cmbBoxkVColor3,
				cmbBoxkVColor4,
				cmbBoxkVColor5,
				cmbBoxkVColor6,
				cmbBoxkVColor7,
				cmbBoxkVColor8,
				cmbBoxkVColor9,
				cmbBoxkVColor10,
				cmbBoxkVColor11,
				cmbBoxkVColor12,
				cmbBoxkVColor13,
				cmbBoxkVColor14,
				cmbBoxkVColor15,
				cmbBoxkVColor16,
				cmbBoxkVColor17,
				cmbBoxkVColor18,
				cmbBoxkVColor19,
				cmbBoxkVColor20,
				cmbBoxkVColor21,
				cmbBoxkVColor22,
				cmbBoxkVColor23,	
				cmbBoxkVColor24
			};
			
			// kVValue1 through kVValue24, listed in the same order as m_Colors3 so that row n
			// lines up at index n-1 in both arrays.
			m_txtkVValue = new TextBox[MAX_COLORS]
			{
				txtBoxkVValue1,
				txtBoxkVValue2,
				txtBoxkVValue3,
				txtBoxkVValue4,
				txtBoxkVValue5,
				txtBoxkVValue6,
				txtBoxkVValue7,
				txtBoxkVValue8,
				txtBoxkVValue9,
				txtBoxkVValue10,
				txtBoxkVValue11,
				txtBoxkVValue12,
				txtBoxkVValue13,
				txtBoxkVValue14,
				txtBoxkVValue15,
				txtBoxkVValue16,
				txtBoxkVValue17,
				txtBoxkVValue18,
				txtBoxkVValue19,
				txtBoxkVValue20,
				txtBoxkVValue21,
				txtBoxkVValue22,	
				txtBoxkVValue23,
				txtBoxkVValue24
			};

			// 15 pickers covering grounding, instrument, ground-switch and earthing colors.
			m_Colors4 = new ColorPickerButton[15]{
													 comboBoxGroundingColor,
													 comboBoxInstrumentColor,
													 comboBoxGroundSwitchAC, 
													 comboBoxGndSwitchGrounded,
													 comboBoxGSUngrounded,
													 comboBoxGSHighZ,
													 comboBoxGSLowZ,
													 comboBoxGSSolid,
													 comboBoxUndetermined,
													 comboBoxNationalElectricCode,
													 comboBoxIsolatedEarth,
													 comboBoxEarthNeutralCombinedSeparate,
													 comboBoxEarthNeutralSeparate,
													 comboBoxEarthNeutralCombined,
													 comboBoxEarthEarth
												 };

			// Style boxes for grounding and instrument lines, at the same indices 0 and 1 as their
			// colors in m_Colors4.
			m_Styles4 = new ComboBox[2]{
										   comboBoxGroundingStyle,
										   comboBoxInstrumentStyle
									   };
			
			// The sub-pages are set up before the tab removals below, so their setup runs even for
			// pages that are then taken off the control.
			InitializePageFeeder();
			InitializePageVoltage();
			InitializePageOLVLayer();
			InitializePageAnnotationFont();
			InitializePageAreaTab();
			// The kV-based and area-based pages exist in the designer layout but are removed from
			// the tab control here, so they are not shown. Their controls still exist and still
			// receive color lists in Initialize.
			tabControl1.Controls.Remove(tabPagekVBased);
			tabControl1.Controls.Remove(tabPageAreaBased);
		}		

		/// <summary>
		/// Records the chosen color-coding type and re-applies edit permission to the energized AC,
		/// DC and composite pickers.
		/// </summary>
		private void comboBoxColorCoding_SelectedIndexChanged(object sender, EventArgs e)
		{
			// This is a direct cast. A null sender stays null and is caught by the check, while a
			// sender of any other type throws InvalidCastException.
			ComboBox cbx = (ComboBox)sender;
			if (cbx != null)
			{
				// CanEdit is read once, before m_EnergizedType is updated, and the result is used
				// for all three pickers.
				bool bCanEdit = this.CanEdit;
				// When no item is selected, SelectedIndex is -1 and is cast to the enum unchanged.
				this.m_EnergizedType = (Energized_Type)cbx.SelectedIndex;

				// All three energized pickers follow edit permission whichever coding index was
				// chosen.
				this.comboBoxEnergizedAC.Enabled = bCanEdit;
				this.comboBoxEnergizedDC.Enabled = bCanEdit;
				this.comboBoxEnergizedComp.Enabled = bCanEdit;
			}
		}		

		/// <summary>
		/// Reacts to a tab change by refreshing the buttons of the page that was just selected.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			TabControl tc = (TabControl)sender;
			// The kV page is removed from the control in the constructor, so this branch runs only
			// while that page is in the tab control.
			if (tc.SelectedTab.Equals(tabPagekVBased))
			{
				// Clears the active kV row before UpdateButtons, so button states are computed
				// with no row selected.
				currentlyActiveIndex = -1;
				UpdateButtons();
			}
			else
			{
				// Only the voltage page is refreshed here; other tabs need no update on selection.
				if (tc.SelectedTab.Equals(tabPageVoltage))
				{
					pageVoltage.UpdateVoltagePageButtons();
				}
			}
		}

		#region Public
		/// <summary>
		/// Read-only view of m_ChangesSaved; no member shown here sets it.
		/// </summary>
		internal bool ChangesSaved
		{
			get {return m_ChangesSaved;}
		}
		/// <summary>
		/// Rebuilds the local theme copies, the per-theme change flags and the theme combo from the
		/// manager's table, then selects SelectedTheme or the default theme. It does nothing until
		/// Initialize has stored a manager.
		/// </summary>
		internal void InitializeThemes(string SelectedTheme)
		{
			if (null != m_ThemeManager)
			{
				// Despite its name, this stays true while the requested name has not been found
				// and becomes false at the first match.
				bool bPrevSelected = true;
				IDictionaryEnumerator Enumerator = m_ThemeManager.ThemeTable.GetEnumerator();
				m_ThemeCopy.Clear();
				m_ChangedThemes.Clear();
				// BeginUpdate/EndUpdate stop the combo from repainting for each item added in the
				// loop.
				comboBoxThemeName.BeginUpdate();
				comboBoxThemeName.Items.Clear();
				if (null != Enumerator)
				{
					while (Enumerator.MoveNext())
					{
						// Values that are not ThemeData are skipped, so they get no copy, no flag
						// and no combo entry.
						ThemeData d = Enumerator.Value as ThemeData;
						if (null != d)
						{
							// Each copy is stored under the same key the manager uses, so lookups
							// by combo item reach the matching clone.
							m_ThemeCopy[Enumerator.Key] = d.Clone();
							m_ChangedThemes[Enumerator.Key] = false;
							comboBoxThemeName.Items.Add(Enumerator.Key);
							// string.CompareTo(object) compares culture-sensitively. It throws
							// ArgumentException when the key is not a string, and a null
							// SelectedTheme throws NullReferenceException.
							if (true == bPrevSelected && SelectedTheme.CompareTo(Enumerator.Key) == 0)
							{
								bPrevSelected = false;
							}
						}
					}
				}
				comboBoxThemeName.EndUpdate();
				// Emptied before SelectedItem is set, so anything reading it while the combo's
				// selection changes no longer sees the previous theme.
				m_SelectedTheme = string.Empty;
				// Example: with themes A and B and a request for C, there is no match, so the
				// default theme's name is selected instead.
				if (true == bPrevSelected)
					SelectedTheme = ThemeData.GetDefault().Name;
				comboBoxThemeName.SelectedItem = SelectedTheme;
			}
		}

		/// <summary>
		/// Must follow construction and set up everything the dialog reads. It stores the manager
		/// and flags, fills the pickers and style boxes, prepares the directory watcher, loads the
		/// themes and then refreshes read-only state.
		/// </summary>
		internal void Initialize(ThemeManager tm,
								 string SelectedTheme,
								 bool calledInVD,
								 bool canEdit,
								 ref ArrayList CustomColorsList)
		{
			m_ThemeManager = tm;
			// Stored before InitializeThemes runs, because the selection it makes may consult edit
			// permission through CanEdit.
			m_CanEdit = canEdit;
			m_CalledInVD = calledInVD;

			// Although CustomColorsList is passed by ref, it is only shared here: PageHelper
			// receives the same list reference.
			PageHelper.CustomColors = CustomColorsList;

			// The general pickers are filled one by one rather than by looping over m_Colors. That
			// covers the same 28 pickers, only in a different order.
			InitializeColorListBox(comboBoxEnergizedAC);
			InitializeColorListBox(comboBoxEnergizedDC);
			InitializeColorListBox(comboBoxEnergizedComp);
			InitializeColorListBox(comboBoxDeenergizedAC);
			InitializeColorListBox(comboBoxDeenergizedDC);
			InitializeColorListBox(comboBoxDeenergizedComp);
			InitializeColorListBox(comboBoxGroundSwitchDC);
			InitializeColorListBox(comboBoxGroundSwitchComp);
			InitializeColorListBox(comboBoxPinsAC);
			InitializeColorListBox(comboBoxPinsDC);
			InitializeColorListBox(comboBoxPinsComp);
			InitializeColorListBox(comboBoxSelectedAC);
			InitializeColorListBox(comboBoxSelectedDC);
			InitializeColorListBox(comboBoxSelectedComp);
			InitializeColorListBox(comboBoxFaultedAC);
			InitializeColorListBox(comboBoxFaultedDC);
			InitializeColorListBox(comboBoxNORRITIXAlarm);
			InitializeColorListBox(comboBoxNORRITIXWarning);
			InitializeColorListBox(comboBoxAcknowledgedNORRITIXAlarm);
			InitializeColorListBox(comboBoxHyperlinkColor);
			InitializeColorListBox(comboBoxVisitedHyperlinkColor);
			InitializeColorListBox(comboBoxOnlineColor);
			InitializeColorListBox(comboBoxPlaybackColor);
			InitializeColorListBox(comboBoxGrid);
			InitializeColorListBox(comboBoxBackground);
            InitializeColorListBox(comboBoxNoTagColor);
            InitializeColorListBox(comboBoxBadQualityColor);
			InitializeColorListBox(comboBoxZoomColor);					
			// Line-style lists are filled for the AC, DC and grid style boxes.
			InitializeStyleListBox(comboBoxACStyle);
			InitializeStyleListBox(comboBoxDCStyle);
			InitializeStyleListBox(comboBoxGridStyle);
						
			// The remaining groups are filled through their arrays: 14 colors and 14 styles, 24 kV
			// colors, 15 grounding colors and 2 grounding styles.
			for (int i=0; i<m_Colors2.Length; ++i)
			{
				InitializeColorListBox(m_Colors2[i]);
			}
			for (int i=0; i<m_Styles2.Length; ++i)
			{
				InitializeStyleListBox(m_Styles2[i]);
			}

			for (int i=0; i<m_Colors3.Length; ++i)
			{
				InitializeColorListBox(m_Colors3[i]);
			}

			for (int i=0; i<m_Colors4.Length; ++i)
			{
				InitializeColorListBox(m_Colors4[i]);				
			}
			for (int i=0; i<m_Styles4.Length; ++i)
			{
				InitializeStyleListBox(m_Styles4[i]);
			}

			AddBusFaultImages();

			// The FileSystemWatcher constructor throws ArgumentException if the theme directory
			// path is empty or does not exist.
			m_WatchReadonlyDirectory = new FileSystemWatcher(ThemeManager.ThemeDirectory);
			m_WatchReadonlyDirectory.BeginInit();
			// Only attribute changes are reported, such as a theme file's read-only flag being
			// toggled; content writes do not raise Changed.
			m_WatchReadonlyDirectory.NotifyFilter = NotifyFilters.Attributes;
			m_ChangedHandler = new FileSystemEventHandler(this.m_WatchReadonlyDirectory_Changed);
			m_WatchReadonlyDirectory.Changed += m_ChangedHandler;

			// Runs after every list is filled, so the theme selected here finds populated pickers.
			// UpdateReadonly then applies to that selection.
			InitializeThemes(SelectedTheme);
			UpdateReadonly();
			// Guarded because the voltage page field may be null.
			if (pageVoltage != null)
				pageVoltage.UpdateVoltagePageButtons();

		}
		#endregion
		/// <summary>
		/// Editing is blocked on the default theme unless the manager's callback exists and DraleRex
		/// returns true; if the manager or its callback is null, the default theme stays read-only.
		/// Any other theme follows CanEditWithDefault.
		/// </summary>
		protected bool CanEdit
		{
			get
			{
				// When CanEditWithDefault is false, the result is always false, whichever theme is
				// selected.
				bool bCanEditWithDefault = this.CanEditWithDefault;
				if (bCanEditWithDefault)
				{
					// The default-theme check uses ==, which is an exact ordinal string match. The
					// callback is consulted only when both the manager and its Callback are
					// non-null, because the || chain stops at the first true test.
					if ((m_SelectedTheme == ThemeData.GetDefault().Name) && 
						((m_ThemeManager == null) || (m_ThemeManager.Callback == null) || (!m_ThemeManager.Callback.IsLORDELINKey())))
					{
						return false;
					}
					else
					{
						return bCanEditWithDefault;
					}
				}
				return false;

			}
		}
	}
}
