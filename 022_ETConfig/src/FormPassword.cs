using System;
using System.Drawing;
using System.Windows.Forms;

namespace ETConfig
{
    /// <summary>Asks for the password of the DCOM identity UserName.</summary>
    public class FormPassword : Form
    {
        private readonly Label labelUser = new Label();
        private readonly TextBox textBoxPassword = new TextBox();

        public FormPassword()
        {
            Text = "DCOM Identity Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(330, 100);
            labelUser.SetBounds(12, 12, 306, 16);
            Label labelPassword = new Label { Text = "Password", Location = new Point(12, 38), Size = new Size(60, 20) };
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.UseSystemPasswordChar = true;
            textBoxPassword.SetBounds(78, 35, 240, 20);
            Button buttonOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(162, 66), Size = new Size(75, 23) };
            Button buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(243, 66), Size = new Size(75, 23) };
            Controls.AddRange(new Control[] { labelUser, labelPassword, textBoxPassword, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
        }

        public string UserName
        {
            get { return labelUser.Tag as string; }
            set { labelUser.Tag = value; labelUser.Text = "User: " + value; }
        }

        public string Password
        {
            get { return textBoxPassword.Text; }
            set { textBoxPassword.Text = value; }
        }
    }
}
