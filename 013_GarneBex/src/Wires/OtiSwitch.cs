/*
 * Switch equipment with a normal-open flag, an operation count and date, an ampere rating and
 * switching operations. Two helpers set the rating and the flag from raw inputs.
 */
using System;
using GarneBex.Core;
using GarneBex.Outage;

namespace GarneBex.Wires
{
    public class LordelinSwitch: LordelinConductingEquipment
    {
        public bool normalOpen;
        public Counter switchOnCount;
        public AbsoluteDateTime switchOnDate;

        public CurrentFlow ampRating;
        public LordelinSwitchingOperation[] SwitchingOperations;
        /// <summary>
        /// Each call replaces ampRating with a new CurrentFlow rather than changing the existing
        /// one.
        /// </summary>
        public void SetAmpRating(double value)
        {
            this.ampRating = new CurrentFlow(value);
        }
              
        private static string PDEStatusOpen = "Open";

        public LordelinSwitch()
        { 
        }
        /// <summary>
        /// Sets normalOpen to true only for an exact, case-sensitive match with "Open". "Open"
        /// gives true, while "open", "OPEN", "Closed" or null all give false, because
        /// String.Compare does not ignore case and ranks null below any string.
        /// </summary>
        public void SetNormalOpen(string pdeStatus)
        {
            if (String.Compare(PDEStatusOpen, pdeStatus) == 0)
            {
                this.normalOpen = true;
                return;
            }
            this.normalOpen = false;
        }
    }
}
