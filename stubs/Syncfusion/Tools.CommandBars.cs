// Stand-ins for the Syncfusion command bars, XP menu bar items, gradient label and the
// Syncfusion.Windows.Forms button used by the trend viewer: plain WinForms panels and labels that
// host the given controls. Not the vendor's controls.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms
{
    public class ButtonAdv : Syncfusion.Windows.Forms.Tools.ButtonAdv
    {
        public ButtonAppearance Appearance { get; set; }
    }
}

namespace Syncfusion.Windows.Forms.Tools
{
    public enum CommandBarDockState { Top, Bottom, Left, Right, Floating }

    [Flags]
    public enum CommandBarDockBorder { None = 0, Top = 1, Bottom = 2, Left = 4, Right = 8 }

    public class CommandBarWrappingEventArgs : EventArgs { }
    public delegate void CommandBarWrappingEventHandler(object sender, CommandBarWrappingEventArgs e);

    /// <summary>A bar docked at the top of its form that holds a tool strip.</summary>
    public class CommandBar : Panel
    {
        private CommandBarDockState dockState = CommandBarDockState.Top;
        public Color ChevronColor { get; set; }
        public bool FloatModeWrapping { get; set; }
        public bool HideDropDownButton { get; set; }
        public int MaxLength { get; set; }
        public bool ShowDockModeText { get; set; }
        public bool HideCloseButton { get; set; }
        public bool HideGripper { get; set; }
        public CommandBarDockBorder AllowedDockBorders { get; set; }
        public int RowIndex { get; set; }
        public int RowOffset { get; set; }
        public event CommandBarWrappingEventHandler Wrapping;
        public CommandBarDockState DockState
        {
            get { return dockState; }
            set
            {
                dockState = value;
                switch (value)
                {
                    case CommandBarDockState.Top: Dock = DockStyle.Top; break;
                    case CommandBarDockState.Bottom: Dock = DockStyle.Bottom; break;
                    case CommandBarDockState.Left: Dock = DockStyle.Left; break;
                    case CommandBarDockState.Right: Dock = DockStyle.Right; break;
                    default: Dock = DockStyle.None; break;
                }
            }
        }

        public CommandBar() { Height = 28; Dock = DockStyle.Top; }
    }

    public class CommandBarCollection : CollectionBase
    {
        private readonly CommandBarController owner;
        internal CommandBarCollection(CommandBarController c) { owner = c; }
        public CommandBar this[int i] { get { return (CommandBar)List[i]; } }
        public int Add(CommandBar bar)
        {
            if (owner.HostForm != null && !owner.HostForm.Controls.Contains(bar)) owner.HostForm.Controls.Add(bar);
            return List.Add(bar);
        }
    }

    /// <summary>Adds its command bars to the host form.</summary>
    public class CommandBarController : System.ComponentModel.Component
    {
        public CommandBarController() { CommandBars = new CommandBarCollection(this); }
        public CommandBarController(System.ComponentModel.IContainer container) : this() { if (container != null) container.Add(this); }
        public Form HostForm { get; set; }
        public CommandBarCollection CommandBars { get; private set; }
        public bool PersistState { get; set; }
        public bool InternalDocking { get; set; }
        public VisualStyle Style { get; set; }
    }

    /// <summary>A label with a gradient background.</summary>
    public class GradientLabel : Label
    {
        private BrushInfo backgroundColor;
        public Border3DStyle BorderStyle { get; set; }
        public Border3DSide BorderSides { get; set; } = Border3DSide.All;
        public BrushInfo BackgroundColor
        {
            get { return backgroundColor; }
            set { backgroundColor = value; if (value != null) BackColor = value.BackColor; }
        }
    }
}

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>A menu or tool bar command.</summary>
    public class BarItem : System.ComponentModel.Component
    {
        public string Text { get; set; }
        public string ID { get; set; }
        public string CategoryIndex { get; set; }
        public int ImageIndex { get; set; } = -1;
        public ImageList ImageList { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Checked { get; set; }
        public string Tooltip { get; set; }
        public event EventHandler Click;
        public void PerformClick() { if (Click != null && Enabled) Click(this, EventArgs.Empty); }
    }
}

namespace Syncfusion.GridHelperClasses { public static class NamespaceMarker { } }
namespace Syncfusion.Gantt { public static class NamespaceMarker { } }
namespace Syncfusion.Chart { public static class NamespaceMarker { } }
namespace Syncfusion.Chart.Windows { public static class NamespaceMarker { } }
