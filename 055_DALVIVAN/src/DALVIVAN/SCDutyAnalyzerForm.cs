/*
 * Declares the state of a Windows Forms dialog: its child controls, a component container, and
 * protected fields for a SQL Server Compact connection, report collections, per-device column
 * flags and alert settings. The constructor assigns StartupValue and then calls
 * InitializeComponent, so the value is already set when control setup runs. DisposeComponents
 * releases the component container if one exists. Several fields come in ANSI and IEC pairs, and
 * the two sets do not match exactly.
 */
using System.Data;
using System.Drawing;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.ComponentModel;

namespace DALVIVAN
{
	public partial class SCDutyAnalyzerForm : System.Windows.Forms.Form
	{
		#region Controls
		/// <summary>
		/// Assigned in the constructor before InitializeComponent is called, so it already holds
		/// its value if control setup reads it.
		/// </summary>
		private int StartupValue;
		private System.Windows.Forms.Button RunButton;
		private System.Windows.Forms.Button ReportButton;
		private System.Windows.Forms.Button SaveButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.FlowLayoutPanel ButtonFlowPanel;
		private System.Windows.Forms.GroupBox ModeGroupBox;
		private System.Windows.Forms.RadioButton ModeSingleRadio;
		private System.Windows.Forms.RadioButton ModeMultiRadio;
		private System.Windows.Forms.Panel DeviceTypePanel;
		private System.Windows.Forms.GroupBox DeviceGroupBox;
		private System.Windows.Forms.GroupBox InfoGroupBox;
		private System.Windows.Forms.GroupBox ResultGroupBox;
		private System.Windows.Forms.DataGridView ReportGrid;
		private System.Windows.Forms.RadioButton StandardAnsiRadio;
		private System.Windows.Forms.RadioButton StandardIecRadio;
		private System.Windows.Forms.RadioButton DeviceAnsiRadio;
		private System.Windows.Forms.RadioButton DeviceIecRadio;
		/// <summary>
		/// Grid type from the MelraTo namespace rather than System.Windows.Forms; it sits beside
		/// CategoryButtonFlowPanel in the declarations.
		/// </summary>
		private MelraTo.LoadingCategoryGridView CategoryGrid;
		private System.Windows.Forms.FlowLayoutPanel CategoryButtonFlowPanel;
		private System.Windows.Forms.GroupBox BusGroupBox;
		private System.Windows.Forms.GroupBox HvcbGroupBox;
		private System.Windows.Forms.RadioButton BusAnsiRadio;
		private System.Windows.Forms.RadioButton BusIecRadio;
		private System.Windows.Forms.RadioButton HvcbAnsiRadio;
		private System.Windows.Forms.RadioButton HvcbIecRadio;
		private System.Windows.Forms.RadioButton LvcbAnsiRadio;
		private System.Windows.Forms.RadioButton LvcbIecRadio;
		private System.Windows.Forms.RadioButton FuseAnsiRadio;
		private System.Windows.Forms.RadioButton FuseIecRadio;
		private System.Windows.Forms.GroupBox InfoGroup;
		private System.Windows.Forms.CheckBox SwitchAnsiCheck;
		private System.Windows.Forms.CheckBox SwitchIecCheck;
		private System.Windows.Forms.CheckBox GenCbAnsiCheck;
		private System.Windows.Forms.CheckBox GenCbIecCheck;
		private System.Windows.Forms.CheckBox GenCbSourceCheck;
		private System.Windows.Forms.CheckBox GenCbSourceCheck2;
		private System.Windows.Forms.GroupBox GenCBSourceGroup;
		private System.Windows.Forms.CheckBox GenCbInfoCheck1;
		private System.Windows.Forms.CheckBox GenCbInfoCheck2;
		private System.Windows.Forms.CheckBox GenCbInfoCheck3;
		private System.Windows.Forms.CheckBox GenCbInfoCheck4;
		private System.Windows.Forms.CheckBox GenCbInfoCheck5;
		private System.Windows.Forms.CheckBox GenCbInfoCheck6;
		private System.Windows.Forms.GroupBox ResultTypeGroupBox;
		private System.Windows.Forms.RadioButton ResultAnsiRadio;
		private System.Windows.Forms.RadioButton ResultIecRadio;
		private System.Windows.Forms.RadioButton ResultSummaryRadio;
		private System.Windows.Forms.RadioButton ResultDetailRadio;
		private System.Windows.Forms.RadioButton ResultAlertRadio;
		private System.Windows.Forms.RadioButton ResultWorstCaseRadio;
		private System.Windows.Forms.RadioButton ResultPhaseRadio;
		private System.Windows.Forms.RadioButton ResultUnitRadio;
		private System.Windows.Forms.GroupBox AlertGroupBox;
		private System.Windows.Forms.Label CurrentUnitLabel;
		private System.Windows.Forms.ComboBox CurrentUnitCombo;
		private System.Windows.Forms.Label VoltageUnitLabel;
		private System.Windows.Forms.ComboBox VoltageUnitCombo;
		private System.Windows.Forms.CheckBox AlertCriticalCheck;
		private System.Windows.Forms.CheckBox AlertMagnitudeCheck;
		private System.Windows.Forms.CheckBox AlertWorstCaseCheck;
		private System.Windows.Forms.CheckBox AlertSkipNonAlertedCheck;
		private System.Windows.Forms.CheckBox AlertFlagCheck1;
		private System.Windows.Forms.CheckBox AlertFlagCheck2;
		private System.Windows.Forms.CheckBox AlertFlagCheck3;
		private System.Windows.Forms.CheckBox AlertFlagCheck4;
		private System.Windows.Forms.SplitContainer OuterSplitContainer;
		private System.Windows.Forms.SplitContainer MiddleSplitContainer;
		private System.Windows.Forms.SplitContainer InnerSplitContainer;
		/// <summary>
		/// A DataSet, table and column declared together with the grid columns below;
		/// ReportBindingSource is the other data object in this group.
		/// </summary>
		private System.Data.DataSet ReportDataSet;
		private System.Data.DataTable ReportDataTable;
		private System.Data.DataColumn ReportDataColumn;
		private System.Windows.Forms.DataGridViewImageColumn ImageColumn;
		private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBoxColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn TextBoxColumn;
		/// <summary>
		/// Also from the MelraTo namespace, declared next to the three stock DataGridView column
		/// types above.
		/// </summary>
		private MelraTo.DataGridViewAutoFilterTextBoxColumn FilterTextBoxColumn;
		private System.Windows.Forms.Panel AlertPanel;
		private System.Windows.Forms.GroupBox AlertOptionsGroupBox;
		private System.Windows.Forms.CheckBox AlertOptionCheck1;
		private System.Windows.Forms.CheckBox AlertOptionCheck2;
		private System.Windows.Forms.Label AlertValueLabel1;
		private System.Windows.Forms.Label AlertValueLabel2;
		private System.Windows.Forms.TextBox AlertValueTextBox1;
		private System.Windows.Forms.CheckBox AlertOptionCheck3;
		private System.Windows.Forms.TextBox AlertValueTextBox2;
		private System.Windows.Forms.CheckBox AlertOptionCheck4;
		private System.Windows.Forms.Label AlertUnitLabel1;
		private System.Windows.Forms.Label AlertUnitLabel2;
		/// <summary>
		/// Declared as a control field like the others, so it is created wherever the controls are
		/// created rather than in the constructor body.
		/// </summary>
		private System.Windows.Forms.BindingSource ReportBindingSource;
		private System.Windows.Forms.Button AlertApplyButton;
		private System.Windows.Forms.TextBox NotesTextBox;
		private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
		private System.Windows.Forms.Panel BottomPanel;
		private System.Windows.Forms.TableLayoutPanel OptionsTableLayoutPanel;
		private System.Windows.Forms.Panel OptionsPanel;
		/// <summary>
		/// Stays null until it is assigned; DisposeComponents checks for null before disposing it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		#endregion Controls

