/*
 * Holds transformer rule settings and feeds a Syncfusion grouping grid, plus two subclasses for
 * high-voltage and low-voltage transformers. The base class describes a main settings table with
 * Primary and Other minimum and maximum columns, a stacked header, per-cell drop-downs and
 * post-edit clamping. Each subclass fills a separate limits table and overrides GetNEC450MaxLimit.
 * That method takes its rows from built-in default data when UseMaxLimitType is 0 and from a clone
 * of LimitsRules otherwise, picks a row by impedance, supervision or protection, then picks a
 * column by side, direction and fuse count. Persisted setters OR a bit into m_NeedsToBeVerified
 * only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Grouping;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing;
using Microsoft.SqlServer.Server;
using System.Data;
using ResourceText = FenbeRex.ResourceText;


namespace LorraTix
{
	/// <summary>
	/// Shared base for TransformerHVRule and TransformerLVRule. CreateLimitsColumnsSettings and
	/// CreateLimitsStackHeader are empty here, and GetNEC450MaxLimit returns -1, so limits
	/// behaviour comes only from the overrides.
	/// </summary>
	[Serializable]
	public class TransformerRule : AutoStarRuleBase
    {
        /// <summary>
        /// When true, SetDropDown locks and greys the maximum cells of every device in NECDevices.
        /// </summary>
        protected bool m_UseMaxLimit;        
        protected bool m_IsHVTransformer;
        /// <summary>
        /// Created on first read of LimitsRules. SetBit and IsDirty index it directly by grid row,
        /// so its order must match the limits table rows.
        /// </summary>
        protected ArrayList m_LimitsRules;
        /// <summary>
        /// Filled on first read of LimitsColumnSettings through the virtual
        /// CreateLimitsColumnsSettings.
        /// </summary>
        protected Dictionary<string, TableSettings> m_LimitsColumns;
        /// <summary>
        /// 0 makes GetNEC450MaxLimit use the built-in default table. Any other value makes it use a
        /// clone of LimitsRules.
        /// </summary>
        protected int m_UseMaxLimitType;
        protected bool m_AllowNextStdSettingMax;
        protected float m_InrushMinToleranceNum = .1F;
        private bool m_EnforceInrushTolerance = true;
        /// <summary>
        /// Both static lists are built on first call and then shared by every instance of every
        /// subclass.
        /// </summary>
        private static List<string> noInrush;
        private static List<ProtectionDeviceType> m_NECDevices;

        private bool m_CheckOverload;

        /// <summary>
        /// These three dictionaries are created in the constructor and are not written to XML
        /// (their properties are XmlIgnore).
        /// </summary>
        private Dictionary<string, float> m_otherMinimumValues;
        private Dictionary<string, float> m_otherSuggestedValues;
        private Dictionary<string, float> m_otherMaximumValues;

        /// <summary>
        /// Creates the Other* dictionaries so they are non-null until a setter replaces them.
        /// </summary>
        public TransformerRule()
        {           
            m_otherMinimumValues = new Dictionary<string, float>();
            m_otherSuggestedValues = new Dictionary<string, float>();
            m_otherMaximumValues = new Dictionary<string, float>();
        }

        /// <summary>
        /// The keys double as record field names. LogicCheck builds "PrimaryMaximum",
        /// "OtherMinimum" and the like from "Primary" or "Other" plus "Minimum" or "Maximum", so
        /// renaming one of these keys breaks that lookup.
        /// </summary>
        internal override void CreateColumnSettings()
        {
            ColumnSettings.Add("IsCheckedEvaluateDevice", new TableSettings("IsCheckedEvaluateDevice", "", "System.Boolean", 70, 0));
            ColumnSettings.Add("IsCheckedEvaluateLimit", new TableSettings("IsCheckedEvaluateLimit", "", "System.Boolean", 70, 1));
            ColumnSettings.Add("ProtectionDevice", new TableSettings("ProtectionDevice", ResourceText.GetText("LordelinGr_Protection_Device"), "System.String", 200, 2, true));
            ColumnSettings.Add("PrimaryMinimum", new TableSettings("PrimaryMinimum", ResourceText.GetText("LordelinGr_Source1"), "System.Single", 100, true, 80, 600F, 3));
            ColumnSettings.Add("OtherMinimum", new TableSettings("OtherMinimum", ResourceText.GetText("LordelinGr_Load1"), "System.Single", 100, true, 80, 600F, 4));
            ColumnSettings.Add("PrimaryMaximum", new TableSettings("PrimaryMaximum", ResourceText.GetText("LordelinGr_Source1"), "System.Single", 100, true, 80, 600F, 7));
            ColumnSettings.Add("OtherMaximum", new TableSettings("OtherMaximum", ResourceText.GetText("LordelinGr_Load1"), "System.Single", 100, true, 80, 600F, 8));    
            ColumnSettings.Add("Base", new TableSettings("Base", ResourceText.GetText("LordelinGr_Base"), "System.String", 80, 9));
        }


        /// <summary>
        /// Adds one stacked header row above the columns from CreateColumnSettings. The two check
        /// boxes, the device and the base each get their own header. Primary and Other are grouped
        /// under a Minimum header and under a Maximum header.
        /// </summary>
        public virtual void CreateStackHeader(GridGroupingControl grid)
        {
            GridStackedHeaderVisibleColumnDescriptor[] value1 =
            {
                new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateDevice")	
            };
            GridStackedHeaderVisibleColumnDescriptor[] value2 =
            {
                new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateLimit")		
            };
            GridStackedHeaderVisibleColumnDescriptor[] value3 =
            {
                new GridStackedHeaderVisibleColumnDescriptor("ProtectionDevice")		
            };
            GridStackedHeaderVisibleColumnDescriptor[] value4 =
            {
				new GridStackedHeaderVisibleColumnDescriptor("PrimaryMinimum"),
				new GridStackedHeaderVisibleColumnDescriptor("OtherMinimum")
	        };
            GridStackedHeaderVisibleColumnDescriptor[] value5 =
            {
                new GridStackedHeaderVisibleColumnDescriptor("PrimaryMaximum"),
                new GridStackedHeaderVisibleColumnDescriptor("OtherMaximum")
            };
            GridStackedHeaderVisibleColumnDescriptor[] value6 =
            {
                new GridStackedHeaderVisibleColumnDescriptor("Base")		
            };

            // The descriptor order is the left-to-right header order. Each descriptor lists the
            // visible columns it spans.
            grid.TableDescriptor.StackedHeaderRows.Add(new GridStackedHeaderRowDescriptor("TransformerstackHeader",
                                                                                            new GridStackedHeaderDescriptor[]{
                                                                                                new GridStackedHeaderDescriptor("IsCheckedEvaluateDeviceLabel", ResourceText.GetText("LordelinGr_Evaluate_Device"), value1),
                                                                                                new GridStackedHeaderDescriptor("IsCheckedEvaluateLimitLabel", ResourceText.GetText("LordelinGr_Evaluate_Limit"), value2),
                                                                                                new GridStackedHeaderDescriptor("ProtectionDevice", ResourceText.GetText("LordelinGr_Protection_Device"), value3),
                                                                                                new GridStackedHeaderDescriptor("MinH", ResourceText.GetText("LordelinGr_Minimum1"), value4),
                                                                                                new GridStackedHeaderDescriptor("MaxH", ResourceText.GetText("LordelinGr_Maximum1"), value5),
                                                                                                new GridStackedHeaderDescriptor("Base", ResourceText.GetText("LordelinGr_Base"), value6)
            }));


            // Each range merges rows 1 and 2 of one grid column. For example, Cells(1, 0, 2, 0)
            // joins rows 1–2 in column 0. These are grid model indexes, so adding or moving
            // columns changes which cells get merged.
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 0, 2, 0));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 3, 2, 3));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 8, 2, 8));
        }

        /// <summary>
        /// Returns the display names of device types whose Base drop-down must not offer Inrush.
        /// SetDropDown compares these names against the record's ProtectionDevice text, not against
        /// the enum.
        /// </summary>
        static private List<string> NoInrushList()
        {
            if (noInrush == null)
            {
                noInrush = new List<string>();
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.OLRTherm]);
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.OCRTOC]);
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.Fuse]);
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.FuseCL]);
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.SSTLT]);
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.TMFixed]);
                noInrush.Add(AutoStarDefaultData.DeviceNames[ProtectionDeviceType.EMLT]);
            }

            return noInrush;
        }
        /// <summary>
        /// Holds the same seven types as NoInrushList plus OLH, compared as enum values.
        /// SetDropDown uses this list to decide which maximum cells follow UseMaxLimit.
        /// </summary>
        public static List<ProtectionDeviceType> NECDevices()
        {
            if (m_NECDevices == null)
            {
                m_NECDevices = new List<ProtectionDeviceType>();
                m_NECDevices.Add(ProtectionDeviceType.OLRTherm);
                m_NECDevices.Add(ProtectionDeviceType.OCRTOC);
                m_NECDevices.Add(ProtectionDeviceType.Fuse);
                m_NECDevices.Add(ProtectionDeviceType.FuseCL);
                m_NECDevices.Add(ProtectionDeviceType.SSTLT);
                m_NECDevices.Add(ProtectionDeviceType.TMFixed);
                m_NECDevices.Add(ProtectionDeviceType.EMLT);
                m_NECDevices.Add(ProtectionDeviceType.OLH);
            }

            return m_NECDevices;
        }

        /// <summary>
        /// Per-cell style callback. It acts only on record cells that have a column. The Base
        /// column becomes an exclusive combo box. The maximum columns of NEC devices are locked or
        /// unlocked by UseMaxLimit. Every other cell keeps its style.
        /// </summary>
        public override void SetDropDown(GridTableCellStyleInfoEventArgs e, bool ReadOnly)
        {
            Element Ele = e.TableCellIdentity.DisplayElement;

            if (e.TableCellIdentity.Column != null && Ele != null && Ele.Kind == DisplayElementKind.Record)
            {
                Record rec = Ele.GetRecord();

                if (rec != null)
                {
                    // This display name drives both the NoInrushList check and the DeviceKeys
                    // lookup below.
                    string ProtectionDevice = rec.GetValue("ProtectionDevice").ToString();

                    if (e.TableCellIdentity.Column.Name == "Base")
                    {
                        // A new DataTable is built on every call. It always holds BaseFLA, and
                        // holds Inrush only for devices not in NoInrushList.
                        DataTable Units = new DataTable("Base");
                        Units.Columns.Add(new System.Data.DataColumn("value", typeof(SettingAsPercentTypeTransformer)));
                        Units.Columns.Add(new System.Data.DataColumn("display"));
                        Units.Rows.Add(new object[] { SettingAsPercentTypeTransformer.BaseFLA, ResourceText.GetText("LordelinGr_Base_FLA") });

                        if (!NoInrushList().Contains(ProtectionDevice))
                        {
                            Units.Rows.Add(new object[] { SettingAsPercentTypeTransformer.Inrush, ResourceText.GetText("LordelinGr_Inrush") });
                        }

                        e.Style.CellType = GridCellTypeName.ComboBox;
                        // The cell value type is the enum, so the "value" member holds a
                        // SettingAsPercentTypeTransformer and "display" holds the localized text
                        // shown to the user.
                        e.Style.CellValueType = typeof(SettingAsPercentTypeTransformer);
                        e.Style.DropDownStyle = GridDropDownStyle.Exclusive;
                        e.Style.DisplayMember = "display";
                        e.Style.ValueMember = "value";
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
                        e.Style.DataSource = Units;
                    }
                    else if (e.TableCellIdentity.Column.Name == "PrimaryMaximum" || e.TableCellIdentity.Column.Name == "OtherMaximum")
                    {
                        // Maps the display name back to its ProtectionDeviceType so it can be
                        // compared against NECDevices.
                        ProtectionDeviceType prot = AutoStarDefaultData.DeviceKeys[ProtectionDevice];

                        if (NECDevices().Contains(prot))
                        {
                            // ReadOnly and BackColor are changed only when the caller allows
                            // editing. In read-only mode the cell keeps its existing colours.
                            if (!ReadOnly)
                            {
                                e.Style.ReadOnly = UseMaxLimit;
                                e.Style.BackColor = UseMaxLimit ? SystemColors.Control : SystemColors.Window;
                            }
                                // Runs even in read-only mode. When UseMaxLimit is true the text
                                // colour is set equal to the back colour, which hides the value.
                                // Otherwise the text uses the normal control colour.
                                e.Style.TextColor = UseMaxLimit ? e.Style.BackColor : SystemColors.ControlText;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// For the limits table, the verify flag is set on the ProtectiveDeviceRule at rowIndex in
        /// LimitsRules. It returns false when that entry is not a ProtectiveDeviceRule. Other
        /// tables go to the base class.
        /// </summary>
        public override bool SetBit(int rowIndex, string column, Table table)
        {
            if (Table.Limits == table)
            {
                ProtectiveDeviceRule prule = LimitsRules[rowIndex] as ProtectiveDeviceRule;
                return prule != null && prule.SetNeedsToBeVerified(column);
            }
            else
            {
                return base.SetBit(rowIndex, column, table);
            }
        }

        /// <summary>
        /// Mirrors SetBit. For the limits table it reads the verify flag from the same LimitsRules
        /// entry.
        /// </summary>
        public override bool IsDirty(int rowIndex, string ColumnName, Table table)
        {
            if (Table.Limits == table)
            {
                ProtectiveDeviceRule prule = LimitsRules[rowIndex] as ProtectiveDeviceRule;
                return prule != null && prule.IsNeedsToBeVerified(ColumnName);
            }
            else
            {
                return base.IsDirty(rowIndex, ColumnName, table);
            }
        }

        /// <summary>
        /// Runs after a cell value changes. Limits cells are clamped to minPercent..maxPercent.
        /// Float cells in the main table are clamped to their own row's Minimum..Maximum pair. A
        /// change to Base calls GroupDisabledFields.
        /// </summary>
        internal override void LogicCheck(Syncfusion.Grouping.RecordValueChangedEventArgs e, Table table)
        {
            if (Table.Limits == table)
            {
				float Val = (float)e.Record.GetValue(e.Column);
                // The value is written back only when MakeInRange returns true.
                if (MakeInRange(ref Val, minPercent, maxPercent))
                {
                    e.Record.SetValue(e.Column, Val);
                }
            }
            else if (e.Record.GetValue(e.Column).GetType() == typeof(float))
            {
                // Any column whose name contains "Primary" uses the Primary pair. Every other
                // float column uses the Other pair. For example, editing "OtherMinimum" reads
                // OtherMaximum and OtherMinimum from the same record.
                string name = "Other";

                if (e.Column.Contains("Primary"))
                {
                    name = "Primary";
                }

                // These casts assume both bound fields hold boxed floats, as the System.Single
                // columns declare.
                float max = (float)e.Record.GetValue(name + "Maximum");
                float min = (float)e.Record.GetValue(name + "Minimum");

                float val = (float)e.Record.GetValue(e.Column);
                float newVal = val;

                // The maximum check runs second, so it wins when the bounds are crossed. With min
                // 500, max 300 and val 400: the first check leaves 400, the second gives 300. With
                // val 200: newVal becomes 500, then stays 500 because 200 is not greater than 300.
                if (val < min)
                {
                    newVal = min;
                }

                if (val > max)
                {
                    newVal = max;
                }
				
				// After the row clamp, MakeInRange with its default bounds may move newVal
				// further.
				MakeInRange(ref newVal);

                // The record is written only when clamping actually moved the value, so in-range
                // edits leave it untouched.
                if (newVal != val)
                {
                    e.Record.SetValue(e.Column, newVal);
                }
            }
            else if (e.Column == "Base")
            {
                GroupDisabledFields(e.Record);
            }
        }

        internal void GroupDisabledFields(Record rec)
        {
        }

        /// <summary>
        /// Not serialized. It only reports AllowNextStdSettingMax, which carries the persisted
        /// value.
        /// </summary>
        [XmlIgnore()]
        public override bool AllowNext
        {
            get
            {
                return AllowNextStdSettingMax;
            }
        }


        /// <summary>
        /// A real change marks both the Phase and Limits bits for verification. Assigning the same
        /// value adds no bit. These setters only add bits and never clear them.
        /// </summary>
        [XmlAttribute("AllowNextStdSettingMax")]
        public virtual bool AllowNextStdSettingMax
        {
            get { return m_AllowNextStdSettingMax; }
            set
            {
                if (value != m_AllowNextStdSettingMax)
                {
                    m_NeedsToBeVerified |= (uint)(Table.Phase | Table.Limits);
                }

                m_AllowNextStdSettingMax = value;
            }
        }

        /// <summary>
        /// Like the setters below, this marks its own TransformerRuleSettings bit only when the new
        /// value differs from the stored one.
        /// </summary>
        [XmlAttribute("InrushMinToleranceNum")]
        public virtual float InrushMinToleranceNum
        {
            get { return m_InrushMinToleranceNum; }
            set
            {
                if (value != m_InrushMinToleranceNum)
                {
                    m_NeedsToBeVerified |= (uint)TransformerRuleSettings.InrushMinToleranceNum;
                }
                m_InrushMinToleranceNum = value;
            }
        }

        [XmlAttribute("UseMaxLimit")]
        public virtual bool UseMaxLimit
        {
            get { return m_UseMaxLimit; }
            set
            {
                if (value != m_UseMaxLimit)
                {
                    m_NeedsToBeVerified |= (uint)TransformerRuleSettings.UseMaxLimit;
                }
                
                m_UseMaxLimit = value;
            }
        }

        [XmlAttribute("UseMaxLimitType")]
        public virtual int UseMaxLimitType
        {
            get { return m_UseMaxLimitType; }
            set
            {
                if (value != m_UseMaxLimitType)
                {
                    m_NeedsToBeVerified |= (uint)TransformerRuleSettings.UseMaxLimitType;
                }

                m_UseMaxLimitType = value;
            }
        }

        [XmlAttribute("CheckOverload")]
        public virtual bool CheckOverload
        {
            get { return m_CheckOverload; }
            set
            {
                if (value != m_CheckOverload)
                {
                    m_NeedsToBeVerified |= (uint)TransformerRuleSettings.CheckOverload;
                }
                m_CheckOverload = value;
            }
        }

        [XmlAttribute("EnforceInrushTolerance")]
        public virtual bool EnforceInrushTolerance
        {
            get { return m_EnforceInrushTolerance; }
            set
            {
                if (value != m_EnforceInrushTolerance)
                {
                    m_NeedsToBeVerified |= (uint)TransformerRuleSettings.EnforceInrushTolerance;
                }
                m_EnforceInrushTolerance = value;
            }
        }

        /// <summary>
        /// Not serialized. Only the TransformerHVRule constructor sets it to true.
        /// </summary>
        [XmlIgnore()]
        internal bool IsHVTransformer
        {
            get { return m_IsHVTransformer; }
            set { m_IsHVTransformer = value; }
        }
        
        /// <summary>
        /// On XML load, each LVLimits or HVLimits element becomes the matching concrete rule type.
        /// The getter never returns null: a null assigned through the setter is replaced by an
        /// empty list on the next read.
        /// </summary>
        [XmlArray("LimitsRules")]
        [XmlArrayItem("LVLimits", typeof(LVTransformerProtectiveDeviceRule))]
        [XmlArrayItem("HVLimits", typeof(HVTransformerProtectiveDeviceRule))]
        public ArrayList LimitsRules
        {
            get
            {
                if (m_LimitsRules == null)
                {
                    m_LimitsRules = new ArrayList();
                }

                return m_LimitsRules;
            }
            set { m_LimitsRules = value; }
        }

        /// <summary>
        /// Looks up the rule through the generic overload with TransformerProtectiveDeviceRule as
        /// the type argument.
        /// </summary>
        internal override ProtectiveDeviceRule GetProtectionRule(ProtectionDeviceType ProtectionName)
        {
            ProtectiveDeviceRule base_rule = GetProtectionRule<TransformerProtectiveDeviceRule>(ProtectionName);
            return base_rule;
        }


        /// <summary>
        /// On first read it stores the empty dictionary before calling CreateLimitsColumnsSettings.
        /// The overrides read this property again while filling it, and that second read finds the
        /// field already set, so it does not recurse. Assigning null makes the next read rebuild
        /// the dictionary.
        /// </summary>
        [XmlIgnore]
        internal Dictionary<string, TableSettings> LimitsColumnSettings
        {
            get
            {
                if (m_LimitsColumns == null)
                {
                    m_LimitsColumns = new Dictionary<string, TableSettings>();
                    CreateLimitsColumnsSettings();
                }
                return m_LimitsColumns;
            }
            set { m_LimitsColumns = value; }
        }

        /// <summary>
        /// Empty in the base class. The HV and LV overrides add their columns through
        /// LimitsColumnSettings.
        /// </summary>
        internal virtual void CreateLimitsColumnsSettings()
        {
        }

        public virtual void CreateLimitsStackHeader(GridGroupingControl grid)
        {
        }
		
		/// <summary>
		/// The base class chooses no limit and returns -1, the same value the overrides return when
		/// no column matched.
		/// </summary>
		internal virtual float GetNEC450MaxLimit(LorraTix.CTransformer Transformer, TransformerDamageSide Connection, AutoPathSourceDirection Direction, int Fuses, bool HasLoadProtection, bool HasSourceProtection, float kVLimit, float calculatedPosZ )
        {
			return -1;
        }

        /// <summary>
        /// These three dictionaries are not serialized. Their setters accept any dictionary,
        /// including null.
        /// </summary>
        [XmlIgnore]
        public virtual Dictionary<string, float> OtherMinimumValues
        {
            get
            {
                return m_otherMinimumValues;
            }
            set
            {
                m_otherMinimumValues = value;
            }
        }

        [XmlIgnore]
        public virtual Dictionary<string, float> OtherSuggestedValues
        {
            get
            {
                return m_otherSuggestedValues;
            }
            set
            {
                m_otherSuggestedValues = value;
            }
        }

        [XmlIgnore]
        public virtual Dictionary<string, float> OtherMaximumValues
        {
            get
            {
                return m_otherMaximumValues;
            }
            set
            {
                m_otherMaximumValues = value;
            }
        }
    }

    /// <summary>
    /// High-voltage rule. It reads the 450A default table unless UseMaxLimitType is non-zero, picks
    /// rows by supervision, protection and impedance, and uses LVLimit in the secondary column
    /// headers.
    /// </summary>
    [Serializable]
    public class TransformerHVRule : TransformerRule
    {       
        /// <summary>
        /// Defaults to Max600V until LVLimit is set, either from XML or in code.
        /// </summary>
        protected int m_LVlimit = (int)LowVoltageSystemLimit.Max600V;

        /// <summary>
        /// Sets the device type, selects the default table and marks the rule as high voltage.
        /// Nothing here touches LimitsColumnSettings, so the columns are built on first read.
        /// </summary>
        public TransformerHVRule()
        {
            DeviceType = RuleBookDeviceType.TransformerHV;
            m_UseMaxLimitType = 0;
            m_IsHVTransformer = true;
        }

        /// <summary>
        /// The secondary headers include the LVLimit voltage name, so they are added only when
        /// DropDownNames knows that key. The default Max600V limit is marked with "*".
        /// </summary>
        internal override void CreateLimitsColumnsSettings()
        {
            LimitsColumnSettings.Add("LocationLimit", new TableSettings("LocationLimit", ResourceText.GetText("LordelinGr_Location_Limitations"), "System.String", 100, 0, true));
            LimitsColumnSettings.Add("TransRatedImpedance", new TableSettings("TransRatedImpedance", ResourceText.GetText("LordelinGr_Transfomer_Rated_Impedance"), "System.String", 120, 1, true));
            LimitsColumnSettings.Add("PrimBreaker", new TableSettings("PrimBreaker", ResourceText.GetText("LordelinGr_Breaker"), "System.Single", 100, true, 90, 800F, 2));
            LimitsColumnSettings.Add("PrimFuse", new TableSettings("PrimFuse", ResourceText.GetText("LordelinGr_Fuse"), "System.Single", 100, true, 90, 800F, 3));

            // When DropDownNames lacks the LVLimit key, only the four primary and location columns
            // exist. GetNEC450MaxLimit does not depend on them, because it reads rule properties
            // rather than grid columns.
            if (AutoStarDefaultData.DropDownNames.ContainsKey(((LowVoltageSystemLimit)m_LVlimit).ToString()))
            {
                string NamekV = AutoStarDefaultData.DropDownNames[((LowVoltageSystemLimit)m_LVlimit).ToString()];
                // For a looked-up name N with the Max600V default, the headers read "> N Volts*
                // Breaker %", "> N Volts* Fuse %" and "<= N Volts* Breaker or Fuse".
                string NamekVAppend = NamekV + " Volts";
                if (m_LVlimit == (int)LowVoltageSystemLimit.Max600V)
                {
                    NamekVAppend += "*";
                }
                // The column keys keep "600V" for every LVLimit value. Only the header text
                // follows the selected limit, so code that reads these keys must not change with
                // LVLimit.
                LimitsColumnSettings.Add("SecndGreater600VBreaker", new TableSettings("SecndGreater600VBreaker", string.Format("> {0} Breaker %", NamekVAppend), "System.Single", 80, true, 90, 800F, 4));
                LimitsColumnSettings.Add("SecndGreater600VFuse", new TableSettings("SecndGreater600VFuse", string.Format("> {0} Fuse %", NamekVAppend), "System.Single", 80, true, 90, 800F, 5));
                LimitsColumnSettings.Add("SecndLess600VBreakerFuse", new TableSettings("SecndLess600VBreakerFuse", string.Format("<= {0} Breaker or Fuse", NamekVAppend), "System.Single", 99, true, 90, 800F, 6));
            }
        }

        /// <summary>
        /// Merges cell ranges in column 1: rows 1–2, rows 3–4 and rows 5–7. It also makes the first
        /// two columns read-only. The row numbers assume the order of the default table rows.
        /// </summary>
        public override void CreateLimitsStackHeader(GridGroupingControl grid)
        {
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 2, 1));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 2, 2, 2));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(3, 1, 4, 1));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(5, 1, 7, 1));

            grid.TableDescriptor.Columns[0].ReadOnly = grid.TableDescriptor.Columns[1].ReadOnly = true;
        }

		/// <summary>
		/// Returns a percentage from one rule row. It returns -2 for an unsupervised transformer
		/// above the second impedance band. It returns -3 for a non-upstream lookup on a row whose
		/// impedance is "Any". It returns -1 when Fuses matches no case.
		/// </summary>
		internal override float GetNEC450MaxLimit(LorraTix.CTransformer Transformer, TransformerDamageSide Connection, AutoPathSourceDirection Direction, int Fuses, bool HasLoadProtection, bool HasSourceProtection, float kVLimit, float calculatedPosZ )
        {
			float NecMax = -1;
			
			ArrayList rules;
			// rules[0] to rules[4] are read by position, so the chosen list must have at least
			// five entries in the default order. An entry that is not an
			// HVTransformerProtectiveDeviceRule leaves rule null, and -1 is returned.
			if ( UseMaxLimitType == 0 )
            {
                rules = AutoStarDefaultData.CreateTransformerNECTable450ADefaultData();
            }
            else
            {
                rules = CloneData(LimitsRules);
            }

            HVTransformerProtectiveDeviceRule rule = null;

			// Unsupervised: impedance up to 6 uses row 0, up to 10 uses row 1, and anything higher
			// returns -2. Supervised: source-only protection uses row 2; otherwise impedance up to
			// 6 uses row 3, up to 10 uses row 4, and anything higher falls back to row 2.
			if ( !Transformer.Supervised )
			{
				if (CMathLib.FloatLE(calculatedPosZ, 6))
				{
					rule = rules[0] as HVTransformerProtectiveDeviceRule;
				}
				else if (CMathLib.FloatLE(calculatedPosZ, 10))
				{
					rule = rules[1] as HVTransformerProtectiveDeviceRule;
				}
				else
				{
					return -2;
				}
			}
			else
			{
				if ( HasSourceProtection && !HasLoadProtection )
				{
					rule = rules[2] as HVTransformerProtectiveDeviceRule;
				}
				else if ( CMathLib.FloatLE(calculatedPosZ, 6) )
				{
					rule = rules[3] as HVTransformerProtectiveDeviceRule;
				}
				else if ( CMathLib.FloatLE(calculatedPosZ, 10) )
				{
					rule = rules[4] as HVTransformerProtectiveDeviceRule;
				}
				else
				{
					rule = rules[2] as HVTransformerProtectiveDeviceRule;
				}
			}

            if (rule != null)
            {
                // kv stays float.MinValue when Connection is none of the three sides. It is only
                // used on the non-upstream path.
                float kv = float.MinValue;

                switch (Connection)
                {
                    case TransformerDamageSide.Primary:
                        {
                            kv = Transformer.PrimkV;
                            break;
                        }

                    case TransformerDamageSide.Secondary:
                        {
                            kv = Transformer.SeckV;
                            break;
                        }

                    case TransformerDamageSide.Tertiary:
                        {
                            kv = Transformer.TerkV;
                            break;
                        }
                }

                // Upstream reads the primary breaker column for Fuses 0 and the primary fuse
                // column for Fuses 1. Any other Fuses count leaves -1.
                if (Direction == AutoPathSourceDirection.Upstream)
                {
                    switch (Fuses)
                    {
                        case 0:
                            {
                                NecMax = rule.PrimBreaker;
                                break;
                            }

                        case 1:
                            {
                                NecMax = rule.PrimFuse;
                                break;
                            }
                    }
                }
                else
                {
					// Every direction other than Upstream reaches this branch, not only
					// Downstream.
					if ( rule.TransRatedImpedance == "Any" )
					{
						return -3;
					}
					
					// At or below kVLimit, one combined column applies whatever Fuses is. Above
					// it, Fuses 2 takes the smaller of the two columns. For example, a breaker
					// value of 250 and a fuse value of 225 give 225.
					if ( CMathLib.FloatLE(kv, kVLimit) )
					{
						NecMax = rule.SecndLess600VBreakerFuse;
					}
					else
					{
						switch (Fuses)
						{
							case 0:
							{
								NecMax = rule.SecndGreater600VBreaker;
								break;
							}
							
							case 1:
							{
								NecMax = rule.SecndGreater600VFuse;
								break;
							}
							
							case 2:
							{
								NecMax = Math.Min( rule.SecndGreater600VBreaker, rule.SecndGreater600VFuse );
								break;
							}
						}
					}
                }
            }
			
			return NecMax;
        }


        /// <summary>
        /// Every set, even to the same value, clears and refills the limits columns so the headers
        /// show the new limit. When the XML attribute is loaded, this rebuild runs during
        /// deserialization.
        /// </summary>
        [XmlAttribute("LVLimit")]
        public int LVLimit
        {
            get
            {
                return m_LVlimit;
            }
            set
            {
                m_LVlimit = value;
                // Reading LimitsColumnSettings here may first build the dictionary with the old
                // limit. Clear then removes those entries before they are rebuilt.
                LimitsColumnSettings.Clear();
                CreateLimitsColumnsSettings();
            }
        }
    }

    /// <summary>
    /// Low-voltage rule. It reads the 450B default table unless UseMaxLimitType is non-zero, and
    /// picks columns by full-load current bands. IsHVTransformer stays false.
    /// </summary>
    [Serializable]
    public class TransformerLVRule : TransformerRule
    {
        public TransformerLVRule()
        {
            DeviceType = RuleBookDeviceType.TransformerLV;
            m_UseMaxLimitType = 0;
        }

        /// <summary>
        /// Each key matches a property of LVTransformerProtectiveDeviceRule that GetNEC450MaxLimit
        /// reads: three primary current bands and two secondary ones.
        /// </summary>
        internal override void CreateLimitsColumnsSettings()
        {
            LimitsColumnSettings.Add("ProtectionMethod", new TableSettings("ProtectionMethod", ResourceText.GetText("LordelinGr_Protection_Method"), "System.String", 130, 0));
            LimitsColumnSettings.Add("PrimCurrentMore9Amperes", new TableSettings("PrimCurrentMore9Amperes", ResourceText.GetText("LordelinGr_Currents_of_9_Amperes_or_More"), "System.Single", 120, true, 90, 800F, 1));
            LimitsColumnSettings.Add("PrimCurrentLess9Amperes", new TableSettings("PrimCurrentLess9Amperes", ResourceText.GetText("LordelinGr_Currents_Less_Than_9_Amperes"), "System.Single", 100, true, 90, 800F, 2));
            LimitsColumnSettings.Add("PrimCurrentLess2Amperes", new TableSettings("PrimCurrentLess2Amperes", ResourceText.GetText("LordelinGr_Currents_Less_Than_2_Amperes"), "System.Single", 100, true, 90, 800F, 3));
            LimitsColumnSettings.Add("SecndCurrentMore9Amperes", new TableSettings("SecndCurrentMore9Amperes", ResourceText.GetText("LordelinGr_Current_of_9_Amperes_or_More"), "System.Single", 120, true, 90, 800F, 4));
            LimitsColumnSettings.Add("SecndCurrentLess9Amperes", new TableSettings("SecndCurrentLess9Amperes", ResourceText.GetText("LordelinGr_Currents_Less_Than_9_Amperes"), "System.Single", 100, true, 90, 800F, 5));
        }


        /// <summary>
        /// Locks the protection method column and merges rows 1–2 of column 1.
        /// </summary>
        public override void CreateLimitsStackHeader(GridGroupingControl grid)
        {
            grid.TableDescriptor.Columns[0].ReadOnly = true;

            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 2, 1));
        }

		/// <summary>
		/// Rows are read by position from the chosen list. It returns -4 when there is no source
		/// protection and the direction is not Downstream. It returns -1 when the direction is
		/// neither Upstream nor Downstream.
		/// </summary>
		internal override float GetNEC450MaxLimit(LorraTix.CTransformer Transformer, TransformerDamageSide Connection, AutoPathSourceDirection Direction, int Fuses, bool HasLoadProtection, bool HasSourceProtection, float kVLimit, float calculatedPosZ )
        {
			float NecMax = -1;
			
			ArrayList rules;
            if (UseMaxLimitType == 0)
            {
				rules = AutoStarDefaultData.CreateTransformerNECTable450BDefaultData();
            }
            else
            {
                rules = CloneData(LimitsRules);
            }
            
            LVTransformerProtectiveDeviceRule rule = null;
			// With source protection, row 1 is used when there is also load protection and row 0
			// otherwise. Without source protection, only Downstream goes on, using row 1.
			if( HasSourceProtection )
			{
				if ( HasLoadProtection )
				{
					rule = rules[1] as LVTransformerProtectiveDeviceRule;
				}
				else
				{
					rule = rules[0] as LVTransformerProtectiveDeviceRule;
				}
			}
			else
			{
				if(Direction == AutoPathSourceDirection.Downstream)
				{
					rule = rules[1] as LVTransformerProtectiveDeviceRule;
				}
				else
				{
					return -4;
				}
			}

            // fla stays -1 when Connection is none of the three sides. The current bands below
            // then compare against that -1.
            float fla = -1;

            switch (Connection)
            {
                case TransformerDamageSide.Primary:
                    {
                        fla = Transformer.PrimaryFLA;
                        break;
                    }

                case TransformerDamageSide.Secondary:
                    {
                        fla = Transformer.SecondaryFLA;
                        break;
                    }

                case TransformerDamageSide.Tertiary:
                    {
                        fla = Transformer.TertiaryFLA;
                        break;
                    }
            }

            // Upstream has three bands and downstream has two. For example, an upstream primary
            // current of 5 is above 2 but at most 9, so it reads PrimCurrentLess9Amperes. A
            // downstream current of 12 reads SecndCurrentMore9Amperes.
            if (Direction == AutoPathSourceDirection.Upstream)
            {
                if (CMathLib.FloatLE(fla, 2))
                {
                    NecMax = rule.PrimCurrentLess2Amperes;
                }
                else if (CMathLib.FloatLE(fla, 9))
                {
                    NecMax = rule.PrimCurrentLess9Amperes;
                }
                else
                {
                    NecMax = rule.PrimCurrentMore9Amperes;
                }
            }
            else if (Direction == AutoPathSourceDirection.Downstream)
            {
                if (CMathLib.FloatLE(fla, 9))
                {
                    NecMax = rule.SecndCurrentLess9Amperes;
                }
                else
                {
                    NecMax = rule.SecndCurrentMore9Amperes;
                }
            }
			
			return NecMax;
        }
    }
}
