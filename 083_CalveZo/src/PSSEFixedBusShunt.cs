/*
 * Holds a PDE reference and a PSSE version number, both set by the constructor and exposed through
 * the read-write PDE and PSSEVer properties, with no other behaviour.
 */
using TalviRix;

namespace CalveZo
{
    class PSSEFixedBusShunt
    {
        private int psseVersion;
        private PDE pde;
        public PSSEFixedBusShunt(PDE pde, int psseVersion)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
        }

        public int PSSEVer
        {
            get { return psseVersion; }
            set { psseVersion = value; }
        }
        public PDE PDE
        {
            get { return pde; }
            set { pde = value; }
        }
    }
}
