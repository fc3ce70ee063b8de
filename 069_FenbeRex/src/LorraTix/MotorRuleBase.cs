/*
 * Holds motor protection rule settings and GeneralRule evaluation flags, and drives how they
 * appear in a grouping grid. MotorRuleBase adds motor-specific tolerances, limits and enforcement
 * switches on top of AutoStarRuleBase. Each setter that can trigger re-verification ORs its own
 * bit into the shared m_NeedsToBeVerified mask, and only does so when the value actually changes.
 * The grid side defines columns and stacked headers, then styles the Maximum cells of NEC device
 * rows according to UseMaxLimits. LoadNECData and LoadTempData swap PhaseProtectionRules between
 * NEC-clamped copies and a snapshot kept in TempMaximumData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Drawing;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// Motor rule base shared by the induction and synchronous rules. Its change bits are 8, 64,
	/// 128, 256, 512, 1024, 2048, 4096 and 8192, so a new setting needs an unused bit of the
	/// inherited mask.
	/// </summary>
	[Serializable]
	public class MotorRuleBase : AutoStarRuleBase
	{
        /// <summary>
        /// Backing value for AllowNextStdSettingMax. AllowNext exposes it read-only.
        /// </summary>
        private bool m_AllowNextStdSettingMax = false;
		/// <summary>
		/// Default tolerance is 0.1. A change marks bit 512.
		/// </summary>
		private float m_LrcMinToleranceVal = .1f;
		/// <summary>
		/// Default tolerance is 0.1. A change marks bit 1024.
		/// </summary>
		private float m_AccMinToleranceVal = .1f;
        /// <summary>
        /// When true, SetDropDown locks the Maximum cells of NEC device rows and hides their text.
        /// </summary>
        private bool m_UseMaxLimits = false;
        protected MotorTypeEnum m_MotorType;
        /// <summary>
        /// Zero makes GetMaximumOveloadLimit take the NEC default table; any other value makes it
        /// use the two service-factor fields below.
        /// </summary>
        private int m_MaxLimitBase = 0;
        /// <summary>
        /// Custom maximum used for motors whose service factor is below 1.15, when MaxLimitBase is
        /// not zero.
        /// </summary>
        private int m_SfLimitLess = 115;
        /// <summary>
        /// Custom maximum used for motors whose service factor is 1.15 or more, when MaxLimitBase
        /// is not zero.
        /// </summary>
        private int m_SfLimitGreater = 125;
        private bool m_EnforceLRCProtection = true;
        private bool m_EnforceAccelProtection = true;

		public MotorRuleBase()
		{
        }
        /// <summary>
        /// The list is built on first read and shared by every instance. It holds nine device
        /// types, and membership decides which rows LoadNECData clamps and which Maximum cells
        /// SetDropDown styles.
        /// </summary>
        private static List<ProtectionDeviceType> m_NECDevices = null;
        public static List<ProtectionDeviceType> NECDevices
        {
            get
            {
                if(m_NECDevices == null)
                {
                    m_NECDevices = new List<ProtectionDeviceType>();
                    m_NECDevices.Add(ProtectionDeviceType.OLH);
                    m_NECDevices.Add(ProtectionDeviceType.OLRTherm);
                    m_NECDevices.Add(ProtectionDeviceType.OCRTOC);
                    m_NECDevices.Add(ProtectionDeviceType.Fuse);
                    m_NECDevices.Add(ProtectionDeviceType.FuseCL);
                    m_NECDevices.Add(ProtectionDeviceType.SSTLT);
                    m_NECDevices.Add(ProtectionDeviceType.TMThermal);
                    m_NECDevices.Add(ProtectionDeviceType.TMFixed);
                    m_NECDevices.Add(ProtectionDeviceType.EMLT);
                }
                return m_NECDevices;
            }
        }

		/// <summary>
		/// The keys must match the column names used by CreateStackHeader, SetDropDown and
		/// record.GetValue, or those lookups miss.
		/// </summary>
		internal override void CreateColumnSettings()
		{
			ColumnSettings.Add("IsCheckedEvaluateDevice",new TableSettings("IsCheckedEvaluateDevice","","System.Boolean", 70,0));
			ColumnSettings.Add("IsCheckedEvaluateLimit",new TableSettings("IsCheckedEvaluateLimit","","System.Boolean", 70,1));
			ColumnSettings.Add("ProtectionDevice",new TableSettings("ProtectionDevice", ResourceText.GetText("OtiGr_Protection_Device"),"System.String", 200,2,true));
			ColumnSettings.Add("Minimum",new TableSettings("Minimum", ResourceText.GetText("OtiGr_Minimum2"), "System.Single",100, true, 80, 600,3));
			ColumnSettings.Add("Maximum",new TableSettings("Maximum", ResourceText.GetText("OtiGr_Maximum"), "System.Single", 100, true,80,600,5));
			ColumnSettings.Add("Base",new TableSettings("Base", ResourceText.GetText("OtiGr_Base"), "System.String", 95,6));
		}

        /// <summary>
        /// Adds one stacked header per column above the grid's own header. The covered ranges then
        /// merge header rows 1 to 2 in columns 0, 3, 4, 5 and 6, so those labels span both rows;
        /// columns 1 and 2 are left unmerged.
        /// </summary>
        public virtual void CreateStackHeader(GridGroupingControl grid)
        {

            GridStackedHeaderVisibleColumnDescriptor[] EvaluateDeviceNames = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateDevice") };
            GridStackedHeaderVisibleColumnDescriptor[] EvaluateLimitNames = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateLimit") };
            GridStackedHeaderVisibleColumnDescriptor[] ProtectionDeviceNames = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("ProtectionDevice") };
            GridStackedHeaderVisibleColumnDescriptor[] MinimumNames = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Minimum") };
            GridStackedHeaderVisibleColumnDescriptor[] MaximumNames = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Maximum") };
            GridStackedHeaderVisibleColumnDescriptor[] BaseNames = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Base") };

            grid.TableDescriptor.StackedHeaderRows.Add(new GridStackedHeaderRowDescriptor("TransformerstackHeader", new GridStackedHeaderDescriptor[]{
                                                                                          new GridStackedHeaderDescriptor("IsCheckedEvaluateDeviceLabel", ResourceText.GetText("OtiGr_Evaluate_Device"), EvaluateDeviceNames),
                                                                                          new GridStackedHeaderDescriptor("IsCheckedEvaluateLimitLabel", ResourceText.GetText("OtiGr_Evaluate_Limit"), EvaluateLimitNames),
                                                                                          new GridStackedHeaderDescriptor("ProtectionDevice", ResourceText.GetText("OtiGr_Protection_Device"), ProtectionDeviceNames),
                                                                                          new GridStackedHeaderDescriptor("Minimum", ResourceText.GetText("OtiGr_Minimum"), MinimumNames),
                                                                                          new GridStackedHeaderDescriptor("Maximum", ResourceText.GetText("OtiGr_Maximum"), MaximumNames),
                                                                                          new GridStackedHeaderDescriptor("Base", ResourceText.GetText("OtiGr_Base"), BaseNames)
                                                                                      }));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 0, 2, 0));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 3, 2, 3));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 4, 2, 4));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 5, 2, 5));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 6, 2, 6));

        }

        /// <summary>
        /// Excluded from XML so that only AllowNextStdSettingMax is persisted; reading it always
        /// mirrors that property.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override bool AllowNext
        {
            get 
            {
                return this.AllowNextStdSettingMax;
            }
        }

        [System.Xml.Serialization.XmlAttribute("AllowNextStdSettingMax")]
        public bool AllowNextStdSettingMax
        {
            get
            {
                return this.m_AllowNextStdSettingMax;
            }
            set
            {
                // Assigning the current value again leaves bit 8 clear. Only a real change flags
                // the setting for verification.
                if(value != this.m_AllowNextStdSettingMax)
                    this.m_NeedsToBeVerified |= 8u;

                this.m_AllowNextStdSettingMax = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("AccMinToleranceVal")]
        public virtual float AccMinToleranceVal
        {
            get
            {
                return this.m_AccMinToleranceVal;
            }
            set
            {
                if(value != this.m_AccMinToleranceVal)
                    this.m_NeedsToBeVerified |= 1024u;

                this.m_AccMinToleranceVal = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("LrcMinToleranceVal")]
        public virtual float LrcMinToleranceVal
        {
            get
            {
                return this.m_LrcMinToleranceVal;
            }
            set
            {
                if (value != this.m_LrcMinToleranceVal)
                    this.m_NeedsToBeVerified |= 512u;

                this.m_LrcMinToleranceVal = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("MotorType")]
        public MotorTypeEnum MotorType
        {
            get
            {
                return m_MotorType;
            }
            // Unlike the other settings, a change of motor type sets no verification bit.
            set
            {
                m_MotorType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("UseMaxLimits")]
        public bool UseMaxLimits
        {
            get
            {
                return m_UseMaxLimits;
            }
            set
            {
                if (value != this.m_UseMaxLimits)
                    this.m_NeedsToBeVerified |= 128u;
                
                m_UseMaxLimits = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("MaxLimitBase")]
        public int MaxLimitBase
        {
            get
            {
                return m_MaxLimitBase;
            }
            set
            {
                if (value != this.m_MaxLimitBase)
                    this.m_NeedsToBeVerified |= 64u;

                m_MaxLimitBase = value;
            }
        }

        /// <summary>
        /// Serialized as a child element rather than an attribute. A change marks bit 4096, which
        /// IsDirty reports for the second and later rows of the Limits table.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SFLimitLess")]
        public int SFLimitLess
        {
            get { return this.m_SfLimitLess; }
            set 
            {
                if (value != this.m_SfLimitLess)
                    this.m_NeedsToBeVerified |= 4096u;

                this.m_SfLimitLess = value; 
            }
        }

        /// <summary>
        /// A change marks bit 8192, which IsDirty reports for row 0 of the Limits table.
        /// </summary>
        [System.Xml.Serialization.XmlElement("SFLimitGreater")]
        public int SFLimitGreater
        {
            get { return this.m_SfLimitGreater; }
            set 
            {
                if (value != this.m_SfLimitGreater)
                    this.m_NeedsToBeVerified |= 8192u;

                this.m_SfLimitGreater = value; 
            }
        }

        /// <summary>
        /// A change marks bit 256.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EnforceLRCProtection")]
        public bool EnforceLRCProtection
        {
            get { return this.m_EnforceLRCProtection; }
            set 
            {
                if (value != this.m_EnforceLRCProtection)
                    this.m_NeedsToBeVerified |= 256u;

                this.m_EnforceLRCProtection = value; 
            }
        }

        /// <summary>
        /// A change marks bit 2048.
        /// </summary>
        [System.Xml.Serialization.XmlElement("EnforceAccelProtection")]
        public bool EnforceAccelProtection
        {
            get { return this.m_EnforceAccelProtection; }
            set 
            {
                if (value != this.m_EnforceAccelProtection)
                    this.m_NeedsToBeVerified |= 2048u;
                
                this.m_EnforceAccelProtection = value; 
            }
        }

        /// <summary>
        /// Localized display names cached on first use. Because the text is resolved only once,
        /// later calls return the strings from the first lookup.
        /// </summary>
        private static List<string> FLAOnly=null;
        private static List<string> FLAOnlyList()
        {
            if (FLAOnly == null)
            {
                FLAOnly = new List<string>();
                FLAOnly.Add(ResourceText.GetText("OtiGr_Overload_Relay_Thermal"));
                FLAOnly.Add(ResourceText.GetText("Overload_Heater"));
                FLAOnly.Add(ResourceText.GetText("OtiGr_Overcurrent_Relay_TOC"));
                FLAOnly.Add(ResourceText.GetText("OtiGr_Solid_State_Trip_Long_Time"));
                FLAOnly.Add(ResourceText.GetText("OtiGr_Thermal_Fixed_Magnetic"));
                FLAOnly.Add(ResourceText.GetText("OtiGr_Electro_Mechanical_Long_Time"));
            }

            return FLAOnly;
        }

        /// <summary>
        /// Centers the Base column and styles the Maximum cell of NEC device rows. The row's
        /// ProtectionDevice text is mapped to a device type through AutoStarDefaultData.DeviceKeys,
        /// so that text must be a key of that map.
        /// </summary>
        public override void SetDropDown(GridTableCellStyleInfoEventArgs e, bool ReadOnly)
        {
            //Get the current display element and verify that the device row is being evaluated.
            Element displayElement = e.TableCellIdentity.DisplayElement;
            if (e.TableCellIdentity.Column != null && displayElement != null)
            {
                if (displayElement.Kind == DisplayElementKind.Record && e.TableCellIdentity.Column.Name == "Base")
                {
                    e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
                }
                if (e.TableCellIdentity.Column != null && displayElement != null && displayElement.Kind == DisplayElementKind.Record)
                {
                    Record rec = displayElement.GetRecord();
                    if (rec != null)
                    {
                        //Determine the device type of the current row
                        string pd = rec.GetValue("ProtectionDevice").ToString();


                        if (e.TableCellIdentity.Column.Name == "Maximum" && MotorRuleBase.NECDevices.Contains(AutoStarDefaultData.DeviceKeys[pd]))
                        {
                            if (!ReadOnly)
                            {
                                // With UseMaxLimits on, the cell becomes read-only with the
                                // control color; otherwise it is editable on the window color.
                                // When ReadOnly is passed, neither ReadOnly nor BackColor is
                                // touched here.
                                e.Style.ReadOnly= this.UseMaxLimits;
                                e.Style.BackColor = this.UseMaxLimits ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
                            }

                            // Setting the text color equal to the back color makes the value
                            // invisible while UseMaxLimits is on.
                            e.Style.TextColor = this.UseMaxLimits ? e.Style.BackColor : System.Drawing.SystemColors.ControlText; 
                        }                       
                    }
                }
            }
        }

        /// <summary>
        /// Snapshot of rule rows whose Maximum values LoadTempData restores.
        /// </summary>
        protected ArrayList m_TempMaximumData = null;

        [System.Xml.Serialization.XmlIgnore]
        public ArrayList TempMaximumData
        {
            get
            {
                // On first read, with no snapshot yet, a clone of the current PhaseProtectionRules
                // becomes the snapshot.
                if (m_TempMaximumData == null)
                    m_TempMaximumData = CloneData(PhaseProtectionRules);

                return m_TempMaximumData;
            }
            set { m_TempMaximumData = value; }
        }

        /// <summary>
        /// Rebuilds PhaseProtectionRules from clones of the current rows, taking each Maximum from
        /// the snapshot row at the same index. The code relies on index alone, so the snapshot must
        /// have at least as many rows in the same order.
        /// </summary>
        public void LoadTempData()
        {
            ArrayList tempList = new ArrayList();

            for (int i = 0; i < PhaseProtectionRules.Count; i++)
            {
                MotorProtectiveDeviceRule r = (PhaseProtectionRules[i] as MotorProtectiveDeviceRule).Clone() as MotorProtectiveDeviceRule;
                MotorProtectiveDeviceRule tr = TempMaximumData[i] as MotorProtectiveDeviceRule;
                r.Maximum = tr.Maximum;

                // Suggested is passed to MakeInRange with bounds minPercent and the restored
                // Maximum. It is written back only when MakeInRange returns true; for example, a
                // Suggested of 130 is checked against a restored Maximum of 125.
                float adj = r.Suggested;
                if (MakeInRange(ref adj, minPercent, r.Maximum))
                    r.Suggested = adj; 

                tempList.Add(r);
            }

            PhaseProtectionRules = tempList;
        }

        /// <summary>
        /// Clones every rule and, for NEC device rows only, fits Suggested between minPercent and
        /// that row's Maximum. Rows of other device types are copied unchanged.
        /// </summary>
        public void LoadNECData()
        {
            ArrayList nec = new ArrayList();
            foreach (MotorProtectiveDeviceRule emr in PhaseProtectionRules)
            {
                MotorProtectiveDeviceRule clone = (MotorProtectiveDeviceRule)emr.Clone();

                if (MotorRuleBase.NECDevices.Contains(emr.DeviceType))
                {
                    float adj = clone.Suggested;
                    if (MakeInRange(ref adj, minPercent, clone.Maximum))
                        clone.Suggested = adj; 
                }

                nec.Add(clone);
            }

            // The snapshot is taken from PhaseProtectionRules before that list is replaced.
            // TempMaximumData therefore keeps the pre-NEC rows for a later LoadTempData.
            TempMaximumData = CloneData(PhaseProtectionRules);

            PhaseProtectionRules = nec;
        }


        /// <summary>
        /// For the Limits table, the edited cell is parsed and kept between minPercent and
        /// maxPercent. Edits to all other tables go to the base check.
        /// </summary>
        internal override void LogicCheck(RecordValueChangedEventArgs e, Table table)
        {
            if (Table.Limits == table)
            {
                float CurrentValue = -1;
                // If parsing fails, TryParse sets CurrentValue to 0, replacing the -1 start value.
                // That 0 is what then goes through the range check.
                float.TryParse(e.Record.GetValue(e.Column).ToString(), out CurrentValue);
                // The cell is rewritten only when MakeInRange returns true, which avoids firing a
                // further value change otherwise.
                if (MakeInRange(ref CurrentValue, minPercent, maxPercent))
                {
                    e.Record.SetValue(e.Column, CurrentValue); 
                }
            }
            else
                base.LogicCheck(e, table);
        }

        /// <summary>
        /// In the Limits table only the MaximumFLA column can be dirty. Row 0 follows the
        /// SFLimitsGreater bit and every later row the SFLimitsLess bit, matching the table order
        /// used by GetMaximumOveloadLimit.
        /// </summary>
        public override bool IsDirty(int rowIndex, string ColumnName, Table table)
        {
            if (Table.Limits == table)
            {
                if (ColumnName != "MaximumFLA")
                    return false;
                else if (rowIndex == 0)
                    return IsNeedsToBeVerified(DeviceBits.SFLimitsGreater);
                else
                    return IsNeedsToBeVerified(DeviceBits.SFLimitsLess);
            }

            return base.IsDirty(rowIndex, ColumnName, table);
        }

        /// <summary>
        /// Uses the generic base lookup typed to MotorProtectiveDeviceRule, so motor rules resolve
        /// to motor rule rows.
        /// </summary>
        internal override ProtectiveDeviceRule GetProtectionRule(ProtectionDeviceType ProtectionName)
        {
            ProtectiveDeviceRule pdr = base.GetProtectionRule<MotorProtectiveDeviceRule>(ProtectionName);
            return pdr;
        }

        /// <summary>
        /// Picks the overload maximum by service factor. With SF 1.15 and MaxLimitBase 0 the result
        /// is row 0's MaximumFLA of the NEC defaults; with MaxLimitBase 1 it is m_SfLimitGreater,
        /// 125 by default. With SF 1.0 it is row 1 or m_SfLimitLess, 115 by default.
        /// </summary>
        internal float GetMaximumOveloadLimit(MotorStartingElement Motor)
        {
            float maxAmps = -1;
            // A fresh default table is created on every call, although only one row of it is read.
            ArrayList data = AutoStarDefaultData.CreateMotorLimitsNECDefaultData();

            // Motors at or above 1.15, as judged by CMathLib.FloatGE, take the "greater" limit;
            // all others take the "less" limit.
            if (CMathLib.FloatGE(Motor.SF, 1.15f))
            {
                if (this.MaxLimitBase == 0)
                    maxAmps = (data[0] as MotorLimit).MaximumFLA;
                else
                    maxAmps = this.m_SfLimitGreater;
            }
            else
            {
                if (this.MaxLimitBase == 0)
                    maxAmps = (data[1] as MotorLimit).MaximumFLA;
                else
                    maxAmps = this.m_SfLimitLess;
            }

            return maxAmps;
        }

    }

    /// <summary>
    /// Motor rule variant that only fixes DeviceType to the induction motor kind.
    /// </summary>
    [Serializable]
    public class MotorInductionRule : MotorRuleBase
    {
        public MotorInductionRule()
        {
            DeviceType = RuleBookDeviceType.MotorI;
        }
    }

    /// <summary>
    /// Motor rule variant that only fixes DeviceType to the synchronous motor kind.
    /// </summary>
    [Serializable]
    public class MotorSynchronousRule : MotorRuleBase
    {
        public MotorSynchronousRule()
        {
            DeviceType = RuleBookDeviceType.MotorS;
        }
    }


    /// <summary>
    /// Evaluation settings with their own change mask, which is separate from MotorRuleBase's. Its
    /// bits 1, 2, 4, 8 and 16 map to the five properties below.
    /// </summary>
    [Serializable]
    public class GeneralRule : IVerifiable
    {
        protected bool m_EvalSCPickup = false;
        protected bool m_EvalContactor = false;
        /// <summary>
        /// Defaults to 1. A change marks bit 1.
        /// </summary>
        protected int m_LVlimit = 1;
        /// <summary>
        /// Defaults to true. A change marks bit 8.
        /// </summary>
        protected bool m_EvalCumulativeInrush = true;
        /// <summary>
        /// Defaults to true. A change marks bit 16.
        /// </summary>
        protected bool m_EvalLargestMotor = true;

        /// <summary>
        /// Starting with every bit set means a new rule counts as needing verification until
        /// ResetNeedsToBeVerified clears the mask.
        /// </summary>
        protected uint m_NeedsToBeVerified = uint.MaxValue;

        public GeneralRule()
        { }

        [System.Xml.Serialization.XmlAttribute("LVLimit")]
        public int LVLimit
        {
            get
            {
                return this.m_LVlimit;
            }
            set
            {
                // An unchanged value leaves the mask alone; this holds for each property of this
                // class.
                if (value != this.m_LVlimit)
                    this.m_NeedsToBeVerified |= 1u;
                this.m_LVlimit = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("EvalSCPickup")]
        public bool EvalSCPickup
        {
            get
            {
                return this.m_EvalSCPickup;
            }
            set
            {
                // A change marks bit 2.
                if (value != this.m_EvalSCPickup)
                    this.m_NeedsToBeVerified |= 2u;
                this.m_EvalSCPickup = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("EvalContactor")]
        public bool EvalContactor
        {
            get
            {
                return this.m_EvalContactor;
            }
            set
            {
                // A change marks bit 4.
                if (value != this.m_EvalContactor)
                    this.m_NeedsToBeVerified |= 4u;
                this.m_EvalContactor = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("EvalCumulativeInrush")]
        public bool EvalCumulativeInrush
        {
            get
            {
                return this.m_EvalCumulativeInrush;
            }
            set
            {
                if (value != this.m_EvalCumulativeInrush)
                    this.m_NeedsToBeVerified |= 8u;
                this.m_EvalCumulativeInrush = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("EvalLargestMotor")]
        public bool EvalLargestMotor
        {
            get
            {
                return this.m_EvalLargestMotor;
            }
            set
            {
                if (value != this.m_EvalLargestMotor)
                    this.m_NeedsToBeVerified |= 16u;
                this.m_EvalLargestMotor = value;
            }
        }

        /// <summary>
        /// Persisted as an attribute so pending verification survives serialization. The setter
        /// replaces the whole mask with no change check.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified
        {
            get
            {
                return this.m_NeedsToBeVerified;
            }
            set
            {
                this.m_NeedsToBeVerified = value;
            }
        }

        /// <summary>
        /// Clears every pending bit at once; afterwards only a property change sets bits again.
        /// </summary>
        public void ResetNeedsToBeVerified()
        {
            this.m_NeedsToBeVerified = 0;
        }
    }
}
