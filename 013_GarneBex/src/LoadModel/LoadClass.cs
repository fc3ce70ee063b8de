/*
 * Declares load-model data classes as serializable, sequentially laid out containers of public
 * fields, with no behaviour beyond empty constructors. Several consumer kinds extend
 * LordelinEnergyConsumer, and of these only LordelinEquivalentLoad adds fields. Associations are
 * plain references and arrays held on both ends, such as LordelinLoadArea.EnergyConsumers against
 * LordelinEnergyConsumer.LoadArea. Nothing here keeps the two sides in step, so code that fills
 * one end must fill the other.
 */
using System;
using GarneBex.Wires;
using GarneBex.Core;
using GarneBex.Converts;
using System.Runtime.InteropServices;

namespace GarneBex.LoadModel
{
    /// <summary>
    /// Adds no fields or logic, so it carries exactly the LordelinEnergyConsumer data and only its
    /// type distinguishes it.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinCustomerLoad : LordelinEnergyConsumer
    {

        public LordelinCustomerLoad()
        {
           
        }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinDayType : GarneBex.Core.LordelinIdentifiedObject
    {
        public LordelinAreaLoadCurve[] AreaLoadCurves;
        public LordelinLoadDemandModel[] LoadDemandModels;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinEquivalentLoad : LordelinEnergyConsumer
    {
        public PerCent feederLoadMgtFactor;
        public PerCent mVArColdPickUpFactor;
        public PerCent mWColdPickUpFactor;
        public CurrentFlow phaseAmpRating;
        /// <summary>
        /// A plain double, unlike the PerCent and CurrentFlow fields above, so it carries no unit
        /// wrapper.
        /// </summary>
        public double loadAllocationFactor;

        public LordelinEquivalentLoad()
        {
            
        }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinInductionMotorLoad : LordelinEnergyConsumer
    {

        public LordelinInductionMotorLoad()
        {
        
        }
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinLoadArea : LordelinPowerSystemResource
    {
        public LordelinEnergyConsumer[] EnergyConsumers;
        public LordelinAreaLossCurve[] AreaLossCurves;
        public LordelinAreaLoadCurve[] AreaLoadCurves;

    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinLoadDemandModel
    {
        public LordelinEnergyConsumer EnergyConsumer;
        /// <summary>
        /// The season this demand model applies to; LordelinSeason.LoadDemandModels is the reverse
        /// link and is filled separately.
        /// </summary>
        public LordelinSeason BasisFor;
    }
    /// <summary>
    /// Uses DateTime, while LordelinMeasVersion keeps its date as a string.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinLoadModelVersion
    {
        public string version;
        public DateTime date;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinNonConformLoadSchedule
    {
        public LordelinEnergyConsumer EnergyConsumer;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinPowerCutZone : LordelinPowerSystemResource
    {
        /// <summary>
        /// Two cut levels stored as PerCent values; no relation between them is checked here.
        /// </summary>
        public PerCent cutLevel1;
        public PerCent cutLevel2;
        public LordelinEnergyConsumer[] EnergyConsumers;
    }

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinSeason
    {
        /// <summary>
        /// The class does not check that startDate precedes endDate; both are stored as given.
        /// </summary>
        public AbsoluteDateTime endDate;
        public AbsoluteDateTime startDate;
        public LordelinAreaLoadCurve[] AreaLoadCurves;
        public LordelinLoadDemandModel[] LoadDemandModels;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinStationSupply : LordelinEnergyConsumer
    {
      
        public LordelinStationSupply()
        {
         
        }
    }

}
