/*
 * Holds nine control strings for one console, plus an active flag and a console number, serialized
 * as attributes of a ConsoleControl element. Each control string is meant to be in a canonical
 * form: "0" for none, "-1" for all, "1000" for ignore, or digits joined by semicolons.
 * CleanControlString produces that form, DisplayString maps the three special codes back to words,
 * and Cleanup applies the form to every field. The constructor starts every string at "-1", so
 * attributes missing from the XML keep that value after deserialization.
 */
using System.Text.RegularExpressions;
using System;
using System.Xml.Serialization;

namespace ETConfig
{
    [Serializable]
    [XmlRoot("ConsoleControl")]
    public class ConsoleControl
    {
        /// <summary>
        /// Matches each run of non-digit characters. CleanControlString replaces each run with a
        /// semicolon.
        /// </summary>
        public static Regex invalidChars = new Regex("[^0-9]+");
        public static char[] semicolon = new char[] { ';' };

        public ConsoleControl()
        {
            AllowAll();
        }

        [XmlAttribute("PD_A")]
        public string PD_A;
        [XmlAttribute("PD_Z")]
        public string PD_Z;
        [XmlAttribute("PD_R")]
        public string PD_R;
        [XmlAttribute("GC_A")]
        public string GC_A;
        [XmlAttribute("GC_Z")]
        public string GC_Z;
        [XmlAttribute("GC_R")]
        public string GC_R;
        [XmlAttribute("GCM_A")]
        public string GCM_A;
        [XmlAttribute("GCM_Z")]
        public string GCM_Z;
        [XmlAttribute("GCM_R")]
        public string GCM_R;
        [XmlAttribute("active")]
        public bool active = true;
        [XmlAttribute("consoleNum")]
        public int consoleNum = 1;

        public static string NoneString
        {
            get
            {
                return "None";
            }
        }

        public static string AllString
        {
            get
            {
                return "All";
            }
        }

        public static string IgnoreString
        {
            get
            {
                return "Ignore";
            }
        }

        public static string CleanControlString(string s)
        {
            if((string.IsNullOrEmpty(s)) || (s.Equals(NoneString, StringComparison.InvariantCultureIgnoreCase)))
            {
                s = "0";
            }
            else if((s.Equals(AllString, StringComparison.InvariantCultureIgnoreCase)) || (s.Contains("-1")))
            {
                s = "-1";
            }
            else if(s.Equals(IgnoreString, StringComparison.InvariantCultureIgnoreCase))
            {
                s = "1000";
            }
            else if(s.StartsWith("N", StringComparison.InvariantCultureIgnoreCase))
            {
                s = "0";
            }
            else if(s.StartsWith("A", StringComparison.InvariantCultureIgnoreCase))
            {
                s = "-1";
            }
            else if(s.StartsWith("I", StringComparison.InvariantCultureIgnoreCase))
            {
                s = "1000";
            }
            else
            {
                s = invalidChars.Replace(s, ";").Trim(semicolon);
                if(string.IsNullOrEmpty(s))
                {
                    s = "0";
                }
            }
            return s;
        }

        /// <summary>
        /// Canonicalizes first, so a list such as "3;5" is returned unchanged, while "" becomes "0"
        /// and is then shown as "None".
        /// </summary>
        public static string DisplayString(string s)
        {
            s = CleanControlString(s);
            if(s == "0")
            {
                s = NoneString;
            }
            else if(s == "-1")
            {
                s = AllString;
            }
            else if(s == "1000")
            {
                s = IgnoreString;
            }
            return s;
        }

        /// <summary>
        /// Console numbers below 1, such as 0 or -3, become 1. Then each of the nine control
        /// strings is canonicalized.
        /// </summary>
        public void Cleanup()
        {
            if(consoleNum < 1)
            {
                consoleNum = 1;
            }
            PD_A = CleanControlString(PD_A);
            PD_Z = CleanControlString(PD_Z);
            PD_R = CleanControlString(PD_R);
            GC_A = CleanControlString(GC_A);
            GC_Z = CleanControlString(GC_Z);
            GC_R = CleanControlString(GC_R);
            GCM_A = CleanControlString(GCM_A);
            GCM_Z = CleanControlString(GCM_Z);
            GCM_R = CleanControlString(GCM_R);
        }

        /// <summary>
        /// Assigns the same value to all nine control strings and leaves active and consoleNum
        /// untouched.
        /// </summary>
        public void SetAllTo(string x)
        {
            PD_A = PD_Z = PD_R = GC_A = GC_Z = GC_R = GCM_A = GCM_Z = GCM_R = x;
        }

        public void AllowNone()
        {
            SetAllTo("0");
        }

        public void AllowAll()
        {
            SetAllTo("-1");
        }

        /// <summary>
        /// Copies the values as stored, without cleaning them, so call Cleanup afterwards if src
        /// may hold raw text.
        /// </summary>
        public void CopyValuesFrom(ConsoleControl src)
        {
            this.active = src.active;
            this.consoleNum = src.consoleNum;

            this.PD_A = src.PD_A;
            this.PD_Z = src.PD_Z;
            this.PD_R = src.PD_R;
            this.GC_A = src.GC_A;
            this.GC_Z = src.GC_Z;
            this.GC_R = src.GC_R;
            this.GCM_A = src.GCM_A;
            this.GCM_Z = src.GCM_Z;
            this.GCM_R = src.GCM_R;
        }
    }
}
