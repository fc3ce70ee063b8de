using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ZalsaZo
{
    public partial class Training
    {
        /// <summary>
        /// Fills the dialog from the host's weather meters and the first meter's settings: the
        /// meter names, method, flags, load source (sector, external file or historical data) and
        /// weather sources.
        /// </summary>
        private unsafe void Training_Load(object sender, EventArgs e)
        {
            tempTagsList = new Hashtable();
            tempTypesList = new Hashtable();
            humTagsList = new Hashtable();
            if (m_lfInterface != null)
            {
                foreach (string[] meter in m_lfInterface->GetWeatherMeters(false))
                {
                    tempTagsList[meter[0]] = meter[1];
                    tempTypesList[meter[0]] = meter.Length > 2 ? meter[2] : string.Empty;
                    foreach (ComboBox box in new ComboBox[] { comboBoxTempMeterId, comboBoxOnlineTempMeterIds, comProfileOnlineAssociatedTempSource })
                        box.Items.Add(meter[0]);
                }
                foreach (string[] meter in m_lfInterface->GetWeatherMeters(true))
                {
                    humTagsList[meter[0]] = meter[1];
                    foreach (ComboBox box in new ComboBox[] { comboBoxHumMeterId, comboBoxOnlineHumMeterIds, comProfileOnlineAssociatedHumSource })
                        box.Items.Add(meter[0]);
                }
            }
            List<string> names = new List<string>();
            for (int i = 0; i < m_metersToTrainListCount; i++)
                names.Add(trainingDataList[i].meterName);
            textBoxMeters.Text = string.Join(", ", names.ToArray());
            if (m_metersToTrainListCount == 0)
                return;
            TrainingData td = trainingDataList[0];
            int method = comboBoxMethods.Items.IndexOf(td.method);
            comboBoxMethods.SelectedIndex = method >= 0 ? method : 0;
            checkBoxPatternRec.Checked = td.patternRec;
            checkBoxLoadWeather.Checked = td.LoadWx;
            radioButtonPandQ.Checked = td.meterType == "PandQ";
            radioButtonP.Checked = td.meterType != "PandQ";
            textBoxNumMonths.Text = string.IsNullOrEmpty(td.numMonthsData) ? "4" : td.numMonthsData;
            textBoxNumWeeks.Text = td.numWeeksData;
            if (td.dataType == "ExternalData")
            {
                radioButtonProfileExternalData.Checked = true;
                ShowExternalOptions();
                textBoxProfileExternalName.Text = td.externalFileName;
            }
            else if (td.dataType == "HistoricalData" || string.IsNullOrEmpty(td.dataType))
            {
                radioButtonMeteredLoadData.Checked = true;
                TurnOnHistoricalOptions();
                radioButtonTempMeteredData.Checked = !td.historicalTempUserDefined;
                radioButtonTempProfLib.Checked = td.historicalTempUserDefined;
                SelectItem(td.historicalTempUserDefined ? null : comboBoxTempMeterId, td.tempId);
                // Humidity is optional: a source is chosen only when the meter has one.
                if (!string.IsNullOrEmpty(td.humId))
                {
                    radioButtonMeteredData.Checked = !td.historicalHumUserDefined;
                    radioButtonHumProfLib.Checked = td.historicalHumUserDefined;
                    SelectItem(td.historicalHumUserDefined ? null : comboBoxHumMeterId, td.humId);
                }
                if (td.historicalTempUserDefined)
                    textBoxTempPatternName.Text = td.tempId;
                if (td.historicalHumUserDefined)
                    textBoxHumProfileName.Text = td.humId;
            }
            else
            {
                TurnOnUserDefinedOptions();
                textBoxSectorName.Text = td.sectorName;
            }
            // Selecting the meters to train is offered only when the host asks for it.
            textBoxMeters.Enabled = m_showSelection;
        }

        private static void SelectItem(ComboBox box, string item)
        {
            if (box == null)
                return;
            int index = box.Items.IndexOf(item);
            if (index >= 0)
                box.SelectedIndex = index;
        }

        /// <summary>
        /// The settings are complete: a method, a month count for pattern recognition, a sector
        /// for a user-defined sector, a file for external data, and for historical data the
        /// weeks and a temperature source.
        /// </summary>
        private bool ValidateSelections()
        {
            int number;
            if (comboBoxMethods.SelectedItem == null)
            {
                DisplayError("Select a training method.");
                return false;
            }
            if (checkBoxPatternRec.Checked && (!int.TryParse(textBoxNumMonths.Text, out number) || number < 1))
            {
                DisplayError("Enter the number of months of data.");
                return false;
            }
            if (radioButtonUserDefinedSector.Checked && string.IsNullOrEmpty(textBoxSectorName.Text.Trim()))
            {
                DisplayError("Select a sector profile.");
                return false;
            }
            if (radioButtonProfileExternalData.Checked && string.IsNullOrEmpty(textBoxProfileExternalName.Text.Trim()))
            {
                DisplayError("Select the external data file.");
                return false;
            }
            if (radioButtonMeteredLoadData.Checked)
            {
                if (!int.TryParse(textBoxNumWeeks.Text, out number) || number < 1)
                {
                    DisplayError("Enter the number of weeks of data.");
                    return false;
                }
                if ((radioButtonTempMeteredData.Checked && comboBoxTempMeterId.SelectedItem == null)
                    || (radioButtonTempProfLib.Checked && string.IsNullOrEmpty(textBoxTempPatternName.Text.Trim())))
                {
                    DisplayError("Select the temperature source.");
                    return false;
                }
                if ((radioButtonMeteredData.Checked && comboBoxHumMeterId.SelectedItem == null)
                    || (radioButtonHumProfLib.Checked && string.IsNullOrEmpty(textBoxHumProfileName.Text.Trim())))
                {
                    DisplayError("Select the humidity source.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>The month count is kept within 1 to 12.</summary>
        private void ChecktextBoxNumMonthsValues()
        {
            int months;
            if (!int.TryParse(textBoxNumMonths.Text, out months) || months < 1)
                months = 1;
            else if (months > 12)
                months = 12;
            textBoxNumMonths.Text = months.ToString();
        }

        /// <summary>Picks the sector profile from the profile library.</summary>
        private void buttonProfLib_Click(object sender, EventArgs e)
        {
            using (CProfileLibrary_CLR library = new CProfileLibrary_CLR(patternLibName))
            {
                string name = library.QuickPick();
                if (!string.IsNullOrEmpty(name))
                    textBoxSectorName.Text = name;
            }
        }

        private unsafe void buttonTempProfLib_Click(object sender, EventArgs e)
        {
            string name = PatternPicker.Pick(patternLibName, helpInterface);
            if (name != null)
                textBoxTempPatternName.Text = name;
        }

        private unsafe void buttonHumLib_Click(object sender, EventArgs e)
        {
            string name = PatternPicker.Pick(patternLibName, helpInterface);
            if (name != null)
                textBoxHumProfileName.Text = name;
        }

        private unsafe void buttonHelp_Click(object sender, EventArgs e)
        {
            // Help is the host's, behind the native help interface (an opaque pointer here).
            if (helpInterface == null)
                return;
        }
    }

    /// <summary>Picks a pattern of a pattern library in its editor, read-only.</summary>
    internal static unsafe class PatternPicker
    {
        /// <summary>The pattern selected when the editor was closed with OK, else null.</summary>
        internal static string Pick(string libraryFileName, IOTIHelpInterface* helpInterface)
        {
            CPatternLibrary_data_CLR library = new CPatternLibrary_data_CLR();
            library.SetPatternLibraryName(libraryFileName ?? string.Empty);
            library.HelpSource(helpInterface);
            library.ReadPatterns(null);
            using (PatternLibraryEditor editor = library.GetEditorDialog(false))
            {
                if (editor.ShowDialog() != DialogResult.OK || editor.LastPatternSelected() == null)
                    return null;
                return editor.LastPatternSelected().PatternID;
            }
        }
    }
}
