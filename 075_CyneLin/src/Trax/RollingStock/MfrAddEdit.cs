using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyneLin.Trax.RollingStock
{
    /// <summary>
    /// Adds or edits a manufacturer: name, reference, link and lock. OK is refused while the
    /// name is empty or, lower-cased, already in ExistingNames (its own name aside when editing).
    /// </summary>
    public class MfrAddEdit : Form
    {
        private readonly bool m_Add;
        private readonly string m_OrgName;
        private readonly bool m_EtapCreated;
        private TextBox NameTB;
        private TextBox RefTB;
        private TextBox LinkTB;
        private CheckBox LockedCKB;
        private Label ErrorLBL;
        private Button OkBTN;
        private Button CancelBTN;

        /// <summary>Names already used, lower-cased.</summary>
        public HashSet<string> ExistingNames = new HashSet<string>();

        public MfrAddEdit(bool Add, string Name, string Reference, string Link, bool EtapCreated, bool Locked)
        {
            m_Add = Add;
            m_OrgName = Name ?? string.Empty;
            m_EtapCreated = EtapCreated;
            InitializeComponent();
            NameTB.Text = m_OrgName;
            RefTB.Text = Reference;
            LinkTB.Text = Link;
            LockedCKB.Checked = Locked;
        }

        public void GetData(out string Name, out string Reference, out string Link, out bool EtapCreated, out bool Locked)
        {
            Name = NameTB.Text.Trim();
            Reference = RefTB.Text;
            Link = LinkTB.Text;
            EtapCreated = m_EtapCreated;
            Locked = LockedCKB.Checked;
        }

        private void OkBTN_Click(object sender, EventArgs e)
        {
            string name = NameTB.Text.Trim();
            ErrorLBL.Text = RollingStockNames.Check(name, m_Add ? null : m_OrgName, ExistingNames);
            if (ErrorLBL.Text.Length == 0)
                DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            NameTB = new TextBox { Location = new Point(90, 12), Width = 220, Name = "NameTB" };
            RefTB = new TextBox { Location = new Point(90, 40), Width = 220, Name = "RefTB" };
            LinkTB = new TextBox { Location = new Point(90, 68), Width = 220, Name = "LinkTB" };
            LockedCKB = new CheckBox { Location = new Point(90, 96), Text = "Locked", Name = "LockedCKB" };
            ErrorLBL = new Label { Location = new Point(12, 124), Width = 300, ForeColor = Color.Red, Name = "ErrorLBL" };
            OkBTN = new Button { Location = new Point(154, 150), Text = "OK", Name = "OkBTN" };
            CancelBTN = new Button { Location = new Point(235, 150), Text = "Cancel", Name = "CancelBTN", DialogResult = DialogResult.Cancel };
            OkBTN.Click += new EventHandler(OkBTN_Click);
            Controls.Add(new Label { Location = new Point(12, 15), Text = "Name", AutoSize = true });
            Controls.Add(new Label { Location = new Point(12, 43), Text = "Reference", AutoSize = true });
            Controls.Add(new Label { Location = new Point(12, 71), Text = "Link", AutoSize = true });
            Controls.AddRange(new Control[] { NameTB, RefTB, LinkTB, LockedCKB, ErrorLBL, OkBTN, CancelBTN });
            AcceptButton = OkBTN;
            CancelButton = CancelBTN;
            ClientSize = new Size(325, 185);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }

    /// <summary>Name rule shared by the manufacturer and model dialogs.</summary>
    internal static class RollingStockNames
    {
        /// <summary>
        /// Empty when Name may be used: not blank, and not in Existing (lower-cased names) unless
        /// it is OwnName, the name being edited. Otherwise the reason.
        /// </summary>
        public static string Check(string Name, string OwnName, HashSet<string> Existing)
        {
            if (string.IsNullOrEmpty(Name))
                return "Enter a name.";
            if (OwnName != null && string.Equals(Name, OwnName.Trim(), StringComparison.OrdinalIgnoreCase))
                return string.Empty;
            if (Existing != null && Existing.Contains(Name.ToLower()))
                return "The name \"" + Name + "\" already exists.";
            return string.Empty;
        }
    }
}
