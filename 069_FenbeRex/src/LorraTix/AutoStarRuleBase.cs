/*
 * Holds the shared state and behaviour of a rule book for protective devices, plus the grid-column
 * helpers its editors use. AutoStarRuleBase keeps two lists of device rules, phase and ground,
 * each with a dictionary keyed by device type that is rebuilt whenever the list is replaced. It
 * also keeps a bit mask of settings that still need verification, which is set when values change
 * and cleared by a reset. Editing grids are built by GridHelper from a dictionary of TableSettings
 * column descriptions; stacked headers are added after that, and the logic-check methods clamp
 * edited values. Column dictionaries are filled lazily through overridable hooks.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Grouping;
using Syncfusion.XlsIO;

using LorraTix;
using FenbeRex;
using System.Xml.Serialization;

namespace LorraTix
{
	/// <summary>
	/// AutoStarRuleBase
	/// </summary>
	[Serializable]
	public class AutoStarRuleBase:IVerifiable
    {
        #region Variables
         /// <summary>
         /// Created in CreateGrid from the column settings passed there, then used to build that
         /// grid's columns.
         /// </summary>
         private GridHelper gridHelper;
         /// <summary>
         /// Backing store for ColumnSettings, created empty and filled by CreateColumnSettings on
         /// first read. CreateGrid's parameter of the same name shadows this field, so CreateGrid
         /// neither reads nor updates it.
         /// </summary>
         private Dictionary<string, TableSettings> sd;
         /// <summary>
         /// Backing store for GroundColumnSettings; it is protected so CreateGroundColumnsSettings
         /// and its overrides can add entries directly.
         /// </summary>
         protected Dictionary<string, TableSettings> groundColumns;
         private RuleBookDeviceType deviceType = RuleBookDeviceType.Cable;
         /// <summary>
         /// Returned by RulebookStudyCase once assigned; while it is null, the getter hands out a
         /// new instance on each read.
         /// </summary>
         private AutoStarRules studyCase = null;
         /// <summary>
         /// Changing either of these two values through its property also sets its DeviceBits flag
         /// in m_NeedsToBeVerified.
         /// </summary>
         private bool m_EnforceDamageCurve=true;
         private float m_CurveMinToleranceNum=0.1f;
         /// <summary>
         /// Backing lists for PhaseProtectionRules and GroundProtectionRules. Elements must be
         /// ProtectiveDeviceRule objects, because the lookups, SetBit, IsDirty and CloneData cast
         /// them.
         /// </summary>
         protected System.Collections.ArrayList m_PhaseProtectionRules;
         protected System.Collections.ArrayList m_GroundProtectionRules;
         /// <summary>
         /// Device-type indexes over the two lists, rebuilt by BuildPhaseLookUp and
         /// BuildGroundLookUp.
         /// </summary>
         protected Dictionary<ProtectionDeviceType, ProtectiveDeviceRule> m_PhaseProtectionRuleLookup;
         private Dictionary<ProtectionDeviceType, ProtectiveDeviceRule> m_GroundProtectionRuleLookup;
         private bool m_IsInRush = false;
         /// <summary>
         /// Outer bounds applied after a row's own limits: the phase pair through the one-argument
         /// MakeInRange, and the ground pair in GroundLogicCheck, both 1 to 9999 by default.
         /// </summary>
         protected float maxPercent = 9999.0f;
         protected float minPercent = 1.0f;
         protected float groundMaxPercent = 9999.0f;
         protected float groundMinPercent = 1.0f;
         /// <summary>
         /// Bit mask of DeviceBits flags. Because it starts at uint.MaxValue, every flag reads as
         /// set until ResetNeedsToBeVerified zeroes it.
         /// </summary>
         protected uint m_NeedsToBeVerified=uint.MaxValue;
        #endregion Variables
        #region Methods

        public AutoStarRuleBase()
        {
        }
        /// <summary>
        /// Builds the grid columns from the given settings, binds the rule list as the data source
        /// and freezes the grid at the ProtectionDevice column. Add any stacked header afterwards,
        /// because GridHelper.CreateGrid clears existing stacked header rows and covered ranges.
        /// </summary>
        public virtual void CreateGrid(GridGroupingControl grid, Dictionary<string, TableSettings> sd, ArrayList dt)
        {
            this.gridHelper = new GridHelper(sd);
            this.gridHelper.CreateGrid(grid);
            grid.DataSource = dt;
            grid.TableDescriptor.FrozenColumn = "ProtectionDevice";
        }
        /// <summary>
        /// Hook for overrides to set up drop-down cells; the base does nothing.
        /// </summary>
        public virtual void SetDropDown(GridTableCellStyleInfoEventArgs e,bool ReadOnly)
        {
        }
        /// <summary>
        /// Cancels an edit when the whole table is not editable, or when the current cell lies in a
        /// column whose descriptor is read-only; otherwise the cancel flag stays false.
        /// </summary>
        internal void GridReadOnlyCancelEdit(GridGroupingControl grid, GridTableControlCancelEventArgs  e)
        {
            // Returning early means the per-column check below only runs for editable tables.
            if (!grid.TableDescriptor.AllowEdit)
            {
                e.Inner.Cancel = true;
                return;
            }
            else
                e.Inner.Cancel = false;
            // Only the descriptor whose index is one less than the current cell's column index can
            // match. For example, a current cell in grid column 4 checks descriptor 3.
            for (int i = 0; i < grid.TableDescriptor.Columns.Count; i++)
            {
                if (grid.TableControl.CurrentCell.ColIndex -1== i)//i+1为了去掉左侧 记录列
                {
                    if ((grid.TableDescriptor.Columns[i] as GridColumnDescriptor).ReadOnly)
                    {
                        e.Inner.Cancel = true;
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// When no study case has been assigned, each read returns a fresh AutoStarRules that is
        /// not stored. Changes made to it are lost unless it is assigned back through the setter.
        /// </summary>
        internal virtual AutoStarRules RulebookStudyCase
        {
            get
            {
                if (studyCase != null)
                    return studyCase;
                return new AutoStarRules();
            }
            set
            {
                studyCase = value;
            }
        }

        /// <summary>
        /// Written as an XML attribute; defaults to Cable.
        /// </summary>
        [XmlAttribute("DeviceType")]
        public RuleBookDeviceType DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        [XmlAttribute("EnforceDamageCurve")]
        public virtual bool EnforceDamageCurve
        {
            get{ return m_EnforceDamageCurve;}
            // The flag is raised only when the value actually changes, so assigning the same value
            // leaves m_NeedsToBeVerified untouched.
            set{
                if(value!=m_EnforceDamageCurve)
                    m_NeedsToBeVerified|=(uint)DeviceBits.EnforceProtection;
                m_EnforceDamageCurve=value;}
        }

        [XmlAttribute("CurveMinToleranceNum")]
        public virtual float CurveMinToleranceNum
        {
            get { return m_CurveMinToleranceNum; }
            set 
            {
                // Follows the same rule as EnforceDamageCurve, using the DamageMinTolerance flag
                // and an exact float comparison.
                if (value != m_CurveMinToleranceNum)
                    m_NeedsToBeVerified|=(uint)DeviceBits.DamageMinTolerance;
                m_CurveMinToleranceNum = value; 
            }
        }
        /// <summary>
        /// The base never allows moving on; overrides may return another value.
        /// </summary>
        [XmlIgnore]
        public virtual bool AllowNext
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Written as an XML attribute alongside the rule lists, so the mask is saved and loaded
        /// with them.
        /// </summary>
        [XmlAttribute("NeedsToBeVerified")]
        public uint NeedsToBeVerified
        {
            get { return m_NeedsToBeVerified; }
            set { m_NeedsToBeVerified = value; }
        }
        /// <summary>
        /// Marks one cell of a rule as needing verification, where rowIndex selects the rule in the
        /// phase or ground list. An index outside the list throws ArgumentOutOfRangeException. A
        /// table value other than Phase or Ground leaves the rule null, so false is returned.
        /// Otherwise the result is whatever the rule's SetNeedsToBeVerified reports for the column.
        /// </summary>
        public virtual bool SetBit(int rowIndex,String column,Table table)
        {
            ProtectiveDeviceRule rule=null;
            switch(table)
            {
                case Table.Phase:
                    rule=PhaseProtectionRules[rowIndex]as ProtectiveDeviceRule;
                    break;
                case Table.Ground:
                    rule=GroundProtectionRules[rowIndex]as ProtectiveDeviceRule;
                    break;
            }
            if(rule!=null)
            {
                if(rule.SetNeedsToBeVerified(column))
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Reads back the flag that SetBit sets, using the same row and table lookup and then the
        /// rule's IsNeedsToBeVerified for the column. Returns false when no rule is found.
        /// </summary>
        public virtual bool IsDirty(int rowIndex, String ColumnName, Table table)
        {
            ProtectiveDeviceRule rule = null;
            switch (table)
            {
                case Table.Phase:
                    rule = PhaseProtectionRules[rowIndex] as ProtectiveDeviceRule;
                    break;
                case Table.Ground:
                    rule = GroundProtectionRules[rowIndex] as ProtectiveDeviceRule;
                    break;
            }
            if (rule != null)
            {
                return rule.IsNeedsToBeVerified(ColumnName);
            }
            return false;
        }

        /// <summary>
        /// ORs the flag into the mask, so setting a flag that is already set changes nothing; the
        /// method always reports true.
        /// </summary>
        public virtual bool SetDeviceBit(DeviceBits bit)
        {
            // Convert.ToUInt32 throws OverflowException if the enum value is negative.
            uint val = System.Convert.ToUInt32(bit) ;
            m_NeedsToBeVerified |= val;
            return true;
        }
        /// <summary>
        /// True only when every bit of the given flag is set. Example: mask 0b0110 with flag 0b0100
        /// gives 0b0100, which equals the flag, so true; flag 0b1000 gives 0, so false.
        /// </summary>
        public virtual bool IsNeedsToBeVerified(DeviceBits bit)
        {
            uint val = System.Convert.ToUInt32(bit) ;
           return (m_NeedsToBeVerified & val)==val;
        }
        /// <summary>
        /// XOR with uint.MaxValue is the bitwise complement, so the AND clears just the flag's
        /// bits. Example: flag 0b0100 yields a mask ending in 1011, which turns 0b0110 into 0b0010.
        /// </summary>
        public virtual bool ClearDeviceBit(DeviceBits bit)
        {
            uint val = System.Convert.ToUInt32(bit) ^ uint.MaxValue;
            m_NeedsToBeVerified &= val;
            return true;
        }
		/// <summary>
		/// The dictionary is assigned before CreateColumnSettings runs, so an override that reads
		/// ColumnSettings gets the new dictionary instead of recursing.
		/// </summary>
		[XmlIgnore]
        internal Dictionary<string, TableSettings> ColumnSettings
        {
            get
            {
                if (this.sd == null)
                {
                    this.sd = new Dictionary<string, TableSettings>();
                    CreateColumnSettings();
                }
                return this.sd;
            }
            set
            {
                this.sd = value;
            }
        }
        /// <summary>
        /// The base adds nothing, leaving the phase column settings empty.
        /// </summary>
        internal virtual void CreateColumnSettings()
        {
        }
		/// <summary>
		/// Same lazy pattern for the ground table. groundColumns is assigned first, which
		/// CreateGroundColumnsSettings relies on because it adds to that field directly.
		/// </summary>
		[XmlIgnore]
        internal Dictionary<string, TableSettings> GroundColumnSettings
        {
            get
            {
                if (this.groundColumns == null)
                {
                    this.groundColumns = new Dictionary<string, TableSettings>();
                    CreateGroundColumnsSettings();
                }
                return this.groundColumns;
            }
            set
            {
                this.groundColumns = value;
            }
        }
        /// <summary>
        /// Clamps to the phase bounds minPercent and maxPercent, 1 to 9999 unless a subclass
        /// changes them.
        /// </summary>
        public virtual bool MakeInRange(ref float value)
        {
            return MakeInRange(ref value, minPercent, maxPercent);
        }
        /// <summary>
        /// Moves the value to the nearest bound and returns true only if it changed. The lower
        /// bound is tested first, so when min is greater than max a low value ends at min. NaN
        /// fails both comparisons and is left as is. Example: with min 1 and max 9999, a value of
        /// 0.5 becomes 1 and the method returns true.
        /// </summary>
        public virtual bool MakeInRange(ref float value, float min, float max)
        {
            if (min > value)
            {
                value = min;
                return true;
            }
            else if (max < value)
            {
                value = max;
                return true;
            }

            return false;
        }
        /// <summary>
        /// Clamps an edited phase value, first to the record's own Minimum and Maximum and then to
        /// minPercent..maxPercent, and writes it back only if it moved. Example: with Minimum 0 and
        /// Maximum 50, an entry of 80 becomes 50; an entry of 0.5 passes the first step and is
        /// raised to 1 by the second.
        /// </summary>
        internal virtual void LogicCheck(RecordValueChangedEventArgs e, Table table)
        {
            // These casts unbox the field values, so each of these fields must hold a float.
            float max = (float)e.Record.GetValue("Maximum");
            float min = (float)e.Record.GetValue("Minimum");
            float val = (float)e.Record.GetValue(e.Column);
            float origVal = val;
            MakeInRange(ref val, min, max);
          
            MakeInRange(ref val);
            if (val != origVal)
            {
                e.Record.SetValue(e.Column, val);
            }                
        
        }
        /// <summary>
        /// Keeps a ground row's Minimum at or below Suggested, its Maximum at or above Suggested,
        /// and Suggested between the two, then applies the ground bounds. Only the edited column is
        /// changed and written back.
        /// </summary>
        internal void GroundLogicCheck(RecordValueChangedEventArgs e, GridGroupingControl grid)
        {
            // Non-float columns, such as the check boxes and the device name, are left alone; the
            // float casts below would fail on them.
            if (typeof(float) != (grid.TableDescriptor.Columns[e.Column].Appearance.AnyRecordFieldCell as GridStyleInfo).CellValueType)
                return;
            // The edited column's name picks which Minimum, Suggested and Maximum trio to read.
            // Any column without SolidlyGrounded in its name is treated as an ImpedanceGrounded
            // one.
            string fieldName = "ImpedanceGrounded";
            if(e.Column.Contains("SolidlyGrounded"))
                fieldName="SolidlyGrounded";
            float max = (float)e.Record.GetValue(fieldName+"Maximum");
            float min = (float)e.Record.GetValue(fieldName + "Minimum");
            float sug = (float)e.Record.GetValue(fieldName + "Suggested");
            float val = (float)e.Record.GetValue(e.Column);
            float origVal = val;
            // Minimum and Maximum edits are checked only against Suggested, not against each
            // other. Example: SolidlyGroundedMinimum edited to 120 with Suggested 100 becomes 100.
            switch (e.Column)
            {
                case "SolidlyGroundedMinimum":
                case "ImpedanceGroundedMinimum":
                    if (val > sug)
                        val = sug;
                    break;
                case "SolidlyGroundedMaximum":
                case "ImpedanceGroundedMaximum":
                    // Example: ImpedanceGroundedMaximum edited to 40 with Suggested 60 becomes 60.
                    if (val < sug)
                        val = sug;
                    break;
                case "SolidlyGroundedSuggested":
                case "ImpedanceGroundedSuggested":
                    // Suggested is clamped to the current Minimum and Maximum of its group. For
                    // example, with Minimum 10 and Maximum 200, an entry of 250 becomes 200.
                    MakeInRange(ref val, min, max);
                    break;
                default:
                    break;
            }
           // Applied to every float column, including the default case, so every edited ground
           // value ends within groundMinPercent..groundMaxPercent.
           MakeInRange(ref val, groundMinPercent, groundMaxPercent);
           if (val != origVal)
            {
                e.Record.SetValue(e.Column, val);
            }                
        }
        /// <summary>
        /// Describes the nine ground-table columns: two check boxes, the read-only device name, and
        /// Minimum, Suggested and Maximum for each grounding system. Each float column has bounds 0
        /// to 1500 and a sequential index. groundColumns must already exist, and running this on a
        /// dictionary that already holds these keys throws ArgumentException.
        /// </summary>
        public virtual void CreateGroundColumnsSettings()
        {
            groundColumns.Add("IsCheckedEvaluateDevice", new TableSettings("IsCheckedEvaluateDevice", "", "System.Boolean", 55, 0));
            groundColumns.Add("IsCheckedEvaluateLimit", new TableSettings("IsCheckedEvaluateLimit", "", "System.Boolean", 55, 1));
            groundColumns.Add("ProtectionDevice", new TableSettings("ProtectionDevice", ResourceText.GetText("LordelinGr_Protection_Device"), "System.String", 190, 2, true)); 
            groundColumns.Add("SolidlyGroundedMinimum", new TableSettings("SolidlyGroundedMinimum", ResourceText.GetText("LordelinGr_Minimum"), "System.Single", 85, false, 0, 1500, 3)); 
            groundColumns.Add("SolidlyGroundedSuggested", new TableSettings("SolidlyGroundedSuggested",ResourceText.GetText("LordelinGr_Suggested"), "System.Single", 85, false, 0, 1500, 4));
            groundColumns.Add("SolidlyGroundedMaximum", new TableSettings("SolidlyGroundedMaximum",ResourceText.GetText("LordelinGr_Maximum"), "System.Single", 85, false, 0, 1500, 5));
            groundColumns.Add("ImpedanceGroundedMinimum", new TableSettings("ImpedanceGroundedMinimum", ResourceText.GetText("LordelinGr_Minimum"), "System.Single", 85, false, 0, 1500, 6)); 
            groundColumns.Add("ImpedanceGroundedSuggested", new TableSettings("ImpedanceGroundedSuggested", ResourceText.GetText("LordelinGr_Suggested"), "System.Single", 85, false, 0, 1500, 7));
            groundColumns.Add("ImpedanceGroundedMaximum", new TableSettings("ImpedanceGroundedMaximum", ResourceText.GetText("LordelinGr_Maximum"), "System.Single", 85, false, 0, 1500, 8));
        }
        /// <summary>
        /// Returns a new list holding the Clone of each rule in the same order; an empty list gives
        /// an empty result. Each element must be a ProtectiveDeviceRule, or the foreach cast throws
        /// InvalidCastException.
        /// </summary>
        internal virtual ArrayList CloneData(ArrayList Data)
        {
            ArrayList CloneArr = new ArrayList();
            foreach (ProtectiveDeviceRule rule in Data)
            {
                ProtectiveDeviceRule cloneRule = rule.Clone();
                CloneArr.Add(cloneRule);
            }
            return CloneArr;
        }
        /// <summary>
        /// Adds a stacked header row over the ground columns, with one-column groups for the two
        /// check boxes and the device name and three-column groups for the solidly and impedance
        /// grounded systems. Call it after CreateGrid, which clears stacked headers and covered
        /// ranges.
        /// </summary>
        public virtual void CreateGroundStackHeader(GridGroupingControl grid)
        {
            GridStackedHeaderVisibleColumnDescriptor[] CheckColumn = new GridStackedHeaderVisibleColumnDescriptor[] {
				new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateDevice")};
            GridStackedHeaderVisibleColumnDescriptor[] CheckColumnLimit = new GridStackedHeaderVisibleColumnDescriptor[] {
				new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateLimit")};
            GridStackedHeaderVisibleColumnDescriptor[] ProtectionColumn = new GridStackedHeaderVisibleColumnDescriptor[] {
				new GridStackedHeaderVisibleColumnDescriptor("ProtectionDevice")};
            GridStackedHeaderVisibleColumnDescriptor[] SolidlyColumn = new GridStackedHeaderVisibleColumnDescriptor[] {
				new GridStackedHeaderVisibleColumnDescriptor("SolidlyGroundedMinimum"),
				new GridStackedHeaderVisibleColumnDescriptor("SolidlyGroundedSuggested"), 
				new GridStackedHeaderVisibleColumnDescriptor("SolidlyGroundedMaximum")};
            GridStackedHeaderVisibleColumnDescriptor[] ImpedanceColumn = new GridStackedHeaderVisibleColumnDescriptor[] {
				new GridStackedHeaderVisibleColumnDescriptor("ImpedanceGroundedMinimum"),
				new GridStackedHeaderVisibleColumnDescriptor("ImpedanceGroundedSuggested"), 
				new GridStackedHeaderVisibleColumnDescriptor("ImpedanceGroundedMaximum")};
            grid.TableDescriptor.StackedHeaderRows.Add(new GridStackedHeaderRowDescriptor("GroundStackHeader",
                new GridStackedHeaderDescriptor[]{
					new GridStackedHeaderDescriptor("IsCheckedEvaluateDevice","",CheckColumn),
					new GridStackedHeaderDescriptor("IsCheckedEvaluateLimit","",CheckColumnLimit),
					new GridStackedHeaderDescriptor("ProtectionDevice",ResourceText.GetText("LordelinGr_Protection_Device"),ProtectionColumn),
					new GridStackedHeaderDescriptor("SolidlyGroundedH",ResourceText.GetText("LordelinGr_Solidly_Grounded_System"), SolidlyColumn),
					new GridStackedHeaderDescriptor("ImpedanceGroundedH",ResourceText.GetText("LordelinGr_Impedance_Grounded_System"),ImpedanceColumn)}
                    )); 
            // Each range joins rows 1 and 2 of one grid column, for columns 0 through 3, into a
            // single covered cell.
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 0, 2, 0));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 1, 2, 1));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 2, 2, 2));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 3, 2, 3));
        }
		/// <summary>
		/// The XmlArrayItem attributes map each element name to its rule subclass, so the
		/// serializer can write and read this mixed list.
		/// </summary>
		[XmlArray("PhaseProtectionRules")]
        [XmlArrayItem("BusDeviceRule", typeof(BusProtectiveDeviceRule))]
		[XmlArrayItem("CableDeviceRule", typeof(CableProtectiveDeviceRule))]
        [XmlArrayItem("LoadDeviceRule", typeof(LoadProtectiveDeviceRule))]
		[XmlArrayItem("MotorDeviceRule", typeof(MotorProtectiveDeviceRule))]
		[XmlArrayItem("GeneratorDeviceRule", typeof(GeneratorProtectiveDeviceRule))]
		[XmlArrayItem("TransformerDeviceRule", typeof(TransformerProtectiveDeviceRule))]
		[XmlArrayItem("TransformerHVLimitDeviceRule", typeof(HVTransformerProtectiveDeviceRule))]
		[XmlArrayItem("TransformerLVLimitDeviceRule", typeof(LVTransformerProtectiveDeviceRule))]
		public virtual ArrayList PhaseProtectionRules
		{
			// Never returns null, because an empty list is created on first read.
			get
			{
				if (this.m_PhaseProtectionRules == null)
					this.m_PhaseProtectionRules = new ArrayList();
				return this.m_PhaseProtectionRules;
			}
			// Replacing the list rebuilds the lookup at once. Items added later to the returned
			// list are missing from the lookup until the list is set again or the lookup is
			// rebuilt.
			set
			{
				this.m_PhaseProtectionRules = value;
				BuildPhaseLookUp();
			}
		}
		[XmlIgnore]
		public virtual Dictionary<ProtectionDeviceType, ProtectiveDeviceRule> PhaseProtectionRuleLookup
		{
			// Built here on first read when no list has yet been assigned through the setter.
			get
			{
				if (m_PhaseProtectionRuleLookup == null)
					BuildPhaseLookUp();
				return this.m_PhaseProtectionRuleLookup;
			}
		}
        /// <summary>
        /// Throws ArgumentException if two rules share a DeviceType, because Dictionary.Add rejects
        /// duplicate keys; an empty list gives an empty lookup. Each rebuild replaces the
        /// dictionary instead of clearing it.
        /// </summary>
        internal virtual void BuildPhaseLookUp()
		{
            m_PhaseProtectionRuleLookup = new Dictionary<ProtectionDeviceType, ProtectiveDeviceRule>();
			foreach (ProtectiveDeviceRule deviceRule in this.PhaseProtectionRules)
			{
				this.m_PhaseProtectionRuleLookup.Add(deviceRule.DeviceType, deviceRule);
			}
		}
		/// <summary>
		/// Only GroundProtectiveDeviceRule elements are mapped, under the element name DeviceRule.
		/// </summary>
		[XmlArray("GroundProtectionRules")]
		[XmlArrayItem("DeviceRule", typeof(GroundProtectiveDeviceRule))]
		public ArrayList GroundProtectionRules
		{
			get
			{
				if (this.m_GroundProtectionRules == null)
					this.m_GroundProtectionRules = new ArrayList();
				return this.m_GroundProtectionRules;
			}
			set
			{
				// As with the phase list, replacing the list rebuilds the ground lookup
				// immediately.
				this.m_GroundProtectionRules = value;
				BuildGroundLookUp();
			}
		}
		[XmlIgnore]
		public virtual Dictionary<ProtectionDeviceType, ProtectiveDeviceRule> GroundProtectionRuleLookup
		{
			get
			{
                if (m_GroundProtectionRuleLookup == null)
					BuildGroundLookUp();
				return this.m_GroundProtectionRuleLookup;
			}
		}
        /// <summary>
        /// Same duplicate rule as BuildPhaseLookUp: each DeviceType may appear only once among the
        /// ground rules.
        /// </summary>
        internal void BuildGroundLookUp()
		{
            m_GroundProtectionRuleLookup = new Dictionary<ProtectionDeviceType, ProtectiveDeviceRule>();
			foreach (ProtectiveDeviceRule deviceRule in this.GroundProtectionRules)
			{
				this.m_GroundProtectionRuleLookup.Add(deviceRule.DeviceType, deviceRule);
			}
		}
		/// <summary>
		/// Returns the result of Clone on the rule stored for the device type, not the stored
		/// object itself, or null when the phase lookup has no entry.
		/// </summary>
		protected ProtectiveDeviceRule GetProtectionRule<T>(ProtectionDeviceType ProtectionName) where T:ProtectiveDeviceRule
        {
            ProtectiveDeviceRule rule = null;
            if (this.PhaseProtectionRuleLookup.TryGetValue(ProtectionName, out rule))
            {
                rule=rule.Clone();
            }
            return rule ;
        }
		/// <summary>
		/// Ground counterpart that searches GroundProtectionRuleLookup and returns the clone, or
		/// null.
		/// </summary>
		protected ProtectiveDeviceRule GetGroundProtectionRule<T>(ProtectionDeviceType ProtectionName) where T:ProtectiveDeviceRule
		{
            ProtectiveDeviceRule rule=null;
            if (this.GroundProtectionRuleLookup.TryGetValue(ProtectionName, out rule))
            {
                rule=rule.Clone();
            }
            return rule ;
		}
		/// <summary>
		/// Non-generic entry point that overrides can replace; the base forwards to the generic
		/// lookup.
		/// </summary>
		internal virtual ProtectiveDeviceRule GetProtectionRule(ProtectionDeviceType ProtectionName)
		{
			ProtectiveDeviceRule rule = GetProtectionRule<ProtectiveDeviceRule>(ProtectionName);
			return rule;
		}
		internal virtual ProtectiveDeviceRule GetGroundProtectionRule(ProtectionDeviceType ProtectionName)
		{
            ProtectiveDeviceRule rule = GetGroundProtectionRule<ProtectiveDeviceRule>(ProtectionName);
			return rule;
		}
        public virtual bool IsInRush
        {
            get
            {
                return m_IsInRush;
            }
            set
            {
                m_IsInRush = value;
            }
        }
        /// <summary>
        ///To reset m_NeedsToBeVerified to 0 when Loading file.
        /// </summary>
        public virtual void ResetNeedsToBeVerified()
        {
            this.m_NeedsToBeVerified = 0;
            // Also clears each phase and ground rule's own flags. Every element must implement
            // IVerifiable, or the cast throws InvalidCastException.
            foreach (IVerifiable rule in PhaseProtectionRules)
            {
                rule.ResetNeedsToBeVerified();
            }
            foreach (IVerifiable rule in GroundProtectionRules)
            {
                rule.ResetNeedsToBeVerified();
            }
        }
        #endregion Methods
    }
    #region GridHelper
    /// <summary>
    /// Turns a dictionary of TableSettings into grid column descriptors, and can also build a
    /// DataTable with the same column names and types.
    /// </summary>
    public class GridHelper
    {
        #region Variables
        /// <summary>
        /// Built on the first read of CreateDataTable and kept afterwards.
        /// </summary>
        DataTable dt;
        Dictionary<string, TableSettings> colData;
        /// <summary>
        /// Scratch field reused for each column while the DataTable is built.
        /// </summary>
        DataColumn col;
        #endregion
        #region constructor
        /// <summary>
        /// Starts with an empty column dictionary, so a grid built from it has no columns.
        /// </summary>
        public GridHelper()
        {
            colData = new Dictionary<string, TableSettings>();
            dt = null;
        }
        public GridHelper(Dictionary<string, TableSettings> colDic)
        {
            colData = colDic;
            dt = null;
        }
        #endregion
        #region CreateGrid
        /// <summary>
        /// Rebuilds the grid's columns from scratch. Existing columns, stacked headers and covered
        /// ranges are cleared, then one descriptor per entry is added in the dictionary's
        /// enumeration order.
        /// </summary>
        public void CreateGrid(GridGroupingControl grid)
        {
            grid.TableOptions.AllowSelection=GridSelectionFlags.Row | GridSelectionFlags.AlphaBlend;
            grid.TableDescriptor.Columns.Clear();
            grid.TableDescriptor.StackedHeaderRows.Clear();
            grid.TableDescriptor.Appearance.AnyHeaderCell.CellAppearance = GridCellAppearance.Raised;
            foreach (KeyValuePair<string, TableSettings> d in colData)
            {
                Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor desc = new Syncfusion.Windows.Forms.Grid.Grouping.GridColumnDescriptor();
                TableSettings settings = d.Value;
                // The mapping name ties the column to the same-named member of the bound records.
                desc.HeaderText = settings.ColumnText;
                desc.MappingName = settings.ColumnName;
                desc.Name = settings.ColumnName;
                desc.Width = settings.ColumnWidth;

                // Only these three type names get special styling; any other type string leaves
                // the descriptor's appearance at its defaults.
                if (settings.ColumnType.Equals("System.String"))
                {
                    desc.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Left;
                    desc.Appearance.AnyRecordFieldCell.CellValueType = typeof(System.String);
                    desc.Appearance.AnyRecordFieldCell.CellType = "TextBox";
                }
                else if (settings.ColumnType.Equals("System.Single"))
                {
                    desc.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Right;
                    desc.Appearance.AnyRecordFieldCell.CellValueType = typeof(float);
                    // NumberRequired makes the grid reject non-numeric entries in float columns.
                    desc.Appearance.AnyRecordFieldCell.ValidateValue.NumberRequired = true;
                }
                else if (settings.ColumnType.Equals("System.Boolean"))
                {
                    desc.Appearance.AnyRecordFieldCell.HorizontalAlignment = GridHorizontalAlignment.Right;
                    desc.Appearance.AnyRecordFieldCell.CellType = "CheckBox";
                    // Boolean columns also get a check box in their header cell.
                    desc.Appearance.ColumnHeaderCell.CellType = "CheckBox";
                    desc.Appearance.ColumnHeaderCell.CellValueType = typeof(bool);
                }
                if (settings.ReadOnly)
                {
                    desc.ReadOnly = true;
                }
                grid.TableDescriptor.Columns.Add(desc);
            }
            // Covered ranges from an earlier layout are cleared along with the columns; callers
            // that add stacked headers add their own ranges afterwards.
            if (grid.TableModel.CoveredRanges.Count > 0)
            {
                grid.TableModel.CoveredRanges.Clear();
            }
            grid.TableDescriptor.TableOptions.RowHeaderWidth = 22;
        }
        #endregion
        /// <summary>
        /// Although it is a property, the getter builds a DataTable on first read, with columns
        /// following the settings' names and types. Later reads return the same table until the
        /// setter replaces it, and setting null makes the next read build a new one.
        /// </summary>
        public DataTable CreateDataTable
        {
            get
            {
                if (dt == null)
                {
                    dt = new DataTable();
                    foreach (KeyValuePair<string, TableSettings> d in colData)
                    {
                        TableSettings settings = d.Value;
                        col = new DataColumn(settings.ColumnName);
                        // Type.GetType resolves full names such as System.Single and
                        // System.Boolean to their core types.
                        col.DataType = System.Type.GetType(settings.ColumnType.ToString());
                        dt.Columns.Add(col);
                    }
                }
                return dt;
            }
            set
            {
                dt = value;
            }
        }
    }
    #endregion
    #region TableSettings
    /// <summary>
    /// Describes one grid column by name, header text, type name, width, index, read-only flag and
    /// optional bounds; alternatively it carries a list of row data.
    /// </summary>
    public class TableSettings
    {
        #region Variables
        private string columnName=string.Empty;
        private string columnText=string.Empty;
        private int columnIndex;
        private string columnType=string.Empty;
        private int columnWidth;
        private bool readOnly;
        private bool validated;
        /// <summary>
        /// Both bounds stay at -1 unless the constructor that takes a validated flag sets them.
        /// </summary>
        private float min = -1;
        private float max = -1;
      
        private ArrayList rowData = new ArrayList();
        #endregion
        #region constructor
        /// <summary>
        /// Creates an editable column with no bounds.
        /// </summary>
        public TableSettings(string name, string text, string type, int width,int index)
        {
            this.columnName = name;
            this.columnType = type;
            this.columnWidth = width;
            this.columnText = text;
            this.columnIndex=index;
        }
        /// <summary>
        /// Adds the read-only flag, which GridHelper.CreateGrid uses to lock the column.
        /// </summary>
        public TableSettings(string name, string text, string type, int width, int index,bool ReadOnly)
        {
            this.columnName = name;
            this.columnType = type;
            this.columnWidth = width;
            this.columnText = text;
            this.readOnly = ReadOnly;
            this.columnIndex=index;
        }
        /// <summary>
        /// Float-column form with a validation flag and a min/max range; read-only stays false.
        /// </summary>
        public TableSettings(string name, string text, string type, int width, bool validated, float min, float max,int index)
        {
            this.columnName = name;
            this.columnType = type;
            this.columnWidth = width;
            this.columnText = text;
            this.validated = validated;
            this.min = min;
            this.max = max;
            this.columnIndex=index;
        }
        /// <summary>
        /// Holds only row data; name, text and type stay empty, and width and index stay 0.
        /// </summary>
        public TableSettings(ArrayList rowData)
        {
            this.rowData = rowData;
        }
        #endregion
        #region 
        public string ColumnName
        {
            get
            {
                return this.columnName;
            }
        }
        public string ColumnType
        {
            get
            {
                return this.columnType;
            }
        }
        public int ColumnWidth
        {
            get
            {
                return this.columnWidth;
            }
        }
        public string ColumnText
        {
            get 
            {
                return this.columnText;
            }
        }
        public int ColumnIndex
        {
            get
            {
                return this.columnIndex;
            }
        }
        public ArrayList RowData
        {
            get
            {
                return this.rowData;
            }
        }
        public bool Validated
        {
            get
            {
                return this.validated;
            }
        }
        public float MinValue
        {
            get
            {
                return this.min;
            }
        }
        public float MaxValue
        {
            get
            {
                return this.max;
            }
        }
        /// <summary>
        /// The only settable property, so a column can be locked or unlocked after construction and
        /// before the grid is built.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                readOnly = value;
            }
        }
        #endregion
    }
    #endregion
}
