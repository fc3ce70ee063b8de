using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;

namespace ZalsaZo
{
    public partial class ProfileLibraryEditorEx
    {
        /// <summary>The pattern library whose patterns the profile cells name.</summary>
        public void SetPatternLibrary(CPatternLibrary_CLR patternLibrary)
        {
            this.patternLib = patternLibrary;
        }

        /// <summary>
        /// Shows the profiles, one sector row each (deleted ones left out), and loads the first.
        /// With append the profiles are added to those shown (an import).
        /// </summary>
        private void SetDataInternal(ArrayList data, bool append)
        {
            if (!append || this.profileArray == null)
            {
                this.profileArray = (data != null) ? data : new ArrayList();
                this.gridSector.Rows.Clear();
                this.lastProfileLoaded = null;
                data = this.profileArray;
            }
            else
            {
                this.profileArray.AddRange(data);
            }
            DataGridViewRow first = null;
            foreach (ObveRio.CLoadProfileData p in data)
            {
                if (p.IsDeleted())
                    continue;
                DataGridViewRow row = this.AddProfileAsRow(p);
                if (first == null)
                    first = row;
            }
            if (first != null)
            {
                this.gridSector.CurrentCell = first.Cells[0];
                if (this.lastProfileLoaded != ProfileForRow(first))
                    this.LoadValuesFromProfile(ProfileForRow(first));
            }
            this.EnableButtons(first != null);
        }

        /// <summary>
        /// Shows a profile in the tabs, the reverse of SaveValuesIntoProfile: the month grid
        /// (inherited entries in italics), the variations, the weather grid, the holidays, the
        /// growth curve types and, for a composite sector, its components.
        /// </summary>
        private void LoadValuesFromProfile(ObveRio.CLoadProfileData profile)
        {
            bool savedInSaveOrLoad = this.inSaveOrLoad;
            this.inSaveOrLoad = true;
            this.lastProfileLoaded = profile;
            for (int month = 0; month < 12; month++)
            {
                for (int day = 0; day < 7; day++)
                    this.FormatCell(profile, month, day, true);
                this.loadTableRows[month].Cells[6].Value = (profile != null) ? this.FormatFloat(profile.GetLoadVariation(month, true), 2) : string.Empty;
                this.loadTableRows[month].Cells[9].Value = (profile != null) ? this.FormatFloat(profile.GetLoadVariation(month, false), 2) : string.Empty;
                this.FormatWeatherCell(profile, month, true, true);
                this.FormatWeatherCell(profile, month, false, true);
                this.weatherTableRows[month].Cells[3].Value = (profile != null) ? this.FormatFloat(profile.GetWeatherVariation(month), 2) : string.Empty;
            }
            this.gridHolidays.Rows.Clear();
            this.gridTypes.Rows.Clear();
            this.gridYearFactor.Rows.Clear();
            if (profile != null)
            {
                for (int i = 0; i < profile.NumHolidays(); i++)
                {
                    if (profile.IsHolidayDeleted(i))
                        continue;
                    DataGridViewRow row = new DataGridViewRow();
                    row.CreateCells(this.gridHolidays);
                    this.gridHolidays.Rows.Add(row);
                    this.LoadHolidayIntoRow(row, profile, i, true, true);
                }
                // The row gets its values before it joins the grid: Mono's Rows.Add(values) sets them
                // after, raising CellValueChanged, which .NET does not for a row added in code.
                foreach (KeyValuePair<string, ObveRio.CProfileSector> type in profile.m_ProfileTypeList)
                {
                    DataGridViewRow typeRow = new DataGridViewRow();
                    typeRow.CreateCells(this.gridTypes, type.Key, type.Value.m_strDescription);
                    this.gridTypes.Rows.Add(typeRow);
                }
                this.ShowCompositeTab(profile.m_sectorType == 2, profile);
            }
            this.btnDeleteTypes.Enabled = this.gridTypes.Rows.Count > 0;
            this.btnInsert1Item.Enabled = this.gridTypes.Rows.Count > 0;
            this.inSaveOrLoad = savedInSaveOrLoad;
        }

