/*
 * Holds a PDE, a PSSE version number and a PSSEConnection given at construction, next to a map
 * from unsigned keys to string-to-string dictionaries that starts empty and is reached through
 * Branches.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TalviRix;
using System.Xml.XPath;
namespace CalveZo
{
    class PSSENontransformerBranch
    {
        private PDE pde;
        private int psseVersion;
        private PSSEConnection psseConnection;
        /// <summary>
        /// Created in the constructor, so Branches never returns null; callers get this same
        /// instance, so their edits land here.
        /// </summary>
        private Dictionary<uint, Dictionary<string, string>> bDict;

        public Dictionary<uint, Dictionary<string, string>> Branches
        {
            get
            {
                return bDict;
            }
        }

        public PSSENontransformerBranch(PDE pde, int psseVersion, PSSEConnection psseConnection)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
            this.psseConnection = psseConnection;
            bDict = new Dictionary<uint, Dictionary<string, string>>();
        }

        /// <summary>
        /// Setters swap values without checks, and bDict keeps its entries when they change.
        /// </summary>
        public int PSSEVer { get => psseVersion; set => psseVersion = value; }
        public PDE PDE { get => pde; set => pde = value; }
        public PSSEConnection PsseConnection { get => psseConnection; set => psseConnection = value; }
    }
}
