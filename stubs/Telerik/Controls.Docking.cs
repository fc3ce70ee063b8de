// Stand-in of the Telerik WPF libraries, docking: the docking host, split containers, pane groups
// and panes as plain WPF item and content controls. Panes are laid out as given; there is no
// drag-and-drop docking, so the compass and pane-state events are declared for the handlers but
// only raised by code that calls the On* methods.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadDocking : ItemsControl
    {
        /// <summary>The container that holds the document panes.</summary>
        public object DocumentHost
        {
            get { return documentHost; }
            set
            {
                if (documentHost != null)
                    RemoveLogicalChild(documentHost);
                documentHost = value;
                if (value != null)
                    AddLogicalChild(value);
            }
        }
        private object documentHost;

        public event EventHandler<Docking.PreviewShowCompassEventArgs> PreviewShowCompass;
        public event EventHandler<RadRoutedEventArgs> PaneStateChange;

        protected internal virtual void OnPreviewShowCompass(Docking.PreviewShowCompassEventArgs e)
        {
            PreviewShowCompass?.Invoke(this, e);
        }

        protected internal virtual void OnPaneStateChange(RadRoutedEventArgs e)
        {
            PaneStateChange?.Invoke(this, e);
        }
    }

    public class RadSplitContainer : ItemsControl
    {
        public Orientation Orientation { get; set; }
        public Docking.DockState InitialPosition { get; set; }
    }

    public class RadPaneGroup : ItemsControl
    {
        /// <summary>True when the group lies inside the docking host's document host.</summary>
        public bool IsInDocumentHost
        {
            get
            {
                for (DependencyObject d = this; d != null; d = LogicalTreeHelper.GetParent(d))
                {
                    RadDocking docking = LogicalTreeHelper.GetParent(d) as RadDocking;
                    if (docking != null)
                        return ReferenceEquals(docking.DocumentHost, d);
                }
                return false;
            }
        }
    }

    public class RadPane : HeaderedContentControl
    {
        public string Title { get { return Header as string; } set { Header = value; } }
        public bool CanUserClose { get; set; } = true;
        public bool IsFloating { get; set; }
        public bool IsActive { get; set; }
        /// <summary>The pane group that holds the pane.</summary>
        public RadPaneGroup PaneGroup { get { return LogicalTreeHelper.GetParent(this) as RadPaneGroup; } }
    }

    public class RadDocumentPane : RadPane
    {
    }
}

namespace Telerik.Windows.Controls.Docking
{
    public enum DockState
    {
        DockedLeft,
        DockedTop,
        DockedRight,
        DockedBottom,
        FloatingDockable,
        FloatingOnly,
    }

    /// <summary>The indicators shown while a pane is dragged over a target.</summary>
    public class Compass
    {
        public bool IsCenterIndicatorVisible { get; set; }
        public bool IsLeftIndicatorVisible { get; set; }
        public bool IsTopIndicatorVisible { get; set; }
        public bool IsRightIndicatorVisible { get; set; }
        public bool IsBottomIndicatorVisible { get; set; }
    }

    public class PreviewShowCompassEventArgs : RadRoutedEventArgs
    {
        public PreviewShowCompassEventArgs(object draggedElement, object targetGroup)
        {
            DraggedElement = draggedElement;
            TargetGroup = targetGroup;
            Compass = new Compass();
        }

        public object DraggedElement { get; private set; }
        public object TargetGroup { get; private set; }
        public Compass Compass { get; private set; }
        public bool Canceled { get; set; }
    }

    /// <summary>A window that holds floating panes.</summary>
    public class ToolWindow : Window
    {
    }

    public static class DockingLogicalTreeHelper
    {
        /// <summary>The tool window that holds the element, or null when it is not floating.</summary>
        public static ToolWindow GetParentToolWindow(DependencyObject element)
        {
            for (DependencyObject d = element; d != null; d = LogicalTreeHelper.GetParent(d))
            {
                ToolWindow window = d as ToolWindow;
                if (window != null)
                    return window;
            }
            return null;
        }
    }
}
