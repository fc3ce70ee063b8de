/*
 * Smoke test that constructs one throwaway instance of every model class, grouped by area, to show
 * that each type loads and its constructor chain runs without throwing. IntializeClasses calls the
 * area methods one after another. Each area method wraps its own constructions in a try block; on
 * any exception it shows a blocking message box naming the area and returns. No instance is kept
 * and the methods share no fields, so a run leaves behind only the message boxes shown and any
 * static state the constructors touch.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace GarneBex.UnitTest
{
    /// <summary>
    /// These attributes only affect serializing an instance of this test class itself; with no
    /// fields or properties, an XmlSerializer would write an empty element named RDF.
    /// </summary>
    [XmlRootAttribute("RDF")]
    [Serializable()]
    public class ClassInitialTesting
    {

        /// <summary>
        /// Runs ten area methods in a fixed sequence. Because each one catches its own exceptions,
        /// a failure in one area does not stop the later areas. The calls share no state, so the
        /// order only decides which failure message appears first.
        /// </summary>
        public void IntializeClasses()
        {
            // This empty catch receives only what escapes the areas' own catches. That includes an
            // exception from MessageBox.Show inside an area's catch, and one raised while an area
            // method is being prepared to run, such as a type that fails to load, which surfaces
            // at the call here. Either case ends the sequence silently and skips every later area.
            try
            {
                // Core runs first. Its base types sit under most classes built later, so a fault
                // in one of those constructors is reported as Core first, and every later area
                // that builds a subclass of it runs that same constructor again.
                CoreInit();
                WireInit();
                GenerationDynamicInit();
                LoadModelInit();
                MeasInit();
                OutageInit();
                TopoLogyInit();
                SCADAInit();
                ProtectionInit();
                ProductionInit();


            }
            catch
            { 
            }
        }

        /// <summary>
        /// Exercises only the constructor of the Generation area's version class, with the same
        /// catch-and-show pattern as the other area methods.
        /// </summary>
        public void GenerationInit()
        {
            try
            {
                GarneBex.Generation.LordelinGenerationVersion oti = new GarneBex.Generation.LordelinGenerationVersion();

            }
            catch
            {
                // The bare catch discards the exception, so the box shows only this fixed text
                // with no exception type or stack detail. Show blocks until the user closes the
                // box, which pauses the whole run.
                MessageBox.Show("Cant Intilize GenerationInit");
            }
        }

        /// <summary>
        /// Builds each Production class once. The Production types declared with fields only have
        /// no constructor of their own. Building one therefore runs only its base constructor
        /// (LordelinCurve, LordelinPowerSystemResource, LordelinIdentifiedObject or
        /// LordelinGeneratingUnit) and leaves every field at its default: references null and flags
        /// false.
        /// </summary>
        public void ProductionInit()
        {
            try
            {
                // Constructions run top to bottom, so the first one that throws skips the rest of
                // this list, and the later classes go untested on that run.
                GarneBex.Production.LordelinAccountBalance accountbalance = new GarneBex.Production.LordelinAccountBalance();
                GarneBex.Production.LordelinAirCompressor aircompressor = new GarneBex.Production.LordelinAirCompressor();
                GarneBex.Production.LordelinCAESPlant caesplant = new GarneBex.Production.LordelinCAESPlant();
                GarneBex.Production.LordelinCogenerationPlant cogenerationplane = new GarneBex.Production.LordelinCogenerationPlant();
                GarneBex.Production.LordelinCombinedCyclePlant combinedcycleplant = new GarneBex.Production.LordelinCombinedCyclePlant();
                GarneBex.Production.LordelinEmissionAccount emissionccount = new GarneBex.Production.LordelinEmissionAccount();
                GarneBex.Production.LordelinEmissionCurve emissioncurve = new GarneBex.Production.LordelinEmissionCurve();
                GarneBex.Production.LordelinFossilFuel fossilfuel = new GarneBex.Production.LordelinFossilFuel();
                GarneBex.Production.LordelinFuelAllocationSchedule fuelallocationschedule = new GarneBex.Production.LordelinFuelAllocationSchedule();
                // LordelinGeneratingUnit's constructor runs three times in this method: here
                // directly, then again as the base of LordelinHyrdoGeneratingUnit and of
                // LordelinThermalGeneratingUnit.
                GarneBex.Production.LordelinGeneratingUnit generatingunit = new GarneBex.Production.LordelinGeneratingUnit();
                GarneBex.Production.LordelinGenUnitOpCostCurve genunitopcostcurve = new GarneBex.Production.LordelinGenUnitOpCostCurve();
                // This schedule type and the hydro pump schedule, inflow forecast, steam sendout
                // and target level classes below derive from no model base, so only their own
                // default construction runs and the single link field each one holds stays null.
                GarneBex.Production.LordelinGenUnitOpSchedule genunitopschedule = new GarneBex.Production.LordelinGenUnitOpSchedule();
                // Each LordelinCurve subclass built in this method (gross-to-net, heat input, heat
                // rate, hydro efficiency, incremental heat rate, level-volume, penstock, shutdown,
                // the three start curves and tailbay) runs the LordelinCurve constructor again.
                GarneBex.Production.LordelinGrossToNetMWCurve grosstonetmwcurve = new GarneBex.Production.LordelinGrossToNetMWCurve();
                GarneBex.Production.LordelinHeatInputCurve heatinputcurve = new GarneBex.Production.LordelinHeatInputCurve();
                GarneBex.Production.LordelinHeatRateCurve heatratecurve = new GarneBex.Production.LordelinHeatRateCurve();
                GarneBex.Production.LordelinHydroGeneratingEfficiencyCurve hydrogeneratingefficiencycurve = new GarneBex.Production.LordelinHydroGeneratingEfficiencyCurve();
                // A fresh plant's unit and pump arrays start null, not empty, so code that reads
                // Contain_HydroGeneratingUnits or Contain_HydroPumps on a new plant must check for
                // null before iterating.
                GarneBex.Production.LordelinHydroPowerPlant hydropowerplant = new GarneBex.Production.LordelinHydroPowerPlant();
                GarneBex.Production.LordelinHydroPump hydropump = new GarneBex.Production.LordelinHydroPump();
                GarneBex.Production.LordelinHydroPumpOpSchedule hydropumpopschedule = new GarneBex.Production.LordelinHydroPumpOpSchedule();
                GarneBex.Production.LordelinHyrdoGeneratingUnit hydrogeneratingunit = new GarneBex.Production.LordelinHyrdoGeneratingUnit();
                GarneBex.Production.LordelinIncrementalHeatRateCurve incremencalheatratecurve = new GarneBex.Production.LordelinIncrementalHeatRateCurve();
                GarneBex.Production.LordelinInFlowForecast inflowforecast = new GarneBex.Production.LordelinInFlowForecast();
                GarneBex.Production.LordelinLevelVsVolumeCurve levelvsvolumecurve = new GarneBex.Production.LordelinLevelVsVolumeCurve();
                GarneBex.Production.LordelinPenstockLossCurve penstocklosscurve = new GarneBex.Production.LordelinPenstockLossCurve();
                GarneBex.Production.LordelinReservoir reservoir = new GarneBex.Production.LordelinReservoir();
                GarneBex.Production.LordelinShutdownCurve shutdowncurve = new GarneBex.Production.LordelinShutdownCurve();
                GarneBex.Production.LordelinStartIgnFuelCurve startignfuelcurve = new GarneBex.Production.LordelinStartIgnFuelCurve();
                GarneBex.Production.LordelinStartMainFuelCurve startmainfuelcurve = new GarneBex.Production.LordelinStartMainFuelCurve();
                GarneBex.Production.LordelinStartRampCurve startrampcurve = new GarneBex.Production.LordelinStartRampCurve();
                // LordelinStartupModel creates none of its three curves, which stay null. The
                // start curve constructors are therefore exercised only by their own lines in this
                // method.
                GarneBex.Production.LordelinStartupModel startupmodel = new GarneBex.Production.LordelinStartupModel();
                GarneBex.Production.LordelinSteamSendoutSchedule steamsendoutschedule = new GarneBex.Production.LordelinSteamSendoutSchedule();
                GarneBex.Production.LordelinTailbayLossCurve tailbaylosscurve = new GarneBex.Production.LordelinTailbayLossCurve();
                GarneBex.Production.LordelinTargetLevelSchedule targetlevelschedule = new GarneBex.Production.LordelinTargetLevelSchedule();
                // On a new thermal unit, its nine curve, fuel and model references and its three
                // plant memberships all start null. Constructing it does not create the curves
                // built separately above.
                GarneBex.Production.LordelinThermalGeneratingUnit thermalgeneratingunit = new GarneBex.Production.LordelinThermalGeneratingUnit();
                

            }
            catch
            {
                MessageBox.Show("Cant Intilize SCADAInit");
            }
        }       

        /// <summary>
        /// Constructs the protection classes; LordelinCurrentRelay also runs the LordelinProtectionEquipment
        /// constructor.
        /// </summary>
        public void ProtectionInit()
        {
            // The same pattern applies here: the first constructor to throw ends the try block. A
            // failure in the relay therefore stops the plain protection equipment and the reclose
            // sequence from being built.
            try
            {
                GarneBex.Protection.LordelinCurrentRelay currentrelay = new GarneBex.Protection.LordelinCurrentRelay();
                GarneBex.Protection.LordelinProtectionEquipment protectionequipment = new GarneBex.Protection.LordelinProtectionEquipment();
                // LordelinRecloseSequence runs the LordelinIdentifiedObject constructor and leaves
                // recloseStep at 0 and Breaker null; nothing links it to the breaker built in
                // WireInit.
                GarneBex.Protection.LordelinRecloseSequence recloserequence = new GarneBex.Protection.LordelinRecloseSequence();
             }
            catch
            {
                MessageBox.Show("Cant Intilize Protection");
            }
        }        

        /// <summary>
        /// Constructs the SCADA classes, including the abstract-looking base LordelinRemotePoint.
        /// </summary>
        public void SCADAInit()
        {
            // LordelinRemoteControl and LordelinRemoteSource both derive from LordelinRemotePoint,
            // so that constructor chain runs three times here. The link and unit classes run the
            // LordelinPowerSystemResource chain.
            try
            {
                GarneBex.SCADA.LordelinCommunicationLink communicationlink = new GarneBex.SCADA.LordelinCommunicationLink();
                // A new remote control leaves Control null, so LordelinControl's constructor runs
                // only in MeasInit and not through this object. The same holds for
                // LordelinRemoteSource and its MeasurementValue.
                GarneBex.SCADA.LordelinRemoteControl remotecontrol = new GarneBex.SCADA.LordelinRemoteControl();
                GarneBex.SCADA.LordelinRemotePoint remotepoint = new GarneBex.SCADA.LordelinRemotePoint();
                GarneBex.SCADA.LordelinRemoteSource remotesource = new GarneBex.SCADA.LordelinRemoteSource();
                GarneBex.SCADA.LordelinRemoteUnit remoteunit = new GarneBex.SCADA.LordelinRemoteUnit();
                // ObdeNiaVersion has no base class and no constructor. A fresh instance has
                // version null and date equal to DateTime.MinValue, the default for a DateTime
                // field.
                GarneBex.SCADA.ObdeNiaVersion scadaversion = new GarneBex.SCADA.ObdeNiaVersion();
 

            }
            catch
            {
                MessageBox.Show("Cant Intilize SCADAInit");
            }
        }

        /// <summary>
        /// Covers only LordelinConnectivityNode, whose Terminals array and container link start
        /// null.
        /// </summary>
        public void TopoLogyInit()
        {
            try
            {
                GarneBex.Topology.LordelinConnectivityNode conectivitynode = new GarneBex.Topology.LordelinConnectivityNode();
            }
            catch
            {
                MessageBox.Show("Cant Intilize Topology");
            }


        }

        /// <summary>
        /// Builds the four Outage classes. The switching operation made here is not attached to any
        /// switch, because LordelinSwitch.SwitchingOperations stays null on a new switch.
        /// </summary>
        public void OutageInit()
        {
            try
            {
                GarneBex.Outage.LordelinClearanceTag clearancetag = new GarneBex.Outage.LordelinClearanceTag();
                GarneBex.Outage.LordelinOutageSchedule outageschedule = new GarneBex.Outage.LordelinOutageSchedule();
                GarneBex.Outage.LordelinOutageVersion outageversion = new GarneBex.Outage.LordelinOutageVersion();
                GarneBex.Outage.LordelinSwitchingOperation switchingoperation = new GarneBex.Outage.LordelinSwitchingOperation();
 
            }
            catch
            {
                MessageBox.Show("Cant Intilize Outage");
            }


        }

        /// <summary>
        /// Builds every measurement class once. LordelinControl and LordelinMeasurementValue are
        /// the types that LordelinRemoteControl and LordelinRemoteSource refer to, and this method
        /// is the only place here where their constructors run.
        /// </summary>
        public void MeasInit()
        {
            try
            {
                GarneBex.Meas.LordelinAccumulator accumulator = new GarneBex.Meas.LordelinAccumulator();
                GarneBex.Meas.LordelinAccumulatorLimit accumulatorlimit = new GarneBex.Meas.LordelinAccumulatorLimit();
                GarneBex.Meas.LordelinAccumulatorLimitSet accumulatorlimitset = new GarneBex.Meas.LordelinAccumulatorLimitSet();
                GarneBex.Meas.LordelinAccumulatorValue accumulatorvalue = new GarneBex.Meas.LordelinAccumulatorValue();
                GarneBex.Meas.LordelinAnalog analog = new GarneBex.Meas.LordelinAnalog();
                GarneBex.Meas.LordelinAnalogLimit analoglimit = new GarneBex.Meas.LordelinAnalogLimit();
                GarneBex.Meas.LordelinAnalogLimitSet analoglimitset = new GarneBex.Meas.LordelinAnalogLimitSet();
                GarneBex.Meas.LordelinAnalogValue analogvalue = new GarneBex.Meas.LordelinAnalogValue();
                GarneBex.Meas.LordelinCommand command = new GarneBex.Meas.LordelinCommand();
                GarneBex.Meas.LordelinControl control = new GarneBex.Meas.LordelinControl();
                GarneBex.Meas.LordelinControlType controltype = new GarneBex.Meas.LordelinControlType();
                GarneBex.Meas.LordelinDiscrete discrete = new GarneBex.Meas.LordelinDiscrete();
                GarneBex.Meas.LordelinDiscreteValue discretevalue = new GarneBex.Meas.LordelinDiscreteValue();
                GarneBex.Meas.LordelinLimit limit = new GarneBex.Meas.LordelinLimit();
                GarneBex.Meas.LordelinLimitSet limitset = new GarneBex.Meas.LordelinLimitSet();
                GarneBex.Meas.LordelinMeasurement measurement = new GarneBex.Meas.LordelinMeasurement();
                GarneBex.Meas.LordelinMeasurementType measurementtype = new GarneBex.Meas.LordelinMeasurementType();
                GarneBex.Meas.LordelinMeasurementValue measurementvalue = new GarneBex.Meas.LordelinMeasurementValue();
                GarneBex.Meas.LordelinMeasurementValueQuality measurementvaluequality = new GarneBex.Meas.LordelinMeasurementValueQuality();
                GarneBex.Meas.LordelinMeasurementValueSource measurementvaluesource = new GarneBex.Meas.LordelinMeasurementValueSource();
                GarneBex.Meas.LordelinMeasVersion measversion = new GarneBex.Meas.LordelinMeasVersion();
                GarneBex.Meas.LordelinQuality61850 quality61850 = new GarneBex.Meas.LordelinQuality61850();
                GarneBex.Meas.LordelinSetPoint  setpoint = new GarneBex.Meas.LordelinSetPoint();
                GarneBex.Meas.LordelinStringMeasurement stringmeasurement = new GarneBex.Meas.LordelinStringMeasurement();
                GarneBex.Meas.LordelinStringMeasurementValue  stringmeasurementvalue = new GarneBex.Meas.LordelinStringMeasurementValue();
                GarneBex.Meas.LordelinValueAliasSet valuealiasset = new GarneBex.Meas.LordelinValueAliasSet();
                GarneBex.Meas.LordelinValueToAlias valuetoalias = new GarneBex.Meas.LordelinValueToAlias();

            }
            catch
            {
                MessageBox.Show("Cant Intilize Load Model");
            }


        }

        /// <summary>
        /// Builds the load model classes with the same catch-and-show pattern, so the first
        /// constructor that throws skips the rest of the list.
        /// </summary>
        public void LoadModelInit()
        {
            try
            {
                GarneBex.LoadModel.LordelinAreaLoadCurve arealoadcurve = new GarneBex.LoadModel.LordelinAreaLoadCurve();
                GarneBex.LoadModel.LordelinAreaLossCurve arealosscurve = new GarneBex.LoadModel.LordelinAreaLossCurve();
                GarneBex.LoadModel.LordelinCustomerLoad customerload = new GarneBex.LoadModel.LordelinCustomerLoad();
                GarneBex.LoadModel.LordelinDayType daytype = new GarneBex.LoadModel.LordelinDayType();
                GarneBex.LoadModel.LordelinEquivalentLoad equivalentload = new GarneBex.LoadModel.LordelinEquivalentLoad();
                GarneBex.LoadModel.LordelinInductionMotorLoad inductionmotorload = new GarneBex.LoadModel.LordelinInductionMotorLoad();
                GarneBex.LoadModel.LordelinLoadArea loadarea = new GarneBex.LoadModel.LordelinLoadArea();
                GarneBex.LoadModel.LordelinLoadDemandModel loaddemandmodel = new GarneBex.LoadModel.LordelinLoadDemandModel();
                GarneBex.LoadModel.LordelinLoadModelVersion loadmodelversion = new GarneBex.LoadModel.LordelinLoadModelVersion();
                GarneBex.LoadModel.LordelinNonConformLoadSchedule nonconformloadschedule = new GarneBex.LoadModel.LordelinNonConformLoadSchedule();
                GarneBex.LoadModel.LordelinPowerCutZone powercutzone = new GarneBex.LoadModel.LordelinPowerCutZone();
                GarneBex.LoadModel.LordelinSeason season = new GarneBex.LoadModel.LordelinSeason();
                GarneBex.LoadModel.LordelinStationSupply stationsupply = new GarneBex.LoadModel.LordelinStationSupply();



               

            }
            catch
            {
                MessageBox.Show("Cant Intilize Load Model");
            }


        }

        /// <summary>
        /// Builds the generation dynamics classes one by one. As in the other areas, a failure
        /// reports only the area name, not which class threw.
        /// </summary>
        public void GenerationDynamicInit()
        {
            try
            {
                GarneBex.GenerationDynamics.LordelinBWRSteamSupply bwrsteamsupply = new GarneBex.GenerationDynamics.LordelinBWRSteamSupply();
                GarneBex.GenerationDynamics.LordelinCombustionTurbine combustionturbine = new GarneBex.GenerationDynamics.LordelinCombustionTurbine();
                GarneBex.GenerationDynamics.LordelinCTTempMWCurve cttempmwcurve = new GarneBex.GenerationDynamics.LordelinCTTempMWCurve();
                GarneBex.GenerationDynamics.LordelinDrumBoiler drumboiler = new GarneBex.GenerationDynamics.LordelinDrumBoiler();
                GarneBex.GenerationDynamics.LordelinFossilSteamSupply fossilsteamsupply = new GarneBex.GenerationDynamics.LordelinFossilSteamSupply();
                GarneBex.GenerationDynamics.LordelinHeatRecoveryBoiler heatrecoveryboiler = new GarneBex.GenerationDynamics.LordelinHeatRecoveryBoiler();
                GarneBex.GenerationDynamics.LordelinHydroTurbine hydroturbine = new GarneBex.GenerationDynamics.LordelinHydroTurbine();
                GarneBex.GenerationDynamics.LordelinPrimeMover primemover = new GarneBex.GenerationDynamics.LordelinPrimeMover();
                GarneBex.GenerationDynamics.LordelinPWRSteamSupply pwrsteamsupply = new GarneBex.GenerationDynamics.LordelinPWRSteamSupply();
                GarneBex.GenerationDynamics.LordelinSteamSupply steamsupply = new GarneBex.GenerationDynamics.LordelinSteamSupply();
                GarneBex.GenerationDynamics.LordelinSteamTurbine steamturbine = new GarneBex.GenerationDynamics.LordelinSteamTurbine();
                GarneBex.GenerationDynamics.LordelinSubcritical subcritical = new GarneBex.GenerationDynamics.LordelinSubcritical();
                GarneBex.GenerationDynamics.LordelinSupercritical supercritical = new GarneBex.GenerationDynamics.LordelinSupercritical();


  

            }
            catch
            {
                MessageBox.Show("Cant Intilize GenerationDynamic");
            }


        }

        /// <summary>
        /// Builds the core classes directly, including LordelinIdentifiedObject,
        /// LordelinPowerSystemResource, LordelinCurve, LordelinEquipment and
        /// LordelinConductingEquipment, which classes in other areas derive from. Each of these
        /// constructors is therefore also tested on its own.
        /// </summary>
        public void CoreInit()
        {
            try
            {
                GarneBex.Core.LordelinBasePower basepower = new GarneBex.Core.LordelinBasePower();
                GarneBex.Core.LordelinBaseVoltage basevoltage = new GarneBex.Core.LordelinBaseVoltage();
                GarneBex.Core.LordelinCompany company = new GarneBex.Core.LordelinCompany();
                GarneBex.Core.LordelinConductingEquipment conductingequipment = new GarneBex.Core.LordelinConductingEquipment();
                GarneBex.Core.LordelinCoreVersion coreversion = new GarneBex.Core.LordelinCoreVersion();
                GarneBex.Core.LordelinCurve curve = new GarneBex.Core.LordelinCurve();
                GarneBex.Core.LordelinCurveData curvedata = new GarneBex.Core.LordelinCurveData();
                GarneBex.Core.LordelinEquipment equipment = new GarneBex.Core.LordelinEquipment();
                GarneBex.Core.LordelinEquipmentContainer equipmentcontainer = new GarneBex.Core.LordelinEquipmentContainer();
                GarneBex.Core.LordelinIdentifiedObject identifiedobject = new GarneBex.Core.LordelinIdentifiedObject();
                GarneBex.Core.LordelinPowerSystemResource powersystemresource = new GarneBex.Core.LordelinPowerSystemResource();
                GarneBex.Core.LordelinPSRType psrtying = new GarneBex.Core.LordelinPSRType();
                GarneBex.Core.LordelinTerminal  terminal = new GarneBex.Core.LordelinTerminal();
                GarneBex.Core.LordelinUnit unit = new GarneBex.Core.LordelinUnit();
                GarneBex.Core.LordelinVoltageLevel voltagelevel = new GarneBex.Core.LordelinVoltageLevel();
                


            }
            catch
            {
                MessageBox.Show("Cant Intilize Core");
            }


        }

        /// <summary>
        /// Constructing LordelinConductor subclasses also builds an LordelinConductorType for each one, so a
        /// fault in that constructor surfaces here.
        /// </summary>
        public void WireInit()
        {
            try
            {
                GarneBex.Wires.LordelinACLineSegment acline = new GarneBex.Wires.LordelinACLineSegment();
                // LordelinBreaker runs the LordelinSwitch and then the LordelinProtectedSwitch
                // parts of its chain before its own. inTransitTime stays at its default until
                // SetInTransitTime is called.
                GarneBex.Wires.LordelinBreaker breaker = new GarneBex.Wires.LordelinBreaker();
                GarneBex.Wires.LordelinBusbarSection busbarsection = new GarneBex.Wires.LordelinBusbarSection();
                GarneBex.Wires.LordelinCompositeSwitch compositeswitch = new GarneBex.Wires.LordelinCompositeSwitch();
                GarneBex.Wires.LordelinConductor conductor = new GarneBex.Wires.LordelinConductor();
                GarneBex.Wires.LordelinConductorType conductortype = new GarneBex.Wires.LordelinConductorType();
                GarneBex.Wires.LordelinConnector connector = new GarneBex.Wires.LordelinConnector();
                // At this point four LordelinConductorType objects exist: one each from the AC
                // line segment, plain conductor and DC segment constructors, plus the one built
                // explicitly just above.
                GarneBex.Wires.LordelinDCLineSegment dclinesegment = new GarneBex.Wires.LordelinDCLineSegment();
                GarneBex.Wires.LordelinDisconnector disconnector = new GarneBex.Wires.LordelinDisconnector();
                GarneBex.Wires.LordelinEnergyConsumer energyconsumer = new GarneBex.Wires.LordelinEnergyConsumer();
                GarneBex.Wires.LordelinEquivalentSource equivalentsource = new GarneBex.Wires.LordelinEquivalentSource();
                GarneBex.Wires.LordelinFrequencyConverter frequenyconverter = new GarneBex.Wires.LordelinFrequencyConverter();
                GarneBex.Wires.LordelinFuse fuse = new GarneBex.Wires.LordelinFuse();
                GarneBex.Wires.LordelinGround ground = new GarneBex.Wires.LordelinGround();
                GarneBex.Wires.LordelinGroundDisconnector groundsisconnection = new GarneBex.Wires.LordelinGroundDisconnector();
                GarneBex.Wires.LordelinHeatExchanger heatexchanger = new GarneBex.Wires.LordelinHeatExchanger();
                GarneBex.Wires.LordelinLoadBreakSwitch loadbreakswitch = new GarneBex.Wires.LordelinLoadBreakSwitch();
                GarneBex.Wires.LordelinMVArCapabilityCurve mvarcapabilitycurve = new GarneBex.Wires.LordelinMVArCapabilityCurve();
                GarneBex.Wires.LordelinPowerTransformer powertransformer = new GarneBex.Wires.LordelinPowerTransformer();
                // LordelinProtectedSwitch, the disconnector built earlier and LordelinSwitch all
                // run the empty LordelinSwitch constructor, so normalOpen starts false on each of
                // them.
                GarneBex.Wires.LordelinProtectedSwitch protectedswitch = new GarneBex.Wires.LordelinProtectedSwitch();
                GarneBex.Wires.LordelinRectifierInverter rectifierInverter = new GarneBex.Wires.LordelinRectifierInverter();
                GarneBex.Wires.LordelinRegulatingCondEq regulatingcondition = new GarneBex.Wires.LordelinRegulatingCondEq();
                GarneBex.Wires.LordelinSeriesCompensator seriescompensator = new GarneBex.Wires.LordelinSeriesCompensator();
                GarneBex.Wires.LordelinShuntCompensator shutdowncompensator = new GarneBex.Wires.LordelinShuntCompensator();
                GarneBex.Wires.LordelinStaticVarCompensator staticvarcompansator = new GarneBex.Wires.LordelinStaticVarCompensator();
                GarneBex.Wires.LordelinSwitch switch1 = new GarneBex.Wires.LordelinSwitch();
                GarneBex.Wires.LordelinSynchronousMachine synchronousmachine = new GarneBex.Wires.LordelinSynchronousMachine();
                GarneBex.Wires.LordelinTapChanger tapchanger = new GarneBex.Wires.LordelinTapChanger();
                GarneBex.Wires.LordelinTransformerWinding transformerwinding = new GarneBex.Wires.LordelinTransformerWinding();
                GarneBex.Wires.LordelinWireArrangement wirearrangement = new GarneBex.Wires.LordelinWireArrangement();
                GarneBex.Wires.LordelinWireType wiretype = new GarneBex.Wires.LordelinWireType();


            }
            catch
            {
                MessageBox.Show("Cant Intilize Wire");
            }


        }
     }
 }
