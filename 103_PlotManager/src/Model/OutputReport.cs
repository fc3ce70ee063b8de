using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace PlotManager.Model
{
    /// <summary>
    /// One opened result file: its study, its devices by name and the device types they fall in.
    /// Time domain load flow and voltage stability results are read from their database files;
    /// the binary plot files of the other studies are read by the native plot reader, which is not
    /// part of this code base, so they open with no devices.
    /// </summary>
    public class OutputReport : IDisposable
    {
        public OutputReport(string filePath)
        {
            FilePath = filePath;
            StudyType = Constant.GetStudyType(filePath);
            SystemFrequency = 60;
            XaxisStep = 1;
            DeviceCollection = new Dictionary<string, Device>();
            DeviceTypes = new List<DeviceType>();
            tableCollection = new DataSet();
            // A result file that is gone (e.g. one named by an old session) opens empty.
            if (File.Exists(filePath))
                Load();
        }

        public string FilePath { get; private set; }
        public STUDY_TYPES StudyType { get; private set; }
        public float SystemFrequency { get; set; }
        /// <summary>Time step of a transient stability plot, in seconds.</summary>
        public float DeltaT { get; set; }
        public DateTime StartTime { get; set; }
        /// <summary>Hours between two points of a time domain load flow series.</summary>
        public float XaxisStep { get; set; }
        public Dictionary<string, Device> DeviceCollection { get; private set; }
        public List<DeviceType> DeviceTypes { get; private set; }
        /// <summary>Extra tables of the result (e.g. "IVFD"), by name.</summary>
        public DataSet tableCollection { get; private set; }

        private void Load()
        {
            switch (StudyType)
            {
                case STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW:
                    {
                        DataLoadingTPF tpf = new DataLoadingTPF(FilePath);
                        StartTime = tpf.StartTime;
                        XaxisStep = tpf.XaxisStep;
                        AddDevices(tpf.DeviceCollection);
                        break;
                    }
                case STUDY_TYPES.VOLTAGE_STABILITY:
                    AddDevices(new DataLoadingVoltageStability(FilePath).PlotDeviceCollection);
                    break;
            }
        }

        /// <summary>
        /// Takes the devices read from the file into the report and files each under its device
        /// type, in the order the types first appear.
        /// </summary>
        public void AddDevices(Dictionary<string, Device> devices)
        {
            if (devices == null)
                return;
            foreach (KeyValuePair<string, Device> pair in devices)
            {
                pair.Value.ParentOutputReport = this;
                DeviceCollection[pair.Key] = pair.Value;
                string label = GetDeviceTypeLabel(pair.Value);
                if (!DeviceTypes.Any(t => t.Type == label))
                    DeviceTypes.Add(new DeviceType { ParentOutputReport = this, Type = label });
            }
        }

        /// <summary>The devices of one device type.</summary>
        public IEnumerable<Device> GetDevices(DeviceType deviceType)
        {
            return DeviceCollection.Values.Where(d => GetDeviceTypeLabel(d) == deviceType.Type);
        }

        /// <summary>The device-type label of a device of this report's study.</summary>
        public string GetDeviceTypeLabel(Device device)
        {
            switch (StudyType)
            {
                case STUDY_TYPES.TIME_DOMAIN_LOAD_FLOW:
                    return Constant.DeviceTypeStringTPF[device.DeviceType];
                case STUDY_TYPES.VOLTAGE_STABILITY:
                    return VS_DEVICE_TYPE.Buses.ToString();
                default:
                    return device.DeviceType.ToString();
            }
        }

        public void Dispose()
        {
            foreach (Device device in DeviceCollection.Values)
                device.Dispose();
            DeviceCollection.Clear();
            DeviceTypes.Clear();
            tableCollection.Dispose();
        }
    }
}
