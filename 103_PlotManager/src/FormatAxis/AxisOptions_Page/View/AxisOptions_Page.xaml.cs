/*
 * Code-behind for a WPF page that only loads its XAML-defined layout.
 */
using System.Windows;
using System.Windows.Controls;

namespace PlotManager.FormatAxis.AxisOptions_Page.View
{
	public partial class AxisOptions_Page : Page
	{
		public AxisOptions_Page()
		{
			this.InitializeComponent();
		}
	}
}
