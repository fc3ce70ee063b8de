using System;
using LorraTix;

namespace FenbeRex
{
    // The report form's own texts and toolbar handlers: the header formats that fill the labels
    // the designer gives ("Study Case:", "Rule: " ...), the texts of the button that shows and
    // hides the graph panel, the column of the last header sort, and the capture buttons.
    public partial class AutoStarReportForm
    {
        private static readonly string titleFormat = ResourceText.GetText("LordelinGr_Star_Auto_Evaluation_Analysis_Viewer") + " - {0}";
        private const string studyCaseFormat = "Study Case: {0}";
        private const string ruleNameFormat = "Rule: {0}";
        private const string revisionFormat = "Revision: {0}";
        private const string methodFormat = "Method: {0}";
        private const string configurationFormat = "Configuration: {0}";
        private const string evaluationFormat = "Evaluation: {0}";
        private const string dateFormat = "Date: {0}";
        private const string showPanelText = "Expand >>";
        private const string hidePanelText = "<< Collapse";

        /// <summary>The column of the previous header sort; negative while nothing is sorted.</summary>
        private int lastSortColumn = -1;

        /// <summary>
        /// Opens the written report as the analysis view of the evaluated graph, and shows it when
        /// the parameters ask for it; true once the report is set up.
        /// </summary>
        internal bool OpenAsAnalysisView(AutoStarEvaluateParameters Prm, ValueFormatter Graph)
        {
            SetModel(Graph);
            hasEvaluationGraph = Graph != null;
            if (Prm.AutoDisplay)
                Show();
            return true;
        }

        /// <summary>The next region dragged on the graph is copied to the clipboard.</summary>
        private void OnCaptureClicked(object sender, EventArgs e)
        {
            if (tccGraph != null) tccGraph.ScreenCaptureMode = AutoStarTCCGraph.CAPTURE_CLIPBOARD;
        }

        /// <summary>The next region dragged on the graph is exported to an EMF file.</summary>
        private void OnExportEmfClicked(object sender, EventArgs e)
        {
            if (tccGraph != null) tccGraph.ScreenCaptureMode = AutoStarTCCGraph.CAPTURE_EMF;
        }
    }
}
