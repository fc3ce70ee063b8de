using System.Drawing;
using System.Windows.Forms;

namespace LIBSDLL
{
    /// <summary>
    /// The warehouse editor's question for texts of an item (a new ID, or the texts of an item to edit): one labelled
    /// box a text, OK and Cancel.
    /// </summary>
    public class WarehouseItemEditor : Form
    {
        private readonly TextBox[] m_boxes;

        public WarehouseItemEditor(string title, string[] labels, string[] values)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            m_boxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + i * 28), Size = new Size(120, 20) });
                m_boxes[i] = new TextBox { Name = "value" + i, Text = values[i], Location = new Point(140, 12 + i * 28), Size = new Size(200, 20) };
                Controls.Add(m_boxes[i]);
            }
            int y = 20 + labels.Length * 28;
            Button ok = new Button { Name = "buttonOK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(184, y), Size = new Size(75, 23) };
            Button cancel = new Button { Name = "buttonCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(265, y), Size = new Size(75, 23) };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            ClientSize = new Size(352, y + 35);
        }

        /// <summary>The texts as given back with OK.</summary>
        public string[] Values
        {
            get
            {
                string[] values = new string[m_boxes.Length];
                for (int i = 0; i < values.Length; i++)
                    values[i] = m_boxes[i].Text;
                return values;
            }
        }

        /// <summary>Asks for the texts; null when cancelled.</summary>
        public static string[] Ask(IWin32Window owner, string title, string[] labels, string[] values)
        {
            using (WarehouseItemEditor editor = new WarehouseItemEditor(title, labels, values))
                return editor.ShowDialog(owner) == DialogResult.OK ? editor.Values : null;
        }
    }
}