		#region Constructors
		public SCDutyAnalyzerForm()
		{
			StartupValue = 754;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion Constructors

		#region Destructor

		/// <summary>
		/// Disposing the container releases the components registered with it; without the null
		/// check, a form that never created a container would throw here.
		/// </summary>
		private void DisposeComponents()
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		#endregion Destructor

		#region Method

		#region Main Fields Definition
		/// <summary>
		/// SqlCeConnection database connection
		/// </summary>
		protected SqlCeConnection m_connection;
		/// <summary>
		/// Plain flag with no initializer, so it is false until code sets it.
		/// </summary>
		protected bool canClose;

		/// <summary>
		/// Stored as a float, not an int like m_GrpInfoHeight below.
		/// </summary>
		protected float m_ftableLayoutPanel2Height;

		/// <summary>
		/// There is one collection for each pairing of standard (ANSI, IEC) and phase count (3Ph,
		/// 1Ph) named in the field.
		/// </summary>
		protected SCDAStudyReportCollection m_ANSI3PhReports;
		protected SCDAStudyReportCollection m_ANSI1PhReports;
		protected SCDAStudyReportCollection m_IEC3PhReports;
		protected SCDAStudyReportCollection m_IEC1PhReports;

		/// <summary>
		/// Its default is false until code sets it; it sits near AlertValueTextBox1 and
		/// AlertValueTextBox2, which take typed alert values.
		/// </summary>
		protected bool m_AlertEdtNonNumberEntered;

		/// <summary>
		/// There are two bitmaps, one for the checked state and one for the unchecked state, stored
		/// together.
		/// </summary>
		protected System.Drawing.Bitmap m_RadioChecked;
		protected System.Drawing.Bitmap m_RadioUnchecked;

		protected string m_ProjectName;
		protected int m_GrpInfoHeight;

		/// <summary>
		/// m_ANSI and m_3Phase together span the same four combinations that the four report
		/// collections above cover.
		/// </summary>
		protected bool m_ANSI;
		protected bool m_3Phase;
		protected bool m_ActiveProject;
		protected bool m_SelectionDevice;
		protected SCDADeviceType m_DeviceType;

		/// <summary>
		/// Each ANSI device type has an info flag array, a result flag array and a type-specific
		/// result option value; GenCB also has a source flag array, which GenCbSourceCheck and
		/// GenCbSourceCheck2 sit beside.
		/// </summary>
		protected bool[] m_BusInfoAnsi;
		protected bool[] m_BusResultAnsi;
		protected SCDAANSIBusResults m_BusResultAnsiOpt;
		protected bool[] m_HVCBInfoAnsi;
		protected bool[] m_HVCBResultAnsi;
		protected SCDAANSIHVCBResults m_HVCBResultAnsiOpt;
		protected bool[] m_LVCBInfoAnsi;
		protected bool[] m_LVCBResultAnsi;
		protected SCDAANSILVCBResults m_LVCBResultAnsiOpt;
		protected bool[] m_FuseInfoAnsi;
		protected bool[] m_FuseResultAnsi;
		protected SCDAANSIFuseResults m_FuseResultAnsiOpt;
		protected bool[] m_SwitchInfoAnsi;
		protected bool[] m_SwitchResultAnsi;
		protected SCDAANSISwitchResults m_SwitchResultAnsiOpt;
		protected bool[] m_GenCBInfoAnsi;
		protected bool[] m_GenCBResultAnsi;
		protected SCDAANSIGenCBResults m_GenCBResultAnsiOpt;
		protected bool[] m_GenCBSourceAnsi;

		/// <summary>
		/// The IEC set covers bus, HVCB, LVCB, fuse and switch but has no GenCB fields, even though
		/// GenCbIecCheck exists among the controls.
		/// </summary>
		protected bool[] m_BusInfoIec;
		protected bool[] m_BusResultIec;
		protected SCDAIECBusResults m_BusResultIecOpt;
		protected bool[] m_HVCBInfoIec;
		protected bool[] m_HVCBResultIec;
		protected SCDAIECHVCBResults m_HVCBResultIecOpt;
		protected bool[] m_LVCBInfoIec;
		protected bool[] m_LVCBResultIec;
		protected SCDAIECLVCBResults m_LVCBResultIecOpt;
		protected bool[] m_FuseInfoIec;
		protected bool[] m_FuseResultIec;
		protected SCDAIECFuseResults m_FuseResultIecOpt;
		protected bool[] m_SwitchInfoIec;
		protected bool[] m_SwitchResultIec;
		protected SCDAIECSwitchResults m_SwitchResultIecOpt;

		/// <summary>
		/// Units are kept as integers, not as the text shown in CurrentUnitCombo and
		/// VoltageUnitCombo.
		/// </summary>
		protected int m_CurrentUnit;
		protected int m_VoltageUnit;
		/// <summary>
		/// The critical and magnitude alerts each carry the same three parts: an enable flag, a
		/// float threshold and a highlight color.
		/// </summary>
		protected bool m_AlertCriChk;
		protected float m_AlertCriVal;
		protected System.Drawing.Color m_AlertCriColor;
		protected bool m_AlertMagChk;
		protected float m_AlertMagVal;
		protected System.Drawing.Color m_AlertMagColor;
		protected bool m_WorstCaseChk;
		/// <summary>
		/// Stored beside m_WorstCaseChk so that a previous worst-case state can be kept apart from
		/// the current checkbox value.
		/// </summary>
		protected bool m_PrevInWorstCase;
		/// <summary>
		/// Pairs with AlertSkipNonAlertedCheck among the controls.
		/// </summary>
		protected bool m_SkipNonAlertedChk;

		/// <summary>
		/// These arrays hold groups of the controls declared above, so a group can be handled by
		/// index; they stay null until they are filled.
		/// </summary>
		protected RadioButton[] deviceTypeRadioes;
		protected CheckBox[] infoCheckBoxes;
		protected CheckBox[] genCBSourceCheckBoxes;
		protected RadioButton[] resultRadioes;
		protected CheckBox[] resultCheckBoxes;
		#endregion Main Fields Definition
		#endregion
	}
}
