/*
 * View model behind a Telerik chart. It holds title and axis-title strings, a colour palette, pan
 * and zoom settings, and an observable collection of series, and raises PropertyChanged through
 * ViewModelBase so bindings refresh. Each new instance takes the next palette from a rotation
 * shared by all instances, so successive charts get different colours. Check-box flags pair with
 * commands: a command reads its matching flag and then sets ZoomMode or PanMode, so the flag must
 * be set before the command runs. The AddNewSeries overloads turn parallel x and y lists into
 * DataModel points inside a SeriesModel and append it to the collection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using PlotManager.Model;
using Telerik.Windows.Controls.ChartView;

namespace PlotManager.ViewModel
{
    public class ChartViewModel : ViewModelBase
    {
        public STUDY_TYPES StudyType { get; set; }

        /// <summary>
        /// Backing field for SeriesCollection. The AddNewSeries overloads add to it directly, so it
        /// must be non-null; the constructor sets it before anything else.
        /// </summary>
        public ObservableCollection<SeriesModel> series;

        private string chartTitle;
        public string ChartTitle
        {
            get { return chartTitle; }
            set
            {
                chartTitle = value;
                NotifyPropertyChanged("ChartTitle");
            }
        }

        private string yAxisTitle;
        public string YAxisTitle
        {
            get { return yAxisTitle; }
            set
            {
                yAxisTitle = value;
                NotifyPropertyChanged("YAxisTitle");
            }
        }

        /// <summary>
        /// Looks up the unit text indexed first by device type, then by plot type. An index outside
        /// either range throws, and YAxisTitle is left unchanged.
        /// </summary>
        public void SetYAxisTitle(int deviceTypeIndex, int plotTypeIndex)
        {
            YAxisTitle = Constant.TPFPlotUnit_string[deviceTypeIndex][plotTypeIndex];
        }

        private string xAxisTitle;
        public string XAxisTitle
        {
            get { return xAxisTitle; }
            set
            {
                xAxisTitle = value;
                NotifyPropertyChanged("XAxisTitle");
            }
        }

        public void SetXAxisTitle(string xTitle)
        {

            XAxisTitle = xTitle;
        }

        #region Properties : ChartPalette
        private ChartPalette palette_;
        public ChartPalette Palette
        {
            get
            {
                return this.palette_;
            }
            set
            {
                // Notifies only when a different palette reference is assigned. The other setters
                // in this class notify on every assignment, even of the same value.
                if (this.palette_ != value)
                {
                    this.palette_ = value;
                    this.NotifyPropertyChanged("Palette");
                }
            }
        }
        #endregion

        #region Properties : Zoom
        private ChartPanZoomMode zoomMode;
        public ChartPanZoomMode ZoomMode
        {
            get { return zoomMode; }
            set
            {
                zoomMode = value;
                NotifyPropertyChanged("ZoomMode");
            }
        }

        private ChartPanZoomMode panMode;
        public ChartPanZoomMode PanMode
        {
            get { return panMode; }
            set
            {
                panMode = value;
                NotifyPropertyChanged("PanMode");
            }
        }
        private Size _zoom { get; set; }
        public Size Zoom
        {
            get
            {
                return this._zoom;
            }
            set
            {
                this._zoom = value;
                this.NotifyPropertyChanged("Zoom");
            }
        }

        private double _selectionStartPosition { get; set; }
        public double SelectionStartPosition
        {
            get
            {
                return this._selectionStartPosition;
            }
            set
            {
                this._selectionStartPosition = value;
                this.NotifyPropertyChanged("SelectionStartPosition");
            }
        }

        private double _selectionEndPosition { get; set; }
        public double SelectionEndPosition
        {
            get
            {
                return this._selectionEndPosition;
            }
            set
            {
                this._selectionEndPosition = value;
            }
        }

        /// <summary>
        /// Flags read by the *Selected methods. Setting one only stores it and notifies; ZoomMode
        /// and PanMode do not change until the matching method runs.
        /// </summary>
        private bool isCheckedXZoom_ = false;
        public bool IsCheckedXZoom
        {
            get { return isCheckedXZoom_; }
            set
            {
                isCheckedXZoom_ = value;
                NotifyPropertyChanged("IsCheckedXZoom");
            }
        }

        private bool isCheckedYZoom_ = false;
        public bool IsCheckedYZoom
        {
            get { return isCheckedYZoom_; }
            set
            {
                isCheckedYZoom_ = value;
                NotifyPropertyChanged("IsCheckedYZoom");
            }
        }

        private bool isCheckedXPan_ = false;
        public bool IsCheckedXPan
        {
            get { return isCheckedXPan_; }
            set
            {
                isCheckedXPan_ = value;
                NotifyPropertyChanged("IsCheckedXPan");
            }
        }

        private bool isCheckedYPan_ = false;
        public bool IsCheckedYPan
        {
            get { return isCheckedYPan_; }
            set
            {
                isCheckedYPan_ = value;
                NotifyPropertyChanged("IsCheckedYPan");
            }
        }

        #region
        /// <summary>
        /// Assigned in the constructor. Each command ignores its parameter and calls the matching
        /// *Selected or ZoomBothAxes method.
        /// </summary>
        public ICommand ZoomXaxisMelnetor { get; private set; }
        public ICommand ZoomYaxisMelnetor { get; private set; }
        public ICommand PanXaxisMelnetor { get; private set; }
        public ICommand PanYaxisMelnetor { get; private set; }
        public ICommand ZoomBothAxesMelnetor { get; private set; }

        /// <summary>
        /// ZoomMode holds one value, so the last method called wins. With X and Y both checked,
        /// calling ZoomXaxisSelected and then ZoomYaxisSelected leaves Vertical. Unchecking X and
        /// calling this again sets None, even though Y is still checked.
        /// </summary>
        public void ZoomXaxisSelected()
        {
            if (IsCheckedXZoom)
            {
                ZoomMode = ChartPanZoomMode.Horizontal;
            }
            else
            {
                ZoomMode = ChartPanZoomMode.None;
            }
        }

        public void ZoomYaxisSelected()
        {
            if (IsCheckedYZoom)
            {
                ZoomMode = ChartPanZoomMode.Vertical;
            }
            else
            {
                ZoomMode = ChartPanZoomMode.None;
            }
        }

        /// <summary>
        /// Pan counterpart of the zoom methods, with the same last-call-wins rule on PanMode;
        /// unchecking one axis turns off panning for both.
        /// </summary>
        public void PanXaxisSelected()
        {
            if (IsCheckedXPan)
            {
                PanMode = ChartPanZoomMode.Horizontal;
            }
            else
            {

                PanMode = ChartPanZoomMode.None;
            }

        }

        public void PanYaxisSelected()
        {
            if (IsCheckedYPan)
            {
                PanMode = ChartPanZoomMode.Vertical;
            }
            else
            {
                PanMode = ChartPanZoomMode.None;
            }
        }

        /// <summary>
        /// The constructor assigns a LinearAxis to this backing property directly, so no
        /// PropertyChanged is raised for the initial axis.
        /// </summary>
        private CartesianAxis _horizontalAxis { get; set; }
        public CartesianAxis HorizontalAxis
        {
            get { return _horizontalAxis; }
            set
            {
                _horizontalAxis = value;
                NotifyPropertyChanged("HorizontalAxis");
            }
        }
        /// <summary>
        /// Sets Both regardless of the check-box flags, so afterwards the flags and ZoomMode can
        /// disagree until a *Selected method runs again.
        /// </summary>
        public void ZoomBothAxes()
        {
            ZoomMode = ChartPanZoomMode.Both;
        }

        #endregion

        /// <summary>
        /// palettes_ belongs to each instance, while count_ is static and shared by every
        /// ChartViewModel. It holds the index of the palette the next instance will take.
        /// </summary>
        private List<ChartPalette> palettes_;
        private static int count_ = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// Palette selection runs here, so every construction advances the shared rotation by one,
        /// whether or not the chart is shown.
        /// </summary>
        public ChartViewModel()
        {
            this.SeriesCollection = new ObservableCollection<SeriesModel>();

            this.InitializePalettePresets();

            // The following commands should work similarly and execute the same logic as the check boxes from 'Zoom/Pan options' group. Do not use all of them at the same time.
            this.ZoomXaxisMelnetor = new RelayCommand(o => this.ZoomXaxisSelected());
            this.ZoomYaxisMelnetor = new RelayCommand(o => this.ZoomYaxisSelected());
            this.PanXaxisMelnetor = new RelayCommand(o => this.PanXaxisSelected());
            this.PanYaxisMelnetor = new RelayCommand(o => this.PanYaxisSelected());
            this._horizontalAxis = new LinearAxis();
            this.ZoomBothAxesMelnetor = new RelayCommand(o => this.ZoomBothAxes());
        }

        /// <summary>
        /// Builds the 16 presets on the first call for this instance, then picks palettes_[count_]
        /// and advances the shared index. The index wraps at the list size: the 16th instance gets
        /// Windows8 (index 15), count_ goes to 16 and resets to 0, and the 17th instance gets
        /// Arctic again.
        /// </summary>
        private void InitializePalettePresets()
        {
            if (this.palettes_ == null)
            {
                this.palettes_ = new List<ChartPalette>();
                this.palettes_.Add(ChartPalettes.Arctic);
                this.palettes_.Add(ChartPalettes.Autumn);
                this.palettes_.Add(ChartPalettes.Cold);
                this.palettes_.Add(ChartPalettes.Flower);
                this.palettes_.Add(ChartPalettes.Forest);
                this.palettes_.Add(ChartPalettes.Grayscale);
                this.palettes_.Add(ChartPalettes.Ground);
                this.palettes_.Add(ChartPalettes.Lilac);
                this.palettes_.Add(ChartPalettes.Natural);
                this.palettes_.Add(ChartPalettes.Office2013);
                this.palettes_.Add(ChartPalettes.Pastel);
                this.palettes_.Add(ChartPalettes.Rainbow);
                this.palettes_.Add(ChartPalettes.Spring);
                this.palettes_.Add(ChartPalettes.Summer);
                this.palettes_.Add(ChartPalettes.Warm);
                this.palettes_.Add(ChartPalettes.Windows8);
            }

            this.Palette = palettes_[count_];
            if (++count_ == palettes_.Count)
            {
                count_ = 0;
            }

            // Besides the palette, this also sets the starting view state: pan and zoom off, Zoom
            // of 3 by 2, and a selection from 0 to 0.44. Every new instance starts from these
            // values.
            this.ZoomMode = ChartPanZoomMode.None;
            this.PanMode = ChartPanZoomMode.None;
            this.Zoom = new Size(3, 2);
            this.SelectionEndPosition = 0.44;
            this.SelectionStartPosition = 0;

        }
        #endregion

        #region ViewModel : SeriesCollection
        /// <summary>
        /// Replacing the collection notifies the view. The AddNewSeries overloads then append to
        /// whichever collection is current.
        /// </summary>
        public ObservableCollection<SeriesModel> SeriesCollection
        {
            get { return series; }
            set
            {
                series = value;
                NotifyPropertyChanged("SeriesCollection");
            }
        }

        /// <summary>
        /// Numeric overload. XAxisType is left at SeriesModel's default, and point i pairs
        /// xPoints[i] with yPoints[i]. For example, x {0,1,2} and y {5,6,7} give points (0,5),
        /// (1,6) and (2,7). If yPoints is shorter than xPoints, indexing throws before the series
        /// is added; extra y values are ignored. Empty lists still add a series with no points.
        /// </summary>
        public void AddNewSeries(
            string outputFileName,
            String deviceType,
            List<float> xPoints,
            List<float> yPoints
            )
        {
            SeriesModel series12 = new SeriesModel();
            series12.OutputFileName = outputFileName;
            series12.DeviceType = deviceType;
            for (int i = 0; i < xPoints.Count; i++)
            {
                DataModel data = new DataModel(xPoints[i], yPoints[i]);

                series12.DataPoints.Add(data);
            }

            series.Add(series12);
        }

        /// <summary>
        /// Category overload: device names become the x values and XAxisType is set to Device. The
        /// same pairing and length rules apply as in the numeric overload.
        /// </summary>
        public void AddNewSeries(
            string outputFileName,
            String deviceType,
            List<string> devices,
            List<float> yPoints
            )
        {
            SeriesModel series = new SeriesModel();
            series.XAxisType = SeriesModel.AxisType.Device;
            series.OutputFileName = outputFileName;
            series.DeviceType = deviceType;
            for (int i = 0; i < devices.Count; i++)
            {
                DataModel data = new DataModel(devices[i], yPoints[i]);

                series.DataPoints.Add(data);
            }

            // The local named series hides the field, so the this prefix is needed; without it the
            // name would refer to the new SeriesModel.
            this.series.Add(series);
        }

        /// <summary>
        /// Time overload that sets XAxisType to DateTime and records the file name and device type.
        /// The pairing and length rules match the numeric overload.
        /// </summary>
        public void AddNewSeries(
            string outputFileName,
            String deviceType,
            List<DateTime> xPoints,
            List<float> yPoints            
            )
        {
            SeriesModel series12 = new SeriesModel();
            series12.XAxisType = SeriesModel.AxisType.DateTime;
            series12.OutputFileName = outputFileName;
            series12.DeviceType = deviceType;
            for (int i = 0; i < xPoints.Count; i++)
            {
                DataModel data = new DataModel(xPoints[i], yPoints[i]);

                series12.DataPoints.Add(data);
            }

            this.series.Add(series12);
        }

        /// <summary>
        /// Time overload that takes only the points. OutputFileName and DeviceType stay at
        /// SeriesModel's defaults.
        /// </summary>
        public void AddNewSeries(
            List<DateTime> xPoints,
            List<float> yPoints
            )
        {
            SeriesModel series12 = new SeriesModel();
            series12.XAxisType = SeriesModel.AxisType.DateTime;
            for (int i = 0; i < xPoints.Count; i++)
            {
                DataModel data = new DataModel(xPoints[i], yPoints[i]);

                series12.DataPoints.Add(data);
            }

            series.Add(series12);
        }

        #endregion
    }
}
