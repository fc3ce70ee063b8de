/*
 * WPF user control code-behind with no logic beyond loading its markup.
 */
using System.Windows.Controls;

namespace TalnoLor
{
    public partial class ControlShapeOther : UserControl
    {
        public ControlShapeOther()
        {
            // Builds the elements declared in the matching XAML file.
            InitializeComponent();
        }
    }
}
