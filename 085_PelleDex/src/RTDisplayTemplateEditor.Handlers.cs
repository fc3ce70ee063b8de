using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PelleDex
{
    unsafe public partial class RTDisplayTemplateEditor
    {
        /// <summary>
        /// The message text for a string id. The host's string table sits behind the native help
        /// interface, which this assembly holds only as an opaque pointer, so the English text
        /// given with the id is the message.
        /// </summary>
        private string GetMessageString(uint id, string defaultText)
        {
            return defaultText;
        }//GetMessageString

        /// <summary>
        /// Writes the text boxes and the tag grid back into the template that is shown, the
        /// reverse of LoadValuesFromTemplate. A read-only editor writes nothing.
        /// </summary>
        private void SaveValuesIntoTemplate()
        {
            ElementTemplate t = this.lastTemplateLoaded;
            if ((null == t) || (!this.canEdit))
                return;
            this.inSaveOrLoad = true;
            t.description = this.textBoxTemplateDescription.Text;
            t.ClearTagList();
            foreach (DataGridViewRow row in this.dataGridViewTags.Rows)
            {
                if (!row.IsNewRow)
                    t.AddOrUpdateTag(TagForRow(row));
            }//for each tag row, hidden ones included
            t.onlineFormTitle = this.textBoxDialogTitle.Text;
            // The size text is read the way the Size converter wrote it; text that does not
            // convert keeps the stored size.
            try
            {
                object size = TypeDescriptor.GetConverter(typeof(Size)).ConvertFromString(this.textBoxInitialSize.Text);
                if (size is Size)
                    t.initialSize = (Size)size;
            }
            catch (Exception) { }
            t.xamlFile = this.textBoxXamlPath.Text;
            t.referencedAssemblies = this.textBoxAssemblies.Text;
            this.inSaveOrLoad = false;
        }//SaveValuesIntoTemplate

        /// <summary>
        /// The element types the library knows, one entry a type, from its templates.
        /// </summary>
        private ElementGidEntry[] KnownElementTypes()
        {
            List<ElementGidEntry> types = new List<ElementGidEntry>();
            if (null != this.templateData)
            {
                foreach (ElementTemplate item in this.templateData.Items)
                {
                    if ((!String.IsNullOrEmpty(item.elementType)) && (!types.Exists(e => e.gid == item.elementTypeGid && e.name == item.elementType)))
                    {
                        ElementGidEntry entry = new ElementGidEntry();
                        entry.name = item.elementType;
                        entry.gid = item.elementTypeGid;
                        types.Add(entry);
                    }
                }
            }
            return types.ToArray();
        }//KnownElementTypes

        /// <summary>
        /// A template without an element type gets one: the type of the gid the editor is
        /// filtered by, else the one the user picks. Returns true when the type was set here.
        /// </summary>
        private bool ValidateTemplateType(ElementTemplate t)
        {
            if ((null == t) || (!String.IsNullOrEmpty(t.elementType)) || (!this.canEdit))
                return false;
            ElementGidEntry[] types = KnownElementTypes();
            ElementGidEntry filtered = Array.Find(types, e => e.gid == this.gidsToDisplay);
            if ((this.gidsToDisplay != 0) && (null != filtered))
            {
                t.elementType = filtered.name;
                t.elementTypeGid = filtered.gid;
            }//if the editor is for one type
            else if (types.Length > 0)
            {
                using (TemplateTypePicker picker = new TemplateTypePicker())
                {
                    picker.helpInterface = this.helpInterface;
                    picker.elementTypes = types;
                    picker.elemTemplate = t;
                    picker.ShowDialog(this);
                }
            }//else ask
            bool typeSet = !String.IsNullOrEmpty(t.elementType);
            if (typeSet)
                this.haveAlteredSomething = true;
            return typeSet;
        }//ValidateTemplateType

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Help is the host's: it is reached through the native help interface, an opaque
            // pointer here, so without one there is nothing to show.
            if (null == this.helpInterface)
                return;
        }//buttonHelp_Click

        /// <summary>
        /// Copies the current template, its grid edits included, under a unique name, and makes
        /// the copy current.
        /// </summary>
        private void buttonCopyTemplate_Click(object sender, EventArgs e)
        {
            this.SaveValuesIntoTemplate();
            ElementTemplate source = this.lastTemplateLoaded;
            if ((null == source) || (null == this.templateData))
                return;
            ElementTemplate copy = new ElementTemplate(source);
            copy.templateName = this.templateData.UniqueName(source.templateName, this.TemplateID.MaxInputLength);
            copy = this.templateData.AddOrUpdateTemplate(copy);
            this.haveAlteredSomething = true;
            DataGridViewRow row = AddTemplateAsRow(copy);
            this.dataGridViewTemplates.CurrentCell = row.Cells[this.TemplateID.Index];
        }//buttonCopyTemplate_Click

        /// <summary>
        /// Copies the current tag row under a unique variable name and adds it to the grid.
        /// </summary>
        private void buttonCopyTag_Click(object sender, EventArgs e)
        {
            DataGridViewRow curRow = this.dataGridViewTags.CurrentRow;
            if ((null == curRow) || (curRow.IsNewRow))
                return;
            TagTemplate copy = TagForRow(curRow);
            List<string> names = new List<string>();
            foreach (DataGridViewRow row in this.dataGridViewTags.Rows)
            {
                if (!row.IsNewRow)
                    names.Add(row.GetStringValue(this.ColumnTagVarName));
            }
            copy.varName = StringUtils.UniqueName(copy.varName, names.ToArray(), Int32.MaxValue);
            DataGridViewRow newRow = AddTagAsRow(copy);
            this.haveAlteredSomething = true;
            this.dataGridViewTags.CurrentCell = newRow.Cells[this.ColumnTagVarName.Index];
        }//buttonCopyTag_Click

        /// <summary>
        /// Opens the template's XAML file in the program the system gives for it.
        /// </summary>
        private void buttonXamlEdit_Click(object sender, EventArgs e)
        {
            string xamlPath = this.textBoxXamlPath.Text;
            if (null != this.templateData)
                xamlPath = this.templateData.FillOutPath(xamlPath);
            if (System.IO.File.Exists(xamlPath))
                System.Diagnostics.Process.Start(xamlPath);
        }//buttonXamlEdit_Click
    }//class RTDisplayTemplateEditor
}
