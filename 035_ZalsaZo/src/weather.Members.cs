using System;
using System.Windows.Forms;

namespace ZalsaZo
{
    public partial class Weather
    {
        // The source kinds a meter's WeatherDialog entry records (TemperatureType, HumidityType).
        private const string SourceFile = "File", SourceLibrary = "Library", SourceXml = "XML", SourceWeb = "Web";

        /// <summary>Shows the first meter's weather forecast sources.</summary>
        private void Weather_Load(object sender, EventArgs e)
        {
            patternLibName = m_parent != null ? m_parent.patternLibName : string.Empty;
            if (trainingDataList == null || m_metersToTrainListCount == 0 || trainingDataList[0] == null)
            {
                radioButtonTempProfLib.Checked = true;
                radioButtonHumProfLib.Checked = true;
                return;
            }
            TrainingData td = trainingDataList[0];
            SetSource(td.weatherTemperatureType, td.weatherTemperatureName, true);
            SetSource(td.weatherHumidityType, td.weatherHumidityName, false);
        }

        private void SetSource(string type, string name, bool temperature)
        {
            TextBox box;
            RadioButton radio;
            if (type == SourceFile) { box = temperature ? textBoxTempFileName : textBoxHumFileName; radio = temperature ? radioButtonTempFile : radioButtonHumFile; }
            else if (type == SourceXml) { box = temperature ? textBoxTempXMLName : textBoxHumXMLName; radio = temperature ? radioButtonTempXML : radioButtonHumXML; }
            else if (type == SourceWeb) { box = temperature ? textBoxTempWebURL : textBoxHumWebURL; radio = temperature ? radioButtonTempWeb : radioButtonHumWeb; }
            else { box = temperature ? textBoxTempPatternName : textBoxHumProfileName; radio = temperature ? radioButtonTempProfLib : radioButtonHumProfLib; }
            box.Text = name ?? string.Empty;
            radio.Checked = true;
            // Checking an option that was already checked raises no CheckedChanged.
            if (temperature)
                tempPatName = box.Text;
            else
                humPatName = box.Text;
        }

        private string SourceType(bool temperature)
        {
            if (temperature ? radioButtonTempFile.Checked : radioButtonHumFile.Checked) return SourceFile;
            if (temperature ? radioButtonTempXML.Checked : radioButtonHumXML.Checked) return SourceXml;
            if (temperature ? radioButtonTempWeb.Checked : radioButtonHumWeb.Checked) return SourceWeb;
            return SourceLibrary;
        }

        /// <summary>
        /// Takes the chosen sources into every meter of the list and into the parent; the web
        /// sources take the URL as typed.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (radioButtonTempWeb.Checked) tempPatName = textBoxTempWebURL.Text;
            if (radioButtonHumWeb.Checked) humPatName = textBoxHumWebURL.Text;
            if (string.IsNullOrEmpty(tempPatName))
            {
                toolStripStatusLabel1.Text = "Select the temperature forecast.";
                return;
            }
            for (int i = 0; trainingDataList != null && i < m_metersToTrainListCount; i++)
            {
                TrainingData td = trainingDataList[i];
                td.weatherTemperatureName = tempPatName;
                td.weatherTemperatureType = SourceType(true);
                td.weatherHumidityName = humPatName ?? string.Empty;
                td.weatherHumidityType = SourceType(false);
                td.tempId = tempPatName;
                td.humId = humPatName ?? string.Empty;
            }
            if (m_parent != null)
            {
                m_parent.tempPatName = tempPatName;
                m_parent.humPatName = humPatName;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private unsafe void buttonTempProfLib_Click(object sender, EventArgs e)
        {
            string name = PatternPicker.Pick(patternLibName, helpInterface);
            if (name != null)
            {
                textBoxTempPatternName.Text = name;
                tempPatName = name;
                radioButtonTempProfLib.Checked = true;
            }
        }

        private unsafe void buttonHumLib_Click(object sender, EventArgs e)
        {
            string name = PatternPicker.Pick(patternLibName, helpInterface);
            if (name != null)
            {
                textBoxHumProfileName.Text = name;
                humPatName = name;
                radioButtonHumProfLib.Checked = true;
            }
        }

        private unsafe void buttonHelp_Click(object sender, EventArgs e)
        {
            // Help is the host's, behind the native help interface (an opaque pointer here).
            if (helpInterface == null)
                return;
        }
    }
}
