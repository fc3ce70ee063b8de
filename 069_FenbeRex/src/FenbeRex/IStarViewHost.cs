/*
 * Host for star views that creates one from element DBIDs or appends elements to a window handle.
 * It highlights zones and elements, evaluates an AutoStarPath, reports whether results are valid
 * and captures a window as EMF.
 */
using RenvaRex;
using System;
using System.Collections.Generic;

namespace FenbeRex
{
    public interface IStarViewHost
    {
        void Closing();
        void CreateStarView(List<RenvaRex.DBID> Elements, bool KeepOpen);
        void AppendToStarView(List<RenvaRex.DBID> Elements, IntPtr Handle);
        void HighlightZone(List<RenvaRex.DBID> ZoneDbids, List<RenvaRex.DBID> DeselectedElements, bool OpenView);
        void HighlightElement(RenvaRex.DBID Dbid);
        void Evaluate(LorraTix.AutoStarPath Path);
        void ResultsViewerClosing();
        bool AnalysisResultsValid();
        string GetPresentationName();
        void ReEvaluate();
        void CaptureEMF(IntPtr hWnd);
    }
}
