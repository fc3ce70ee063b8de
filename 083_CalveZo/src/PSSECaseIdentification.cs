/*
 * Builds the single case identification line for PSS/E version 30 or 32. The constructor chooses
 * the field keys for the version, and CaseID fills each value, joins the values in key order and
 * appends a version label. For example, version 32 with a frequency that prints as 60 gives "0,
 * 100.00,32,0,1,60" followed by spaces and "/ PSS®E-32".
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalneTor;
using TalviRix;

namespace CalveZo
{
    class PSSECaseIdentification
    {
        private int psseVersion;
        private PDE pde;
        private Dictionary<String, String> psse = new Dictionary<string, string>();
        private readonly List<String> PSSE30 = new List<String> { "IC", "SBASE" };
        /// <summary>
        /// The order of keys in these lists is the field order of the joined output.
        /// </summary>
        private readonly List<String> PSSE32 = new List<String> { "IC", "SBASE", "REV", "XFRRAT", "NXFRAT", "BASFRQ" };

        public PSSECaseIdentification(PDE pde, int psseVersion)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
            this.initializeDictionary();
        }

        /// <summary>
        /// Changing PSSEVer after construction does not rebuild the keys. CaseID then formats SBASE
        /// and the label for the new version but uses the old key set.
        /// </summary>
        public int PSSEVer
        {
            get
            {
                return this.psseVersion;
            }
            set
            {
                this.psseVersion = value;
            }
        }

        /// <summary>
        /// Adds a null entry for each key of the version. Any version other than 30 or 32 leaves
        /// the dictionary empty, and a second call throws ArgumentException on the duplicate keys.
        /// </summary>
        public void initializeDictionary()
        {
            if (this.PSSEVer == 32)
            {
                foreach (String key in PSSE32)
                {
                    psse.Add(key, null);
                }
            }
            else
                if (this.PSSEVer == 30)
            {
                foreach (String key in PSSE30)
                {
                    psse.Add(key, null);
                }
            }
        }

        public String CaseID()
        {
            // The keys are copied first, so the switch can assign into psse without enumerating
            // the dictionary it is changing.
            List<String> keys = new List<string>();
            foreach (String k in psse.Keys)
            {
                keys.Add(k);
            }

            foreach (String key in keys)
            {
                switch (key)
                {
                    case "IC":
                        psse["IC"] = "0,";
                        break;

                    case "SBASE":
                        if (this.PSSEVer == 30) { psse["SBASE"] = "   100.00"; } else if (this.PSSEVer == 32) { psse["SBASE"] = "   100.00,"; }
                        break;

                    case "REV":
                        psse["REV"] = "32,";
                        break;

                    case "XFRRAT":
                        psse["XFRRAT"] = "0,";
                        break;

                    case "NXFRAT":
                        psse["NXFRAT"] = "1,";
                        break;

                    case "BASFRQ":
                        psse["BASFRQ"] = pde.ProjectInfo.Frequency.ToString();
                        break;
                }
            }

            String temp = "";

            foreach (String value in psse.Values)
            {
                temp += value;
            }

            // Every version other than 30 gets the E-32 label, including one with an empty key
            // set.
            if (this.PSSEVer == 30)
            {
                temp += "              / PSS/E-30";
            }
            else
            {
                temp += "                    / PSS®E-32";
            }

            return temp;
        }
    }
}