        /// <summary>
        /// Shows holiday index of the profile in a holiday row: its name (with setName), its next
        /// date, its pattern (with setPattern) and, hidden, the date to sort by and the index.
        /// </summary>
        private unsafe void LoadHolidayIntoRow(DataGridViewRow row, ObveRio.CLoadProfileData profile, int index, bool setName, bool setPattern)
        {
            if (row == null || profile == null || index < 0)
                return;
            string name = profile.GetHolidayDescription(index) ?? string.Empty;
            if (setName)
            {
                DataGridViewComboBoxCell nameCell = row.Cells[0] as DataGridViewComboBoxCell;
                if (nameCell != null && !nameCell.Items.Contains(name))
                    nameCell.Items.Add(name);
                row.Cells[0].Value = name;
                if (this.m_holidayIsUsed != null && this.m_holidayIsUsed.ContainsKey(name))
                    this.m_holidayIsUsed[name] = true;
            }
            DateTime from = this.m_showHolidaysFromCurrentDate ? DateTime.Today : new DateTime(DateTime.Today.Year, 1, 1);
            ushort year = (ushort)from.Year;
            byte month = (byte)from.Month;
            byte day = (byte)from.Day;
            if (profile.GetHolidayNextOccurance(index, &year, &month, &day))
            {
                DateTime date = new DateTime(year, month, day);
                row.Cells[1].Value = date.ToShortDateString();
                row.Cells[3].Value = date;
            }
            else
            {
                row.Cells[1].Value = string.Empty;
                row.Cells[3].Value = DateTime.MinValue;
            }
            if (setPattern)
            {
                string pattern = profile.GetHolidayPattern(index) ?? string.Empty;
                DataGridViewComboBoxCell patternCell = row.Cells[2] as DataGridViewComboBoxCell;
                if (patternCell != null && !patternCell.Items.Contains(pattern))
                    patternCell.Items.Add(pattern);
                row.Cells[2].Value = pattern;
            }
            row.Cells[4].Value = index;
        }

        /// <summary>
        /// An error text for a sector name that is empty or used by another row (names compare
        /// without case); empty when the name is valid.
        /// </summary>
        private string IsProfileNameValid(string name, int rowIndex)
        {
            if (string.IsNullOrEmpty(name))
                return "Sectors must have a name.";
            foreach (DataGridViewRow row in this.gridSector.Rows)
            {
                if (!row.IsNewRow && row.Index != rowIndex && row.Cells[0].Value != null
                    && string.Compare(row.Cells[0].Value.ToString().Trim(), name, StringComparison.OrdinalIgnoreCase) == 0)
                    return "Sectors must have unique names.";
            }
            return string.Empty;
        }

        /// <summary>
        /// Asks a yes/no question; true if the user answers yes. The ids name the host's message
        /// and title strings (behind the native help interface); the English texts below stand
        /// for them.
        /// </summary>
        private bool ShowYesNoMessageBox(uint textId, uint titleId)
        {
            string text, title;
            switch (textId)
            {
                case 1627425754u: text = "This action will permanently overwrite the profile library with the changes that you have made.  Do you want to continue?"; title = "Save changes?"; break;
                case 1627425756u: text = "Are you sure you want to discard the changes that you have made in the editor?"; title = "Cancel changes?"; break;
                case 1627425758u: text = "Are you sure you want to delete this sector?"; title = "Delete sector?"; break;
                case 1627425760u: text = "Are you sure you want to delete this holiday?"; title = "Delete holiday?"; break;
                default: text = "Do you want to continue?"; title = string.Empty; break;
            }
            return MessageBox.Show(this, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// Reads the profiles of an export file (ProfileData with LordelinSectorProfile elements)
        /// and adds those whose sector names are new.
        /// </summary>
        private unsafe void ImportXmlFile(string fileName)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(fileName);
                ArrayList imported = new ArrayList();
                foreach (XmlElement e in doc.GetElementsByTagName("LordelinSectorProfile"))
                {
                    string name = e.GetAttribute("ID");
                    if (!string.IsNullOrEmpty(this.IsProfileNameValid(name, -1)))
                        continue;
                    imported.Add(ReadProfile(e));
                }
                if (imported.Count > 0)
                {
                    this.SetDataInternal(imported, true);
                    this.haveAlteredSomething = true;
                }
            }
            catch (XmlException eXML)
            {
                XMLFileDialogs.ShowXmlException(eXML, fileName, this.helpInterface);
            }
        }

