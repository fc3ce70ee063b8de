/*
 * Runs the interactive side of the template editor: a grid of element templates and, for the
 * selected template, a grid of its tags plus layout fields. Each template row keeps its
 * ElementTemplate object in the TemplateArrayIndex cell, so entering a row looks it up (creating
 * one for a fresh row), saves the previous template's values and loads the new one's tags and
 * fields. The haveAlteredSomething flag records edits and drives the prompts on OK and Cancel.
 * While controls are filled programmatically, inSaveOrLoad suppresses change handling. Cell
 * validation keeps template names unique, tag names unique and word-only, and range columns
 * numeric.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CSDBAccess;


namespace PelleDex
{
    unsafe public partial class RTDisplayTemplateEditor : Form, ITagResolver
    {
        /// <summary>
        /// Built in the constructor as ^\w+$, so a tag name must be one or more word characters and
        /// nothing else; an empty name fails the match too.
        /// </summary>
        private Regex varNamePattern;
        /// <summary>
        /// Holds only ':'; ResolveTag splits enum: and enu: format strings on it.
        /// </summary>
        private char[] tagFormatSeparator;
        /// <summary>
        /// Size reported by the test form after the last XAML test, or 0,0 when there is none; the
        /// Set Initial Size button copies it into the text box.
        /// </summary>
        private Size lastChangedSize;
        /// <summary>
        /// Caption of the Set Initial Size button, captured on the first test so it can be restored
        /// after the button has shown a '&lt;= size' caption.
        /// </summary>
        private string originalSetInitialSizeButtonText;

        /// <summary>
        /// Called when this row is entered in the row.
        /// </summary>
        private void dataGridViewTemplates_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // RowEnter supplies a real row index, so the row is taken directly from Rows.
            DataGridViewRow curRow = dataGridViewTemplates.Rows[e.RowIndex];
            ElementTemplate template = null;
            // The placeholder new row gets no template; template stays null, which clears the
            // right-hand panel and disables the editing buttons.
            if (!curRow.IsNewRow)
                template = MakeSureRowHasTemplate(curRow);
            // Only moving to a different template saves and reloads; re-entering the same
            // template's row leaves the tag grid and its pending edits alone.
            if (template != this.lastTemplateLoaded)
            {
                // Order matters: the panel still shows the old template's values, so they are
                // written back before LoadValuesFromTemplate overwrites them and moves
                // lastTemplateLoaded.
                SaveValuesIntoTemplate();
                LoadValuesFromTemplate(template);
            }//if row changed
            // Editing is enabled only while a real template row is current.
            EnableButtons(!curRow.IsNewRow);
        }//dataGridViewTemplates_RowEnter

        /// <summary>
        /// Called when the row has been added in the UI itself.
        /// </summary>
        private void dataGridViewTemplates_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The row being typed into is the current row; it gets its template created and
            // uniquely named, then the panel is loaded from it.
            DataGridViewRow curRow = dataGridViewTemplates.CurrentRow;
            ElementTemplate template = MakeSureRowHasTemplate(curRow);
            LoadValuesFromTemplate(template);
        }//dataGridViewTemplates_UserAddedRow

        /// <summary>
        /// Hooked so we can allow being altered.
        /// </summary>
        private void dataGridViewTemplates_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Deleting the placeholder row needs no prompt; for a real row the user must confirm,
            // and on yes its template is removed from templateData before the grid drops the row.
            DataGridViewRow row = e.Row;
            if ((row != null) && (!row.IsNewRow))
            {
                if (!AskRemoveTemplateRow(row))
                {
                    // A no answer cancels the delete and the row stays.
                    e.Cancel = true;
                }//if it fails.
            }//if it isn't new
        }//dataGridViewTemplates_UserDeletingRow

        /// <summary>
        /// Called when the value is changed in the grid -- so we can mark that we need to save the data.
        /// </summary>
        private void dataGridViewTemplates_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name column is handled, and changes made while loading or saving are
            // ignored so that filling the grid is not counted as an edit.
            if ((e.RowIndex >= 0) && (!inSaveOrLoad) && (e.ColumnIndex == this.TemplateID.Index))
            {
                DataGridViewRow curRow = dataGridViewTemplates.Rows[e.RowIndex];
                ElementTemplate template = TemplateForRow(curRow);
                if ((template != null) && (curRow != null))
                {
                    // When ValidateTemplateType returns true, the panel is reloaded from
                    // lastTemplateLoaded at the end of this handler.
                    bool wasFirstTag = ValidateTemplateType(template);
                    string templateName = curRow.GetStringValue(this.TemplateID);
                    // Only a real change of name marks the data altered and refreshes the
                    // current-template caption.
                    if (templateName != template.templateName)
                    {
                        template.templateName = templateName;
                        this.haveAlteredSomething = true;
                        this.labelCurrentTemplate_Update();
                    }//if name changed.
                    if (wasFirstTag)
                        LoadValuesFromTemplate(this.lastTemplateLoaded);
                }//if we have template and row
            }//valid grid index.
        }//dataGridViewTemplates_CellValueChanged

        /// <summary>
        /// The text in the cell is used to find templates by name.  We clear away any previous templates
        /// to set template info, so only call this column validate for the name column.
        /// </summary>
        private void dataGridViewTemplates_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The placeholder row is not validated, so leaving it empty does not trap focus.
            if ((e.RowIndex >= 0) && (!dataGridViewTemplates.Rows[e.RowIndex].IsNewRow))
            {
                if (e.ColumnIndex == this.TemplateID.Index)
                {
                    bool validText = false;
                    // Should not be blank
                    string testName = e.FormattedValue.ToString().Trim();
                    validText = ((!String.IsNullOrEmpty(testName)));
                    // Should be unique
                    if (validText)
                    {
                        // A name already in the set is allowed only when it belongs to this row's
                        // own template, so confirming an unchanged name passes. Example: with rows
                        // 'A' and 'B', typing 'A' into row B finds A's template, which differs
                        // from B's, so the edit is cancelled.
                        ElementTemplate testTemplate = templateData.FindByName(testName);
                        ElementTemplate prevTemplate = TemplateForRow(dataGridViewTemplates.Rows[e.RowIndex]);
                        validText = ((testTemplate == null) || (testTemplate == prevTemplate));
                    }//if not blank
                    // If everything checks out, we can clear any errors.
                    if (validText)
                        dataGridViewTemplates.Rows[e.RowIndex].ErrorText = string.Empty;
                    else
                    {
                        // Cancelling keeps focus in the cell until the name is fixed; the error
                        // text appears on the row.
                        e.Cancel = true;
                        dataGridViewTemplates.Rows[e.RowIndex].ErrorText = GetMessageString(GlobalConstants.IDS_NULLMSG_TEMPLATES_UNIQUE, "Templates must have unique names");
                    }//else we have a problem.
                }
            }//valid row index
        }//dataGridViewTemplates_CellValidating
        //=====================================================================

        private DataGridViewRow AddTemplateAsRow(ElementTemplate t)
        {
            // The row is built detached, with cells matching the grid's columns, so both values
            // are set before it joins the grid.
            DataGridViewRow retVal = new DataGridViewRow();
            retVal.CreateCells(dataGridViewTemplates);

            retVal.SetStringValue(this.TemplateID, t.templateName);
            DataGridViewColumn arrayIndex = this.TemplateArrayIndex;
            // The hidden column stores the ElementTemplate object itself; TemplateForRow reads it
            // back by type.
            retVal.Cells[arrayIndex.Index].Value = t;

            // Rows added from code do not raise UserAddedRow, so loading existing templates
            // creates no new ones.
            dataGridViewTemplates.Rows.Add(retVal);
            return retVal;
        }//AddTemplateAsRow

        private DataGridViewRow AddTagAsRow(TagTemplate t)
        {
            // Same pattern as AddTemplateAsRow, with every column filled from the tag by
            // LoadTagIntoRow.
            DataGridViewRow retVal = new DataGridViewRow();
            retVal.CreateCells(this.dataGridViewTags);

            LoadTagIntoRow(t, retVal);
            dataGridViewTags.Rows.Add(retVal);

            return retVal;
        }//AddTagAsRow

        /// <summary>
        /// If we already have a template, find it, otherwise create one.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private ElementTemplate MakeSureRowHasTemplate(DataGridViewRow row)
        {
            // Returns null only for a null row; any other row leaves with a template in its hidden
            // cell.
            ElementTemplate retVal = null;
            if (row != null)
            {
                retVal = TemplateForRow(row);
                // No stored template means the user just typed this row in, so a new
                // ElementTemplate is created and registered in the set.
                if (retVal == null)
                {
                    retVal = new ElementTemplate();
                    string templateName = row.GetStringValue(this.TemplateID);
                    // The typed name is made unique within templateData, limited to the name
                    // column's 25-character input length, and written back so grid and template
                    // agree.
                    templateName = templateData.UniqueName(templateName, this.TemplateID.MaxInputLength);
                    retVal.templateName = templateName;
                    row.SetStringValue(this.TemplateID, templateName);

                    // The instance returned by the set is the one stored in the row, so later
                    // lookups reach the object templateData holds.
                    retVal = templateData.AddOrUpdateTemplate(retVal);

                    // Creating a template is itself a change that OK or Cancel will ask about.
                    this.haveAlteredSomething = true;
                    DataGridViewColumn arrayIndex = this.TemplateArrayIndex;
                    row.Cells[arrayIndex.Index].Value = retVal;
                }
                else
                    this.ValidateTemplateType(retVal);
            }//if we have a row
            return retVal;
        }//MakeSureRowHasTemplate

        private void LoadValuesFromTemplate(ElementTemplate t)
        {
            // Filling controls raises their change events; the flag is saved here and restored at
            // the end so that loading never marks the data altered.
            bool savedState = this.haveAlteredSomething;
            // While set, the generic change handler, the template-name handler and the filter
            // handler all do nothing.
            this.inSaveOrLoad = true;

            string descriptionStr = string.Empty;
            // A null template clears every field and the tag grid, as happens for the placeholder
            // row.
            if (null != t)
                descriptionStr = t.description;
            this.textBoxTemplateDescription.Text = descriptionStr;

            // Suspend layout, load data, resume layout.
            dataGridViewTags.SuspendLayout();

            // Tag rows are rebuilt from t.Tags; anything still edited in the grid is lost unless
            // SaveValuesIntoTemplate ran first.
            this.dataGridViewTags.Rows.Clear();
            if (null != t)
            {
                TagTemplate[] tags = t.Tags;
                for (int i = 0; i < tags.Length; ++i)
                {
                    AddTagAsRow(tags[i]);
                }//for each tag
            }//if we have an element template
            // A sort chosen by the user is reapplied in the same direction, since rows are added
            // in the template's own order.
            if (null != this.dataGridViewTags.SortedColumn)
            {
                ListSortDirection nextDir = ((this.dataGridViewTags.SortOrder == SortOrder.Ascending) ? ListSortDirection.Ascending : ListSortDirection.Descending);
                this.dataGridViewTags.Sort(this.dataGridViewTags.SortedColumn, nextDir);
            }
            // The filter box keeps its text across templates, so the fresh rows are filtered
            // straight away.
            FilterTags();

            this.dataGridViewTags.ResumeLayout();
            //---
            string dialogTitle = string.Empty;
            Size dialogSize = new Size(0, 0);
            Size resizeableSize = dialogSize;
            string xaml = string.Empty;
            string assemblies = string.Empty;
            if (null != t)
            {
                dialogTitle = t.onlineFormTitle;
                dialogSize = t.initialSize;
                xaml = t.xamlFile;
                assemblies = t.referencedAssemblies;
            }//if template
            // The Size goes through its TypeConverter, giving text such as '800, 600'; a null
            // template yields the 0,0 size.
            string initSize = System.ComponentModel.TypeDescriptor.GetConverter(dialogSize).ConvertToString(dialogSize);

            Size newEmptySize = new Size(0, 0);
            // A size captured by an earlier XAML test belongs to the previous template, so it is
            // dropped and the button returns to its original caption, disabled.
            this.lastChangedSize = newEmptySize;
            if (!String.IsNullOrEmpty(this.originalSetInitialSizeButtonText))
                this.buttonSetInitialSize.Text = this.originalSetInitialSizeButtonText;
            this.buttonSetInitialSize.Enabled = false;

            this.textBoxDialogTitle.Text = dialogTitle;
            this.textBoxInitialSize.Text = initSize;
            this.textBoxXamlPath.Text = xaml;
            this.textBoxAssemblies.Text = assemblies;
            this.textBoxXamlTestResults.Text = string.Empty;

            // Set only after the controls are filled; the caption update and EnableButtons that
            // follow read it.
            this.lastTemplateLoaded = t;
            this.labelCurrentTemplate_Update();
            this.EnableButtons(t != null);

            // Restore state
            this.inSaveOrLoad = false;
            // Restores the value saved on entry, discarding any changes flagged while loading.
            this.haveAlteredSomething = savedState;
        }//LoadValuesFromTemplate

        /// <summary>
        /// Returns true when the row may go; a null or placeholder row is allowed without a prompt.
        /// </summary>
        private bool AskRemoveTemplateRow(DataGridViewRow row)
        {
            bool retVal = true;
            if ((row != null) && (!row.IsNewRow))
            {
                // Text and title are looked up by ID, the English strings being the fallback.
                retVal = ShowYesNoMessageBox("Are you sure you want to delete this row?", GlobalConstants.IDS_NULLMSG_DELETE_TEMPLATE_Q, "Delete Online Viewer template?", GlobalConstants.IDS_NULLMSG_DELETE_TEMPLATE);
                if (retVal)
                {
                    ElementTemplate template = TemplateForRow(row);
                    // On yes the template leaves the set at once; the grid row itself is removed
                    // by the caller or by the grid.
                    if (null != template)
                        templateData.Remove(template);
                    this.haveAlteredSomething = true;
                }//if removed from template
            }//if we have a row
            return retVal;
        }//AskRemoveTemplateRow


        /// <summary>
        /// Tags live only in the grid here, so a yes just marks the data altered and the row's
        /// removal is the deletion.
        /// </summary>
        private bool AskRemoveTagRow(DataGridViewRow row)
        {
            bool retVal = true;
            if ((row != null) && (!row.IsNewRow))
            {
                // Prompt anyway
                retVal = ShowYesNoMessageBox("Are you sure you want to delete this row?", GlobalConstants.IDS_NULLMSG_DELETE_TAG_Q, "Delete tag?", GlobalConstants.IDS_NULLMSG_DELETE_TAG);
                if (retVal)
                {
                    this.haveAlteredSomething = true;
                }//if no problem
            }//if we have a row
            return retVal;
        }//AskRemoveTagRow

        /// <summary>
        /// Returns null when the hidden cell holds no ElementTemplate, as for a row the user typed
        /// in before MakeSureRowHasTemplate ran.
        /// </summary>
        private ElementTemplate TemplateForRow(DataGridViewRow row)
        {
            ElementTemplate retVal = null;
            DataGridViewCell arrayIndex = row.Cells[this.TemplateArrayIndex.Index];
            if (typeof(ElementTemplate).IsInstanceOfType(arrayIndex.Value))
                retVal = (ElementTemplate)arrayIndex.Value;
            return retVal;
        }//TemplateForRow

        /// <summary>
        /// Builds a new, detached TagTemplate from the cells on each call; changing it affects
        /// neither the grid nor any template.
        /// </summary>
        private TagTemplate TagForRow(DataGridViewRow row)
        {
            // Would be cleaner with a constructor for TagTemplate like RTTemplateData.TagElement(DataGridViewRow)
            TagTemplate retVal = new TagTemplate();
            retVal.varName = row.GetStringValue(this.ColumnTagVarName);
            retVal.isMapped = row.GetBoolValue(this.ColumnTagMap);
            retVal.isSle = row.GetBoolValue(this.ColumnTagIsSLE);
            retVal.description = row.GetStringValue(this.ColumnTagDescription);
            retVal.deviceUnits = row.GetStringValue(this.ColumnTagUnits);
            retVal.ioType = row.GetStringValue(this.ColumnTagIO);
            retVal.tagType = row.GetStringValue(this.ColumnTagType);
            retVal.fMultiplier = row.GetStringValue(this.ColumnTagMultiplier);
            retVal.openValue = row.GetStringValue(this.ColumnOpenValue);
            retVal.closeValue = row.GetStringValue(this.ColumnCloseValue);
            retVal.rangeMin = row.GetStringValue(this.ColumnRangeMin);
            retVal.rangeAlarmLow = row.GetStringValue(this.ColumnRangeAlarmLow);
            retVal.rangeWarnLow = row.GetStringValue(this.ColumnRangeWarnLow);
            retVal.rangeSetpoint = row.GetStringValue(this.ColumnRangeSetpoint);
            retVal.rangeWarnHigh = row.GetStringValue(this.ColumnRangeWarnHigh);
            retVal.rangeAlarmHigh = row.GetStringValue(this.ColumnRangeAlarmHigh);
            retVal.rangeMax = row.GetStringValue(this.ColumnRangeMax);
            retVal.testValue = row.GetStringValue(this.ColumnTagTestVal);
            retVal.securityCat = row.GetStringValue(this.ColumnTagSecurityCat);
            // The composite flag survives only when the IO type allows composite tags, so a
            // checked box on another IO type reads back as false.
            retVal.tagIsComposite = row.GetBoolValue(this.ColumnTagIsComposite) && TagTemplate.CanBeComposite(retVal.ioType);
            retVal.tagCompositeText = row.GetStringValue(this.ColumnTagCompositeText);
            return retVal;
        }//TagForRow
//---------------------------------------------------------------------------------------------------

        private void FilterTags()
        {
            // This method filters tags based on the filter string, and also needs to reset the currently selected row.  This can be difficult,
            // because when we hide the last seen row, .NET tries to find a valid row. Instead, we'll try to be smart about it.
            DataGridViewRow goodSelectedRow = dataGridViewTags.CurrentRow;
            // Matching is a case-insensitive substring test on name, description or units; 'temp'
            // shows a tag described as 'Oven Temperature'.
            string filterStr = this.textBoxFilterTags.Text.Trim();
            bool noFilter = String.IsNullOrEmpty(filterStr);
            // Show or hide.
            foreach (DataGridViewRow tagRow in this.dataGridViewTags.Rows)
            {
                // The placeholder row is never hidden.
                if (!tagRow.IsNewRow)
                {
                    if (noFilter)
                        tagRow.Visible = true;
                    else
                    {
                        // TagForRow is used here only to read the three text cells.
                        TagTemplate tag = TagForRow(tagRow);
                        bool isVisible = ((tag.varName.IndexOf(filterStr, StringComparison.InvariantCultureIgnoreCase) >= 0) || 
                            (tag.description.IndexOf(filterStr, StringComparison.InvariantCultureIgnoreCase) >= 0) || 
                            (tag.deviceUnits.IndexOf(filterStr, StringComparison.InvariantCultureIgnoreCase) >= 0));
                        tagRow.Visible = isVisible;
                    }//else filter.
                }//if not a new row
            }//for each row.
            // Reset the selection
            if ((null == goodSelectedRow) || (!goodSelectedRow.Visible))
                dataGridViewTags.CurrentCell = dataGridViewTags.FirstDisplayedCell;
            else if (!goodSelectedRow.Displayed)    
                dataGridViewTags.FirstDisplayedCell = dataGridViewTags.CurrentCell;
            // Update the filter and UI state
            int visibleCount = dataGridViewTags.Rows.GetRowCount(DataGridViewElementStates.Visible);
            // Each count drops one for the placeholder row: 4 of 10 tags matching gives 5 visible
            // rows out of 11 and the label 'Filter (4/10):'.
            if (visibleCount > 0)
                this.labelFilter.Text = String.Format("Filter ({0}/{1}):", visibleCount - 1, dataGridViewTags.RowCount - 1);
            else
                this.labelFilter.Text = "Filter:";
            // Copy and delete depend on the current tag row, which the selection reset above may
            // have moved.
            EnableButtons(this.lastTemplateLoaded != null);
        }//FilterTags

        /// <summary>
        /// The inverse of TagForRow: writes every tag field into the row's cells, both for existing
        /// tags and as defaults for a new row.
        /// </summary>
        private void LoadTagIntoRow(TagTemplate tag, DataGridViewRow row)
        {
            row.SetStringValue(this.ColumnTagVarName, tag.varName);
            DataGridViewCheckBoxColumn isMapped = this.ColumnTagMap;
            row.Cells[isMapped.Index].Value = tag.isMapped;
            DataGridViewCheckBoxColumn isSle = this.ColumnTagIsSLE;
            row.Cells[isSle.Index].Value =  tag.isSle;
            row.SetStringValue(this.ColumnTagDescription, tag.description);
            row.SetStringValue(this.ColumnTagUnits, tag.deviceUnits);
            row.SetStringValue(this.ColumnTagIO, tag.ioType);
            row.SetStringValue(this.ColumnTagType, tag.tagType);
            row.SetStringValue(this.ColumnTagMultiplier, tag.fMultiplier);
            row.SetStringValue(this.ColumnOpenValue, tag.openValue);
            row.SetStringValue(this.ColumnCloseValue, tag.closeValue);
            row.SetStringValue(this.ColumnRangeMin, tag.rangeMin);
            row.SetStringValue(this.ColumnRangeAlarmLow, tag.rangeAlarmLow);
            row.SetStringValue(this.ColumnRangeWarnLow, tag.rangeWarnLow);
            row.SetStringValue(this.ColumnRangeSetpoint, tag.rangeSetpoint);
            row.SetStringValue(this.ColumnRangeWarnHigh, tag.rangeWarnHigh);
            row.SetStringValue(this.ColumnRangeAlarmHigh, tag.rangeAlarmHigh);
            row.SetStringValue(this.ColumnRangeMax, tag.rangeMax);
            row.SetStringValue(this.ColumnTagTestVal, tag.testValue);
            row.SetStringValue(this.ColumnTagSecurityCat, tag.securityCat);
            // Same composite rule as TagForRow, so a box can show checked only for an IO type
            // where CanBeComposite is true.
            bool isComposite = (tag.tagIsComposite && TagTemplate.CanBeComposite(tag.ioType));
            DataGridViewCheckBoxColumn isCompositeColumn = this.ColumnTagIsComposite;
            row.Cells[isCompositeColumn.Index].Value = isComposite;
            row.SetStringValue(this.ColumnTagCompositeText, tag.tagCompositeText);
        }//LoadTagIntoRow


        /// <summary>
        /// Asks a yes/no question and returns true if the user answered yes.
        /// </summary>
        private bool ShowYesNoMessageBox(string text, uint textId, string title, uint titleId)
        {
            // Each ID is resolved to a string, with the English text passed in as the default.
            title = GetMessageString(titleId, title);
            text = GetMessageString(textId, text);
            // Button2 makes No the default, so pressing Enter declines.
            return (System.Windows.Forms.MessageBox.Show(text, title, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes);
        }//ShowYesNoMessageBox

        private void labelCurrentTemplate_Update()
        {
            ElementTemplate t = this.lastTemplateLoaded;
            if (t != null)
            {
                // Caption combines the template's name with its element type in parentheses.
                this.labelCurrentTemplate.Text = String.Format("{0} ({1})", t.templateName, t.elementType);
            }//if we have a last template loaded
            else
            {
                this.labelCurrentTemplate.Text = string.Empty;
            }//else no template.
        }//labelCurrentTemplate_Update

        //=====================================================================

        private void RTDisplayTemplateEditor_Load(object sender, EventArgs e)
        {
            // Keeps the tag and layout side at least 475 pixels wide.
            this.splitContainer1.Panel2MinSize = 475;
            this.labelCurrentTemplate_Update();
        }//RTDisplayTemplateEditor_Load

        /// <summary>
        /// If we need to prompt the user, do it here.
        /// </summary>
        private void RTDisplayTemplateEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // OK and Cancel set canClose; when the user declines their prompt it stays false and
            // the close is stopped here.
            if (! this.canClose)
                e.Cancel = true;
        }//RTDisplayTemplateEditor_FormClosing

        /// <summary>
        /// This is called when the user has changed something on the form. haveAlteredSomething should
        /// be forced to true, and the form updated accordingly.
        /// </summary>
        private void RTDisplayTemplateEditor_genericChange(object sender, EventArgs e)
        {
            // Text box changes made by LoadValuesFromTemplate are ignored; only user edits count.
            if (!this.inSaveOrLoad)
            {
                //---
                this.haveAlteredSomething = true;  // Obviously!
                // Button states are rechecked; the XAML edit and test buttons depend on whether
                // the path now in the box names an existing file.
                EnableButtons(this.lastTemplateLoaded != null);
            }//if not for save/load
        }//RTDisplayTemplateEditor_genericChange

        private void buttonDeleteTemplate_Click(object sender, EventArgs e)
        {
            // Button route for deleting a template: AskRemoveTemplateRow drops it from the set
            // after confirmation, then the grid row is removed here.
            DataGridViewRow curRow = this.dataGridViewTemplates.CurrentRow;
            if ((curRow != null) && (!curRow.IsNewRow))
            {
                if (AskRemoveTemplateRow(curRow))
                    dataGridViewTemplates.Rows.Remove(curRow);
            }//if we have a row
        }//buttonDeleteTemplate_Click

        private void buttonHideTemplatePanel_Click(object sender, EventArgs e)
        {
            // Toggles the template list panel and flips the button caption to match.
            if (this.splitContainer1.Panel1Collapsed)
            {
                this.splitContainer1.Panel1Collapsed = false;
                this.buttonHideTemplatePanel.Text = "Hide";
            }//if collapsed
            else
            {
                this.splitContainer1.Panel1Collapsed = true;
                this.buttonHideTemplatePanel.Text = "Show";
            }//if visible
            this.labelCurrentTemplate_Update();
        }//buttonHideTemplatePanel_Click

        private void buttonDeleteTag_Click(object sender, EventArgs e)
        {
            // Only a real current tag row can be deleted, and only after confirmation.
            DataGridViewRow curRow = this.dataGridViewTags.CurrentRow;
            if ((curRow != null) && (!curRow.IsNewRow))
            {
                if (AskRemoveTagRow(curRow))
                    dataGridViewTags.Rows.Remove(curRow);
            }//if we have a row
        }//buttonDeleteTag_Click

        private void buttonEditComposite_Click(object sender, EventArgs e)
        {
        }//buttonEditComposite_Click

        private void buttonSetInitialSize_Click(object sender, EventArgs e)
        {
            // Puts the size captured by the last XAML test into the text box in the same converter
            // format used on load; its TextChanged handler then marks the data altered.
            System.ComponentModel.TypeConverter sizeConverter = System.ComponentModel.TypeDescriptor.GetConverter(this.lastChangedSize);
            this.textBoxInitialSize.Text = sizeConverter.ConvertToString(this.lastChangedSize);
        }//buttonSetInitialSize_Click

        ///<summary>
        ///Allows the user to browse for a xaml file to use for testing.
        ///</summary>
        private void buttonXamlBrowse_Click(object sender, EventArgs e)
        {
            // FillOutPath expands the stored path so the dialog opens in the file's folder.
            string xamlPath = this.textBoxXamlPath.Text;
            ElementTemplateSet templateData = this.templateData;
            if (null != templateData)
                xamlPath = templateData.FillOutPath(xamlPath);
            OpenFileDialog fileDialog = new OpenFileDialog();
            // With no path, the dialog starts in the template set's own folder.
            if (false == String.IsNullOrEmpty(xamlPath))
                fileDialog.InitialDirectory = Path.GetDirectoryName(xamlPath);
            
            else
                fileDialog.InitialDirectory = templateData.GetTemplateFilePath();
            fileDialog.FileName = xamlPath;
            // Two filter pairs: XAML files first, then all files.
            fileDialog.Filter = "XAML files|*.xaml|All Files|*.*||";
            // Only a chosen file whose name differs case-sensitively from the current text
            // replaces it.
            if ((fileDialog.ShowDialog(this) == DialogResult.OK)  && (String.Compare(this.textBoxXamlPath.Text, fileDialog.FileName) != 0))
            {
                this.textBoxXamlPath.Text = fileDialog.FileName;
                this.haveAlteredSomething = true;
            }//if new xaml file
        }//buttonXamlBrowse_Click

        ///<summary>
        ///Online Viewer Templates can be tested in an instance of online viewer from the editor itself.
        ///</summary>
        private void buttonXamlTest_Click(object sender, EventArgs e)
        {
            // Remember the original button text
            if (String.IsNullOrEmpty(this.originalSetInitialSizeButtonText))
                this.originalSetInitialSizeButtonText = this.buttonSetInitialSize.Text;
            // Clears earlier output; LogMessage appends to this box while the test runs.
            this.textBoxXamlTestResults.Text = String.Empty;

            // Saves the panel into lastTemplateLoaded first so the test uses unsaved edits, such
            // as a just-typed XAML path or assembly list.
            this.SaveValuesIntoTemplate();
            ElementTemplate template = this.lastTemplateLoaded;
            if (null != template)
            {
                string xamlPath = template.xamlFile;
                ElementTemplateSet templateData = this.templateData;
                if (null != templateData)
                    xamlPath = templateData.FillOutPath(xamlPath);
                //---
                OnlineForm dlg = new OnlineForm();
                // With this editor as resolver, tags in the XAML are answered by ResolveTag from
                // the test values, and the calls are logged in the results box.
                dlg.verbose = true;
                dlg.titleFormatText = this.lastTemplateLoaded.onlineFormTitle;
                dlg.xamlFilePath = xamlPath;
                dlg.additionalAssemblies = lastTemplateLoaded.referencedAssemblies;
                dlg.resolver = this;

                // A zero width or height means no initial size was set, and the test form keeps
                // its default size.
                if (this.lastTemplateLoaded.initialSize.Width != 0 && this.lastTemplateLoaded.initialSize.Height != 0)
                {
                    dlg.Size = this.lastTemplateLoaded.initialSize;
                }

                // Modal: the editor waits for the test form to close, then reads the size it last
                // had.
                dlg.ShowDialog(this);
                // A non-zero width means the test form reported a size; it is offered on the Set
                // Initial Size button, for example '<= 1024, 768'.
                if (dlg.lastChangedSize.Width != 0)
                {
                    this.lastChangedSize = dlg.lastChangedSize;
                    System.ComponentModel.TypeConverter sizeConverter = System.ComponentModel.TypeDescriptor.GetConverter(dlg.lastChangedSize);
                    string sizeStr = sizeConverter.ConvertToString(dlg.lastChangedSize);
                    this.buttonSetInitialSize.Text = String.Format("<= {0}", sizeStr);
                    // Follows the browse button, so the offer stays disabled when editing is not
                    // allowed.
                    this.buttonSetInitialSize.Enabled = (this.buttonXamlBrowse.Enabled);
                }//if we have a new size
                else
                {
                    // No size reported: any earlier offer is withdrawn and the button caption
                    // restored.
                    Size newEmptySize = new Size(0, 0);
                    this.lastChangedSize = newEmptySize;
                    this.buttonSetInitialSize.Text = this.originalSetInitialSizeButtonText;
                    this.buttonSetInitialSize.Enabled = false;
                }//else no new size
            }//if we have a template
        }//buttonXamlTest_Click

        //=====================================================================

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Reset on every press so an earlier declined prompt does not block this one.
            canClose = true;
            // Saved before the flag is checked so edits still in the panel reach the template
            // first.
            this.SaveValuesIntoTemplate();

            if ((haveAlteredSomething) && (this.canEdit))
            {
                // Asks only when confirmation is enabled; with m_confirmChanges false, altered
                // data is accepted without a prompt, and answering No keeps the dialog open.
                bool giveUp = ((this.m_confirmChanges) && (!ShowYesNoMessageBox("This action will permanently overwrite the Online Viewer template library with the changes that you have made.  Do you want to continue?", GlobalConstants.IDS_NULLMSG_SAVE_CHANGES_Q, "Save changes?", GlobalConstants.IDS_NULLMSG_TEMPLATE_EDITOR)));
                if (giveUp)
                    canClose = false;
            }//if have altered something

            if (canClose)
            {
                // Set here because the OK button carries no DialogResult of its own.
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }//if we can close
        }//buttonOK_Click

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // The Cancel button has DialogResult Cancel, so the form closes after this handler
            // unless FormClosing finds canClose false.
            canClose = true;
            if ((haveAlteredSomething) && (this.canEdit))
            {
                // Same rule as OK: the prompt appears only for altered, editable data with
                // confirmation enabled.
                bool giveUp = ((this.m_confirmChanges) && (!ShowYesNoMessageBox("Are you sure you want to discard the changes that you have made in the editor?", GlobalConstants.IDS_NULLMSG_CANCEL_CHANGES_Q, "Cancel changes?", GlobalConstants.IDS_NULLMSG_CANCEL_CHANGES)));
                if (giveUp)
                    canClose = false;
            }//if have altered something and can edit

            if (canClose)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }//if we can close
        }//buttonCancel_Click

        //=====================================================================
//--------------------
        private void dataGridViewTags_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // A new tag row only marks a change; its starting values come from
            // DefaultValuesNeeded.
            this.haveAlteredSomething = true;
        }//dataGridViewTags_UserAddedRow

        private void dataGridViewTags_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataGridViewRow row = e.Row;
            if ((row != null) && (!row.IsNewRow))
            {
                // A no answer cancels the delete keyed in the grid.
                if (!this.AskRemoveTagRow(row))
                    e.Cancel = true;
            }//if (row != null.)
        }//dataGridViewTags_UserDeletingRow

        private void dataGridViewTags_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // Fills the placeholder row from a default-constructed TagTemplate as the user starts
            // a new tag.
            TagTemplate t = new TagTemplate();
            LoadTagIntoRow(t, e.Row);
        }//dataGridViewTags_DefaultValuesNeeded

        private void dataGridViewTags_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits check box and combo box edits at once, so CellValueChanged fires on the
            // click itself rather than when the cell is left.
            if (this.dataGridViewTags.IsCurrentCellDirty)
                this.dataGridViewTags.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }//dataGridViewTags_CurrentCellDirtyStateChanged

        private void dataGridViewTags_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = this.dataGridViewTags.Rows[e.RowIndex];
                // A combo cell shows its drop-down button only while it is current; CellLeave
                // hides it again.
                if (typeof(DataGridViewComboBoxCell).IsInstanceOfType(row.Cells[e.ColumnIndex]))
                {
                    ((DataGridViewComboBoxCell)row.Cells[e.ColumnIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                }//if combo box cell
                
            }//if we have a valid row
        }//dataGridViewTags_CellEnter


        private void dataGridViewTags_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // For combo box columns, automatically switch to not show the drop-down button.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = this.dataGridViewTags.Rows[e.RowIndex];
                if (typeof(DataGridViewComboBoxCell).IsInstanceOfType(row.Cells[e.ColumnIndex]))
                {
                    ((DataGridViewComboBoxCell)row.Cells[e.ColumnIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }//if combo box cell

            }//if we have a valid row
        }//dataGridViewTags_CellLeave


            private void dataGridViewTags_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
            {
                // The placeholder row is skipped, as in the template grid.
                if ((e.RowIndex >= 0) && (!dataGridViewTags.Rows[e.RowIndex].IsNewRow))
                {
                    if (e.ColumnIndex == this.ColumnTagVarName.Index)
                    {
                        // Should be unique
                        bool validText = false;
                        string testName = e.FormattedValue.ToString().Trim();
                        // After trimming, a name must match the word pattern and then differ from
                        // every other real row.
                        validText = varNamePattern.IsMatch(testName);
                        if (validText)
                        {
                            // Check versus other tags.
                            foreach (DataGridViewRow row in this.dataGridViewTags.Rows)
                            {
                                if ((!row.IsNewRow) && (row.Index != e.RowIndex))
                                {
                                    string otherVar = row.GetStringValue(this.ColumnTagVarName);
                                    // Comparison is case-sensitive, so 'Flow' and 'flow' may both
                                    // exist.
                                    if (String.Compare(testName, otherVar) == 0)
                                    {
                                        validText = false;
                                        break;
                                    }//if matches.
                                }//if not new row or cur row.
                            }//for each row.
                        }//if matches pattern
                        // If everything checks out, we can clear any errors.
                        if (validText)
                            dataGridViewTags.Rows[e.RowIndex].ErrorText = string.Empty;
                        else
                        {
                            e.Cancel = true;
                            dataGridViewTags.Rows[e.RowIndex].ErrorText = GetMessageString(GlobalConstants.IDS_NULLMSG_TAGS_UNIQUE, "Tags must have unique names composed of characters in the set [A-Za-z0-9_]");
                        }//else we have a problem.
                    }//if variable name
                    //---
                    else if ((e.ColumnIndex == this.ColumnTagMultiplier.Index) || (e.ColumnIndex == this.ColumnRangeMin.Index) ||
                        (e.ColumnIndex == this.ColumnRangeAlarmLow.Index) || (e.ColumnIndex == this.ColumnRangeWarnLow.Index) ||
                        (e.ColumnIndex == this.ColumnRangeSetpoint.Index) || (e.ColumnIndex == this.ColumnRangeWarnHigh.Index) ||
                        (e.ColumnIndex == this.ColumnRangeAlarmHigh.Index) || (e.ColumnIndex == this.ColumnRangeMax.Index))
                    {
                        // Should be a valid number.
                        string formattedStr = e.FormattedValue.ToString().Trim();
                        double testVal = 0.0;
                        // Blank is rejected; the rest must parse as a double under the current
                        // culture's rules.
                        bool validText = ((!String.IsNullOrEmpty(formattedStr)) && (Double.TryParse(formattedStr, out testVal)));
                        // If everything checks out, we can clear any errors.
                        if (validText)
                            dataGridViewTags.Rows[e.RowIndex].ErrorText = string.Empty;
                        else
                        {
                            e.Cancel = true;
                            dataGridViewTags.Rows[e.RowIndex].ErrorText = GetMessageString(GlobalConstants.IDS_NULLMSG_TAGS_NUMBERS, "Entry must be a floating point number.");
                        }//else.
                    }//float columns
                    //---
                    else if ((e.ColumnIndex == this.ColumnOpenValue.Index) || (e.ColumnIndex == this.ColumnCloseValue.Index))
                    {
                        // Should be a valid integer.
                        string formattedStr = e.FormattedValue.ToString().Trim();
                        int testVal = 0;
                        // Open and close values must be whole numbers: '1' passes, '1.0' fails.
                        bool validText = ((!String.IsNullOrEmpty(formattedStr)) && (Int32.TryParse(formattedStr, out testVal)));
                        // If everything checks out, we can clear any errors.
                        if (validText)
                            dataGridViewTags.Rows[e.RowIndex].ErrorText = string.Empty;
                        else
                        {
                            e.Cancel = true;
                            dataGridViewTags.Rows[e.RowIndex].ErrorText = GetMessageString(GlobalConstants.IDS_NULLMSG_TAGS_INTEGERS, "Entry must be an integer number.");
                        }//else.
                    }//digital columns



                }//valid row index
            }//dataGridViewTags_CellValidating
//--------------------
            private void dataGridViewTags_CellValueChanged(object sender, DataGridViewCellEventArgs e)
            {
                if ((e.RowIndex >= 0) && (!dataGridViewTags.Rows[e.RowIndex].IsNewRow))
                {
                    // Switching to an IO type that cannot be composite unchecks the composite box.
                    if (e.ColumnIndex == this.ColumnTagIO.Index)
                    {
                        DataGridViewRow row = dataGridViewTags.Rows[e.RowIndex];
                        // IO Type changing.  Check the IsComposite flag
                        string newIO = row.GetStringValue(this.ColumnTagIO);
                        if (!TagTemplate.CanBeComposite(newIO))
                        {
                            DataGridViewCheckBoxColumn isCompositeColumn = this.ColumnTagIsComposite;
                            row.Cells[isCompositeColumn.Index].Value = false;
                        }//if we shouldn't be composite.
                        this.haveAlteredSomething = true;
                    }//if IO Type changed.
                    else
                    {
                        this.haveAlteredSomething = true;
                    }//else some other column.
                }//valid grid index.
                // Runs for every change, so button states follow each edit.
                EnableButtons(this.lastTemplateLoaded != null);
            }//dataGridViewTags_CellValueChanged

            private void dataGridViewTags_RowEnter(object sender, DataGridViewCellEventArgs e)
            {
                // Copy and delete depend on which tag row is current.
                EnableButtons(this.lastTemplateLoaded != null);
            }//dataGridViewTags_RowEnter

            private void textBoxFilterTags_TextChanged(object sender, EventArgs e)
            {
                // During a load, LoadValuesFromTemplate runs FilterTags itself.
                if (!this.inSaveOrLoad)
                {
                    this.dataGridViewTags.SuspendLayout();
                    FilterTags();
                    this.dataGridViewTags.ResumeLayout();
                }//filter iff not for save/load (otherwise, both sides could wipe each other out).
            }//textBoxFilterTags_TextChanged



        //=====================================================================


//---------------------
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose; base.Dispose sits in finally so
            // it runs even if that throws.
            if (disposing)
            {
                try
                {
                    // Dispose of managed objects.
                    if (components != null)
                        components.Dispose();
                }//try
                finally
                {
                    base.Dispose(disposing);
                }//finally
            }//if (disposing) _  dispose of managed objects.
            else
            {
                // This occurs when we're garbage collected by
                // our host, and the host doesn't call Dispose(...).
                base.Dispose(disposing);
            }//else...finalizer.
        }//Dispose
    }//class RTDisplayTemplateEditor
}//namespace PelleDex
