/*
 * Expands values in strings through a host callback. A substitution list of key==source pairs
 * separated by || is applied to a format string: each source is looked up and every occurrence of
 * its key is replaced by the result. GetValue picks tag resolution or template lookup by a [[
 * prefix. The numeric helpers try a direct parse first, then a callback lookup, then fall back to
 * the default.
 */
using System;

namespace ZalbeTec
{
    public class ControlUtils
    {
        public static String ApplyFormatSubstitutions(LordelinRtCallbackInterface callBack, String formatStr, String substitutionStr)
        {
            if (callBack != null)
            { 
                if ((!String.IsNullOrEmpty(formatStr)) &&
                    (!String.IsNullOrEmpty(substitutionStr)))
                {
                    // Example: substitution "#A==[[T1]]||#B==name" on format "#A is #B" replaces
                    // #A with ResolveTags("[[T1]]") and #B with GetTemplateValue("name").
                    String[] substTokens = { "||" };
                    String[] subToks = { "==" };

                    String[] sa = substitutionStr.Split(substTokens, StringSplitOptions.None);

                    foreach (String sa1 in sa)
                    {
                        if (!String.IsNullOrEmpty(sa1))
                        {
                            String[] sa2 = sa1.Split(subToks, StringSplitOptions.None);

                            // Entries with no ==, more than one ==, or an empty side are skipped
                            // silently. Pairs apply in list order, so a later key can match text
                            // inserted by an earlier value.
                            if ((2 == sa2.Length) &&
                                (!String.IsNullOrEmpty(sa2[0])) &&
                                (!String.IsNullOrEmpty(sa2[1])))
                            {
                                String val = GetValue(callBack, sa2[1]);

                                formatStr = formatStr.Replace(sa2[0], val);
                            }
                        }
                    }
                }
            }

            return formatStr;
        }

        public static String GetValue(LordelinRtCallbackInterface callBack, String s)
        {
            if (callBack != null)
            {
                if (s.StartsWith("[["))
                {
                    s = callBack.ResolveTags(s);
                }
                else
                {
                    s = callBack.GetTemplateValue(s);
                }
            }
            return s;
        }

        public static double GetValueAsDouble(LordelinRtCallbackInterface callBack, String s, double defaultValue)
        {
            double d = defaultValue;
            // A null or empty string returns the default without calling the callback, and a
            // literal such as "2.5" is returned as parsed.
            if ((!String.IsNullOrEmpty(s)) &&
                (!double.TryParse(s, out d)))
            {
                if (callBack == null)
                {
                    d = defaultValue;
                }
                else
                {
                    s = GetValue(callBack, s);
                    if (!double.TryParse(s, out d))
                    {
                        d = defaultValue;
                    }
                }
            }
            return d;
        }

        public static int GetValueAsInt(LordelinRtCallbackInterface callBack, String s, int defaultValue)
        {
            int i = defaultValue;
            // Same order as GetValueAsDouble: literal parse, then callback lookup, then the
            // default.
            if ((!String.IsNullOrEmpty(s)) &&
                (!int.TryParse(s, out i)))
            {
                if (callBack == null)
                {
                    i = defaultValue;
                }
                else
                {
                    s = GetValue(callBack, s);
                    if (!int.TryParse(s, out i))
                    {
                        i = defaultValue;
                    }
                }
            }
            return i;
        }
    }
}