        private static int Attr(XmlElement e, string name)
        {
            int value;
            return int.TryParse(e.GetAttribute(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private static float AttrF(XmlElement e, string name)
        {
            float value;
            return float.TryParse(e.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0f;
        }

        /// <summary>One profile from its LordelinSectorProfile element, as CLoadProfileData.WriteXml writes it.</summary>
        private static ObveRio.CLoadProfileData ReadProfile(XmlElement e)
        {
            ObveRio.CLoadProfileData p = new ObveRio.CLoadProfileData();
            p.SzalsaZoName(e.GetAttribute("ID"));
            p.SetSectorDataType((ushort)Attr(e, "SectorDatatype"));
            p.SetSectorType((ushort)Attr(e, "SectorType"));
            foreach (XmlNode node in e.ChildNodes)
            {
                XmlElement c = node as XmlElement;
                if (c == null)
                    continue;
                int month = Attr(c, "Month");
                switch (c.Name)
                {
                    case "Description": p.SetDescription(c.InnerText); break;
                    case "LoadPattern": p.SetLoadPattern(month, Attr(c, "Day"), c.GetAttribute("Pattern")); break;
                    case "LoadVariation":
                        p.SetLoadVariation(month, true, AttrF(c, "WeekdayValue"));
                        p.SetLoadVariation(month, false, AttrF(c, "WeekendValue"));
                        break;
                    case "TemperaturePattern": p.SetTempPattern(month, c.GetAttribute("Pattern")); break;
                    case "HumidityPattern": p.SetHumidPattern(month, c.GetAttribute("Pattern")); break;
                    case "WeatherVariation": p.SetWeatherVariation(month, AttrF(c, "Value")); break;
                    case "HolidayPattern":
                        XmlElement h = c["LordelinHoliday"];
                        if (h != null)
                        {
                            int index = p.AddHoliday();
                            p.SetHolidayStruct(index, new ObveRio.LordelinHoliday((uint)Attr(h, "Type"), (ushort)Attr(h, "Year"), (byte)Attr(h, "Month"), (byte)Attr(h, "Day"), h.GetAttribute("Description")));
                            p.SetHolidayPattern(index, c.GetAttribute("Pattern"));
                        }
                        break;
                }
            }
            p.SetAltered();
            return p;
        }

        private void gridHolidays_ComboBoxSelectionChanged(object sender, EventArgs e)
        {
            // A pick in a holiday combo box is committed at once, so CellValueChanged updates
            // the profile and the date.
            if (this.gridHolidays.IsCurrentCellDirty)
                this.gridHolidays.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>The % seasonal columns (6 and 9) take numbers from -100 to 100.</summary>
        private void gridSingleYear_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 6 && e.ColumnIndex != 9)
                return;
            this.ValidateVariation(this.gridSingleYear, e);
        }

        private void gridWeather_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex != 3)
                return;
            this.ValidateVariation(this.gridWeather, e);
        }

        private void ValidateVariation(DataGridView grid, DataGridViewCellValidatingEventArgs e)
        {
            float value;
            string text = e.FormattedValue.ToString().Trim();
            if (!float.TryParse(text, out value) || value < this.minVariation || value > this.maxVariation)
            {
                e.Cancel = true;
                grid.Rows[e.RowIndex].ErrorText = string.Format("Entry must be a number from {0} to {1}.", this.minVariation, this.maxVariation);
            }
            else
            {
                grid.Rows[e.RowIndex].ErrorText = string.Empty;
            }
        }

        /// <summary>A component pick or share of a composite sector updates its list and the total.</summary>
        private void gridComposite_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.inSaveOrLoad || e.RowIndex < 0 || e.RowIndex >= 5 || this.lastProfileLoaded == null)
                return;
            List<ObveRio.CCompositeSector> list = new List<ObveRio.CCompositeSector>();
            int total = 0;
            for (int i = 0; i < 5 && i < this.gridComposite.Rows.Count; i++)
            {
                DataGridViewRow row = this.gridComposite.Rows[i];
                if (row.Cells[0].Value == null || string.IsNullOrEmpty(row.Cells[0].Value.ToString()))
                    continue;
                int percent = 0;
                if (row.Cells[1].Value != null)
                    int.TryParse(row.Cells[1].Value.ToString(), out percent);
                ObveRio.CCompositeSector component = new ObveRio.CCompositeSector();
                component.m_sectorId = row.Cells[0].Value.ToString();
                component.m_percent = percent;
                list.Add(component);
                total += percent;
            }
            this.lastProfileLoaded.m_compositeList = list;
            this.lastProfileLoaded.SetAltered();
            if (this.gridComposite.Rows.Count > 5)
                this.gridComposite.Rows[5].Cells[1].Value = total;
            this.haveAlteredSomething = true;
        }

