using System.Collections.Generic;
using TalviRix;


namespace CalveZo {
    class PSSEGenerator {
        int psseVersion;
        PDE pde;
        PSSEConnection psse;

        // The PSSE Generator objects are stored in a dictionary
        // with the bus number as the key.
        Dictionary<uint, Dictionary<string, string>> gDict;
        public Dictionary<uint, Dictionary<string, string>> Generators {
            // Callers receive the live dictionary, not a copy, and fill it directly.
            get { return gDict; }
        }

        public PSSEGenerator(PDE pde, int psseVersion, PSSEConnection psse) {
            this.pde = pde;
            this.psseVersion = psseVersion;
            this.psse = psse;
            gDict = new Dictionary<uint, Dictionary<string, string>>();
        }

        public int PSSEVer {
            get { return psseVersion; }
            set { psseVersion = value; }
        } 

        // The ETAP PDE object which provides access to all the ETAP data
        public PDE PDE {
            get { return pde;  }
            set { pde = value; }
        }

        public PSSEConnection PsseConnection {
            get { return psse;  }
            set { psse = value; }
        }
    } // End of class PSSEGenerator
} // End of namespace
