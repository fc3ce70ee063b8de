using System.Collections;
using System.Drawing;

namespace LorraTix
{
    public partial class TCCGraphPropertiesDialog
    {
        /// <summary>false while the controls are filled from stored properties, so change handlers ignore those changes</summary>
        internal static bool isInitialized = false;

        /// <summary>the empty map the bus maps fall back to when no graph supplies them</summary>
        internal static readonly Hashtable ValueCache = new Hashtable();

        // the system colours the owner-drawn combo boxes and previews paint with
        private static Brush ControlLightBrush { get { return SystemBrushes.ControlLight; } }
        private static Brush ControlTextBrush { get { return SystemBrushes.ControlText; } }
        private static Brush ControlBrush { get { return SystemBrushes.Control; } }
        private static Brush CaptionBrush { get { return SystemBrushes.ActiveCaption; } }
    }
}
