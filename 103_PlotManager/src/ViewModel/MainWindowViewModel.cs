using System.Collections.Generic;
using System.IO;

namespace PlotManager.ViewModel
{
    /// <summary>
    /// Plot Manager Main Window ViewModel
    /// </summary>
    class MainWindowViewModel : ViewModelBase
    {

        #region Private Member Variables

        /// <summary>
        /// Main Plot Manager Window to which this ViewModel belongs
        /// </summary>
        View.MainWindow m_item;
        
        #endregion

        #region Public properties

        /// <summary>
        /// Access to the Plot Selection ViewModel
        /// Used to update the plot list and returns the selected children
        /// </summary>
        public PlotSelectionViewModel plotSelectionVM;

        /// <summary>
        /// PlotManagerUtility model
        /// </summary>
        public IAppUtility PlotManagerUtil
        {
            get;
            set;
        }

        /// <summary>
        /// New Project Command
        /// </summary>
        public System.Windows.Input.ICommand NewProject
        {
            get;
            set;
        }

        /// <summary>
        /// Open Recent project command
        /// </summary>
        public System.Windows.Input.ICommand OpenRecentProject
        {
            get;
            set;
        }

        /// <summary>
        /// Save Project Command
        /// </summary>
        public System.Windows.Input.ICommand SaveProject
        {
            get;
            set;
        }

        /// <summary>
        /// Save Project As Command
        /// </summary>
        public System.Windows.Input.ICommand SaveProjectAs
        {
            get;
            set;
        }

        /// <summary>
        /// Print Command
        /// </summary>
        public System.Windows.Input.ICommand Print
        {
            get;
            set;
        }

        /// <summary>
        /// Print Preview Command
        /// </summary>
        public System.Windows.Input.ICommand PrintPreview
        {
            get;
            set;
        }

        /// <summary>
        /// Print Options Command
        /// </summary>
        public System.Windows.Input.ICommand PrintOptions
        {
            get;
            set;
        }

        /// <summary>
        /// Preferences Command
        /// </summary>
        public System.Windows.Input.ICommand Preferences
        {
            get;
            set;
        }


        /// <summary>
        /// Open Plot Command
        /// </summary>
        public System.Windows.Input.ICommand OpenPlot
        {
            get;
            set;
        }

        /// <summary>
        /// Close Plot Command
        /// </summary>
        public System.Windows.Input.ICommand ClosePlot
        {
            get;
            set;
        }

        /// <summary>
        /// Refresh Plot Command
        /// </summary>
        public System.Windows.Input.ICommand RefreshPlot
        {
            get;
            set;
        }
        
        /// <summary>
        /// Close Application Command
        /// </summary>
        public System.Windows.Input.ICommand CloseApplication
        {
            get;
            set;
        }

        /// <summary>
        /// Application Title
        /// </summary>
        public string AppTitle
        {
            get
            {
                // The title is fixed and does not depend on the open reports.
                return "Plot Manager";
            }
        }


        #endregion
        
        #region Constructors

