using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PlotManager.Model;

namespace PlotManager.ViewModel
{
    /// <summary>
    /// The selection pane: the opened result files, the selected one, the plot options, and the
    /// session file that keeps the open files and plots from one run to the next.
    /// </summary>
    public class PlotSelectionViewModel : ViewModelBase
    {
        private OutputReportViewModel selectedRep;

        public PlotSelectionViewModel()
        {
            OutputReportCollection = new ObservableCollection<OutputReportViewModel>();
        }

        public ObservableCollection<OutputReportViewModel> OutputReportCollection { get; private set; }

        public OutputReportViewModel SelectedRep
        {
            get { return selectedRep; }
            set { selectedRep = value; NotifyPropertyChanged("SelectedRep"); }
        }

        /// <summary>Transient stability voltages in kV instead of percent.</summary>
        public bool IsVoltagePlot { get; set; }
        /// <summary>Transient stability time axis in cycles instead of seconds.</summary>
        public bool IsCyclePlot { get; set; }
        /// <summary>Harmonic x axis in harmonic order instead of frequency.</summary>
        public bool IsOrderPlot { get; set; }

        /// <summary>
        /// Writes the session: every opened result file, the series of the given plots (file,
        /// device type, plot type, device) and the plot types checked in the selection pane.
        /// </summary>
        public void SaveSessionData(List<PlotAreaViewModel> plots, string fileName)
        {
            XElement root = new XElement("PlotManagerSession");
            foreach (OutputReportViewModel report in OutputReportCollection)
                root.Add(new XElement("OutputReport",
                    new XAttribute("FilePath", report.FilePath ?? string.Empty),
                    new XAttribute("Title", report.Title ?? string.Empty),
                    new XAttribute("IsChecked", report.IsChecked)));
            foreach (PlotAreaViewModel plot in plots)
                SavePlot(root, plot);
            foreach (OutputReportViewModel report in OutputReportCollection)
                foreach (DeviceTypeViewModel deviceType in report.DeviceTypeCollection)
                    foreach (PlotTypeViewModel plotType in deviceType.PlotTypeCollection.Where(p => p.IsChecked))
                        root.Add(new XElement("PlotType",
                            new XAttribute("FilePath", report.FilePath ?? string.Empty),
                            new XAttribute("DeviceType", deviceType.Type),
                            new XAttribute("Title", plotType.Title)));
            new XDocument(root).Save(fileName);
        }

        private static void SavePlot(XElement root, PlotAreaViewModel plot)
        {
            foreach (ChartViewModel chart in plot.ChartCollection)
                foreach (SeriesModel series in chart.SeriesCollection)
                    root.Add(new XElement("Plot",
                        new XAttribute("FilePath", series.OutputFileName ?? string.Empty),
                        new XAttribute("DeviceType", series.DeviceType ?? string.Empty),
                        new XAttribute("PlotType", series.PlotType ?? string.Empty),
                        new XAttribute("Device", series.SeriesName ?? string.Empty)));
        }

        /// <summary>
        /// Reads a session written by SaveSessionData. With RestoreHint.DeviceID the result files
        /// that are not open yet are opened, the devices of the saved plots are returned in
        /// devices and their plot types are checked; it returns true when a saved plot was found.
        /// With RestoreHint.PlotType the saved check marks of the plot types are set again; it
        /// returns true when the session was read. A missing session file returns false.
        /// </summary>
        public bool RestorePreviousSession(ref List<DeviceViewModel> devices, int hint, string fileName)
        {
            if (!File.Exists(fileName))
                return false;
            XElement root = XDocument.Load(fileName).Root;

            if (hint == (int)RestoreHint.PlotType)
            {
                foreach (OutputReportViewModel report in OutputReportCollection)
                    foreach (DeviceTypeViewModel deviceType in report.DeviceTypeCollection)
                        foreach (PlotTypeViewModel plotType in deviceType.PlotTypeCollection)
                            plotType.IsChecked = root.Elements("PlotType").Any(e =>
                                (string)e.Attribute("FilePath") == report.FilePath &&
                                (string)e.Attribute("DeviceType") == deviceType.Type &&
                                (string)e.Attribute("Title") == plotType.Title);
                return true;
            }

            foreach (XElement e in root.Elements("OutputReport"))
            {
                string path = (string)e.Attribute("FilePath");
                if (OutputReportCollection.Any(r => r.FilePath == path))
                    continue;
                OutputReportCollection.Add(new OutputReportViewModel(path)
                {
                    IsChecked = (bool?)e.Attribute("IsChecked") ?? true,
                    Title = (string)e.Attribute("Title"),
                    FilePath = path
                });
            }

            bool found = false;
            foreach (XElement e in root.Elements("Plot"))
            {
                string path = (string)e.Attribute("FilePath");
                string type = (string)e.Attribute("DeviceType");
                string title = (string)e.Attribute("PlotType");
                string id = (string)e.Attribute("Device");
                // Series that do not record their file or device type are matched by device and
                // plot type alone.
                foreach (OutputReportViewModel report in OutputReportCollection.Where(r => path.Length == 0 || r.FilePath == path))
                    foreach (DeviceTypeViewModel deviceType in report.DeviceTypeCollection.Where(t => type.Length == 0 || t.Type == type))
                    {
                        DeviceViewModel device = deviceType.DeviceCollection.FirstOrDefault(d => d.DeviceID == id);
                        PlotTypeViewModel plotType = deviceType.PlotTypeCollection.FirstOrDefault(p => p.Title == title);
                        if (device == null || plotType == null)
                            continue;
                        plotType.IsChecked = true;
                        if (!devices.Contains(device))
                            devices.Add(device);
                        found = true;
                    }
            }
            return found;
        }
    }
}
