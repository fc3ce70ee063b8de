// The rule manager's images and its two message strings. The images (lock states, radio and
// check marks, three-state check boxes, sort direction arrows) are drawn here at 16x16.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BrivoLor.Properties
{
    internal static class Resources
    {
        internal static string RULE_DELETE { get { return "Delete the selected rule?"; } }
        internal static string CONFIRM { get { return "Confirm"; } }

        internal static Bitmap LOCK { get { return Lock(true); } }
        internal static Bitmap UNLOCK { get { return Lock(false); } }
        internal static Bitmap RadioSelected { get { return Radio(true); } }
        internal static Bitmap RadioUnselected { get { return Radio(false); } }
        internal static Bitmap CheckMark { get { return Draw(g => DrawCheck(g, Pens.Black)); } }
        internal static Bitmap Transparent { get { return Draw(g => { }); } }
        internal static Bitmap chk_other { get { return Box(2); } }
        internal static Bitmap semichk_other { get { return Box(1); } }
        internal static Bitmap unchk_other { get { return Box(0); } }
        internal static Bitmap dirdown { get { return Arrow(new[] { new Point(3, 5), new Point(13, 5), new Point(8, 11) }); } }
        internal static Bitmap dirup { get { return Arrow(new[] { new Point(3, 11), new Point(13, 11), new Point(8, 5) }); } }
        internal static Bitmap dirflat { get { return Draw(g => g.FillRectangle(Brushes.Black, 3, 7, 10, 3)); } }

        static Bitmap Draw(System.Action<Graphics> paint)
        {
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Transparent);
                g.SmoothingMode = SmoothingMode.AntiAlias;
                paint(g);
            }
            return bmp;
        }

        static void DrawCheck(Graphics g, Pen pen)
        {
            using (Pen p = new Pen(pen.Color, 2))
                g.DrawLines(p, new[] { new Point(3, 8), new Point(6, 11), new Point(12, 4) });
        }

        static Bitmap Lock(bool locked)
        {
            return Draw(g =>
            {
                using (Pen p = new Pen(Color.DimGray, 2))
                    g.DrawArc(p, locked ? 4 : 8, 1, 8, 10, 180, 180);
                g.FillRectangle(Brushes.Goldenrod, 3, 7, 10, 8);
            });
        }

        static Bitmap Radio(bool selected)
        {
            return Draw(g =>
            {
                g.FillEllipse(Brushes.White, 2, 2, 12, 12);
                g.DrawEllipse(Pens.DimGray, 2, 2, 12, 12);
                if (selected)
                    g.FillEllipse(Brushes.Black, 5, 5, 6, 6);
            });
        }

        static Bitmap Box(int state)
        {
            return Draw(g =>
            {
                g.FillRectangle(Brushes.White, 2, 2, 12, 12);
                g.DrawRectangle(Pens.DimGray, 2, 2, 12, 12);
                if (state == 2)
                    DrawCheck(g, Pens.Black);
                else if (state == 1)
                    g.FillRectangle(Brushes.Gray, 5, 5, 7, 7);
            });
        }

        static Bitmap Arrow(Point[] points)
        {
            return Draw(g => g.FillPolygon(Brushes.Black, points));
        }
    }
}
