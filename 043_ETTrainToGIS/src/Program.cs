using System;
using System.Windows.Forms;

namespace ETTrainToGIS
{
    static class Program
    {
        /// <summary>
        /// ETTrainToGIS -d&lt;project folder&gt; -n&lt;project name&gt;: shows the OpenStreetMap import
        /// dialog for that project.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new NewTrainDlg());
        }
    }
}
