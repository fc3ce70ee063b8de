/*
 * Turns each machine that has an entry in the inherited Generators table into a fixed-width
 * dynamic record of three lines, and returns all the lines in one list. Synchronous generators are
 * written first, then induction motors, then synchronous motors, each kind in the layout list's
 * order. A machine type of 0 fills the GENROE template and a type of 1 fills the GENSAE template,
 * while every induction motor fills the CIMTR4 template. Each template is a dictionary whose
 * values are written out in the order its keys are listed, and NEWLINE marker values split the
 * record into lines. Generators and synchronous motors share the GENROE and GENSAE fields, so each
 * branch overwrites every value before a record is written.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneTor;
using TalviRix;

namespace CalveZo
{
    /// <summary>
    /// The only state added here is the three record templates below; the constructor passes its
    /// arguments to the base unchanged.
    /// </summary>
    class CreateDYR : PSSEGeneratorSeq
    {
        /// <summary>
        /// GENROE template with 19 keys. Written out, line one holds IBUS, MODEL, I, TD0, TDD0, TQ0
        /// and TQQ0, line two holds H, D, XD, XQ and XDD, and line three holds XQQ, XDDD, X1, S100
        /// and S120 followed by the terminator. Reordering or adding keys moves columns in the
        /// output, because the writer emits Values in the order these keys are listed.
        /// </summary>
        private Dictionary<String, String> genroe = new Dictionary<string, string> {
            {"IBUS", ""},
            {"MODEL", ""},
            {"I", ""},
            {"TD0", ""},
            {"TDD0",""},
            {"TQ0", ""},
            {"TQQ0", ""},
            {"NEWLINE", ""},
            {"H", ""},
            {"D", ""},
            {"XD", ""},
            {"XQ", ""},
            {"XDD", ""},
            {"NEWLINE2", ""},
            {"XQQ", ""},
            {"XDDD", ""},
            {"X1", ""},
            {"S100", ""},
            {"S120", ""} };

        /// <summary>
        /// GENSAE template with 17 keys. It has no TQ0 or XQQ, so line one ends with H, line two
        /// holds D, XD, XQ, XDD and XDDD, and line three holds X1, S100 and S120.
        /// </summary>
        private Dictionary<String, String> gensae = new Dictionary<string, string> {
            {"IBUS", ""},
            {"MODEL", ""},
            {"I", ""},
            {"TD0", ""},
            {"TDD0",""},
            {"TQQ0", ""},
            {"H", ""},
            {"NEWLINE", ""},
            {"D", ""},
            {"XD", ""},
            {"XQ", ""},
            {"XDD", ""},
            {"XDDD", ""},
            {"NEWLINE2", ""},
            {"X1", ""},
            {"S100", ""},
            {"S120",""}};

        /// <summary>
        /// CIMTR4 template for induction motors, whose second key holds the quoted model name. The
        /// lines split as IBUS through X, then XP, XPP, X1, E1 and SE1, then E2, SE2, D and SYNTOR.
        /// </summary>
        private Dictionary<String, String> cimtr4 = new Dictionary<string, string>
        {
            {"IBUS", ""},
            {"CIMTR4", ""},
            {"I", ""},
            {"T", ""},
            {"TT", ""},
            {"H", ""},
            {"X", ""},
            {"NEWLINE", ""},
            {"XP", ""},
            {"XPP", ""},
            {"X1", ""},
            {"E1", ""},
            {"SE1", ""},
            {"NEWLINE2", ""},
            {"E2", ""},
            {"SE2", ""},
            {"D", ""},
            {"SYNTOR",""}
        };

        public CreateDYR(PDE pde, int v, PSSEConnection psse) : base(pde, v, psse)
        {
        }

        public List<String> GenerateDYR()
        {
            List<String> d = new List<string>();

            foreach (SynchronousGenerator syncG in PDE.LayOut.SyncGenList)
            {
                if (Generators.ContainsKey(syncG.IID))
                {
                    Dictionary<String, String> temp = Generators[syncG.IID];

                    int mType = 0;
                        // int.TryParse leaves mType at 0 when MachineType is null or not a whole
                        // number, so such text selects GENROE.
                        int.TryParse(syncG.MachineType, out mType);

                    if (mType == 0)
                    {
                        // Any comma in the stored bus text becomes a space and the result is
                        // trimmed, so for example " 101," becomes "101" before it is padded into
                        // its 15-wide column.
                        genroe["IBUS"] = temp["I"].Replace(',', ' ').Trim();
                        genroe["MODEL"] = "'GENROE'";
                        genroe["I"] = temp["ID"].Replace(',', ' ').Trim();
                        genroe["TD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TPrimeD0));
                        genroe["TDD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TDoublePrimeD0));
                        genroe["TQ0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TPrimeQ0));
                        genroe["TQQ0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TDoublePrimeQ0));
                        genroe["H"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Inertia));
                        genroe["D"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Damping));
                        // Reactances are divided by 100 before formatting, so an Xd of 180 is
                        // written as formatNumber(1.8).
                        genroe["XD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Xd) / 100);
                        genroe["XQ"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Xq) / 100);
                        genroe["XDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.XdPrime) / 100);
                        genroe["XQQ"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.XqPrime) / 100);
                        genroe["XDDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.XdDoublePrime) / 100);
                        // X1 is written as the fixed text 0.0000 rather than read from the
                        // machine.
                        genroe["X1"] = "0.0000";
                        genroe["S100"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.S100));
                        genroe["S120"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.S120));
                        // Both markers must be set here because the writer recognises a line break
                        // only by this value. Left at their initial empty string, they would be
                        // padded into the line as 15 blanks and would not split it.
                        genroe["NEWLINE"] = "NEWLINE";
                        genroe["NEWLINE2"] = "NEWLINE";
                    }
                    else
                        if (mType == 1)
                    {
                        gensae["IBUS"] = temp["I"].Replace(',', ' ').Trim();
                        // GENSAE has no TQ0 or XQQ slot, so TPrimeQ0 and XqPrime are not read in
                        // this branch.
                        gensae["MODEL"] = "'GENSAE'";
                        gensae["I"] = temp["ID"].Replace(',', ' ').Trim();
                        gensae["TD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TPrimeD0));
                        gensae["TDD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TDoublePrimeD0));
                        gensae["TQQ0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.TDoublePrimeQ0));
                        gensae["H"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Inertia));
                        gensae["D"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Damping));
                        gensae["XD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Xd) / 100);
                        gensae["XQ"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.Xq) / 100);
                        gensae["XDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.XdPrime) / 100 );
                        gensae["XDDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.XdDoublePrime) / 100);
                        gensae["X1"] = "0.0000";
                        gensae["S100"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.S100));
                        gensae["S120"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncG.S120));
                        gensae["NEWLINE"] = "NEWLINE";
                        gensae["NEWLINE2"] = "NEWLINE";
                    }

                    String line = "";
                    if (mType == 0)
                    {
                        // Each value is right-aligned in a 15-character field. On a NEWLINE marker
                        // the text built so far becomes one output line and a fresh line starts,
                        // so this loop adds two full lines and leaves the third in line.
                        foreach (String value in genroe.Values)
                        {
                            if (value.Equals("NEWLINE"))
                            {
                                d.Add(line);
                                line = "";
                            } else {
                                line += String.Format("{0,15}", value);
                            }
                        }
                    }
                    else
                        if (mType == 1)
                    {
                        foreach (String value in gensae.Values)
                        {
                            if (value.Equals("NEWLINE"))
                            {
                                d.Add(line);
                                line = "";
                            }
                            else
                            {
                                line += String.Format("{0,15}", value);
                            }
                        }
                    }
                    // Closes the last segment with a tab and slash and adds it as the record's
                    // third line.
                    d.Add(line + "\t/");
                }
            }

            foreach (InductionMotor IM in PDE.LayOut.IndMotorList)
            {
                if (Generators.ContainsKey(IM.IID))
                {
                    Dictionary<String, String> temp = Generators[IM.IID];
                    cimtr4["IBUS"] = temp["I"].Replace(',', ' ').Trim();
                    cimtr4["CIMTR4"]  = "'CIMTR4'";
                    cimtr4["I"] = temp["ID"].Replace(',', ' ').Trim();
                    // CIMTR4 fixes T, X1, E1, SE1, E2, SE2 and D at 0.0000. Only TT, H, the three
                    // reactances and SYNTOR come from the motor.
                    cimtr4["T"] = "0.0000";
                    cimtr4["TT"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.TdP));
                    cimtr4["H"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.Inertia));
                    // X, XP and XPP are divided by 100, as the generator reactances are.
                    cimtr4["X"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.X) / 100);
                    cimtr4["XP"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.XP) / 100);
                    cimtr4["XPP"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.XPP) / 100);
                    cimtr4["X1"] = "0.0000";
                    cimtr4["E1"] = "0.0000";
                    cimtr4["SE1"] = "0.0000";
                    cimtr4["E2"] = "0.0000";
                    cimtr4["SE2"] = "0.0000";
                    cimtr4["D"] = "0.0000";
                    // LRTorque is also divided by 100, so 150 becomes formatNumber(1.5).
                    cimtr4["SYNTOR"] = PsseConnection.formatNumber(PsseConnection.ToDouble(IM.LRTorque) / 100);
                    cimtr4["NEWLINE"] = "NEWLINE";
                    cimtr4["NEWLINE2"] = "NEWLINE";

                    String line = "";
                    foreach (String value in cimtr4.Values)
                    {
                        if (value.Equals("NEWLINE"))
                        {
                            d.Add(line);
                            line = "";
                        }
                        else
                        {
                            line += String.Format("{0,15}", value);
                        }
                    }
                    // The induction motor record ends with a tab, a space and a slash, unlike the
                    // tab and slash used for the other two models.
                    d.Add(line + "\t /");
                }
            }

            foreach (SynchronousMotor syncM in PDE.LayOut.SyncMotorList)
            {
                if (Generators.ContainsKey(syncM.IID))
                {
                    Dictionary<String, String> temp = Generators[syncM.IID];

                    // Synchronous motors compare the trimmed MachineType text with "0" and "1"
                    // instead of parsing it. MachineType must therefore not be null, and text such
                    // as " 1 " still matches.
                    String mType = syncM.MachineType;
                    if (mType.Trim().Equals("0"))
                    {
                        genroe["IBUS"] = temp["I"].Replace(',', ' ').Trim();
                        genroe["MODEL"] = "'GENROE'";
                        genroe["I"] = temp["ID"].Replace(',', ' ').Trim();
                        // Td0P, Td0PP, Tq0P and Tq0PP map to TD0, TDD0, TQ0 and TQQ0. XdP, XqP and
                        // XdPP map to XDD, XQQ and XDDD, divided by 100 as for generators.
                        genroe["TD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Td0P));
                        genroe["TDD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Td0PP));
                        genroe["TQ0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Tq0P));
                        genroe["TQQ0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Tq0PP));
                        genroe["H"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Inertia));
                        genroe["D"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Damping));
                        genroe["XD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Xd) / 100);
                        genroe["XQ"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Xq) / 100);
                        genroe["XDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.XdP) / 100);
                        genroe["XQQ"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.XqP) / 100);
                        genroe["XDDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.XdPP) / 100);
                        genroe["X1"] = "0.0000";
                        genroe["S100"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.S100));
                        genroe["S120"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.S120));
                        genroe["NEWLINE"] = "NEWLINE";
                        genroe["NEWLINE2"] = "NEWLINE";
                        
                    }
                    else if (mType.Trim().Equals("1"))
                    {

                        gensae["IBUS"] = temp["I"].Replace(',', ' ').Trim();
                        gensae["MODEL"] = "'GENSAE'";
                        gensae["I"] = temp["ID"].Replace(',', ' ').Trim();
                        gensae["TD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Td0P));
                        gensae["TDD0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Td0PP));
                        // As for generators, GENSAE takes no Tq0P or XqP.
                        gensae["TQQ0"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Tq0PP));
                        gensae["H"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Inertia));
                        gensae["D"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Damping));
                        gensae["XD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Xd) / 100);
                        gensae["XQ"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.Xq) / 100);
                        gensae["XDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.XdP) / 100);
                        gensae["XDDD"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.XdPP) / 100);
                        gensae["X1"] = "0.0000";
                        gensae["S100"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.S100));
                        gensae["S120"] = PsseConnection.formatNumber(PsseConnection.ToDouble(syncM.S120));
                        gensae["NEWLINE"] = "NEWLINE";
                        gensae["NEWLINE2"] = "NEWLINE";
                    }

                    String line = "";
                    if (mType.Trim().Equals("0"))
                    {
                        foreach (String value in genroe.Values)
                        {
                            if (value.Equals("NEWLINE"))
                            {
                                d.Add(line);
                                line = "";
                            } else {
                                line += String.Format("{0,15}", value);
                            }
                        }

                    } else if (PsseConnection.ToDouble(mType) == 1)
                    {
                        foreach (String value in gensae.Values)
                        {
                            if (value.Equals("NEWLINE"))
                            {
                                d.Add(line);
                                line = "";
                            } else {
                                line += String.Format("{0,15}", value);
                            }
                        }
                    }
                    d.Add(line + "\t/");
                }
            }
            // Each GENROE, GENSAE or CIMTR4 record adds three consecutive lines to this list.
            return d;
        }
    }
}
