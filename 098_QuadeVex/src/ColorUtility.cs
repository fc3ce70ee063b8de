using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Reflection;

/// <summary>
/// This class help you store your Color data as simple string format instead of store each elements.
/// If it is a known color, it will be store as its name like "ButtonShadow".
/// If it is not a name color, like Color.FromArgb(30, 40, 50, 60), you know what to store it as and how to get it back.
/// Length of string is 8. Format is: "AARRGGBB", in hex digits.
/// </summary>
namespace QuadeVex
{
    /// <summary>
    /// Turns a colour into a short string and back: a matching property name of Color, or eight hex
    /// digits.
    /// </summary>
    public class ColorUtility
    {
        
        /// <summary>
        /// Extract the name string of given color. 
        /// </summary>
        /// <remarks>
        /// If color is known color, like: Color.Blue(ARGB=FF0000FF), string "Blue" is returned
        /// If color is NOT known color, Return a string of form "FF0212FF", in AARRGGBB order.
        /// </remarks>
        /// <param name="color"></param>
        /// <returns></returns>
        public static string ColorName(Color color)
        {
            // Any colour whose ARGB matches a static Color property gets that name, even if it was
            // built with FromArgb.
            var ret = MatchedColorName(color);
            if (ret.Length == 0)
                    ret = string.Format("{0,2:X2}{1,2:X2}{2,2:X2}{3,2:X2}",
                        color.A, color.R, color.G, color.B);
            return ret;
        }
        

        /// <summary>
        /// Parse the name/value in Color.
        /// </summary>
        /// <remarks>
        /// If name is Argb format, like FF0a0f0f, color is contructed by FromArgb.
        /// </remarks>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Color FromName(string name)
        {
            int argb = 0;
            // The hex form is tried first, so an eight-character name made of hex digits is never
            // looked up by name.
            if (TryParseArgb(name, out argb))
                return Color.FromArgb(argb);
            return Color.FromName(name);
        }

        /// <summary>
        /// Get matched color name defined in Color.
        /// </summary>
        /// <param name="color"></param>
        /// <returns>If not found, return empty string</returns>
        private static string MatchedColorName(Color color)
        {
            // Reflection runs on every call; the first property with equal ARGB wins, so colours
            // that share a value give the name listed first.
            System.Reflection.PropertyInfo[] proInfos = typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public);
            IEnumerable<Color> namedcolors = proInfos.Where(p => ((Color)p.GetValue(null, null)).ToArgb() == color.ToArgb())
                .Select(p => (Color)p.GetValue(null, null));
            if(namedcolors.Any())
                    return namedcolors.First().Name;
            return string.Empty;
        }

        /// <summary>
        /// If the given string is made of exactly 8 hex digits, it is parsed as an ARGB value.
        /// </summary>
        /// <param name="test"></param>
        /// <param name="argb"></param>
        private static bool TryParseArgb(string test, out int argb)
        {
            argb = 0;
            // A null name throws here.
            string upper = test.ToUpper();
            if (upper.Length != 8) return false;
            for (int i=0; i<8; i++)
            {
                var ch = upper[i];
                Byte val = 0;
                if (Char.IsDigit(ch))
                    val = (byte)(ch - '0');
                else if (ch >= 'A' && ch <= 'F')
                {
                    val = (byte)(ch - 'A');
                    val += 10;
                }
                else
                    return false;
                // Each digit moves the earlier ones up four bits; for example "FF0212FF" builds
                // 0xFF0212FF, which is negative as an int but is the value Color.FromArgb expects.
                if (i > 0)
                    argb = (int)(argb << 4);
                argb = (int)(argb | val);
            }
            return true;
        }
    }
}
