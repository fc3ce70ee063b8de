/*
 * Holds the PDE model and target PSSE version, read through PSSEVer and PDE by switched shunt
 * exporters such as PSSESwitchedShuntRaw.
 */
using TalviRix;
namespace CalveZo
{
    class PSSESwitchedShunt
    {
        private int psseVersion;
        private PDE pde;

        public PSSESwitchedShunt(PDE pde, int psseVersion)
        {
            this.pde = pde;
            this.psseVersion = psseVersion;
        }

        public int PSSEVer { get { return psseVersion; } set { psseVersion = value; } }
        public PDE PDE { get { return pde; } set { pde = value; } }
    }
}
