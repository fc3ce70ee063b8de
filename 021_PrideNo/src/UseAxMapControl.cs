using System.Windows.Forms;
using ESRI.ArcGIS.Controls;

namespace PrideNo
{
    /// <summary>Hidden form that holds the map control the exchange loads the map document into.</summary>
    public class UseAxMapControl : Form
    {
        private readonly AxMapControl axMapControl1;

        public UseAxMapControl()
        {
            axMapControl1 = new AxMapControl();
            axMapControl1.Dock = DockStyle.Fill;
            Controls.Add(axMapControl1);
            Text = "Map";
        }

        public AxMapControl GetMapControl()
        {
            return axMapControl1;
        }
    }
}
