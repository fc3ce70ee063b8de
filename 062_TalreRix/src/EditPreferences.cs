using System;
using System.Windows.Forms;

namespace TalreRix
{
    /// <summary>
    /// The Options dialog: a property grid over the TalreRix component, whose descriptors record
    /// each edit through AddChange. Apply hands the pending edits to the host, F1 asks it for help.
    /// </summary>
    public class EditPreferences : Form
    {
        private readonly TalreRix m_Owner;
        internal PropertyGrid m_Grid;
        internal Button m_OK, m_Cancel, m_Apply;

        public EditPreferences(TalreRix owner)
        {
            m_Owner = owner;
            Text = "Options";
            ClientSize = new System.Drawing.Size(520, 560);
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;
            m_Grid = new PropertyGrid { Dock = DockStyle.Fill, PropertySort = PropertySort.CategorizedAlphabetical };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            m_OK = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 260, Top = 6 };
            m_Cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Left = 345, Top = 6 };
            m_Apply = new Button { Name = "btnApply", Text = "Apply", Left = 430, Top = 6 };
            m_Apply.Click += delegate { m_Owner.Apply(); };
            buttons.Controls.AddRange(new Control[] { m_OK, m_Cancel, m_Apply });
            Controls.Add(m_Grid);
            Controls.Add(buttons);
            AcceptButton = m_OK;
            CancelButton = m_Cancel;
            HelpRequested += delegate(object s, HelpEventArgs e) { m_Owner.OnHelp(); e.Handled = true; };
            m_Grid.SelectedObject = m_Owner;
        }
    }
}
