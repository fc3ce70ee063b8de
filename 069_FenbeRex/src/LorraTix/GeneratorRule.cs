/*
 * Describes the generator entry of a damage rule book. The constructor sets the base setting and
 * device type. CreateColumnSettings registers six grid columns keyed by name, and
 * CreateStackHeader builds one stacked header row over those same names, so renaming a column
 * means changing both methods and SetDropDown. Four flags are stored as XML attributes, and
 * AllowNext is derived from one of them. SetDropDown only centers the Base cell in record rows.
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
    public class GeneratorRule : DamageRuleBase
    {

        /// <summary>
        /// Serialized through CrossDecrementCurve; a new rule starts with it off.
        /// </summary>
        bool crossDecrementCurve=false;
        /// <summary>
        /// Backing value for AllowNextStdSettingMax, which is also what AllowNext reports; it
        /// starts false.
        /// </summary>
        bool allowNextStdSettingMax=false;
        /// <summary>
        /// Tolerance handling starts switched on, with maintainToleranceVal as its amount.
        /// </summary>
        bool maintainTolerance = true; 
        /// <summary>
        /// Starts at 0.1 and is written out as the MaintainToleranceVal attribute.
        /// </summary>
        float maintainToleranceVal = .1f; 

        public GeneratorRule()
            : base()
        {
            // Runs after the base constructor, so these assignments override whatever the base
            // class set for baseSetting and DeviceType.
            baseSetting = 0;
            DeviceType = RuleBookDeviceType.Generator;
        }

        internal override void CreateColumnSettings()
        {
            // The two check-box columns get an empty header text because their labels come from
            // the stacked header row built in CreateStackHeader.
            this.ColumnSettings.Add("IsCheckedEvaluateDevice", new TableSettings("IsCheckedEvaluateDevice", "", "System.Boolean", 70, 0));
            this.ColumnSettings.Add("IsCheckedEvaluateLimit", new TableSettings("IsCheckedEvaluateLimit", "", "System.Boolean", 70, 1));
            this.ColumnSettings.Add("ProtectionDevice", new TableSettings("ProtectionDevice", global::FenbeRex.ResourceText.GetText("LordelinGr_Protection_Device"), "System.String", 200, 2, true));
            // Minimum and Maximum are single-precision columns, so 80 and 600 are cast to float to
            // match that type.
            this.ColumnSettings.Add("Minimum", new TableSettings("Minimum", global::FenbeRex.ResourceText.GetText("LordelinGr_Minimum"), "System.Single", 100, true, (float)80, (float)600, 3 ));
            this.ColumnSettings.Add("Maximum", new TableSettings("Maximum", global::FenbeRex.ResourceText.GetText("LordelinGr_Maximum"), "System.Single", 100, true, (float)80, (float)600, 5));
            // Base is a string column, and SetDropDown centers its cells.
            this.ColumnSettings.Add("Base", new TableSettings("Base", global::FenbeRex.ResourceText.GetText("LordelinGr_Base"), "System.String", 120,  6));
        }


        public virtual void CreateStackHeader(GridGroupingControl grid)
        {
            // Each array holds one column name, so each stacked header spans exactly one column;
            // the names must match the keys added in CreateColumnSettings.
            GridStackedHeaderVisibleColumnDescriptor[] headerCol0 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor ("IsCheckedEvaluateDevice")};
            GridStackedHeaderVisibleColumnDescriptor[] headerCol1 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("IsCheckedEvaluateLimit") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol2 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("ProtectionDevice") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol3 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Minimum") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol4 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Maximum") };
            GridStackedHeaderVisibleColumnDescriptor[] headerCol5 = new GridStackedHeaderVisibleColumnDescriptor[] { new GridStackedHeaderVisibleColumnDescriptor("Base") };

            // The stacked header texts use the same resource keys as the column captions, so a
            // header and its column show the same label where both appear.
            grid.TableDescriptor.StackedHeaderRows.Add(new GridStackedHeaderRowDescriptor("TransformerstackHeader", new GridStackedHeaderDescriptor[] {
                new GridStackedHeaderDescriptor("IsCheckedEvaluateDeviceLabel", global::FenbeRex.ResourceText.GetText("LordelinGr_Evaluate_Device"), headerCol0),
                new GridStackedHeaderDescriptor("IsCheckedEvaluateLimitLabel", global::FenbeRex.ResourceText.GetText("LordelinGr_Evaluate_Limit"), headerCol1),
                new GridStackedHeaderDescriptor("ProtectionDevice", global::FenbeRex.ResourceText.GetText("LordelinGr_Protection_Device"), headerCol2),
                new GridStackedHeaderDescriptor("Minimum", global::FenbeRex.ResourceText.GetText("LordelinGr_Minimum"), headerCol3),
                new GridStackedHeaderDescriptor("Maximum", global::FenbeRex.ResourceText.GetText("LordelinGr_Maximum"), headerCol4),
                new GridStackedHeaderDescriptor("Base",  global::FenbeRex.ResourceText.GetText("LordelinGr_Base"), headerCol5) 
                }));
            // GridRangeInfo.Cells(top, left, bottom, right) merges rows 1 and 2 of one column into
            // a single covered cell; for example, (1, 0, 2, 0) joins the stacked header and the
            // column header in column 0.
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 0, 2, 0));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 3, 2, 3));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 4, 2, 4));
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 5, 2, 5));
            // Columns 1 and 2 get no covered range here, so their two header rows stay separate.
            grid.TableModel.CoveredRanges.Add(GridRangeInfo.Cells(1, 6, 2, 6)); 
        }
        /// <summary>
        /// Excluded from XML because it only mirrors AllowNextStdSettingMax, which is serialized
        /// under its own attribute.
        /// </summary>
        [XmlIgnore]
        public override bool AllowNext
        {
            get
            {
                // Reads the property rather than the field, so any change to that property's
                // getter also changes AllowNext.
                return AllowNextStdSettingMax;

            }
        }

        /// <summary>
        /// Stored as an XML attribute with this name; renaming the attribute would stop existing
        /// files from restoring the flag.
        /// </summary>
        [XmlAttribute("AllowNextStdSettingMax")]
        public bool AllowNextStdSettingMax
        {
            get
            {
                return allowNextStdSettingMax;
            }
            set
            {
                allowNextStdSettingMax = value;
            }
        }
        [XmlAttribute("CrossDecrementCurve")]
        public bool CrossDecrementCurve
        {
            get
            {
                return crossDecrementCurve;
            }

            set
            {
                crossDecrementCurve = value;
            }
        }
        [XmlAttribute("MaintainTolerance")]
        public bool MaintainTolerance
        {
            get
            {
                return maintainTolerance;
            }

            set
            {
                maintainTolerance = value;
            }
        }
        [XmlAttribute("MaintainToleranceVal")]
        public float MaintainToleranceVal
        {
            get
            {
                return maintainToleranceVal;
            }

            set
            {
                maintainToleranceVal = value;
            }
        }

        public override void SetDropDown(GridTableCellStyleInfoEventArgs e, bool ReadOnly)
        {
            // DisplayElement is checked for null before Kind is read, so cells without a display
            // element are skipped.
            Element elem = e.TableCellIdentity.DisplayElement;

            // Restricting this to record rows leaves header, caption and summary cells with their
            // default alignment.
            if (e.TableCellIdentity.Column != null && elem != null && elem.Kind == DisplayElementKind.Record)
            {
                // The name comparison is exact and case-sensitive, so only the column registered
                // as "Base" is centered.
                if (e.TableCellIdentity.Column.Name == "Base")
                    e.Style.HorizontalAlignment = GridHorizontalAlignment.Center;
            }
        }
    }
}
