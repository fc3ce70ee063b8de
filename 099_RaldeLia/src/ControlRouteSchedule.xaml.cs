/*
 * Hosts the route schedule view; the constructor only loads its XAML layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// Description for ControlRouteSchedule.
    /// </summary>
    public partial class ControlRouteSchedule : UserControl
    {
        public ControlRouteSchedule()
        {
            InitializeComponent();
        }
    }
}
