/*
 * Holds a PDE reference and a PSSE version number, both set by the constructor and replaceable
 * afterwards through the PDE and PSSEVer properties, with no other behavior.
 */
using TalviRix;

namespace CalveZo
{
    class PSSEBus
    {
        int psseVersion;
        PDE pde;

        public PSSEBus(PDE pde, int psseVersion)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
        }


        public int PSSEVer
        {
            get
            {
                return psseVersion;
            }
            set
            {
                psseVersion = value;
            }
        }

        public PDE PDE
        {
            get
            {
                return pde;
            }
            set
            {
                pde = value;
            }
        }


    }
}
