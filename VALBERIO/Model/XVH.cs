/*
 * Static helpers that turn settings text into bools, numbers and colours and back. Parse failures
 * return 0 or a caller-supplied default instead of throwing.
 */
using System;
using System.Drawing;

namespace VALBERIO.Model
{
    public class XVH
    {
        /// <summary>
        /// Only the space character counts as blank, so a tab or newline makes this false; null and
        /// empty return true.
        /// </summary>
        public static bool IsNullOrWhiteSpace(string s)
        {
            if (s != null)
            {
                foreach (var c in s)
                    if (c != ' ') return false;
            }

            return true;
        }

        public static string Trim(string str)
        {
            if (str == null) return null;

            return str.Trim();
        }

        public static bool EqualsIgnoreCase(string a, string b)
        {
            return String.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static bool StrToBool(string str)
        {
            // Only "1" after trimming is true, so "true" or "yes" give false.
            return (str != null && str.Trim() == "1");
        }

        public static string BoolToStr(bool b)
        {
            return (b ? "1" : "0");
        }

        public static int StrToInt(string str)
        {
            try
            {
                return Int32.Parse(str);
            }
            catch
            {
            }

            // Null, non-numeric or overflowing input all land here, so a returned 0 cannot be told
            // apart from a failed parse.
            return 0;
        }

        public static byte StrToByte(string str)
        {
            try
            {
                return Byte.Parse(str);
            }
            catch
            {
            }

            return 0;
        }

        public static Color StrToColor(string rgb, Color defaultColor)
        {
            Color color;
            try
            {
                var rgbs = rgb.Split(',');
                // "255, 128, 0" splits into three parts, each trimmed and parsed into
                // Color(255,128,0). A null rgb or a part outside 0–255 throws, and the catch
                // returns defaultColor.
                if (rgbs.Length != 3) throw new Exception();

                var r = Int32.Parse(rgbs[0].Trim());
                var g = Int32.Parse(rgbs[1].Trim());
                var b = Int32.Parse(rgbs[2].Trim());                
                color = Color.FromArgb(r, g, b);
            }
            catch
            {
                color = defaultColor;
            }

            return color;
        }

        public static string ColorToStr(Color color)
        {
            // Alpha is not written, so reading this back through StrToColor always gives an opaque
            // colour.
            return string.Format("{0},{1},{2}", color.R, color.G, color.B);
        }
    }
}
