using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuasaRia
{
	/// <summary>
	/// Summary description for frmPassword.
	/// </summary>
	public partial class frmPassword : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only when OK is clicked; stays empty after Cancel or when the dialog is closed.
		/// </summary>
		public string password;

		public frmPassword()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			password = "";			
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			password = txtPassword.Text;			
		}		
	}
}
