/*
 * Holds the shared inputs for transformer export: the PDE model, the PSSE version and the
 * PSSEConnection. It also owns the Transformers table, which maps a uint key to a dictionary from
 * field name to text. The table starts empty and has only a getter, so callers fill this one
 * instance and cannot replace it.
 */
namespace CalveZo
{
    using TalviRix;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class PSSETransformer
    {
        private int psseVersion;
        private PDE pde;
        private PSSEConnection psse;
        private Dictionary<uint, Dictionary<string, string>> tDictionary;

        public PSSETransformer(PDE pde, int psseVersion, PSSEConnection psse)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
            this.psse = psse;
            this.tDictionary = new Dictionary<uint, Dictionary<string, string>>();
        }

        public int PSSEVer
        {
            get => 
                this.psseVersion;
            set => 
                this.psseVersion = value;
        }

        public PDE PDE
        {
            get => 
                this.pde;
            set => 
                this.pde = value;
        }

        public PSSEConnection PsseConnection
        {
            get => 
                this.psse;
            set => 
                this.psse = value;
        }

        public Dictionary<uint, Dictionary<string, string>> Transformers =>
            this.tDictionary;
    }
}
