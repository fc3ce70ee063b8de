using System;
using System.Collections;
using System.Windows.Forms;
using TELTERIX;

namespace IxnoVex
{
    /// <summary>
    /// The library-mapping dialog: one tab each for the project's fuses, low-voltage breakers and relays, where
    /// each device is mapped to a library entry (FuseCtrl, LVCBCtrl, RelayCtrl). Save raises BtnSaveClicked (the
    /// mapping is written and the dialog stays open); OK saves and closes; Cancel closes.
    /// </summary>
    public class ProtectiveDevices : Form
    {
        private readonly TabControl tabProtDevs = new TabControl();
        private readonly FuseCtrl fuseCtrl = new FuseCtrl();
        private readonly LVCBCtrl lvcbCtrl = new LVCBCtrl();
        private readonly RelayCtrl relayCtrl = new RelayCtrl();
        private readonly Button btnSave = new Button();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public event EventHandler BtnSaveClicked;

        /// <summary>OK when the dialog was closed with OK, else CANCEL.</summary>
        public OKCancel Result { get; private set; } = OKCancel.CANCEL;

        public NortaNo GU { get; private set; }
        public string DataBase { get; private set; }

        public ProtectiveDevices()
        {
            Text = "Protective Device Library Mapping";
            Width = 1000;
            Height = 700;
            StartPosition = FormStartPosition.CenterParent;
            AddTab("Fuse", fuseCtrl);
            AddTab("LVCB", lvcbCtrl);
            AddTab("Relay", relayCtrl);
            tabProtDevs.Dock = DockStyle.Fill;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            btnCancel.Text = "Cancel";
            btnOK.Text = "OK";
            btnSave.Text = "Save";
            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnSave.Click += btnSave_Click;
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK, btnSave });
            Controls.Add(tabProtDevs);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        private void AddTab(string title, Control ctrl)
        {
            var page = new TabPage(title);
            ctrl.Dock = DockStyle.Fill;
            page.Controls.Add(ctrl);
            tabProtDevs.TabPages.Add(page);
        }

        /// <summary>Hands each tab the project's devices and its own kind's table.</summary>
        public void SetProtDevHashTables(Hashtable allDevices, Hashtable fuses, Hashtable lvcbs, Hashtable relays, NortaNo gu, string dataBase)
        {
            GU = gu;
            DataBase = dataBase;
            fuseCtrl.SetFuseCtrl(allDevices, fuses);
            lvcbCtrl.SetLVCbCtrl(allDevices, lvcbs);
            relayCtrl.SetRelayCtrl(allDevices, relays);
        }

        /// <summary>Writes the mapping as it stands (BtnSaveClicked).</summary>
        public void Save()
        {
            if (BtnSaveClicked != null) BtnSaveClicked(this, EventArgs.Empty);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Save();
            Result = OKCancel.OK;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Result = OKCancel.CANCEL;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
