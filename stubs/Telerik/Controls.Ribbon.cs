// Stand-in of the Telerik WPF libraries, ribbon: plain WPF windows and controls under the ribbon
// names, so that a ribbon window lays out its tabs, groups and buttons as ordinary controls.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Telerik.Windows.Controls
{
    public class RadRibbonWindow : Window
    {
        /// <summary>Whether ribbon windows take the operating system's window theme.</summary>
        public static bool IsWindowsThemeEnabled { get; set; } = true;
    }

    public class RadRibbonView : ItemsControl
    {
        public string Title { get; set; }
    }

    public class RadRibbonTab : HeaderedItemsControl
    {
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
    }

    public class RadRibbonButton : Button
    {
        public string Text { get { return Content as string; } set { Content = value; } }
    }

    public class RadRibbonToggleButton : ToggleButton
    {
        public string Text { get { return Content as string; } set { Content = value; } }
    }

    public class RadRibbonSplitButton : Button
    {
        public string Text { get { return Content as string; } set { Content = value; } }
    }

    public class RadRibbonComboBox : ComboBox
    {
    }

    public class RadRibbonGallery : ItemsControl
    {
    }

    public class RadGalleryItem : HeaderedContentControl
    {
    }
}
