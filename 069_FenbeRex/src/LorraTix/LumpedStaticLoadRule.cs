/*
 * Describes the lumped static load entry of a damage rule book. It registers the same six grid
 * columns and the same stacked header layout as the generator rule. The constructor sets the base
 * setting and device type. AllowNext is taken from the serialized AllowNextStdSettingAbove flag.
 * Protection rule lookups are resolved as LoadProtectiveDeviceRule through the base class's
 * generic GetProtectionRule.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using System.Windows.Forms;


namespace LorraTix
{
    [Serializable]
    public class LumpedStaticLoadRule : DamageRuleBase
    {
        /// <summary>
        /// Backing value for AllowNextStdSettingAbove, which AllowNext returns; a new rule starts
        /// with it off.
        /// </summary>
        bool allowNextStdSettingAbove=false;

        public LumpedStaticLoadRule()
            : base()
        {
            // Runs after the base constructor and overrides whatever it set for the base setting
            // and device type.
            baseSetting = 0;
            DeviceType = RuleBookDeviceType.LumpedStaticLoad;
        }

        internal override void CreateColumnSettings()
        {
            // The two check-box columns have empty captions because the stacked header row
            // supplies their labels.
            this.ColumnSettings.Add("IsCheckedEvaluateDevice", new TableSettings("IsCheckedEvaluateDevice", "", "System.Boolean", 70, 0));
            this.ColumnSettings.Add("IsCheckedEvaluateLimit", new TableSettings("IsCheckedEvaluateLimit", "", "System.Boolean", 70, 1));
            this.ColumnSettings.Add("ProtectionDevice", new TableSettings("ProtectionDevice", global::FenbeRex.ResourceText.GetText("LordelinGr_Protection_Device"), "System.String", 200, 2, true));
            // The limits 80 and 600 are cast to float to match the System.Single column type.
            this.ColumnSettings.Add("Minimum", new TableSettings("Minimum", global::FenbeRex.ResourceText.GetText("LordelinGr_Minimum"), "System.Single", 100, true, (float)80, (float)600, 3));
            this.ColumnSettings.Add("Maximum", new TableSettings("Maximum", global::FenbeRex.ResourceText.GetText("LordelinGr_Maximum"), "System.Single", 100, true, (float)80, (float)600, 5));
            // Unlike the generator rule, Base here is 100 wide and passes an extra true argument.
            this.ColumnSettings.Add("Base", new TableSettings("Base", global::FenbeRex.ResourceText.GetText("LordelinGr_Base"),  "System.String", 100,6, true));
        }

        public virtual void CreateStackHeader(GridGroupingControl grid)
        {
            // One column name per array makes each stacked header cover a single column; the names
            // must match the keys in CreateColumnSettings.
            GridStackedHeaderVisibleColumnDescriptor[] headerCol0 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateDevice")};
            GridStackedHeaderVisibleColumnDescriptor[] headerCol1 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateLimit") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol2 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("ProtectionDevice") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol3 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Minimum") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol4 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Maximum") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol5 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Base") };

            // The header row keeps the identifier "TransformerstackHeader", and the labels reuse
            // the column caption resource keys.
            grid.TableDescriptor.StackedHeaderRows.Add(new GridStackedHeaderRowDescriptor("TransformerstackHeader", new GridStackedHeaderDescriptor[] {
                new GridStackedHeaderDescriptor("IsCheckedEvaluateDeviceLabel", global::FenbeRex.ResourceText.GetText("LordelinGr_Evaluate_Device"), headerCol0),
                new GridStackedHeaderDescriptor("IsCheckedEvaluateLimitLabel", global::FenbeRex.ResourceText.GetText("LordelinGr_Evaluate_Limit"), headerCol1),
                new GridStackedHeaderDescriptor("ProtectionDevice", global::FenbeRex.ResourceText.GetText("LordelinGr_Protection_Device"), headerCol2),
                new GridStackedHeaderDescriptor("Minimum", global::FenbeRex.ResourceText.GetText("LordelinGr_Minimum"), headerCol3),
                new GridStackedHeaderDescriptor("Maximum", global::FenbeRex.ResourceText.GetText("LordelinGr_Maximum"), headerCol4),
                new GridStackedHeaderDescriptor("Base",  global::FenbeRex.ResourceText.GetText("LordelinGr_Base"), headerCol5) 
                }));
            // Each Cells(1, c, 2, c) range merges rows 1 and 2 of column c into one covered cell.
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 0, 2, 0));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 3, 2, 3));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 4, 2, 4));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 5, 2, 5));
            // Columns 1 and 2 are left out, so their two header rows are not merged.
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 6, 2, 6)); 
        }

        /// <summary>
        /// Not written to XML, since it only mirrors AllowNextStdSettingAbove, which is serialized
        /// on its own.
        /// </summary>
        [XmlIgnore]
        public override bool AllowNext
        {
            get
            {
                return AllowNextStdSettingAbove;

            }
        }

        /// <summary>
        /// The XML attribute name is what saved rule books are read back by.
        /// </summary>
        [XmlAttribute("AllowNextStdSettingAbove")]
        public bool AllowNextStdSettingAbove
        {
            get
            {
                return allowNextStdSettingAbove;
            }
            set
            {
                allowNextStdSettingAbove = value;
            }
        }

        /// <summary>
        /// Delegates to the generic lookup with LoadProtectiveDeviceRule as the type argument and
        /// returns its result unchanged.
        /// </summary>
        internal override ProtectiveDeviceRule GetProtectionRule(ProtectionDeviceType ProtectionName)
        {
            ProtectiveDeviceRule protectiveDeviceRule;
            protectiveDeviceRule = GetProtectionRule<LoadProtectiveDeviceRule>(ProtectionName);
            return protectiveDeviceRule;
        }

        public override void SetDropDown(GridTableCellStyleInfoEventArgs e, bool ReadOnly)
        {
            // Kind is read only after the null checks, so cells without a display element or
            // column are skipped.
            Element elem = e.TableCellIdentity.DisplayElement;

            // Only record rows are touched; header and caption cells keep their default style.
            if (e.TableCellIdentity.Column != null && elem != null && elem.Kind == DisplayElementKind.Record)
            {
                // Only the column named exactly "Base" is centered; the ReadOnly argument plays no
                // part in the result.
                if (e.TableCellIdentity.Column.Name == "Base")
                    e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
        }
   }
}
