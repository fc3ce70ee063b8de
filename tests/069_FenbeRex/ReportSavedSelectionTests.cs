using System.Collections.Generic;
using System.Data;
using System.Reflection;
using FenbeRex;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

namespace AlneBex.Tests
{
    // Report viewer selection: where the current row of a report grid holds another zone than the
    // one last saved for that grid, the saved zone's finding is made current and taken instead.
    public class ReportSavedSelectionTests
    {
        private const BindingFlags All = BindingFlags.NonPublic | BindingFlags.Instance;

        [Fact]
        public void CurrentRowOfAnotherZone_TakesTheSavedZonesFinding()
        {
            using (AutoStarReportForm report = new AutoStarReportForm())
            {
                DataTable findings = new DataTable();
                findings.Columns.Add("ZoneID");
                findings.Columns.Add("ID");
                findings.Rows.Add("Bus1", "Bus1");
                findings.Rows.Add("T1", "T1");
                findings.Rows.Add("Bus2", "Bus2");
                GridGroupingControl general = (GridGroupingControl)typeof(AutoStarReportForm).GetField("GeneralGrid", All).GetValue(report);
                general.DataSource = findings;
                // the user is on Bus2's row; the zone saved for the general grid is T1
                general.TableControl.CurrentCell.MoveTo(general.Table.DisplayElements.IndexOf(general.Table.Records[2]), 1);
                ((Dictionary<GridGroupingControl, string>)typeof(AutoStarReportForm).GetField("selectedRecordIds", All).GetValue(report))[general] = "T1";

                Element element = (Element)typeof(AutoStarReportForm).GetMethod("GetCurrentElement", All).Invoke(report, null);
                Assert.True(Element.IsRecord(element));
                Assert.Equal("T1", element.GetRecord().GetValue("ZoneID"));
            }
        }
    }
}
