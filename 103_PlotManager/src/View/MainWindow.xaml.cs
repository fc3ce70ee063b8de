/*
 * Hosts the main ribbon window. It connects the window to a MainWindowViewModel and to the
 * selection panel's view model, then either loads the output reports named on the command line or
 * restores the last session from "Plot Manager.xml", which the Closing handler writes back. Plot
 * panes live in the docking control's document host, sometimes nested inside split containers.
 * GetAllPanes and GetAllPlotAreaViewModel walk that tree recursively, and the tile, zoom, export
 * and save handlers all start from their results. The compass preview asks CanDockIn before
 * allowing a drop. A plot pane is refused any group outside the document host, and may drop with
 * no target group only while the host holds no plots; the selection panel and plots are kept
 * apart.
 */
using PlotManager.Model;
using PlotManager.ViewModel;
using SmartXLS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;


namespace PlotManager.View
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : RadRibbonWindow
    {
        /// <summary>
        /// The theme is set before InitializeComponent so the controls built from XAML are created
        /// with it. The selection panel's DataContext is read only after InitializeComponent has
        /// created that panel.
        /// </summary>
        public MainWindow()
        {
            Telerik.Windows.Controls.RadRibbonWindow.IsWindowsThemeEnabled = false;
            StyleManager.ApplicationTheme = new Windows8Theme();
            InitializeComponent();
            PlotSelectionWindow.SetMainDocking((MainDocking));
            
            this.DataContext = new MainWindowViewModel();
            MainWindowViewModel mainVM = this.DataContext as MainWindowViewModel;
            mainVM.plotSelectionVM = this.PlotSelectionWindow.DataContext as PlotSelectionViewModel;
            mainVM.PlotManagerUtil = new PlotManagerUtility(this);

            // GetCommandLineArgs puts the executable path at index 0, so more than one entry means
            // files were passed. Each passed file becomes a checked report.
            string[] cmdLineArgs = System.Environment.GetCommandLineArgs();

            // first arg is always the full path filename
            if (cmdLineArgs.Length > 1)
            {
                List<string> devices = new List<string> { "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday", "Sunday", "Holiday - National", "Holiday - Local", "User-Defined" };
                for (int i = 1; i < cmdLineArgs.Length; ++i)
                {
                    string argFile = cmdLineArgs[i];
                    // For an argument such as C:\runs\Line#3.ETXP, nameParts[0] is "Line" and the
                    // loop probes Line#0.ETXP through Line#9.ETXP in the same folder. Each file
                    // that exists is added and titled from devices at the same index, so Line#0 is
                    // "Monday" and Line#9 is "User-Defined". The digit in the passed name itself
                    // is not used, and a name without '#' keeps the whole name as nameParts[0].
                    if (Constant.GetStudyType(argFile) == STUDY_TYPES.TRACTION_POWER)
                    {
                        string folder = System.IO.Path.GetDirectoryName(argFile);
                        string filenameWithoutExtension = System.IO.Path.GetFileNameWithoutExtension(argFile);
                        string[] nameParts = filenameWithoutExtension.Split('#');
                        StringBuilder sb = new StringBuilder();

                        for (int v = 0; v < 10; ++v)
                        {
                            sb.Clear();
                            sb.AppendFormat("{0}\\{1}#{2}.ETXP", folder, nameParts[0], v.ToString());
                            if (System.IO.File.Exists(sb.ToString()))
                            {
                                mainVM.plotSelectionVM.OutputReportCollection.Add(
                                    new OutputReportViewModel(sb.ToString())
                                    {
                                        IsChecked = true,
                                        Title = devices[v],
                                        FilePath = sb.ToString()
                                    });
                                // Count is 1 only right after the very first report is added
                                // across all arguments, so SelectedRep goes to that report and
                                // later additions leave it alone.
                                if (mainVM.plotSelectionVM.OutputReportCollection.Count == 1)
                                {
                                    mainVM.plotSelectionVM.SelectedRep = mainVM.plotSelectionVM.OutputReportCollection[0];
                                }
                            }
                        }
                    }
                    else
                    {
                        // Other study types are added as given, titled by the file name without
                        // extension; the file's existence is not checked here.
                        mainVM.plotSelectionVM.OutputReportCollection.Add(
                            new OutputReportViewModel(argFile)
                            {
                                IsChecked = true,
                                Title = System.IO.Path.GetFileNameWithoutExtension(argFile),
                                FilePath = argFile
                            });
                        if (mainVM.plotSelectionVM.OutputReportCollection.Count == 1)
                        {
                            mainVM.plotSelectionVM.SelectedRep = mainVM.plotSelectionVM.OutputReportCollection[0];
                        }
                    }
                }
            }
            // restore the plot manager session from previous run with current output file opened
            else
            {
                // tempCollection is passed by ref so RestorePreviousSession can fill it with the
                // devices selected in the saved session.
                List<DeviceViewModel> tempCollection = new List<DeviceViewModel>();

                // new restore logic to support multiple selected devices
                if (mainVM.plotSelectionVM.RestorePreviousSession(ref tempCollection, 1, "Plot Manager.xml"))
                {
                    // A true result is relied on to mean at least one report with at least one
                    // device type exists, since both are indexed at [0].
                    mainVM.plotSelectionVM.SelectedRep = mainVM.plotSelectionVM.OutputReportCollection[0];
                    DeviceTypeViewModel deviceTypeVM = mainVM.plotSelectionVM.SelectedRep.DeviceTypeCollection[0];
                    List<PlotTypeViewModel> plotTypes = deviceTypeVM.PlotTypeCollection.Where(x => x.IsChecked).ToList();

                    foreach (DeviceViewModel device in tempCollection)
                        this.PlotSelectionWindow.DeviceIDGrid.SelectedItems.Add(device);
                    this.PlotSelectionWindow.DeviceTypeGrid.SelectedItem = deviceTypeVM as DeviceTypeViewModel;
                    
                    // Charts are drawn only after the saved device rows and the device type have
                    // been selected in the grids.
                    this.PlotSelectionWindow.PlotAllCharts();

                    // The second call passes 0 instead of 1 and again receives tempCollection by
                    // ref; its contents are what the loop below reselects in the device grid.
                    mainVM.plotSelectionVM.RestorePreviousSession(ref tempCollection, 0, "Plot Manager.xml");
                }

                // This runs whether or not the restore succeeded, so any loaded report gets the
                // first one selected; with none, SelectedRep is left unchanged.
                if (mainVM.plotSelectionVM.OutputReportCollection.Count > 0)
                {
                    mainVM.plotSelectionVM.SelectedRep = mainVM.plotSelectionVM.OutputReportCollection[0];
                }

                // restore the selection of devices from previous run
                foreach (DeviceViewModel device in tempCollection)
                    this.PlotSelectionWindow.DeviceIDGrid.SelectedItems.Add(device);
            }
        }

        /// <summary>
        /// Rebuilds the document host as a grid of plots. Every plot pane is collected and lifted
        /// out of its old group. Each pane then goes into a fresh RadPaneGroup inside a row
        /// container, and the rows are stacked vertically. Groups without plots are dropped by the
        /// Clear of the host and are not rebuilt.
        /// </summary>
        private void ButtonTileView_Click(object sender, RoutedEventArgs e)
        {
            RadSplitContainer drag = MainDocking.DocumentHost as RadSplitContainer;

            // Get all the radpanes here
            List<RadPane> PaneCollection = new List<RadPane>();
            // Panes must be gathered before the groups are emptied, because GetAllPanes finds them
            // by walking those groups.
            GetAllPanes(drag, PaneCollection);

            // Detach all the panes from the panepositiongrid
            DetachAllPanes(drag);
            
            // Remove all the contents of the splitcontainer
            (MainDocking.DocumentHost as RadSplitContainer).Items.Clear();

            // Calculate the number of rows and columns to find
            int rows = (int)Math.Ceiling((double)PaneCollection.Count / 5) + 1;
            // rows is the pane count divided by five and rounded up, plus one; columns is the
            // count divided by rows, truncated. With 7 panes, rows = 2 + 1 = 3 and columns = 7 / 3
            // = 2. With no panes columns is 0, but the loop does not run. For two or more panes
            // rows never exceeds the count, so columns is at least 1 and the modulo cannot divide
            // by zero.
            int columns = PaneCollection.Count / rows;

            // A single pane would give rows 2 and columns 0, so both are forced to 1.
            if (PaneCollection.Count == 1)
            {
                rows = columns = 1;
            }

            // Add the new splitcontainers
            drag.Orientation = System.Windows.Controls.Orientation.Vertical;
            
            // The first pass always takes the new-row branch, so this initial container is
            // replaced before anything is added to it.
            RadSplitContainer rc = new RadSplitContainer();
            
            // Start adding the panegroups
            for (int i = 0; i < PaneCollection.Count; i++)
            {
                // Each pane gets a fresh group; DetachAllPanes has already removed it from its old
                // group, so it can be given a new parent.
                RadDocumentPane rp = PaneCollection[i] as RadDocumentPane;

                RadPaneGroup pg = new RadPaneGroup();
                pg.Items.Add(rp);

                // && binds tighter than ||, so a new row starts when i is a multiple of columns
                // and is not the last pane, or when there is only one pane. The last pane never
                // starts a row and joins the previous one. With 7 panes and 2 columns the rows
                // hold 0-1, 2-3 and 4-6; with 2 panes and 1 column both share one row.
                if ((i % columns == 0) && (i < (PaneCollection.Count-1)) || (PaneCollection.Count == 1))
                {

                    rc = new RadSplitContainer();
                    rc.Items.Add(pg);

                    drag.Items.Add(rc);

                }
                else
                {
                    rc.Items.Add(pg);
                }
            }
            PaneCollection.Clear();

            GC.Collect();
        }

        /// <summary>
        /// Depth-first walk: nested split containers are recursed into, and in each pane group
        /// every pane whose content is a PlotArea adds its DataContext, cast to PlotAreaViewModel,
        /// to the caller's list in tree order. Items of other kinds are skipped, and a null list
        /// makes the call do nothing.
        /// </summary>
        public void GetAllPlotAreaViewModel(RadSplitContainer splitContainer, List<PlotAreaViewModel> plotCollection)
        {
            if (plotCollection == null)
                return;

            // Loop over all items of the split container
            foreach (var item in splitContainer.Items)
            {
                Control root = item as System.Windows.Controls.Control;
                if (root is RadSplitContainer)
                {
                    GetAllPlotAreaViewModel(root as RadSplitContainer, plotCollection);
                }
                else if (root is RadPaneGroup)
                {
                    foreach (RadPane pane in (root as RadPaneGroup).Items)
                    {
                        if (pane.Content is PlotArea)
                        {
                            PlotAreaViewModel plotVM = (pane.Content as PlotArea).DataContext as PlotAreaViewModel;
                            plotCollection.Add(plotVM);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same walk as GetAllPlotAreaViewModel, but it collects the plot RadPane objects
        /// themselves so callers can move or inspect them. Panes with other content are left out.
        /// </summary>
        public void GetAllPanes(RadSplitContainer splitContainer, List<RadPane> paneCollection)
        {
            if (paneCollection == null)
                return;

            // Loop over all items of the split container
            foreach (var item in splitContainer.Items)
            {
                Control root = item as System.Windows.Controls.Control;
                if (root is RadSplitContainer)
                {
                    GetAllPanes(root as RadSplitContainer, paneCollection);
                }
                else if (root is RadPaneGroup)
                {
                    foreach (RadPane pane in (root as RadPaneGroup).Items)
                    {
                        if (pane.Content is PlotArea)
                        {
                            paneCollection.Add(pane);
                        }
                    }
                }
            }   
        }

        /// <summary>
        /// Recursively empties every pane group that holds at least one PlotArea pane, including
        /// any other panes in that group. Groups without plots, and the emptied groups themselves,
        /// stay where they are.
        /// </summary>
        private void DetachAllPanes(RadSplitContainer splitContainer)
        {
            List<RadPaneGroup> list = new List<RadPaneGroup>();
            foreach (var item in splitContainer.Items)
            {
                Control root = item as System.Windows.Controls.Control;
                if (root is RadSplitContainer)
                {
                    DetachAllPanes(root as RadSplitContainer);
                }
                else if (root is RadPaneGroup)
                {
                    bool panePresent = false;
                    
                    foreach (RadPane pane in (root as RadPaneGroup).Items)
                    {
                        if (pane.Content is PlotArea)
                        {
                            panePresent = true;
                        }
                    }
                    if (panePresent)
                        list.Add(root as RadPaneGroup);
                }   
            }
            // Groups are cleared only after the walk, not inside the loop over a group's own
            // Items, so no collection is changed while it is being enumerated.
            foreach (RadPaneGroup paneGroup in list)
            {
                paneGroup.Items.Clear();
            }
            list.Clear();
            list = null;
        }

        /// <summary>
        /// Returns true when no PlotArea pane exists anywhere in the nested document host; panes
        /// with other content are not counted, so the host need not be literally empty.
        /// </summary>
        private bool IsDocumentHostEmpty()
        {
            RadSplitContainer drag = MainDocking.DocumentHost as RadSplitContainer;
            
            List<PlotAreaViewModel> PlotCollection = new List<PlotAreaViewModel>();
            GetAllPlotAreaViewModel(drag, PlotCollection);

            if (PlotCollection.Count == 0)
            {
                PlotCollection.Clear();
                return true;
            }
            PlotCollection.Clear();
            PlotCollection = null;

            return false;
        }

        /// <summary>
        /// Only the content of the first pane in each group decides the outcome. A null or empty
        /// group leaves that side's content null, and pane content is cast to UserControl.
        /// </summary>
        private bool CanDockIn(RadPaneGroup source, RadPaneGroup target)
        {
            
            UserControl sourceContent = null;
            UserControl targetContent = null;
            
            if ((source != null) && (source.Items.Count > 0))
            {
                RadPane sourcePane = source.Items[0] as RadPane;

                sourceContent = (UserControl)sourcePane.Content;
            }
            if ((target != null) && (target.Items.Count > 0))
            {
                RadPane targetPane = target.Items[0] as RadPane;

                targetContent = (UserControl)targetPane.Content;
            }

            // If the source is selection window and target is the Plot Area don't allow docking
            if ((sourceContent != null) && (sourceContent is PlotSelection) && (targetContent != null) && (targetContent is PlotArea))
                return false;

            // CONDITIONS TO DOCK IN

            // 1
            // If source is a Plot Area
            //  Target is null    -> allow docking only if no plot area is in the document host
            //  Target is not null-> don't allow docking outside the document host
            if ((sourceContent != null) && (sourceContent is PlotArea))
            {
                // A plot dragged with no target group may land only while the host holds no plot,
                // which is how the first plot gets placed.
                if (target == null)
                {
                    if (IsDocumentHostEmpty())
                        return true;
                    else
                        return false;
                }

                // A plot onto a group outside the document host is refused. A plot onto a group
                // inside it falls through and is allowed unless that group holds the selection
                // panel.
                if ((target != null) && (!target.IsInDocumentHost))
                    return false;
            }

            // 2
            // If target is a selection window
            // DONOT allow any docking(>>CAN DOCK IN<< - FALSE)
            if ((targetContent != null) && (targetContent is PlotSelection))
                return false;

            // Everything else is allowed, including drags of panes that are neither plots nor the
            // selection panel.
            return true;
        }

        /// <summary>
        /// The dragged element is a split container, and its first item is taken as the dragged
        /// pane group. All five indicators are reset to visible on each preview before deciding.
        /// </summary>
        private void MainDocking_PreviewShowCompass(object sender, PreviewShowCompassEventArgs e)
        {
            RadSplitContainer drag = e.DraggedElement as RadSplitContainer;
            RadPaneGroup source = (drag.Items[0] as RadPaneGroup);
            RadPaneGroup target = e.TargetGroup as RadPaneGroup;

            e.Compass.IsCenterIndicatorVisible = true;
            e.Compass.IsLeftIndicatorVisible = true;
            e.Compass.IsTopIndicatorVisible = true;
            e.Compass.IsRightIndicatorVisible = true;
            e.Compass.IsBottomIndicatorVisible = true;
            
            bool candock = CanDockIn(source, target as RadPaneGroup);

            // While no plot is in the host, an allowed plot drag keeps only the center indicator,
            // and the method returns without canceling.
            if (IsDocumentHostEmpty())
            {
                if (candock && ((RadPane)source.Items[0]).Content is PlotArea)
                {
                    e.Compass.IsLeftIndicatorVisible = false;
                    e.Compass.IsTopIndicatorVisible = false;
                    e.Compass.IsRightIndicatorVisible = false;
                    e.Compass.IsBottomIndicatorVisible = false;
                    return;
                }
            }

            // Otherwise the compass is canceled whenever CanDockIn refuses the drop.
            e.Canceled = !candock;
        }

        /// <summary>
        /// When a pane changes state while floating in a tool window, that window is resized. The
        /// selection panel becomes 250 wide and a plot 800 wide, both 600 high; other content, or a
        /// pane that is not floating, keeps its size.
        /// </summary>
        private void MainDocking_PaneStateChange(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            RadPane RPane = e.OriginalSource as RadPane;

            if (RPane != null)
            {
                ToolWindow toolWindow = DockingLogicalTreeHelper.GetParentToolWindow(RPane);

                if (toolWindow != null)
                {
                    if (RPane.Content is PlotSelection && RPane.IsFloating)
                    {
                        toolWindow.Height = 600;
                        toolWindow.Width = 250;
                    }
                    else if (RPane.Content is PlotArea && RPane.IsFloating)
                    {
                        toolWindow.Height = 600;
                        toolWindow.Width = 800;
                    }

                }
            }
        }

        /// <summary>
        /// Appends a new, empty plot in its own group at the end of the document host, with the
        /// host set to vertical orientation. Every new plot gets the same title "Plot X", which is
        /// copied to the pane header.
        /// </summary>
        private void ButtonNewWindow_Click(object sender, RoutedEventArgs e)
        {
            RadSplitContainer drag = MainDocking.DocumentHost as RadSplitContainer;

            drag.Orientation = System.Windows.Controls.Orientation.Vertical;

            // Create the new plotarea
            PlotArea plotPane = new PlotArea();

            plotPane.Title = "Plot X";
            // Create the panegroup
            RadPaneGroup tempPG = new RadPaneGroup();

            // Create a radpane and add the plot area in the content and set the title of the pane
            RadDocumentPane tempRP = new RadDocumentPane();
            tempRP.Title = plotPane.Title;
            tempRP.Content = plotPane;

            // Add the radpane to the new panegroup
            tempPG.Items.Add(tempRP);

            // Add the panegroup into the splitter target
            drag.Items.Add(tempPG);
        }

        /// <summary>
        /// Saves the current plots to "Plot Manager.xml", the same file the constructor restores
        /// from when started without arguments. plotSelectionVM is read again from the selection
        /// panel just before saving.
        /// </summary>
        private void RadRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            RadSplitContainer drag = MainDocking.DocumentHost as RadSplitContainer;

            List<PlotAreaViewModel> PlotCollection = new List<PlotAreaViewModel>();
            GetAllPlotAreaViewModel(drag, PlotCollection);

            MainWindowViewModel mainVM = this.DataContext as MainWindowViewModel;
            mainVM.plotSelectionVM = this.PlotSelectionWindow.DataContext as PlotSelectionViewModel;
            mainVM.plotSelectionVM.SaveSessionData(PlotCollection, "Plot Manager.xml");
        }

        /// <summary>
        /// Exports one series to an .xls workbook: the first series of the first chart in the first
        /// plot pane that is active. When the host has a single top-level item, any plot pane
        /// qualifies. X values fill column 0 and Y values column 1, one point per row, with no
        /// header row.
        /// </summary>
        private void ExportToExcelButton_Click(object sender, RoutedEventArgs e)
        {
            RadSplitContainer upperContainer = MainDocking.DocumentHost as RadSplitContainer;

            // Panes holding plots are gathered at every level, including those nested in split
            // containers such as the ones made by Tile View.
            List<RadPane> plotPanes = new List<RadPane>();
            GetAllPanes(upperContainer, plotPanes);

            // With no plots the method returns before the save dialog opens.
            if (plotPanes.Count < 1) return;

            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.Filter = "Excel Worksheets (*.xls)|*.xls";

            // ShowDialog returns a nullable bool whose Value is false when the dialog is canceled.
            if (dlg.ShowDialog().Value == false)
                return;

            bool connectedChartFound = false;
            // The pane groups of those panes are searched.
            foreach (Control item in plotPanes.Select(p => p.PaneGroup).Distinct())
            {
                // PaneGroup yields RadPaneGroup objects, so control is null here and each group
                // goes through the branch below.
                RadSplitContainer control = item as RadSplitContainer;

                if (control == null && item is RadPaneGroup)
                {
                    RadPaneGroup paneItem = item as RadPaneGroup;
                    foreach (RadPane pane in paneItem.Items)
                    {
                        if (pane.Content is PlotArea)
                        {
                            // The single-top-level-item test lets an inactive pane qualify, so
                            // with one plot nothing has to be clicked first.
                            if (pane.IsActive || upperContainer.Items.Count == 1)
                            {
                                PlotAreaViewModel plotVM = (pane.Content as PlotArea).DataContext as PlotAreaViewModel;
                                foreach (ChartViewModel chart in plotVM.charts)
                                {
                                    foreach (SeriesModel seriesModel in chart.series)
                                    {
                                        try
                                        {
                                            List<DataModel> dataPoints = seriesModel.DataPoints;

                                            SmartXLS.WorkBook workBook = new SmartXLS.WorkBook();
                                            string strippedChartTitle = chart.ChartTitle;
                                            // Runs of the characters / \ * ' ? [ ] : become one
                                            // space, doubled spaces are halved once, and the ends
                                            // are trimmed. For example, "Volt/Amp: A" becomes
                                            // "Volt Amp  A" and then "Volt Amp A".
                                            strippedChartTitle = System.Text.RegularExpressions.Regex.Replace(strippedChartTitle, @"[/\\*'?[\]:]+", " ").Replace("  ", " ").Trim();
                                            // An empty result falls back to "Default", and a
                                            // longer one is cut to its first 31 characters.
                                            if (string.IsNullOrEmpty(strippedChartTitle))
                                            {
                                                strippedChartTitle = "Default";
                                            }
                                            else if (strippedChartTitle.Length > 31)  // excel worksheet name limit
                                            {
                                                strippedChartTitle = strippedChartTitle.Substring(0, 31);
                                            }
                                            workBook.setSheetName(0, strippedChartTitle);

                                            int workSheet = 0;
                                            int workRow = 0;
                                            // A Device axis writes the device label as text. A
                                            // DateTime axis writes text with a month abbreviation,
                                            // day and 24-hour time, without the year. Any other
                                            // axis type writes XValue as a number.
                                            foreach (DataModel dataModel in dataPoints)
                                            {
                                                // X values go down column 0 and Y values down
                                                // column 1; the first index passed is the row and
                                                // advances with each point.
                                                if (seriesModel.XAxisType == SeriesModel.AxisType.Device)
                                                    workBook.setText(workSheet++, workRow, dataModel.XDevice);
                                                else if (seriesModel.XAxisType == SeriesModel.AxisType.DateTime)
                                                    workBook.setText(workSheet++, workRow, dataModel.XDate.ToString("MMM dd HH:mm:ss"));
                                                else
                                                    workBook.setNumber(workSheet++, workRow, dataModel.XValue);
                                            }

                                            // workRow moves to 1 and workSheet returns to 0, so
                                            // each point's Y lands on the same row as its X.
                                            workRow++;
                                            workSheet = 0;
                                            // The two columns that hold the points are
                                            // auto-sized.
                                            workBook.setColWidthAutoSize(0, true);
                                            workBook.setColWidthAutoSize(1, true);
                                            foreach (DataModel dataModel in dataPoints)
                                                workBook.setNumber(workSheet++, workRow, dataModel.YValue);

                                            // The file is written to the path chosen in the
                                            // dialog.
                                            workBook.write(dlg.FileName);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failure while building or writing shows the path
                                            // and the exception message, and the search still ends
                                            // after this series.
                                            StringBuilder sb = new StringBuilder();
                                            sb.AppendFormat("Unable to export to file {0}.\nError: {1}.", dlg.FileName, ex.Message);
                                            MessageBox.Show(sb.ToString());
                                        }

                                        // connectedChartFound is set even when the write failed.
                                        // This break, together with the checks after each outer
                                        // loop, ends the whole search, so at most one series is
                                        // exported.
                                        connectedChartFound = true;
                                        break;
                                    }
                                    if (connectedChartFound)
                                        break;
                                }
                            }
                            if (connectedChartFound)
                                break;
                        }
                    }
                }

                if (connectedChartFound)
                    break;
            }
        }

        /// <summary>
        /// Calls ZoomBothAxes on every chart of every plot in the document host, nested containers
        /// included.
        /// </summary>
        private void ZoomBothAxes_Click(object sender, RoutedEventArgs e)
        {
            List<PlotAreaViewModel> PlotCollection = new List<PlotAreaViewModel>();
            GetAllPlotAreaViewModel(MainDocking.DocumentHost as RadSplitContainer, PlotCollection);
            foreach (PlotAreaViewModel plotVM in PlotCollection)
                foreach (ChartViewModel chart in plotVM.ChartCollection)
                    chart.ZoomBothAxes();
        }

        /// <summary>
        /// Hands the refresh to the selection panel's RefreshPlot.
        /// </summary>
        public void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            this.PlotSelectionWindow.RefreshPlot();
        }

    }
}
