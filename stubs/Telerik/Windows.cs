// Stand-in of the Telerik WPF libraries, namespace Telerik.Windows: routed event arguments.
using System.Windows;

namespace Telerik.Windows
{
    /// <summary>Routed event arguments raised by the stand-in's controls.</summary>
    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs() { }
        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source) { }
    }
}
