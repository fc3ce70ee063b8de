using System;
using System.Collections;
using System.IO;
using System.Xml.Serialization;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The device settings report: the settings elements of every device on the plot become rows
    /// of the tabs of their classes (GetSettingsElements → ReportWriter.AddRow → WriteReport).
    /// </summary>
    public partial class CTCCGraph
    {
        /// <summary>
        /// The report tabs of the device classes, as each class describes itself.
        /// </summary>
        internal static Settings CreateSettings()
        {
            Settings settings = new Settings();
            settings.SettingsTable = new SettingsTabSubtype[]
            {
                CTCCGraph.CreateSettingsTab(), CFuse.CreateSettingsTab(), CRelay.GetSettings(),
                ThermalMagneticTripElement.GetSettings(), COverloadHeater.GetSettings(), COverloadRelayJam.GetSettings(),
                COverloadRelay50.GetSettings(), InlineOverloadRelay.GetSettings(), InlineOverload50.GetSettings(),
                InlineOverloadJam.GetSettings(), InlineOverloadAccel.GetSettings()
            };
            return settings;
        }

        /// <summary>
        /// Writes the settings report to ReportFileName. SettingsFileName (optional) is a saved
        /// Settings file (XML) choosing the tabs and columns; a workbook of the same name with the
        /// ".xls" extension beside it is the template whose named ranges are filled. Without it the
        /// tabs of the device classes are used and the report is written through OLE DB. Returns
        /// false when the report file is not replaced.
        /// </summary>
        public bool WriteSettingsReport(string ReportFileName, string SettingsFileName)
        {
            ReportWriter writer = new ReportWriter(ReportFileName, etap);
            Settings settings;
            if (string.IsNullOrEmpty(SettingsFileName))
            {
                settings = CreateSettings();
                if (!writer.ConfirmOverwrite()) return false;
            }
            else
            {
                using (Stream stream = File.OpenRead(SettingsFileName))
                {
                    settings = new XmlSerializer(typeof(Settings)).Deserialize(stream) as Settings;
                }
                if (!writer.SetXlsPathAndConfirm(SettingsFileName)) return false;
            }

            CalculationMode savedMode = m_CalculationMode;
            m_CalculationMode = CalculationMode.ExcelReport;
            try
            {
                SettingsTabSubtype projectTab = settings.FindByClassName(GetType().Name) ?? settings.FindByClassName("CTCCGraph");
                if (null != projectTab) writer.AddRow(projectTab, this);
                ArrayList devices = new ArrayList();
                foreach (CGraphElement element in GetGraphElements())
                {
                    element.GetSettingsElements(devices);
                }
                foreach (object device in devices)
                {
                    // a class without a tab of its own is reported on the tab of its nearest base class
                    for (Type type = device.GetType(); null != type; type = type.BaseType)
                    {
                        SettingsTabSubtype tab = settings.FindByClassName(type.Name);
                        if (null != tab)
                        {
                            writer.AddRow(tab, device);
                            break;
                        }
                    }
                }
                writer.WriteReport();
            }
            finally
            {
                m_CalculationMode = savedMode;
            }
            return true;
        }
    }
}
