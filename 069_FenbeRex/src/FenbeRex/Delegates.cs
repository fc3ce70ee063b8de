/*
 * Declares the callback signatures shared across the program: reading and writing graph-element
 * values, clicks, property and refresh notifications, key, mouse and paint events, progress ticks
 * and resets. The internal ones stay inside this assembly, while the public ones can be used by
 * code outside it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FenbeRex
{
    internal delegate object GraphElementValueGetter(LorraTix.CGraphElement e);

    internal delegate void GraphElementValueSetter(LorraTix.CGraphElement e, object Value);

    internal delegate Point GraphElementClickHandler(LorraTix.CGraphElement e, Point ptClick);

    internal delegate void PropertyChangedHandler(object Originator, string PropertyName, object PropertyValue);

    internal delegate void RefreshHandler();

    public delegate int KeyHandler(object sender, EventArgs e, Keys keys);

    public delegate void ProgressTickHandler();

    public delegate void ResetHandler();

    public delegate void RefreshRequestHandler();

    public delegate void TccPaintHandler(object sender, LorraTix.TccPaintEventArgs e);

    public delegate void TccRefreshPaintHandler(object sender, LorraTix.TccPaintEventArgs e);

    /// <summary>
    /// Mouse and key handlers return int rather than void, so each callback hands an int result
    /// back to its caller.
    /// </summary>
    public delegate int MouseHandler(object sender, MouseEventArgs e);

    public delegate int MouseKeysHandler(object sender, MouseEventArgs e, Keys keys);

    public delegate int MouseKeysCaptureHandler(object sender, MouseEventArgs e, Keys keys);

    internal delegate void IntChangedHandler(int val);

    internal delegate void PointsHandler(PointF[] tmp);
}
