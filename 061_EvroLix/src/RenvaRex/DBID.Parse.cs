using System;
using System.Globalization;

namespace RenvaRex
{
    // DBID members the TCC module (069) calls: the empty id and parsing of "gid,iid" or ToString's "DBID(gid,iid)".
    public partial class DBID
    {
        /// <summary>
        /// the gid of the DC bus class: those buses keep their voltage in volts (NominalV). The main
        /// application numbers its element classes and sets it; until then no gid matches.
        /// </summary>
        public static UInt32 d = WildCardGID;

        /// <summary>
        /// the empty id (0,0); a fresh copy each time so callers cannot change a shared one
        /// </summary>
        public static DBID Empty
        {
            get { return new DBID(); }
        }

        /// <summary>
        /// parse "gid,iid" (or "DBID(gid,iid)"); numbers may be decimal or 0x hex
        /// </summary>
        public static DBID Parse(string text)
        {
            string s = text.Trim();
            if (s.StartsWith("DBID(", StringComparison.OrdinalIgnoreCase)) s = s.Substring(5).TrimEnd(')');
            string[] parts = s.Split(',');
            if (parts.Length != 2) throw new FormatException("DBID expects \"gid,iid\": " + text);
            return new DBID(ParseNumber(parts[0]), ParseNumber(parts[1]));
        }

        private static UInt32 ParseNumber(string s)
        {
            s = s.Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
                return UInt32.Parse(s.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return UInt32.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
