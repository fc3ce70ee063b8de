/*
 * Declares generation data classes with public fields and no methods. LordelinAccountBalance,
 * LordelinEmissionCurve, LordelinFuelAllocationSchedule and LordelinGenUnitOpCostCurve extend
 * LordelinCurve, and LordelinEmissionAccount extends it in turn through LordelinAccountBalance, so
 * their point data lives in the base. Plant classes tie thermal generating units together: the
 * CAES plant holds one compressor and one unit, while cogeneration and combined cycle plants hold
 * arrays of units. LordelinGeneratingUnit gathers a unit's limits, rates and timing fields and
 * links to its curves and machines.
 */
using System;
using GarneBex.Core;
using System.Runtime.InteropServices;

namespace GarneBex.Production
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAccountBalance:LordelinCurve
    {

    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAirCompressor:LordelinPowerSystemResource
    {
        /// <summary>
        /// A plain double, unlike ratedCapacityMW on the CAES plant, which uses ActivePower.
        /// </summary>
        public double airCompressorRating;

        public LordelinCAESPlant MemberOf_CAESPlant;
        public GarneBex.GenerationDynamics.LordelinCombustionTurbine DrivenBy_CombustionTurbine;

    
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinCAESPlant:LordelinPowerSystemResource
     {
        public ActivePower ratedCapacityMW;

        /// <summary>
        /// A single reference, so a CAES plant holds one compressor; MemberOf_CAESPlant on the
        /// compressor is the reverse link.
        /// </summary>
        public LordelinAirCompressor Containt_AirCompressor;
        public LordelinThermalGeneratingUnit Contain_ThermalGeneratingUnit;
   }
    /// <summary>
    /// Unlike the other plant classes, it does not derive from LordelinPowerSystemResource, so it
    /// has no identity fields of its own.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinCogenerationPlant
    {
        /// <summary>
        /// These four ratings are plain doubles; only cogenPlantMWRating uses ActivePower.
        /// </summary>
        public double cogenHPSendoutRating;
        public double cogenHPSteamRating;
        public double cogenLPSendoutRating;
        public double cogenLPSteamRating;
        public ActivePower cogenPlantMWRating;

        public LordelinThermalGeneratingUnit[] Contain_ThermalGeneratingUnits;
        public LordelinSteamSendoutSchedule SteamSendoutSchedule;
    
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinCombinedCyclePlant:LordelinPowerSystemResource
    {
        public ActivePower combCyclePlantRating;

        public LordelinThermalGeneratingUnit[] Contain_ThermalGeneratingUnits;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinEmissionAccount : LordelinAccountBalance
    {
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinEmissionCurve:LordelinCurve
    {
        public bool netGrossMWFlag;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinFossilFuel : LordelinIdentifiedObject
    {
        public PU fuelEffFactor;
        public double fuelHeatContent;
        public PerCent fuelMixture;
        public PU fuelSulfur;
        /// <summary>
        /// No check that lowMWBreakpoint is below highMWBreakpoint; both are stored as given.
        /// </summary>
        public ActivePower highMWBreakpoint;
        public ActivePower lowMWBreakpoint;

        public LordelinFuelAllocationSchedule[] FuelAllocationSchedule;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinFuelAllocationSchedule : LordelinCurve
    {
        /// <summary>
        /// Neither the date range nor minFuelAllocation against maxFuelAllocation is checked here.
        /// </summary>
        public AbsoluteDateTime fuelAllocationEndDate;
        public AbsoluteDateTime fuelAllocationStartDate;
        public double maxFuelAllocation;
        public double minFuelAllocation;

        public LordelinFossilFuel FossilFuel;
        public LordelinThermalGeneratingUnit ThermalGeneratingUnit;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinGeneratingUnit:LordelinEquipment
    {
        /// <summary>
        /// The limits below are stored independently, and nothing here checks that a minimum value
        /// stays below its maximum counterpart.
        /// </summary>
        public ActivePower controlDeadband;
        public Seconds controlPulseHigh;
        public Seconds controlPulseLow;
        public PU efficiency;
        public PU governorMPL;
        public PerCent governorSCD;
        public ActivePower highControlLimit;
        public ActivePower initialMW;
        public ActivePower lowControlLimit;
        public ActivePower maximumAllowableSpinningReserve;
        public ActivePower maximumEconomicMW;
        public ActivePower maximumOperatingMW;
        public ActivePower minimumEconomicMW;
        public ActivePower minimumOperatingMW;
        public Classification modelDetail;
        public ActivePower ratedGrossMaxMW;
        public ActivePower ratedGrossMinMW;
        public ActivePower ratedNetMaxMW;
        public Seconds startupTime;

        public ActivePower autoCntrlMarginMW;
        public ActivePower allocSpinResMW;
        public ActivePower baseMW;
        public bool dispReserveFlag;
        public bool fastStartFlag;
        public GeneratorOperatingMode genOperatingMode;
        public PowerROCPerMin lowerRampRate;
        public PowerROCPerMin raiseRampRate;
        public PowerROCPerMin spinReserveRamp;
        public ActivePower stepChange;
        public Seconds minimumOffTime;

        /// <summary>
        /// The cost and gross-to-net curves are arrays, while the operating schedule is a single
        /// reference; LordelinGenUnitOpCostCurve.GeneratingUnit points back to this unit.
        /// </summary>
        public LordelinGenUnitOpCostCurve[] GenUnitOpCostCurves;
        public LordelinGenUnitOpSchedule GenUnitOpSchedule;
        public LordelinGrossToNetMWCurve[] GrossToNetMWCurves;
        /// <summary>
        /// Links into the Wires namespace, where the synchronous machine type is declared.
        /// </summary>
        public GarneBex.Wires.LordelinSynchronousMachine[] Contains_SynchronousMachines;
    }
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinGenUnitOpCostCurve : LordelinCurve
    {
        public bool netGrossMWFlag;
        public LordelinGeneratingUnit GeneratingUnit;

    }
}
