using System.Drawing;
using System.Drawing.Text;

namespace QuadeVex.Properties
{
    /// <summary>
    /// The images of the result-font buttons (bold, italic, underline): a letter in that style,
    /// drawn once.
    /// </summary>
    internal static class Resources
    {
        private static Bitmap s_bold, s_italic, s_underline;

        internal static Bitmap BoldImageButton { get { return s_bold ?? (s_bold = Letter("B", FontStyle.Bold)); } }
        internal static Bitmap ItalicImageButton { get { return s_italic ?? (s_italic = Letter("I", FontStyle.Italic)); } }
        internal static Bitmap UnderlineImageButton { get { return s_underline ?? (s_underline = Letter("U", FontStyle.Underline)); } }

        private static Bitmap Letter(string letter, FontStyle style)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSerif, 9f, style))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                g.DrawString(letter, font, Brushes.Black, 1, 0);
            }
            return bitmap;
        }
    }
}
