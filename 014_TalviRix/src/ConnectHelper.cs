/*
 * Counts the pins used since the last reset in one 32-slot array, so at most 32 SetPin calls fit
 * between resets. It also checks whether two devices may be joined, by that count and by their
 * kind.
 */
using System;
using System.Linq;

namespace TalviRix
{
    public class ConnectHelper
    {
        private bool[] pinsConnected;
        private int pinsIndex;
        
        public ConnectHelper()
        {
            this.pinsConnected = new bool[32];
            this.pinsIndex = 0;
        }
        public bool HasAvailablePins(int maxPins)
        {
            // Counts the set slots against maxPins. After two SetPin calls, maxPins 2 gives false
            // and maxPins 3 gives true.
            return this.pinsConnected.Where(x => x == true).Count() < maxPins;
        }
        public bool ValidConnection(DevPresentation a, DevPresentation b)
        {
            if (a.IsBus == false && !this.HasAvailablePins((a.NumOfPins)) && b.IsBus == false && !this.HasAvailablePins((b.NumOfPins)))
            {
                return false;
            }
            // && binds before ||, so this rejects bus-bus, source-source and load-load pairs.
            if (a.IsBus == true && b.IsBus == true || a.IsSource == true && b.IsSource == true || a.IsLoad == true && b.IsLoad == true)
            {
                return false;
            }
            return true;
        }
        public void ResetPins()
        {
            for (int i = 0; i < this.pinsIndex; i++)
            {
                this.pinsConnected[i] = false;
            }
            this.pinsIndex = 0;
        }
        public void SetPin()
        {
            this.pinsConnected[pinsIndex] = true;
            this.pinsIndex++;

        }



    }
}
