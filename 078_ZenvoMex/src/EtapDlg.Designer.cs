using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection.Emit;
using System.Security;
using System.Security.Permissions;

namespace ZenvoMex {
	public partial class EtapDlg : System.Windows.Forms.Form
	{
	    UILibrary.ShellControl shellControl1;
        private System.ComponentModel.Container components = null;

        private void EtapDlgDispose()
        {
            CommandExtensionEventArgs e = new CommandExtensionEventArgs("Quit");
            e.CommandType = CommandExType.QUIT;
            OnEventCommandExtension(this, e);

            if (null != components)
            {
                components.Dispose();
            }

            return;
        }

		private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EtapDlg));
            this.shellControl1 = new UILibrary.ShellControl();
            this.SuspendLayout();
            // 
            // shellControl1
            // 
            resources.ApplyResources(this.shellControl1, "shellControl1");
            this.shellControl1.Name = "shellControl1";
            this.shellControl1.Prompt = "-->";
            this.shellControl1.ShellTextBackColor = Color.Black;
            this.shellControl1.ShellTextFont = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.shellControl1.ShellTextForeColor = Color.LawnGreen;
            // 
            // EtapDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.shellControl1);
            this.Name = "EtapDlg";
            this.ResumeLayout(false);

        }
	}
}
