using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>
    /// What the Auto-Evaluation (AutoStarProcessor, the zone visitors) asks of the graph under
    /// its short names: report notes, revealing buses, the progress meter, the zone's damage
    /// element.
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>A note of the evaluation to the report (as OutputNotes).</summary>
        internal int a(IReportItem Item, DBID Id, int Level, AutoStarReportDB ReportDB)
        {
            return OutputNotes(Item, Id, Level, ReportDB);
        }

        /// <summary>Shows or hides the available energy curve of a bus inside an evaluated zone.</summary>
        internal void ShowBusAvailableEnergy(CBus Bus, bool Show)
        {
            if (null != Bus)
            {
                Bus.SetShowAvailableEnergy(Show);
                Bus.OnLayoutChanged();
            }
        }

        /// <summary>
        /// Starts the host's progress meter: the range and the number of steps the evaluation
        /// will report.
        /// </summary>
        internal void StartProgressMeter(int RangeStart, int RangeStop, int StepCount)
        {
            if (null != etap)
            {
                etap.SetProgressBarRange(RangeStart, RangeStop, StepCount);
            }
        }

        /// <summary>
        /// The damage element of a zone on the graph, found by the zone element's DBID (null when
        /// the graph holds none); alerts of a zone without coordination pairs are written to it.
        /// </summary>
        internal CGraphElement FindVirtualDamageElement(DBID Id)
        {
            return GetElementByDBID(Id);
        }
    }
}
