/*
 * Declares the base load class with its fixed and nominal power values, exponent fields and links
 * to load areas, cut zones and schedules; the two setters wrap a raw double in the matching typed
 * value.
 */
using System;
using GarneBex.Core;
using GarneBex.Converts;
using GarneBex.LoadModel;
using System.Runtime.InteropServices;

namespace GarneBex.Wires
{
    [Serializable,StructLayout(LayoutKind.Sequential,Pack=1)]
    public class LordelinEnergyConsumer : LordelinConductingEquipment
    {
        public bool conformingLoadFlag;
        public Counter customercount;
        public Exponent pFexp;
        public ActivePower pfixed;
        public PerCent pfixedPct;
        public ActivePower pnom;
        public PerCent pnomPct;
        public PowerFactor powerFactor;
        public Exponent pVexp;
        public Exponent qFexp;
        public ReactivePower qfixed;
        public PerCent qfixedPct;
        public ReactivePower qnom;
        public PerCent qnomPct;
        public Exponent qVexp;

        public LordelinLoadDemandModel[] LoadDemandModels;
        public LordelinNonConformLoadSchedule[] NonConformLoadSchedules;
        public LordelinLoadArea LoadArea;
        public LordelinPowerCutZone PowerCutZone;

        public void SetPowerFactor(double value)
        {
            powerFactor = new PowerFactor(value);
        }
        /// <summary>
        /// Each call replaces pnom with a new ActivePower; pnomPct is not updated, so pnom and
        /// pnomPct can disagree after this call.
        /// </summary>
        public void SetPNom(double value)
        {
            pnom = new ActivePower(value);
        }
 
    }
}
