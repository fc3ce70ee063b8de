/*
 * Turns the user's choice of output report, device type, devices and plot types into charts docked
 * in the main window's document host. The selection getters read the grids, and either
 * ButtonPlot_Click or PlotAllCharts hands what they return to PlotChart. PlotChart first removes
 * any pane group already showing a series for the same file, device type and plot type, then
 * builds a pane per plot type (or per device when Combine is off), filling series according to the
 * report's study type. The docking control must be supplied through SetMainDocking before plotting
 * or refreshing, because both read its DocumentHost as the root split container. Refresh saves the
 * open plot areas to a session file, drops the selected report, restores the session and replots
 * every report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Data;
using PlotManager.ViewModel;
using PlotManager.Model;
using Telerik.Windows.Controls.ChartView;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Data;
using Telerik.Charting;
using NetworkDevice = PlotManager.Model.Device;

namespace PlotManager.View
{
    /// <summary>
    /// Interaction logic for PlotSelection.xaml
    /// </summary>
    public partial class PlotSelection : UserControl
    {
        /// <summary>
        /// Set only through SetMainDocking; PlotChart and buttonRefresh_Click dereference its
        /// DocumentHost, so it must be assigned before either runs.
        /// </summary>
        RadDocking mainDock;

        public PlotSelection()
        {
            this.InitializeComponent();
        }

        public RadDocking GetMainDocking()
        {
            return mainDock;
        }

        /// <summary>
        /// Hard cast of DataContext: a DataContext of any other type throws InvalidCastException,
        /// and a null DataContext yields null, which fails on first use in buttonRefresh_Click.
        /// </summary>
        PlotSelectionViewModel PlotSelectionVM
        {
            get
            {
                return (PlotSelectionViewModel)this.DataContext;
            }
        }

        public void SetMainDocking(RadDocking mainDock)
        {
            this.mainDock = mainDock;
        }

        /// <summary>
        /// Returns null when the grid has no rows, but an empty list when rows exist and none is
        /// checked; PlotChart treats both as nothing to plot. Rows are filtered by their IsChecked
        /// flag rather than by grid selection.
        /// </summary>
        public List<PlotTypeViewModel> GetSelectedPlotType()
        {
            if (!PlotTypeGrid.HasItems)
            {
                return null;
            }
            List<PlotTypeViewModel> plotTypeSelectedColl = new List<PlotTypeViewModel>();
            foreach (PlotTypeViewModel pltvm in PlotTypeGrid.Items)
            {
                if (pltvm.IsChecked)
                {
                    plotTypeSelectedColl.Add(pltvm);
                }
            }
            return plotTypeSelectedColl;
        }

        public DeviceTypeViewModel GetSelectedDeviceType()
        {
            return DeviceTypeGrid.SelectedItem as DeviceTypeViewModel;
        }

        /// <summary>
        /// Copies the grid's multi-selection into a new list, so later changes to the selection do
        /// not alter the returned list.
        /// </summary>
        public List<DeviceViewModel> GetSelectedDeviceID()
        {
            if (DeviceIDGrid.SelectedItems == null)
            {
                return null;
            }            
            List<DeviceViewModel> deviceIDSelectedColl = new List<DeviceViewModel>();
            foreach (DeviceViewModel dvm in DeviceIDGrid.SelectedItems)
            {
                deviceIDSelectedColl.Add(dvm);
            }
            return deviceIDSelectedColl;
        }

        public void SetSelectedDeviceType(DeviceTypeViewModel dtvm)
        {
            DeviceTypeGrid.SelectedItem= dtvm;
        }
        
        /// <summary>
        /// Replaces the whole selection with the given items in list order; the return value is
        /// false in every case.
        /// </summary>
        public bool SetSelectedDeviceIDs(List<DeviceViewModel> collection)
        {
            DeviceIDGrid.SelectedItems.Clear();
            foreach (DeviceViewModel dvm in collection)
            {
                DeviceIDGrid.SelectedItems.Add(dvm);
            }
            return false;
        }

        public void AddSelectedDeviceIDs(DeviceViewModel dvm)
        {
            DeviceIDGrid.SelectedItems.Add(dvm);
        }

        public void ClearSelectedDeviceIDs()
        {
            DeviceIDGrid.SelectedItems.Clear();
        }

        public OutputReportViewModel GetSelectedOutputReport()
        {
            return OutputReportGrid.SelectedItem as OutputReportViewModel;
        }

        /// <summary>
        /// Gathers the current grid state and plots it; the device type's row index is passed
        /// separately because PlotChart hands it on to the device data-set builders.
        /// </summary>
        public void ButtonPlot_Click(object sender, RoutedEventArgs e)
        {
            OutputReportViewModel selectedOutputReport = GetSelectedOutputReport();
            DeviceTypeViewModel selectedDeviceType = GetSelectedDeviceType();
            int selectedDeviceIndex = DeviceTypeGrid.SelectedIndex;
            List<DeviceViewModel> selectedDeviceID = GetSelectedDeviceID();
            List<PlotTypeViewModel> selectedPlotType = GetSelectedPlotType();
            PlotChart(selectedOutputReport, selectedDeviceType, selectedDeviceIndex, selectedDeviceID, selectedPlotType);
        }

        /// <summary>
        /// Plots every loaded report without consulting the grids: for each report it takes the
        /// first device type, all of its devices and its checked plot types. Each report needs at
        /// least one device type, or the index into DeviceTypeCollection throws.
        /// </summary>
        public void PlotAllCharts()
        {
            PlotSelectionViewModel psvm = this.DataContext as PlotSelectionViewModel;
            for (int i = 0; i < psvm.OutputReportCollection.Count; i++)
            {
                OutputReportViewModel selectedOutputReport = psvm.OutputReportCollection[i];
                DeviceTypeViewModel selectedDeviceType = selectedOutputReport.DeviceTypeCollection[0];
                List<DeviceViewModel> selectedDeviceID = selectedDeviceType.DeviceCollection.Select(x => x).ToList();                
                List<PlotTypeViewModel> selectedPlotType = selectedDeviceType.PlotTypeCollection.Where(x => x.IsChecked).ToList();
                // Zero is passed as the device type index, matching the first device type.
                PlotChart(selectedOutputReport, selectedDeviceType, 0, selectedDeviceID, selectedPlotType);
            }
        }

        /// <summary>
        /// For each selected plot type: removes earlier matching pane groups, creates a new pane
        /// group with one document pane, then adds one series per device according to
        /// selectedOutputReport.StudyType. With Combine off and more than one device, each device
        /// except the last closes off its chart into the current pane and opens a fresh pane; the
        /// final chart is attached after the device loop only if it holds any series.
        /// </summary>
        public void PlotChart(OutputReportViewModel selectedOutputReport, DeviceTypeViewModel selectedDeviceType, int selectedDeviceIndex,
                        List<DeviceViewModel> selectedDeviceID, List<PlotTypeViewModel> selectedPlotType)
        {
            // True only when the toggle's IsChecked is true; false and null (indeterminate) both
            // give false. It is read before the null checks, so the toggle state is captured even
            // when nothing ends up plotted.
            bool combine = buttonCombinePlots.IsChecked.GetValueOrDefault() && (buttonCombinePlots.IsChecked ?? false);
            // Any missing selection ends the call before any pane is touched, so a failed lookup
            // leaves existing charts in place.
            if (selectedOutputReport == null || selectedDeviceType == null || selectedDeviceID == null || selectedPlotType == null)
            {
                return ;
            }
            if (selectedDeviceID.Count == 0 || selectedPlotType.Count == 0)
            {
                return ;
            }
            // The report's file path is stored on every series and is the first of the three keys
            // used to find series to replace.
            string outputFileName = selectedOutputReport.FilePath;



           // The document host is expected to be a RadSplitContainer; new pane groups are appended
           // to it directly.
           RadSplitContainer rootChartContainer = GetMainDocking().DocumentHost as RadSplitContainer;
           List<PlotAreaViewModel> PlotAreaCollection = new List<PlotAreaViewModel>();          
           (System.Windows.Application.Current.MainWindow as MainWindow).GetAllPlotAreaViewModel(rootChartContainer, PlotAreaCollection);

           for (int plotTypeIndex = 0; plotTypeIndex < selectedPlotType.Count; plotTypeIndex++)
           {
               PlotTypeViewModel tempPlotType = selectedPlotType[plotTypeIndex];

                #region REMOVE EXISTING SERIES TO BE PLOTTED
                // Supplies the IsVoltagePlot, IsCyclePlot and IsOrderPlot switches read by the
                // study-type branches below.
                PlotSelectionViewModel psvm = this.DataContext as PlotSelectionViewModel;
                // Setting the root orientation to vertical stacks the pane groups added below one
                // above the other.
                rootChartContainer.Orientation = System.Windows.Controls.Orientation.Vertical;
          
                Boolean bSeriesRemoved = false;
                // Every pane group holding a series with the same file, device type and plot type
                // is removed, at any level of the split containers (Tile View nests them), so all
                // earlier charts of this kind are replaced per plot type.
                List<RadPane> plotPanes = new List<RadPane>();
                (System.Windows.Application.Current.MainWindow as MainWindow).GetAllPanes(rootChartContainer, plotPanes);
                // The distinct pane groups are copied into a list first, so removing a group from
                // its split container inside the loop does not disturb this enumeration.
                foreach (Control c in plotPanes.Select(p => p.PaneGroup).Distinct().ToList())
                {
                    if (c is RadPaneGroup)
                    {
                        foreach (RadPane p in (c as RadPaneGroup).Items)
                        {
                            if (p.Content is PlotArea)
                            {
                                PlotAreaViewModel exist_plotareavm = (p.Content as PlotArea).DataContext as PlotAreaViewModel;
                                foreach (ChartViewModel exist_chartvm in exist_plotareavm.ChartCollection)
                                {
                                    foreach (SeriesModel sm in exist_chartvm.SeriesCollection)
                                    {
                                        // A series matches only when file, device type and plot
                                        // type title are all equal; a match on file and device
                                        // type under a different plot type is left alone.
                                        if (sm.OutputFileName == outputFileName && sm.DeviceType == selectedDeviceType.Type && sm.PlotType == tempPlotType.Title)
                                        {
                                            bSeriesRemoved = true;
                                            // The inner loops break right after this removal.
                                            // Continuing would enumerate SeriesCollection after it
                                            // has been changed.
                                            exist_chartvm.SeriesCollection.Remove(sm);
                                            (c.Parent as RadSplitContainer).Items.Remove(c); //REMOVE PlotArea (View) from its container
                                            break;
                                        }
                                    }
                                    if (bSeriesRemoved)
                                        break;
                                }
                            }
                            if (bSeriesRemoved)
                                break;
                        }
                    }
                    // Reset per pane group so that a match in one group does not stop the search
                    // in the next.
                    bSeriesRemoved = false;
                }
#endregion
                #region CREATE NEW SERIES
                //create plot area view and viewmodel
                PlotArea newPlotArea = new PlotArea();
                // Every pane group built here holds exactly one document pane, whose content is
                // the plot area.
                RadPaneGroup rpg = new RadPaneGroup();
                RadDocumentPane rdp = new RadDocumentPane();
                Chart newChart = new Chart();


                newPlotArea.Title = tempPlotType.Title;
                rdp.Title = newPlotArea.Title;
                rpg.Items.Add(rdp);
                // The group is added to the layout at once, before any chart exists; its pane
                // receives content only when a chart is attached below.
                rootChartContainer.Items.Add(rpg);

                // Both view models are taken from the new controls' DataContext; if either is not
                // of the expected type, the as-casts yield null and the first use below throws.
                PlotAreaViewModel newPlotAreaVM = newPlotArea.DataContext as PlotAreaViewModel;
                ChartViewModel newChartVM = newChart.DataContext as ChartViewModel;

                RadCartesianChart radCartesianChart = newChart.GetRadCartesianChart();
                newChartVM.ChartTitle = tempPlotType.Title;
                newChartVM.StudyType = selectedOutputReport.StudyType;

                // Kept to recognise the last device in the split test below, which compares by
                // reference.
                DeviceViewModel dvmLast = selectedDeviceID.Last();
                for (int deviceIndex = 0; deviceIndex < selectedDeviceID.Count; deviceIndex++)
                {
                    DeviceViewModel dvm = selectedDeviceID[deviceIndex];
                    // The device type index is taken from the selectedDeviceIndex parameter.
                    int deviceTypeIndex = selectedDeviceIndex;
                    // Declared per device, so the voltage stability branch can remap it without
                    // affecting the next device.
                    int plotIndex = tempPlotType.Index;
                    // A plot type index of -1 or a negative device type index produces no
                    // series for this device. The per-device chart split below still runs.
                    if ((plotIndex != -1) && (deviceTypeIndex >= 0))
                    {
                        switch (selectedOutputReport.StudyType)
                        {
                            case STUDY_TYPES.TRANSIENT_STABILITY:
                                {
                                    // Machine Z converts magnitude and angle columns to
                                    // rectangular form: real = r·cos(θ), imaginary = r·sin(θ),
                                    // with θ taken in radians by Math.Cos/Math.Sin. For example, r
                                    // = 2, θ = 0 gives (2, 0), and θ = π/2 gives about (0, 2).
                                    if (tempPlotType.Title == "Machine Z")
                                    {
                                        // The magnitude comes from column plotIndex and the angle
                                        // from plotIndex + 1; both must have at least
                                        // pRealColl.Count entries.
                                        List<float> pRealColl = (dvm.device as NetworkDevice).DataCollection[plotIndex];
                                        List<float> pThetaColl = (dvm.device as NetworkDevice).DataCollection[plotIndex + 1];
                                        List<float> P_Comp_Real = new List<float>(pRealColl.Count);
                                        List<float> P_Comp_Imaginary = new List<float>(pRealColl.Count);
                                        for (int calcInt = 0; calcInt < pRealColl.Count; calcInt++)
                                        {
                                            P_Comp_Real.Add((float)(pRealColl[calcInt] * Math.Cos((double)pThetaColl[calcInt])));
                                            P_Comp_Imaginary.Add((float)(pRealColl[calcInt] * Math.Sin((double)pThetaColl[calcInt])));
                                        }
                                        // Real parts form the X values and imaginary parts the Y
                                        // values, giving an impedance locus rather than a time
                                        // trace.
                                        newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, P_Comp_Real, P_Comp_Imaginary);
                                        newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                        newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    }
                                    else
                                    {
                                        // The device builds the Y values from the device type
                                        // index, plot index and the voltage plot switch; the X
                                        // values are generated from the sample index below.
                                        List<float> tsDataCollection = dvm.device.MakeTSDataSet(deviceTypeIndex, plotIndex, psvm.IsVoltagePlot);
                                        List<float> tsLastRowDataCollection = new List<float>((int)tsDataCollection.Count);
                                        for (int tsIndex = 0; tsIndex < tsDataCollection.Count; tsIndex++)
                                        {
                                            // In cycle mode X is scaled by the system frequency,
                                            // otherwise it stays in seconds. With deltaT 0.01 and
                                            // 60 Hz, index 5 gives 5 × 0.01 × 60 = 3.0 cycles, or
                                            // 0.05 s when cycle mode is off.
                                            float x = psvm.IsCyclePlot ? selectedOutputReport.SystemFrequency : 1; //cycle

                                                tsLastRowDataCollection.Add((float)Math.Round((float)(tsIndex) * selectedOutputReport.GetDeltaT() * x, 3));
                                                // Y values are rounded to three decimals in place in
                                                // the list returned by MakeTSDataSet.
                                                tsDataCollection[tsIndex] = (float)Math.Round(tsDataCollection[tsIndex], 3);

                                        }
                                        newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, tsLastRowDataCollection, tsDataCollection);
                                        newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                        newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    }
                                    break;
                                }
                            case STUDY_TYPES.MOTOR_STARTING:
                                {
                                    List<float> msDataCollection = dvm.device.MakeMSDataSet(deviceTypeIndex, plotIndex);
                                    // Motor starting uses column 0 of the device data as the
                                    // shared time axis, so that column must exist and line up in
                                    // length with the data set.
                                    List<float> TimeCollection = (dvm.device as NetworkDevice).DataCollection[0];
                                    for (int i = 0; i < msDataCollection.Count; i++)
                                    {
                                        msDataCollection[i] = (float)Math.Round(msDataCollection[i], 3);
                                    }

                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, TimeCollection, msDataCollection);
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    break;
                                }
                            case STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW:
                                {
                                    List<float> tdlfDataCollection = (dvm.device as NetworkDevice).DataCollection[plotIndex];
                                    // Each point's X value is a timestamp: start time plus index ×
                                    // step hours. With step 0.5, index 4 lands two hours after the
                                    // start.
                                    List<DateTime> tdlfLastRowDataCollection = new List<DateTime>((int)tdlfDataCollection.Count);
                                    DateTime startTime = selectedOutputReport.StartTime();
                                    float step = selectedOutputReport.XaxisStep();
                                    for (int tdlfIndex = 0; tdlfIndex < tdlfDataCollection.Count; tdlfIndex++)
                                    {
                                        tdlfLastRowDataCollection.Add(startTime.AddHours(tdlfIndex * step));
                                        // Values are rounded in place in the list taken from the
                                        // device's DataCollection.
                                        tdlfDataCollection[tdlfIndex] = (float)Math.Round(tdlfDataCollection[tdlfIndex], 3);
                                    }
                                    newChartVM.AddNewSeries(tdlfLastRowDataCollection, tdlfDataCollection);
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    newChartVM.SeriesCollection.Last().SeriesType = typeof(LineSeries);
                                    // The axis is rebuilt for every device; the last device's
                                    // point count sets the tick interval.
                                    newChartVM.HorizontalAxis = GetCategoricalDateTimeAxis(newChartVM, tdlfDataCollection.Count, selectedOutputReport.StudyType);
                                    break;
                                }
                            case STUDY_TYPES.HARMONIC_LOAD_FLOW:
                                {
                                    // IsOrderPlot is passed to the harmonic data set builder;
                                    // Item1 becomes X and Item2 becomes Y.
                                    Tuple<List<float>, List<float>> HADataSet = dvm.device.MakeHADataSet(deviceTypeIndex, plotIndex, psvm.IsOrderPlot);
                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, HADataSet.Item1, HADataSet.Item2);

                                    if (plotIndex == 0) //V Pre Harmonic
                                    {
                                        // Only when Combine is on and exactly two plot types are
                                        // selected does plot index 0 also get the series at
                                        // plotIndex + 1 in the same chart. With those two
                                        // selected, the second plot type's own pass still draws
                                        // its own chart.
                                        if (combine && selectedPlotType.Count == 2) //add another plot series
                                        {
                                            Tuple<List<float>, List<float>> HADataSet2 = dvm.device.MakeHADataSet(deviceTypeIndex, plotIndex + 1, psvm.IsOrderPlot);
                                            newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, HADataSet2.Item1, HADataSet2.Item2);
                                        }
                                    }

                                    // Only the last series added (the paired one when a second
                                    // series was added) gets the name, plot type and bar series
                                    // type set here.
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    newChartVM.SeriesCollection.Last().SeriesType = typeof(BarSeries);
                                    newChartVM.HorizontalAxis = GetCategoricalAxis(newChartVM);
                                    break;
                                }
                            case STUDY_TYPES.FREQUENCY_SCAN:
                                {
                                    Tuple<List<float>, List<float>> HADataSet = dvm.device.MakeHADataSet(deviceTypeIndex, plotIndex, psvm.IsOrderPlot);
                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, HADataSet.Item1, HADataSet.Item2);
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    break;
                                }
                            case STUDY_TYPES.RELIABILITY_ANALYSIS:
                                {
                                    // The reliability data set is read through a hard cast to
                                    // RADevice, so any other device type throws
                                    // InvalidCastException.
                                    List<float> dataCollection = ((RADevice)dvm.device).MakeRADataSet(deviceTypeIndex, plotIndex);
                                    
                                    List<float> tsDataCollection = new List<float>();
                                    List<float> bsDataCollection = new List<float>();
                                    // Element 0 is skipped and the rest are numbered from 1. For
                                    // example, four values [a, b, c, d] give bars at X 1, 2, 3
                                    // with heights b, c, d.
                                    for (int index = 1; index < dataCollection.Count; index++)
                                    {
                                        tsDataCollection.Add((float)Math.Round(dataCollection[index], 3));
                                        bsDataCollection.Add((float)(index));
                                    }
                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, bsDataCollection, tsDataCollection);
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    newChartVM.SeriesCollection.Last().SeriesType = typeof(BarSeries);
                                    newChartVM.HorizontalAxis = GetCategoricalAxis(newChartVM);
                                    break;
                                }
                            case STUDY_TYPES.CAPACITOR_PLACEMENT:
                                {
                                    // Uses column plotIndex + 1 for Y against column 0 as time, so
                                    // the device data needs at least plotIndex + 2 columns.
                                    List<float> minCollection = (dvm.device as NetworkDevice).DataCollection[plotIndex + 1]; //plot the minimum one always
                                    List<float> timeCollection = (dvm.device as NetworkDevice).DataCollection[0];
                                    for (int i = 0; i < minCollection.Count; i++)
                                    {
                                        minCollection[i] = (float)Math.Round(minCollection[i], 3);
                                    }
                                    
                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, timeCollection, minCollection);
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    break;
                                }
                            case STUDY_TYPES.TRACTION_POWER:
                                {
                                    Tuple<List<float>, List<System.DateTime>> tractionPowerDataSet = dvm.device.MakeTractionPowerDataSet(deviceTypeIndex, plotIndex);
                                    // A null result or either list being empty adds no series, so
                                    // this device contributes nothing to the chart.
                                    if (tractionPowerDataSet != null && tractionPowerDataSet.Item1.Count >= 1 && tractionPowerDataSet.Item2.Count >= 1)
                                    {
                                        // Item2 holds the DateTime X values and Item1 the Y
                                        // values, the reverse of the tuple order.
                                        newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, tractionPowerDataSet.Item2, tractionPowerDataSet.Item1);                                        
                                        newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                        newChartVM.SeriesCollection.Last().SeriesType = typeof(LineSeries);
                                        newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                        newChartVM.HorizontalAxis = GetCategoricalDateTimeAxis(newChartVM, tractionPowerDataSet.Item1.Count, selectedOutputReport.StudyType);                                    
                                    }
                                    break;
                                }
                            // These study types add no series, and a chart left empty is never
                            // attached by the block after the device loop.
                            case STUDY_TYPES.LOAD_FLOW:
                            case STUDY_TYPES.UNBALANCED_LOAD_FLOW:
                            case STUDY_TYPES.UNBALANCED_SHORT_CIRCUIT:
                                break;
                            case STUDY_TYPES.SHORT_CIRCUIT:
                                {
                                    // Column plotIndex + 1 is plotted against column 0, as in the
                                    // capacitor placement branch.
                                    List<float> pcDataCollection = (dvm.device as NetworkDevice).DataCollection[plotIndex + 1]; //plot the minimum one always
                                    List<float> timeCollection = (dvm.device as NetworkDevice).DataCollection[0];
                                    for (int i = 0; i < pcDataCollection.Count; i++)
                                    {
                                        pcDataCollection[i] = (float)Math.Round(pcDataCollection[i], 3);
                                    }
                                    
                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, timeCollection, pcDataCollection);
                                    newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                    newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                    break;
                                }
                            case STUDY_TYPES.UGS_CALC:
                                {
                                    // Y values come from data column 0 of the device and X values
                                    // from the CableDevice's own TimeCollection; the hard cast
                                    // throws for any other device type. No series name or plot
                                    // type is set here.
                                    List<float> ugsDataCollection = (dvm.device as NetworkDevice).DataCollection[0];
                                    List<float> timeCollection = ((CableDevice)dvm.device).TimeCollection;
                                    for (int i = 0; i < ugsDataCollection.Count; i++)
                                    {
                                        ugsDataCollection[i] = (float)Math.Round(ugsDataCollection[i], 3);
                                    }

                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, timeCollection, ugsDataCollection);
                                    break;
                                }
                            case STUDY_TYPES.DCBATTERY_SIZING:
                                {
                                    // No series name or plot type is set for these series.
                                    Tuple<List<float>, List<float>> dcbDataSet = ((BSDevice)dvm.device).MakeBSDataSet(deviceTypeIndex, plotIndex);
                                    if (dcbDataSet == null)
                                    {
                                        // continue moves straight to the next device, skipping the
                                        // per-device chart split below, so the next device's
                                        // series go into the same chart.
                                        continue;
                                    }
                                    newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, dcbDataSet.Item1, dcbDataSet.Item2);
                                    break;
                                }
                            case STUDY_TYPES.VOLTAGE_STABILITY:
                                {
                                    OutputReportViewModel orv = selectedOutputReport;
                                    DeviceTypeViewModel dtv = orv.DeviceTypeCollection[0];                                    
                                    // The plot index is remapped through the report's VSPlotMode,
                                    // and the result is read as a VS_PLOT_ITEM_TYPE value.
                                    plotIndex = orv.GetPlotType(orv.VSPlotMode, deviceTypeIndex, plotIndex);
                                    VS_PLOT_ITEM_TYPE type = (VS_PLOT_ITEM_TYPE)plotIndex;
                                    if (type == VS_PLOT_ITEM_TYPE.V_Q_CURVE)
                                    {
                                        // V-Q curve: one series per lambda value from the device;
                                        // an empty list leaves the branch with no series and no
                                        // axis titles set.
                                        List<float> lambdaList = ((VSDevice)dvm.device).GetVSLambdaList(dvm.DeviceID, "");
                                        if (lambdaList.Count <= 0)
                                            break;
                                        newChartVM.XAxisTitle = "Q";
                                        newChartVM.YAxisTitle = "V";
                                        string xAxisTitle = "";
                                        string yAxisTitle = "";
                                        List<string> occurance_no;
                                        foreach (float lambda in lambdaList)
                                        {
                                            float v = (float)lambda;
                                            // The lambda is turned into a percentage key with at
                                            // most two decimals: 0.955 becomes "95.5" and 1.0
                                            // becomes "100". That key selects the data set, while
                                            // the series is named by the unscaled value.
                                            string strV = (v * 100).ToString("0.##");
                                            Tuple<List<float>, List<float>> vsDataSet = ((VSDevice)dvm.device).MakeVSDataSet(type, dvm.DeviceID, out xAxisTitle, out yAxisTitle, out occurance_no, strV);
                                            // A null data set for one lambda only skips that
                                            // curve; the other lambdas are still plotted.
                                            if (vsDataSet != null)
                                            {
                                                newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, vsDataSet.Item1, vsDataSet.Item2);
                                                newChartVM.SeriesCollection.Last().SeriesName = v.ToString();
                                                newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                            }
                                            
                                        }
                                    }
                                    else if (type == VS_PLOT_ITEM_TYPE.Q_V_CURVE_LOAD)
                                    {
                                        // Q-V curve for loads: one series per bus in the device's
                                        // list, each named after its bus.
                                        List<string> qvBuses = ((VSDevice)dvm.device).GetVSDeviceList(dvm.DeviceID);
                                        if (qvBuses.Count <= 0)
                                            break;
                                        newChartVM.XAxisTitle = "Q";
                                        newChartVM.YAxisTitle = "V";
                                        string xAxisTitle = "";
                                        string yAxisTitle = "";
                                        List<string> occurance_no;
                                        foreach (string bus in qvBuses)
                                        {
                                            Tuple<List<float>, List<float>> vsDataSet = ((VSDevice)dvm.device).MakeVSDataSet(type, dvm.DeviceID, out xAxisTitle, out yAxisTitle, out occurance_no, bus);
                                            if (vsDataSet != null)
                                            {
                                                newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, vsDataSet.Item1, vsDataSet.Item2);
                                                newChartVM.SeriesCollection.Last().SeriesName = bus;
                                                newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                            }                                            
                                        }
                                    }
                                    else
                                    {
                                        string xAxisTitle = "";
                                        string yAxisTitle = "";
                                        List<string> occurance_no;
                                        // Any other voltage stability plot type yields a single
                                        // data set; its axis titles come back through the out
                                        // parameters and replace the chart's titles.
                                        Tuple<List<float>, List<float>> vsDataSet = ((VSDevice)dvm.device).MakeVSDataSet(type, dvm.DeviceID, out xAxisTitle, out yAxisTitle, out occurance_no, "");
                                        if (vsDataSet == null)
                                        {
                                            // As in the DC battery branch, continue skips the
                                            // chart split for this device.
                                            continue;
                                        }
                                        newChartVM.XAxisTitle = xAxisTitle;
                                        newChartVM.YAxisTitle = yAxisTitle;
                                        // For load V-Q sensitivity, the X values are the
                                        // occurrence strings returned with the data set instead of
                                        // Item1.
                                        if (type == VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_LOAD)//x-axis is vertical bus no
                                        {
                                            newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, occurance_no, vsDataSet.Item2);
                                        }
                                        else
                                        {
                                            newChartVM.AddNewSeries(outputFileName, selectedDeviceType.Type, vsDataSet.Item1, vsDataSet.Item2);                                            
                                        }
                                        newChartVM.SeriesCollection.Last().SeriesName = dvm.DeviceID;
                                        newChartVM.SeriesCollection.Last().PlotType = tempPlotType.Title;
                                        // Both sensitivity types are drawn as bars on a
                                        // categorical axis; the other single-set types keep the
                                        // default series and axis.
                                        if (plotIndex == (int)VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_BUS || plotIndex == (int)VS_PLOT_ITEM_TYPE.V_Q_SENSITIVITY_LOAD) //diff sensitivity
                                        {
                                            newChartVM.SeriesCollection.Last().SeriesType = typeof(BarSeries);
                                            newChartVM.HorizontalAxis = GetCategoricalAxis(newChartVM);
                                        }
                                    }
                                    break;
                                }
                            default:
                                break;
                        }

                        // This step is inside the index check above, so it runs only for devices
                        // that passed it and did not leave the switch through continue.
                        if (!combine)
                        {
                            // A split happens only when more than one device is selected and the
                            // current one is not the last. With devices A, B, C: A's chart goes
                            // into pane 1 and pane 2 opens, B's chart fills pane 2 and pane 3
                            // opens, and C's chart is attached by the block after the loop.
                            if (!(selectedDeviceID.Count == 1) && !(dvm == dvmLast))
                            {
                                //plot separate chart
                                newPlotArea.AddNewChart(newChart);
                                newPlotAreaVM.ChartCollection.Add(newChartVM);

                                rdp.Content = newPlotArea;
                                // Fresh controls and view models replace the finished ones, so
                                // later devices write into a new chart while the completed chart
                                // stays in its pane.
                                newPlotArea = new PlotArea();
                                rpg = new RadPaneGroup();
                                rdp = new RadDocumentPane();
                                newChart = new Chart();

                                newPlotArea.Title = tempPlotType.Title;
                                rdp.Title = newPlotArea.Title;
                                rpg.Items.Add(rdp);
                                rootChartContainer.Items.Add(rpg);

                                newPlotAreaVM = newPlotArea.DataContext as PlotAreaViewModel;
                                newChartVM = newChart.DataContext as ChartViewModel;
                            }
                        }
                    }
                }
                // Just add for the last.
                if (newChartVM.SeriesCollection.Count != 0)
                {
                    // Dragging is turned off while zoom and pan are enabled in both directions.
                    // This happens only for the chart attached here; charts split off inside the
                    // loop are attached without it.
                    newChart.panZoomBehav.DragMode = ChartDragMode.None;
                    newChart.panZoomBehav.ZoomMode = ChartPanZoomMode.Both;
                    newChart.panZoomBehav.PanMode = ChartPanZoomMode.Both;
                    newPlotArea.AddNewChart(newChart);
                    newPlotAreaVM.ChartCollection.Add(newChartVM);
                    rdp.Content = newPlotArea;
                }
                #endregion
           }
        }

        public void ExportExcel(string fileName)
        {

        }

        /// <summary>
        /// Rebuilds the device grid's columns whenever another report is selected; a cleared
        /// selection leaves the columns as they are.
        /// </summary>
        private void OutputReportGrid_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            if (GetSelectedOutputReport() == null)
            {
                return;
            }
            DeviceIDGrid.Columns.Clear();            
            STUDY_TYPES studyType = GetSelectedOutputReport().StudyType;

            // Cable study reports get Device ID, Raceway and Conduit columns and return early, so
            // the SelectionChanged hookup below is not changed for them.
            if (studyType == STUDY_TYPES.UGS_CALC)
            {
                DeviceIDGrid.Columns.Add(new GridViewDataColumn
                {
                    Header = "Device ID",
                    DataMemberBinding = new System.Windows.Data.Binding("DeviceID"),
                    IsReadOnly = true,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                });
                DeviceIDGrid.Columns.Add(new GridViewDataColumn
                {
                    Header = "Raceway",
                    DataMemberBinding = new System.Windows.Data.Binding("RacewayID"),
                    IsReadOnly = true,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                });
                DeviceIDGrid.Columns.Add(new GridViewDataColumn
                {
                    Header = "Conduit",
                    DataMemberBinding = new System.Windows.Data.Binding("ConduitID"),
                    IsReadOnly = true,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                    Width = new GridViewLength(1, GridViewLengthUnitType.Star)
                });
               
                return;
            }
            
            //Device Id selection column
            DeviceIDGrid.Columns.Add(new GridViewDataColumn
                {
                    Header = "Device ID",
                    DataMemberBinding = new System.Windows.Data.Binding("DeviceID"),
                    IsReadOnly = true,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                });

            // The star width makes the last column take the remaining grid width.
            DeviceIDGrid.Columns.Add(new GridViewDataColumn
                {
                    Header = "Value",
                    DataMemberBinding = new System.Windows.Data.Binding("Value"),
                    IsReadOnly = true,
                    HeaderTextAlignment = System.Windows.TextAlignment.Center,
                    Width = new GridViewLength(1, GridViewLengthUnitType.Star)
                });
            
            //Special cases
            if (studyType == STUDY_TYPES.VOLTAGE_STABILITY)
            {
                DeviceIDGrid.SelectionChanged += DeviceIDGrid_SelectionChanged;
            }
            else
            {
                DeviceIDGrid.SelectionChanged -= DeviceIDGrid_SelectionChanged;
            }
        }

        private void DeviceIDGrid_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            
        }

        /// <summary>
        /// Builds a category axis with its last label forced visible, used for bar-type series
        /// whose X values are labels or ordinals.
        /// </summary>
        private CategoricalAxis GetCategoricalAxis(ChartViewModel chartVM)
        {
            CategoricalAxis ha = new CategoricalAxis();
            ha.LastLabelVisibility = AxisLastLabelVisibility.Visible;
            // The axis title binding uses the chart view model's current X axis title string as
            // its source.
            Binding HorizonatlTitleBinding = new Binding("XAxisTitle");
            HorizonatlTitleBinding.Source = chartVM.XAxisTitle;
            ha.SetBinding(Axis.TitleProperty, HorizonatlTitleBinding);
            return ha;
        }

        /// <summary>
        /// Builds a date-time category axis with rotated labels; traction power shows only the time
        /// of day, and other studies show month, day and time.
        /// </summary>
        private CategoricalAxis GetCategoricalDateTimeAxis(ChartViewModel chartVM, int count, STUDY_TYPES studyType)
        {
            string format = "MMM dd HH:mm";
            if (studyType == STUDY_TYPES.TRACTION_POWER)
            {
                format = "HH:mm:ss";
            }
            DateTimeCategoricalAxis dtca = new DateTimeCategoricalAxis();
            dtca.LabelFitMode = AxisLabelFitMode.Rotate;
            dtca.LabelFormat = format;
            Binding HorizonatlTitleBinding = new Binding("XAxisTitle");
            HorizonatlTitleBinding.Source = chartVM.XAxisTitle;
            dtca.SetBinding(Axis.TitleProperty, HorizonatlTitleBinding);

            #region Axis Interval
            // Integer division spaces major ticks to about 30 labels. For example, 95 points give
            // an interval of 3, and fewer than 30 points give 0, which leaves the axis default.
            int interval = count / 30;
            if (interval != 0)
            {
                dtca.MajorTickInterval = interval;
            }
            #endregion
            return dtca;
        }

        /// <summary>
        /// Builds a linear axis whose title is bound the same way as the category axes.
        /// </summary>
        private LinearAxis GetLinearAxis(ChartViewModel chartVM)
        {
            LinearAxis cpva = new LinearAxis();
            cpva.LastLabelVisibility = AxisLastLabelVisibility.Visible;
            Binding HorizonatlTitleBinding = new Binding("XAxisTitle");
            HorizonatlTitleBinding.Source = chartVM.XAxisTitle;
            cpva.SetBinding(Axis.TitleProperty, HorizonatlTitleBinding);
            return cpva;
        }

        /// <summary>
        /// Runs the refresh handler with null sender and arguments; the handler reads neither.
        /// </summary>
        public void RefreshPlot()
        {
            buttonRefresh_Click(null, null);
        }

        /// <summary>
        /// Saves the open plot areas to a session file, removes the selected report, restores the
        /// session from the same file and replots all reports. SelectedRep must be set and its
        /// first device type must exist, or the lines below throw.
        /// </summary>
        private void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            OutputReportViewModel selectedOVM = this.PlotSelectionVM.SelectedRep;
            // The first device type of the selected report is reused for both the plot type filter
            // and the grid selection restored later.
            DeviceTypeViewModel selectedDeviceType = this.PlotSelectionVM.SelectedRep.DeviceTypeCollection[0];
            List<PlotTypeViewModel> plotTypeCollection = selectedDeviceType.PlotTypeCollection.Where(x => x.IsChecked).ToList();
            // The index is read before the report is removed, while the grid still reflects the
            // current selection.
            int selectedDeviceIndex = DeviceTypeGrid.SelectedIndex;
            RadSplitContainer rootChartContainer = GetMainDocking().DocumentHost as RadSplitContainer;
            List<PlotAreaViewModel> PlotAreaCollection = new List<PlotAreaViewModel>();
            (System.Windows.Application.Current.MainWindow as MainWindow).GetAllPlotAreaViewModel(rootChartContainer, PlotAreaCollection);

            // The session is written before the report is removed, so the file still describes the
            // current layout and selection.
            PlotSelectionVM.SaveSessionData(PlotAreaCollection, "Plot Manager-Refresh.xml");
            string[] outputFilePath = new string[PlotSelectionVM.OutputReportCollection.Count];
            for (int i = 0; i < PlotSelectionVM.OutputReportCollection.Count; i++)
            {
                OutputReportViewModel ovm = PlotSelectionVM.OutputReportCollection[i];
                outputFilePath[i] = ovm.FilePath;
                var isCheckedPreviously = ovm.IsChecked;
            }
            PlotSelectionVM.OutputReportCollection.Remove(PlotSelectionVM.SelectedRep);

            List<DeviceViewModel> selectedDeviceIDNew = new List<DeviceViewModel>();
            // The DeviceID hint fills selectedDeviceIDNew from the session file. When it reports
            // failure, nothing is replotted and the selected report stays removed.
            if (PlotSelectionVM.RestorePreviousSession(ref selectedDeviceIDNew, (int)RestoreHint.DeviceID,"Plot Manager-Refresh.xml"))
            {
                // Index 0 requires the restore to have left at least one report in the collection.
                PlotSelectionVM.SelectedRep = PlotSelectionVM.OutputReportCollection[0];
                SetSelectedDeviceType(selectedDeviceType);
                SetSelectedDeviceIDs(selectedDeviceIDNew);
                // PlotAllCharts replots every report; its own removal step replaces the panes of
                // series already shown.
                PlotAllCharts();
                // A second restore pass with the PlotType hint follows the replot; its result is
                // not checked.
                PlotSelectionVM.RestorePreviousSession(ref selectedDeviceIDNew, (int)RestoreHint.PlotType, "Plot Manager-Refresh.xml");

                // The first report is selected again, guarded this time in case the collection has
                // become empty.
                if (PlotSelectionVM.OutputReportCollection.Count > 0)
                {
                    PlotSelectionVM.SelectedRep = PlotSelectionVM.OutputReportCollection[0];
                }
            }
        }
    }
}
