using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CyneLin.Trax.RollingStock
{
    /// <summary>
    /// Adds or edits a model's information: name, lock flags of maker and model, reference,
    /// type (the texts of the selector's type filter), brand, link, description, traction motor
    /// and the documents in DocumentDGV (description, file type). OK is refused while the name is
    /// empty or, lower-cased, already in ExistingNames (its own name aside when editing).
    /// </summary>
    public class ModelEditInfo : Form
    {
        private readonly bool m_Edit;
        private readonly string m_OrgName;
        private readonly bool m_EtapCreated;
        private TextBox MfrTB;
        private TextBox NameTB;
        private CheckBox MfrLockedCKB;
        private CheckBox LockedCKB;
        private TextBox RefTB;
        private ComboBox TypeCB;
        private TextBox BrandTB;
        private TextBox LinkTB;
        private TextBox DescrTB;
        private CheckBox TractMotorCKB;
        public DataGridView DocumentDGV;
        private Label ErrorLBL;
        private Button OkBTN;
        private Button CancelBTN;

        /// <summary>Names already used, lower-cased.</summary>
        public HashSet<string> ExistingNames = new HashSet<string>();

        public ModelEditInfo(bool Edit, string MfrName, string MdlName, bool MfrLocked, bool EtapCreated,
            bool Locked, string Reference, string Type, string Brand, string Link, string Descr,
            bool TractMotor, int TypeInt)
        {
            m_Edit = Edit;
            m_OrgName = MdlName ?? string.Empty;
            m_EtapCreated = EtapCreated;
            InitializeComponent();
            MfrTB.Text = MfrName;
            NameTB.Text = m_OrgName;
            MfrLockedCKB.Checked = MfrLocked;
            LockedCKB.Checked = Locked;
            RefTB.Text = Reference;
            if (TypeInt >= 0 && TypeInt < TypeCB.Items.Count)
                TypeCB.SelectedIndex = TypeInt;
            BrandTB.Text = Brand;
            LinkTB.Text = Link;
            DescrTB.Text = Descr;
            TractMotorCKB.Checked = TractMotor;
        }

        public void GetData(out string MdlName, out bool MfrLocked, out bool EtapCreated, out bool Locked,
            out string Reference, out int TypeInt, out string Type, out string Brand, out string Link,
            out string Descr, out bool TractMotor)
        {
            MdlName = NameTB.Text.Trim();
            MfrLocked = MfrLockedCKB.Checked;
            EtapCreated = m_EtapCreated;
            Locked = LockedCKB.Checked;
            Reference = RefTB.Text;
            TypeInt = Math.Max(TypeCB.SelectedIndex, 0);
            Type = TypeCB.Items[TypeInt].ToString();
            Brand = BrandTB.Text;
            Link = LinkTB.Text;
            Descr = DescrTB.Text;
            TractMotor = TractMotorCKB.Checked;
        }

        private void OkBTN_Click(object sender, EventArgs e)
        {
            if (DocumentDGV.IsCurrentCellInEditMode)
                DocumentDGV.EndEdit();
            ErrorLBL.Text = RollingStockNames.Check(NameTB.Text.Trim(), m_Edit ? m_OrgName : null, ExistingNames);
            if (ErrorLBL.Text.Length == 0)
                DialogResult = DialogResult.OK;
        }

        private TextBox AddField(string Label, string Name, int Y)
        {
            Controls.Add(new Label { Location = new Point(12, Y + 3), Text = Label, AutoSize = true });
            TextBox tb = new TextBox { Location = new Point(100, Y), Width = 250, Name = Name };
            Controls.Add(tb);
            return tb;
        }

        private void InitializeComponent()
        {
            MfrTB = AddField("Manufacturer", "MfrTB", 12);
            MfrTB.ReadOnly = true;
            NameTB = AddField("Model", "NameTB", 40);
            RefTB = AddField("Reference", "RefTB", 68);
            Controls.Add(new Label { Location = new Point(12, 99), Text = "Type", AutoSize = true });
            TypeCB = new ComboBox { Location = new Point(100, 96), Width = 250, DropDownStyle = ComboBoxStyle.DropDownList, Name = "TypeCB" };
            // Same texts and order as the selector's type filter, so TypeInt indexes both.
            TypeCB.Items.AddRange(new object[] {
                "Locomotive", "Slugs", "Passenger", "Coach", "Covered Wagon", "Box Car", "Bulkhead Flat",
                "Coal Gondola", "Covered Hopper", "Tank Car", "Standard Flat Car (with Trailers)",
                "Standard Flat Car", "Caboose", "Multi-Level Auto Transporter (Open)",
                "Multi-Level Auto Transporter (Closed)", "Refrigerator car", "Hicube boxcars",
                "Cargo Sprinter", "Coil Car", "Combine car", "Stock car", "Baggage car", "Dining car" });
            TypeCB.SelectedIndex = 0;
            Controls.Add(TypeCB);
            BrandTB = AddField("Brand", "BrandTB", 124);
            LinkTB = AddField("Link", "LinkTB", 152);
            DescrTB = AddField("Description", "DescrTB", 180);
            MfrLockedCKB = new CheckBox { Location = new Point(100, 208), Text = "Manufacturer locked", AutoSize = true, Name = "MfrLockedCKB" };
            LockedCKB = new CheckBox { Location = new Point(250, 208), Text = "Locked", AutoSize = true, Name = "LockedCKB" };
            TractMotorCKB = new CheckBox { Location = new Point(100, 232), Text = "Traction motor", AutoSize = true, Name = "TractMotorCKB" };
            DocumentDGV = new DataGridView { Location = new Point(12, 260), Size = new Size(338, 150), Name = "DocumentDGV", AllowUserToAddRows = false };
            DocumentDGV.Columns.Add("DescrCol", "Document");
            DocumentDGV.Columns.Add("FileTypeCol", "File Type");
            ErrorLBL = new Label { Location = new Point(12, 416), Width = 338, ForeColor = Color.Red, Name = "ErrorLBL" };
            OkBTN = new Button { Location = new Point(194, 440), Text = "OK", Name = "OkBTN" };
            CancelBTN = new Button { Location = new Point(275, 440), Text = "Cancel", Name = "CancelBTN", DialogResult = DialogResult.Cancel };
            OkBTN.Click += new EventHandler(OkBTN_Click);
            Controls.AddRange(new Control[] { MfrLockedCKB, LockedCKB, TractMotorCKB, DocumentDGV, ErrorLBL, OkBTN, CancelBTN });
            AcceptButton = OkBTN;
            CancelButton = CancelBTN;
            ClientSize = new Size(365, 475);
            Text = "Model";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
