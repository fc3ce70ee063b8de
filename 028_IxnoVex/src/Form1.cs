/*
 * Window that hosts one EZPowerUC; the control's WM_CLOSE post closes this form.
 */
using System;
using System.Windows.Forms;

namespace IxnoVex
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        private void ezPowerUC1_Load(object sender, EventArgs e)
        {

        }
    }
}
