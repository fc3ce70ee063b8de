/*
 * Serves view-model requests through the main window: it shows a multi-select file picker limited
 * to a fixed set of plot file extensions and returns the chosen paths, and it closes the window
 * passed in at construction.
 */
using PlotManager.ViewModel;
using Telerik.Windows.Controls;

namespace PlotManager.View {
    public class PlotManagerUtility : IAppUtility {
        private MainWindow main;

        public PlotManagerUtility(MainWindow mainWindow){
            this.main = mainWindow;
        }

        public string[] OpenFile(){
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog { Multiselect = true };
            // Each entry is a "label|pattern" pair, so the user filters by one type at a time and
            // the first pair is selected initially.
            dialog.Filter =
                "Transient Stability (.tsp)|*.tsp" + 
                "|Motor Starting (.mapt)|*.mapt" + 
                "|Time Domain LF (*.tu1s)|*.tu1s" + 
                "|Harmonic LF (*.hfp)|*.hfp" + 
                "|Frequency Scan (*.fsp)|*.fsp" + 
                "|Reliability Analysis (*.rap)|*.rap" + 
                "|Capacitor Placement (*.cap)|*.cap" + 
                "|Short Circuit IEC363 (*.sip)|*.sip" + 
                "|UGS (*.cdp)|*.cdp|Battery Sizing (*.dbp)|*.dbp" +
                "|Voltage Stability (*.vs1s)|*.vs1s" +
                "|Traction Control (.etxp)|*.etxp";

            // A cancelled dialog yields false, so callers get null rather than an empty array.
            if (dialog.ShowDialog().Value)
                return dialog.FileNames;

            return null;
        }

        public void CloseApplication(){
            // With no window supplied at construction, closing does nothing.
            if (main == null)
                return;
            main.Close();
        }
    }
}