        /// <summary>
        /// Create a Main Plots View Model
        /// </summary>
        public MainWindowViewModel()
            : base()
        {
            // Every command accepts any parameter and ignores it. Each one only forwards to its
            // handler, which returns at once when PlotManagerUtil has not been set.
            NewProject = new RelayCommand((x) => OnNewProject());
            OpenRecentProject = new RelayCommand((x) => OnNewProject());
            SaveProject = new RelayCommand((x) => OnSaveProject());
            SaveProjectAs = new RelayCommand((x) => OnSaveProjectAs());
            Print = new RelayCommand((x) => OnPrint());
            PrintPreview = new RelayCommand((x) => OnPrintPreview());
            PrintOptions = new RelayCommand((x) => OnPrintOptions());
            Preferences = new RelayCommand((x) => OnPreferences());
            OpenPlot = new RelayCommand((x) => OnOpenPlot());
            ClosePlot = new RelayCommand((x) => OnClosePlot());
            // The lambda reads m_item when the command runs, not when it is created; while no
            // window is assigned, the application's main window is the one refreshed.
            RefreshPlot = new RelayCommand((x) => OnRefreshPlot(m_item ?? System.Windows.Application.Current?.MainWindow as View.MainWindow));
            CloseApplication = new RelayCommand((x) => OnCloseApplication());
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Create a new project
        /// </summary>
        private void OnNewProject()
        {
            if(PlotManagerUtil == null)
                    return;
        }

        /// <summary>
        /// Open a Recent Project
        /// </summary>
        private void OnOpenRecentProject()
        {
            if (PlotManagerUtil == null)
                return;
            
        }
        
        /// <summary>
        /// Save the project
        /// </summary>
        private void OnSaveProject()
        {
            if (PlotManagerUtil == null)
                return;
        }

        /// <summary>
        /// Save Project As
        /// </summary>
        private void OnSaveProjectAs()
        {
            if (PlotManagerUtil == null)
                return;
        }

        /// <summary>
        /// Print
        /// </summary>
        private void OnPrint()
        {
            if (PlotManagerUtil == null)
                return;
        }

        /// <summary>
        /// Print Preview
        /// </summary>
        private void OnPrintPreview()
        {
            if (PlotManagerUtil == null)
                return;
        }

        /// <summary>
        /// Print Options
        /// </summary>
        private void OnPrintOptions()
        {
            if (PlotManagerUtil == null)
                return;
        }

        /// <summary>
        /// Preferences
        /// </summary>
        private void OnPreferences()
        {
            if (PlotManagerUtil == null)
                return;
        }

        /// <summary>
        /// Open Output Files
        /// </summary>
        private void OnOpenPlot()
        {
            // Both the utility, which supplies the file choice, and the selection ViewModel, which
            // receives the reports, must be set before anything can be opened.
            if(PlotManagerUtil == null)
                return;
            if (plotSelectionVM == null)
                return;
            string[] ofds = PlotManagerUtil.OpenFile();
            // A null result leaves the list unchanged. An empty array passes this check but adds
            // nothing.
            if(ofds == null)
                return;
            foreach(string x in ofds)
            {
                // Each chosen file becomes a new checked entry titled by its file name without
                // extension. For example, "C:\out\run1.rpt" is shown as "run1", with the full path
                // kept in FilePath. Nothing checks for duplicates, so opening the same file twice
                // adds two entries.
                plotSelectionVM.OutputReportCollection.Add(new OutputReportViewModel(x) { IsChecked = true, Title = Path.GetFileNameWithoutExtension(x), FilePath = x });
            }
        }

        /// <summary>
        /// Close Plot
        /// </summary>
        private void OnClosePlot()
        {
            // Closing needs a selected report. With no selection, or no selection ViewModel, the
            // command does nothing.
            if (plotSelectionVM == null)
                return;
            if (plotSelectionVM.SelectedRep == null)
                return;
            // Keep a reference before removing. Removing the item from the bound collection can
            // change SelectedRep, and the removed report still has to be disposed.
            OutputReportViewModel x = plotSelectionVM.SelectedRep;
            plotSelectionVM.OutputReportCollection.Remove(plotSelectionVM.SelectedRep);
            // Dispose only after removal, so the list never holds a report that has already been
            // disposed.
            x.Dispose();
        }

        /// <summary>
        /// Refresh Plot
        /// </summary>
        private void OnRefreshPlot(View.MainWindow m_item)
        {
            if (m_item == null)
                return;
            m_item.PlotSelectionWindow.RefreshPlot();
        }
                
        /// <summary>
        /// Close Application
        /// </summary>
        private void OnCloseApplication()
        {
            // Shutdown is left to the utility. Without one, this command has no effect.
            if(PlotManagerUtil == null)
                return;
            PlotManagerUtil.CloseApplication();
        }

    #endregion
    }
}
