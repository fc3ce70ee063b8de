using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using IxveFen;
using TELTERIX;

namespace PrideNo
{
    /// <summary>Picks the template database a new project is made from.</summary>
    public class SelectTemplate : Form
    {
        private readonly TextBox txtTemplate = new TextBox();

        public SelectTemplate()
        {
            Text = "Select Template";
            Width = 520; Height = 130;
            txtTemplate.SetBounds(10, 12, 400, 22);
            Button btnBrowse = new Button { Text = "Browse...", Left = 420, Top = 10, Width = 80 };
            Button btnOK = new Button { Text = "OK", Left = 340, Top = 50, Width = 75, DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", Left = 425, Top = 50, Width = 75, DialogResult = DialogResult.Cancel };
            btnBrowse.Click += delegate
            {
                using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Template database (*.mdb)|*.mdb", FileName = txtTemplate.Text })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtTemplate.Text = dlg.FileName;
            };
            Controls.AddRange(new Control[] { txtTemplate, btnBrowse, btnOK, btnCancel });
            AcceptButton = btnOK; CancelButton = btnCancel;
        }

        public string TemplateDB
        {
            get { return txtTemplate.Text; }
            set { txtTemplate.Text = value ?? string.Empty; }
        }
    }

    /// <summary>Primary and secondary grounding of the distribution transformers (XfmrGrdCon values).</summary>
    public class XfmrGnding : Form
    {
        private readonly ComboBox cboPrimary = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cboSecondary = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public int primaryGrounding;
        public int secGrounding;

        public XfmrGnding(int primary, int secondary)
        {
            Text = "Transformer Grounding";
            Width = 300; Height = 160;
            primaryGrounding = primary;
            secGrounding = secondary;
            foreach (ComboBox c in new[] { cboPrimary, cboSecondary })
                c.Items.AddRange(Enum.GetNames(typeof(XfmrGrdCon)));
            cboPrimary.SetBounds(100, 10, 170, 22);
            cboSecondary.SetBounds(100, 40, 170, 22);
            cboPrimary.SelectedIndex = primary >= 0 && primary < cboPrimary.Items.Count ? primary : 0;
            cboSecondary.SelectedIndex = secondary >= 0 && secondary < cboSecondary.Items.Count ? secondary : 0;
            Button btnOK = new Button { Text = "OK", Left = 195, Top = 75, Width = 75, DialogResult = DialogResult.OK };
            btnOK.Click += delegate { primaryGrounding = cboPrimary.SelectedIndex; secGrounding = cboSecondary.SelectedIndex; };
            Controls.AddRange(new Control[] { new Label { Text = "Primary", Left = 10, Top = 13, Width = 85 }, cboPrimary,
                new Label { Text = "Secondary", Left = 10, Top = 43, Width = 85 }, cboSecondary, btnOK });
            AcceptButton = btnOK;
        }
    }

    /// <summary>
    /// The GIS mapping screen of the data synchronisation: opens the phase and voltage maps of the
    /// project (023's grids) with the values read from the GIS domains.
    /// </summary>
    public class GisMapping : Form
    {
        private readonly string m_ProjectPathAndName;
        private readonly Hashtable m_htPhases;

        public GisMapping(bool isNewProject, Dictionary<string, MappingStruct> subTypesCodes, string projectPathAndName, string fieldTable,
            Hashtable htPhases, Dictionary<string, Hashtable> htNominalVoltage, Dictionary<string, Hashtable> htOperatingVoltage,
            Dictionary<string, Hashtable> htLowSideVoltage, Dictionary<string, Hashtable> htMaxOperatingVoltage, Hashtable htLineConfigs,
            Hashtable htLineXfmrGrdConfigs, Hashtable htCableXfmrGrdConfigs, Dictionary<string, string> htLineCondTypes, Dictionary<string, string> htCableCondTypes)
        {
            m_ProjectPathAndName = projectPathAndName;
            m_htPhases = htPhases;
            Text = "GIS Mapping";
            Width = 260; Height = 150;
            Button btnPhase = new Button { Text = "Phase Map...", Left = 10, Top = 10, Width = 220 };
            Button btnVoltage = new Button { Text = "Voltage Map...", Left = 10, Top = 40, Width = 220 };
            Button btnClose = new Button { Text = "Close", Left = 155, Top = 75, Width = 75, DialogResult = DialogResult.OK };
            btnPhase.Click += delegate
            {
                using (PhaseMapGrid grid = new PhaseMapGrid(m_ProjectPathAndName, m_htPhases ?? new Hashtable()))
                    grid.ShowDialog(this);
            };
            btnVoltage.Click += delegate
            {
                using (VoltageMapGrid grid = new VoltageMapGrid(m_ProjectPathAndName, false, true))
                    grid.ShowDialog(this);
            };
            Controls.AddRange(new Control[] { btnPhase, btnVoltage, btnClose });
            AcceptButton = btnClose;
        }
    }
}
