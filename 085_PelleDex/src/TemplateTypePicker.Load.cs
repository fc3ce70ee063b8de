using System;

namespace PelleDex
{
    public partial class TemplateTypePicker
    {
        /// <summary>The element types offered; the list shows a copy of each.</summary>
        public ElementGidEntry[] elementTypes;

        /// <summary>
        /// Fills the list with the element types and selects the template's own type, if it has one.
        /// </summary>
        private void TemplateTypePicker_Load(object sender, EventArgs e)
        {
            comboBox1.Items.Clear();
            if (null == elementTypes)
                return;
            foreach (ElementGidEntry entry in elementTypes)
            {
                int index = comboBox1.Items.Add(new ElementGidEntry(entry));
                if ((null != elemTemplate) && (entry.gid == elemTemplate.elementTypeGid) && (entry.name == elemTemplate.elementType))
                    comboBox1.SelectedIndex = index;
            }
            if ((comboBox1.SelectedIndex < 0) && (comboBox1.Items.Count > 0))
                comboBox1.SelectedIndex = 0;
        }
    }
}