        /// <summary>The selected growth curve's year factors fill the year grid.</summary>
        private void gridTypes_SelectionChanged(object sender, EventArgs e)
        {
            this.gridYearFactor.Rows.Clear();
            ObveRio.CProfileSector sector;
            DataGridViewRow current = this.gridTypes.CurrentRow;
            if (this.lastProfileLoaded == null || current == null || current.Cells[0].Value == null
                || !this.lastProfileLoaded.m_ProfileTypeList.TryGetValue(current.Cells[0].Value.ToString(), out sector))
                return;
            this.chkSameValue.Checked = sector.m_bSamePQScaling;
            List<int> years = new List<int>(sector.m_yearFactorList.Keys);
            years.Sort();
            foreach (int year in years)
                this.gridYearFactor.Rows.Add(year.ToString(), this.FormatFloat(sector.m_yearFactorList[year].m_dbFactor, 2));
            this.btnDeleteYear.Enabled = this.gridYearFactor.Rows.Count > 0;
        }

        /// <summary>Insert is offered once a whole number of years is typed.</summary>
        private void txtEntries_TextChanged(object sender, EventArgs e)
        {
            int count;
            this.btnInsertItems.Enabled = this.gridTypes.CurrentRow != null && int.TryParse(this.txtEntries.Text, out count) && count > 0;
        }

        /// <summary>Adds as many years, after the last one, as the entries box says.</summary>
        private void btnInsertItems_Click(object sender, EventArgs e)
        {
            int count;
            if (!int.TryParse(this.txtEntries.Text, out count) || count <= 0)
                return;
            for (int i = 0; i < count; i++)
                this.btnInsert1Item_Click(sender, e);
        }

        /// <summary>A year's factor edited in the grid is stored in the selected growth curve.</summary>
        private void gridYear_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ObveRio.CProfileSector sector;
            DataGridViewRow row = this.gridYearFactor.Rows[e.RowIndex];
            DataGridViewRow type = this.gridTypes.CurrentRow;
            if (this.lastProfileLoaded == null || type == null || type.Cells[0].Value == null || row.Cells[0].Value == null
                || !this.lastProfileLoaded.m_ProfileTypeList.TryGetValue(type.Cells[0].Value.ToString(), out sector))
                return;
            int year;
            float factor = 0f;
            if (!int.TryParse(row.Cells[0].Value.ToString(), out year))
                return;
            if (row.Cells[1].Value != null)
                float.TryParse(row.Cells[1].Value.ToString(), out factor);
            sector.UpdateYearFactor(year, factor);
            this.haveAlteredSomething = true;
        }

        /// <summary>Years are whole numbers and factors are numbers.</summary>
        private void gridYear_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string text = e.FormattedValue.ToString().Trim();
            int year;
            float factor;
            bool valid = e.ColumnIndex == 0 ? int.TryParse(text, out year) : (string.IsNullOrEmpty(text) || float.TryParse(text, out factor));
            this.gridYearFactor.Rows[e.RowIndex].ErrorText = valid ? string.Empty : "Entry must be a number.";
            e.Cancel = !valid;
        }

        private unsafe void btnHelp_Click(object sender, EventArgs e)
        {
            // Help is the host's, behind the native help interface (an opaque pointer here).
            if (this.helpInterface == null)
                return;
        }
    }
}
