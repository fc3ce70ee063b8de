// Stand-in of the Telerik WPF libraries, theming: the application theme is recorded, nothing is
// restyled.
namespace Telerik.Windows.Controls
{
    public class Theme
    {
    }

    public class Windows8Theme : Theme
    {
    }

    public static class StyleManager
    {
        /// <summary>The theme that every control of the application takes.</summary>
        public static Theme ApplicationTheme { get; set; }
    }
}
