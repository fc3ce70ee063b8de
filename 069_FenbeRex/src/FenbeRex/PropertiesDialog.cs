using System.ComponentModel;
using System.Windows.Forms;

namespace FenbeRex
{
    /// <summary>
    /// Edits the properties of a graph element that carry [Editable] in a property grid; the
    /// grid writes each change straight into the element.
    /// </summary>
    public class PropertiesDialog : Form
    {
        private readonly PropertyGrid m_Grid = new PropertyGrid();
        private readonly Button m_Close = new Button();

        public PropertiesDialog(object Element)
        {
            Text = Element != null ? Element.GetType().Name : string.Empty;
            StartPosition = FormStartPosition.CenterParent;
            m_Grid.Dock = DockStyle.Fill;
            m_Grid.BrowsableAttributes = new AttributeCollection(new EditableAttribute(true));
            m_Grid.SelectedObject = Element;
            m_Close.Text = "OK";
            m_Close.Dock = DockStyle.Bottom;
            m_Close.DialogResult = DialogResult.OK;
            AcceptButton = m_Close;
            Controls.Add(m_Grid);
            Controls.Add(m_Close);
        }
    }
}
