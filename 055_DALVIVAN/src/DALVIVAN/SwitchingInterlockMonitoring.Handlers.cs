using System;
using System.Windows.Forms;

namespace DALVIVAN
{
    /// <summary>The constructor, the handlers the designer code wires, and the disposal of the parts.</summary>
    public partial class SwitchingInterlockMonitoring
    {
        public SwitchingInterlockMonitoring()
        {
            this.InitializeComponent();
        }

        private void DisposeComponents()
        {
            if (this.components != null)
            {
                this.components.Dispose();
            }
        }

        /// <summary>
        /// OK and Override share one place on the button panel: with SIV type 0 the conflict is only
        /// acknowledged (OK), with any other type it may be overridden (Override). The first row is selected.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            bool overridable = this.sivType != 0;
            this.overrideButton.Visible = overridable;
            this.okButton.Visible = !overridable;
            this.AcceptButton = overridable ? this.overrideButton : this.okButton;
            this.isOverridden = false;
            this.CurMelnetor = 0;
        }

        /// <summary>Override closes with OK like the OK button; entering it marks the conflict overridden.</summary>
        private void OnOverrideEnter(object sender, EventArgs e)
        {
            this.isOverridden = true;
        }

        /// <summary>Entering any other button takes the override back.</summary>
        private void OnButtonEnter(object sender, EventArgs e)
        {
            this.isOverridden = false;
        }

        /// <summary>An overridden conflict closes with Ignore instead of OK, so the host tells the two apart.</summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK && this.isOverridden)
            {
                this.DialogResult = DialogResult.Ignore;
            }
        }

        // The help document and the highlighting of the selected device belong to the native host,
        // which is not part of this code base; the grid keeps its own full-row selection.
        private void OnHelpClick(object sender, EventArgs e)
        {
        }

        private void OnGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void OnGridCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void OnGridCellEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void OnGridSelectionChanged(object sender, EventArgs e)
        {
        }
    }
}
