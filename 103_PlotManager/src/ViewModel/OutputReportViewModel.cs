using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PlotManager.Model;

namespace PlotManager.ViewModel
{
    /// <summary>
    /// An opened result file in the selection pane: its device types, each with its devices and
    /// plot types.
    /// </summary>
    public class OutputReportViewModel : ViewModelBase
    {
        private bool isChecked;
        private string title;
        private int vsPlotMode = DataLoadingVoltageStability.Plot_Normal;

        public OutputReportViewModel(string filePath) : this(new OutputReport(filePath))
        {
        }

        public OutputReportViewModel(OutputReport report)
        {
            Report = report;
            FilePath = report.FilePath;
            DeviceTypeCollection = new ObservableCollection<DeviceTypeViewModel>(
                report.DeviceTypes.Select(t => new DeviceTypeViewModel(t, this)));
        }

        public OutputReport Report { get; private set; }
        public string FilePath { get; set; }
        public STUDY_TYPES StudyType { get { return Report.StudyType; } }
        public float SystemFrequency { get { return Report.SystemFrequency; } }
        public ObservableCollection<DeviceTypeViewModel> DeviceTypeCollection { get; private set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; NotifyPropertyChanged("IsChecked"); }
        }

        public string Title
        {
            get { return title; }
            set { title = value; NotifyPropertyChanged("Title"); }
        }

        /// <summary>
        /// The voltage stability plot mode (DataLoadingVoltageStability.Plot_*); changing it
        /// changes the plot types that each device type offers.
        /// </summary>
        public int VSPlotMode
        {
            get { return vsPlotMode; }
            set
            {
                vsPlotMode = value;
                foreach (DeviceTypeViewModel deviceType in DeviceTypeCollection)
                    deviceType.LoadPlotTypes();
                NotifyPropertyChanged("VSPlotMode");
            }
        }

        public float GetDeltaT()
        {
            return Report.DeltaT;
        }

        public DateTime StartTime()
        {
            return Report.StartTime;
        }

        public float XaxisStep()
        {
            return Report.XaxisStep;
        }

        /// <summary>
        /// The voltage stability plot (VS_PLOT_ITEM_TYPE) that a row of the plot type list stands
        /// for in the given plot mode.
        /// </summary>
        public int GetPlotType(int plotMode, int deviceTypeIndex, int plotIndex)
        {
            return (int)Constant.VSPlotTypeMapping[plotMode][plotIndex];
        }

        /// <summary>The plot titles that a device type of this report offers.</summary>
        public IList<string> GetPlotTitles(DeviceType deviceType)
        {
            switch (StudyType)
            {
                case STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW:
                    return Constant.TPFPlotType_string[deviceType.TypeEnum];
                case STUDY_TYPES.VOLTAGE_STABILITY:
                    return Constant.VSPlotTypeMapping[VSPlotMode].Select(p => p.ToString()).ToList();
                default:
                    return new string[0];
            }
        }

        public new void Dispose()
        {
            DeviceTypeCollection.Clear();
            Report.Dispose();
        }
    }

    public class DeviceTypeViewModel : ViewModelBase
    {
        public DeviceTypeViewModel(DeviceType deviceType, OutputReportViewModel parent)
        {
            Model = deviceType;
            Parent = parent;
            DeviceCollection = new ObservableCollection<DeviceViewModel>(
                parent.Report.GetDevices(deviceType).Select(d => new DeviceViewModel(d)));
            PlotTypeCollection = new ObservableCollection<PlotTypeViewModel>();
            LoadPlotTypes();
        }

        public DeviceType Model { get; private set; }
        public OutputReportViewModel Parent { get; private set; }
        public string Type { get { return Model.Type; } }
        public ObservableCollection<DeviceViewModel> DeviceCollection { get; private set; }
        public ObservableCollection<PlotTypeViewModel> PlotTypeCollection { get; private set; }

        /// <summary>Fills the plot type list from the report's plot titles for this type.</summary>
        public void LoadPlotTypes()
        {
            PlotTypeCollection.Clear();
            IList<string> titles = Parent.GetPlotTitles(Model);
            for (int i = 0; i < titles.Count; i++)
                PlotTypeCollection.Add(new PlotTypeViewModel { Title = titles[i], Index = i });
        }

        public override string ToString()
        {
            return Type;
        }
    }

    public class DeviceViewModel : ViewModelBase
    {
        public Device device;

        public DeviceViewModel(Device device)
        {
            this.device = device;
        }

        public string DeviceID { get { return device.DeviceID; } }
        /// <summary>The rated kV shown beside the device.</summary>
        public string Value { get { return device.RatedKVStr; } }
        public string RacewayID { get { CableDevice cable = device as CableDevice; return cable != null ? cable.RacewayID : null; } }
        public string ConduitID { get { CableDevice cable = device as CableDevice; return cable != null ? cable.ConduitID : null; } }
    }

    public class PlotTypeViewModel : ViewModelBase
    {
        private bool isChecked;

        public string Title { get; set; }
        /// <summary>The row of the plot in its device type's plot list.</summary>
        public int Index { get; set; }

        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value; NotifyPropertyChanged("IsChecked"); }
        }
    }

    public class PlotAreaViewModel : ViewModelBase
    {
        /// <summary>The charts of the plot area.</summary>
        public ObservableCollection<ChartViewModel> charts = new ObservableCollection<ChartViewModel>();

        public ObservableCollection<ChartViewModel> ChartCollection { get { return charts; } }
    }
}
