/*
 * Turns off double buffering on a control and its descendants by calling the non-public
 * Control.SetStyle through reflection with the Syncfusion DoubleBuffer flag.
 */
using System.Windows.Forms;
using System.Security.Permissions;
using System.Reflection;

namespace IxteTia
{
    public class SyncFusionHelper
    {
        public static void MakeUnBuffered(Control control)
        {
            // Clear WhidbeyCompatibleControlStyles.DoubleBuffer if the method is available.
            MethodInfo mi = typeof(Control).GetMethod("SetStyle", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.InvokeMethod);
            // If reflection finds no SetStyle, this control keeps its style, but its children are
            // still visited below.
            if (mi != null)
                mi.Invoke(control, new object[] {Syncfusion.Windows.Forms.WhidbeyCompatibleControlStyles.DoubleBuffer, false});

            // recursively process child controls as well.
            foreach (Control c in control.Controls)
            {
                MakeUnBuffered(c);
            }
        }
    }
}
