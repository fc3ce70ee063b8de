using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace GarneBex.UnitTest
{
    /// <summary>
    /// Harness that constructs every model class and shows a message box for each group that
    /// throws.
    /// </summary>
    [XmlRootAttribute("RDF")]
    [Serializable()]
    public class ClassInitialTesting
    {

        /// <summary>
        /// Each group method catches its own exceptions, so one group failing does not stop the
        /// groups after it. The outer catch only swallows anything that escapes those handlers.
        /// </summary>
        public void IntializeClasses()
        {
            try
            {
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
        /// Constructs the generation version object alone, and IntializeClasses does not call this
        /// method.
        /// </summary>
        public void GenerationInit()
        {
            try
            {
                GarneBex.Generation.OtiGenerationVersion oti = new GarneBex.Generation.OtiGenerationVersion();

            }
            catch
            {
                MessageBox.Show("Cant Intilize GenerationInit");
            }
        }

        /// <summary>
        /// Within a group, the first constructor that throws skips every construction after it, so
        /// a single message can hide several failures.
        /// </summary>
        public void ProductionInit()
        {
            try
            {
                GarneBex.Production.OtiAccountBalance accountbalance = new GarneBex.Production.OtiAccountBalance();
                GarneBex.Production.OtiAirCompressor aircompressor = new GarneBex.Production.OtiAirCompressor();
                GarneBex.Production.OtiCAESPlant caesplant = new GarneBex.Production.OtiCAESPlant();
                GarneBex.Production.OtiCogenerationPlant cogenerationplane = new GarneBex.Production.OtiCogenerationPlant();
                GarneBex.Production.OtiCombinedCyclePlant combinedcycleplant = new GarneBex.Production.OtiCombinedCyclePlant();
                GarneBex.Production.OtiEmissionAccount emissionccount = new GarneBex.Production.OtiEmissionAccount();
                GarneBex.Production.OtiEmissionCurve emissioncurve = new GarneBex.Production.OtiEmissionCurve();
                GarneBex.Production.OtiFossilFuel fossilfuel = new GarneBex.Production.OtiFossilFuel();
                GarneBex.Production.OtiFuelAllocationSchedule fuelallocationschedule = new GarneBex.Production.OtiFuelAllocationSchedule();
                GarneBex.Production.OtiGeneratingUnit generatingunit = new GarneBex.Production.OtiGeneratingUnit();
                GarneBex.Production.OtiGenUnitOpCostCurve genunitopcostcurve = new GarneBex.Production.OtiGenUnitOpCostCurve();
                GarneBex.Production.OtiGenUnitOpSchedule genunitopschedule = new GarneBex.Production.OtiGenUnitOpSchedule();
                GarneBex.Production.OtiGrossToNetMWCurve grosstonetmwcurve = new GarneBex.Production.OtiGrossToNetMWCurve();
                GarneBex.Production.OtiHeatInputCurve heatinputcurve = new GarneBex.Production.OtiHeatInputCurve();
                GarneBex.Production.OtiHeatRateCurve heatratecurve = new GarneBex.Production.OtiHeatRateCurve();
                GarneBex.Production.OtiHydroGeneratingEfficiencyCurve hydrogeneratingefficiencycurve = new GarneBex.Production.OtiHydroGeneratingEfficiencyCurve();
                GarneBex.Production.OtiHydroPowerPlant hydropowerplant = new GarneBex.Production.OtiHydroPowerPlant();
                GarneBex.Production.OtiHydroPump hydropump = new GarneBex.Production.OtiHydroPump();
                GarneBex.Production.OtiHydroPumpOpSchedule hydropumpopschedule = new GarneBex.Production.OtiHydroPumpOpSchedule();
                GarneBex.Production.OtiHyrdoGeneratingUnit hydrogeneratingunit = new GarneBex.Production.OtiHyrdoGeneratingUnit();
                GarneBex.Production.OtiIncrementalHeatRateCurve incremencalheatratecurve = new GarneBex.Production.OtiIncrementalHeatRateCurve();
                GarneBex.Production.OtiInFlowForecast inflowforecast = new GarneBex.Production.OtiInFlowForecast();
                GarneBex.Production.OtiLevelVsVolumeCurve levelvsvolumecurve = new GarneBex.Production.OtiLevelVsVolumeCurve();
                GarneBex.Production.OtiPenstockLossCurve penstocklosscurve = new GarneBex.Production.OtiPenstockLossCurve();
                GarneBex.Production.OtiReservoir reservoir = new GarneBex.Production.OtiReservoir();
                GarneBex.Production.OtiShutdownCurve shutdowncurve = new GarneBex.Production.OtiShutdownCurve();
                GarneBex.Production.OtiStartIgnFuelCurve startignfuelcurve = new GarneBex.Production.OtiStartIgnFuelCurve();
                GarneBex.Production.OtiStartMainFuelCurve startmainfuelcurve = new GarneBex.Production.OtiStartMainFuelCurve();
                GarneBex.Production.OtiStartRampCurve startrampcurve = new GarneBex.Production.OtiStartRampCurve();
                GarneBex.Production.OtiStartupModel startupmodel = new GarneBex.Production.OtiStartupModel();
                GarneBex.Production.OtiSteamSendoutSchedule steamsendoutschedule = new GarneBex.Production.OtiSteamSendoutSchedule();
                GarneBex.Production.OtiTailbayLossCurve tailbaylosscurve = new GarneBex.Production.OtiTailbayLossCurve();
                GarneBex.Production.OtiTargetLevelSchedule targetlevelschedule = new GarneBex.Production.OtiTargetLevelSchedule();
                GarneBex.Production.OtiThermalGeneratingUnit thermalgeneratingunit = new GarneBex.Production.OtiThermalGeneratingUnit();
                

            }
            catch
            {
                // MessageBox.Show blocks until the user closes it, so this harness needs an
                // interactive desktop session.
                MessageBox.Show("Cant Intilize SCADAInit");
            }
        }       

        /// <summary>
        /// Constructs the protection classes; OtiCurrentRelay also runs the OtiProtectionEquipment
        /// constructor.
        /// </summary>
        public void ProtectionInit()
        {
            try
            {
                GarneBex.Protection.OtiCurrentRelay currentrelay = new GarneBex.Protection.OtiCurrentRelay();
                GarneBex.Protection.OtiProtectionEquipment protectionequipment = new GarneBex.Protection.OtiProtectionEquipment();
                GarneBex.Protection.OtiRecloseSequence recloserequence = new GarneBex.Protection.OtiRecloseSequence();
             }
            catch
            {
                MessageBox.Show("Cant Intilize Protection");
            }
        }        

        /// <summary>
        /// Constructs the SCADA classes, including the abstract-looking base OtiRemotePoint.
        /// </summary>
        public void SCADAInit()
        {
            try
            {
                GarneBex.SCADA.OtiCommunicationLink communicationlink = new GarneBex.SCADA.OtiCommunicationLink();
                GarneBex.SCADA.OtiRemoteControl remotecontrol = new GarneBex.SCADA.OtiRemoteControl();
                GarneBex.SCADA.OtiRemotePoint remotepoint = new GarneBex.SCADA.OtiRemotePoint();
                GarneBex.SCADA.OtiRemoteSource remotesource = new GarneBex.SCADA.OtiRemoteSource();
                GarneBex.SCADA.OtiRemoteUnit remoteunit = new GarneBex.SCADA.OtiRemoteUnit();
                GarneBex.SCADA.ObdeNiaVersion scadaversion = new GarneBex.SCADA.ObdeNiaVersion();
 

            }
            catch
            {
                MessageBox.Show("Cant Intilize SCADAInit");
            }
        }

        /// <summary>
        /// Constructs the single topology class.
        /// </summary>
        public void TopoLogyInit()
        {
            try
            {
                GarneBex.Topology.OtiConnectivityNode conectivitynode = new GarneBex.Topology.OtiConnectivityNode();
            }
            catch
            {
                MessageBox.Show("Cant Intilize Topology");
            }


        }

        /// <summary>
        /// Constructs the outage classes.
        /// </summary>
        public void OutageInit()
        {
            try
            {
                GarneBex.Outage.OtiClearanceTag clearancetag = new GarneBex.Outage.OtiClearanceTag();
                GarneBex.Outage.OtiOutageSchedule outageschedule = new GarneBex.Outage.OtiOutageSchedule();
                GarneBex.Outage.OtiOutageVersion outageversion = new GarneBex.Outage.OtiOutageVersion();
                GarneBex.Outage.OtiSwitchingOperation switchingoperation = new GarneBex.Outage.OtiSwitchingOperation();
 
            }
            catch
            {
                MessageBox.Show("Cant Intilize Outage");
            }


        }

        /// <summary>
        /// Constructs the measurement classes.
        /// </summary>
        public void MeasInit()
        {
            try
            {
                GarneBex.Meas.OtiAccumulator accumulator = new GarneBex.Meas.OtiAccumulator();
                GarneBex.Meas.OtiAccumulatorLimit accumulatorlimit = new GarneBex.Meas.OtiAccumulatorLimit();
                GarneBex.Meas.OtiAccumulatorLimitSet accumulatorlimitset = new GarneBex.Meas.OtiAccumulatorLimitSet();
                GarneBex.Meas.OtiAccumulatorValue accumulatorvalue = new GarneBex.Meas.OtiAccumulatorValue();
                GarneBex.Meas.OtiAnalog analog = new GarneBex.Meas.OtiAnalog();
                GarneBex.Meas.OtiAnalogLimit analoglimit = new GarneBex.Meas.OtiAnalogLimit();
                GarneBex.Meas.OtiAnalogLimitSet analoglimitset = new GarneBex.Meas.OtiAnalogLimitSet();
                GarneBex.Meas.OtiAnalogValue analogvalue = new GarneBex.Meas.OtiAnalogValue();
                GarneBex.Meas.OtiCommand command = new GarneBex.Meas.OtiCommand();
                GarneBex.Meas.OtiControl control = new GarneBex.Meas.OtiControl();
                GarneBex.Meas.OtiControlType controltype = new GarneBex.Meas.OtiControlType();
                GarneBex.Meas.OtiDiscrete discrete = new GarneBex.Meas.OtiDiscrete();
                GarneBex.Meas.OtiDiscreteValue discretevalue = new GarneBex.Meas.OtiDiscreteValue();
                GarneBex.Meas.OtiLimit limit = new GarneBex.Meas.OtiLimit();
                GarneBex.Meas.OtiLimitSet limitset = new GarneBex.Meas.OtiLimitSet();
                GarneBex.Meas.OtiMeasurement measurement = new GarneBex.Meas.OtiMeasurement();
                GarneBex.Meas.OtiMeasurementType measurementtype = new GarneBex.Meas.OtiMeasurementType();
                GarneBex.Meas.OtiMeasurementValue measurementvalue = new GarneBex.Meas.OtiMeasurementValue();
                GarneBex.Meas.OtiMeasurementValueQuality measurementvaluequality = new GarneBex.Meas.OtiMeasurementValueQuality();
                GarneBex.Meas.OtiMeasurementValueSource measurementvaluesource = new GarneBex.Meas.OtiMeasurementValueSource();
                GarneBex.Meas.OtiMeasVersion measversion = new GarneBex.Meas.OtiMeasVersion();
                GarneBex.Meas.OtiQuality61850 quality61850 = new GarneBex.Meas.OtiQuality61850();
                GarneBex.Meas.OtiSetPoint  setpoint = new GarneBex.Meas.OtiSetPoint();
                GarneBex.Meas.OtiStringMeasurement stringmeasurement = new GarneBex.Meas.OtiStringMeasurement();
                GarneBex.Meas.OtiStringMeasurementValue  stringmeasurementvalue = new GarneBex.Meas.OtiStringMeasurementValue();
                GarneBex.Meas.OtiValueAliasSet valuealiasset = new GarneBex.Meas.OtiValueAliasSet();
                GarneBex.Meas.OtiValueToAlias valuetoalias = new GarneBex.Meas.OtiValueToAlias();

            }
            catch
            {
                MessageBox.Show("Cant Intilize Load Model");
            }


        }

        /// <summary>
        /// Constructs the load model classes.
        /// </summary>
        public void LoadModelInit()
        {
            try
            {
                GarneBex.LoadModel.OtiAreaLoadCurve arealoadcurve = new GarneBex.LoadModel.OtiAreaLoadCurve();
                GarneBex.LoadModel.OtiAreaLossCurve arealosscurve = new GarneBex.LoadModel.OtiAreaLossCurve();
                GarneBex.LoadModel.OtiCustomerLoad customerload = new GarneBex.LoadModel.OtiCustomerLoad();
                GarneBex.LoadModel.OtiDayType daytype = new GarneBex.LoadModel.OtiDayType();
                GarneBex.LoadModel.OtiEquivalentLoad equivalentload = new GarneBex.LoadModel.OtiEquivalentLoad();
                GarneBex.LoadModel.OtiInductionMotorLoad inductionmotorload = new GarneBex.LoadModel.OtiInductionMotorLoad();
                GarneBex.LoadModel.OtiLoadArea loadarea = new GarneBex.LoadModel.OtiLoadArea();
                GarneBex.LoadModel.OtiLoadDemandModel loaddemandmodel = new GarneBex.LoadModel.OtiLoadDemandModel();
                GarneBex.LoadModel.OtiLoadModelVersion loadmodelversion = new GarneBex.LoadModel.OtiLoadModelVersion();
                GarneBex.LoadModel.OtiNonConformLoadSchedule nonconformloadschedule = new GarneBex.LoadModel.OtiNonConformLoadSchedule();
                GarneBex.LoadModel.OtiPowerCutZone powercutzone = new GarneBex.LoadModel.OtiPowerCutZone();
                GarneBex.LoadModel.OtiSeason season = new GarneBex.LoadModel.OtiSeason();
                GarneBex.LoadModel.OtiStationSupply stationsupply = new GarneBex.LoadModel.OtiStationSupply();



               

            }
            catch
            {
                MessageBox.Show("Cant Intilize Load Model");
            }


        }

        /// <summary>
        /// Constructs the generation dynamics classes.
        /// </summary>
        public void GenerationDynamicInit()
        {
            try
            {
                GarneBex.GenerationDynamics.OtiBWRSteamSupply bwrsteamsupply = new GarneBex.GenerationDynamics.OtiBWRSteamSupply();
                GarneBex.GenerationDynamics.OtiCombustionTurbine combustionturbine = new GarneBex.GenerationDynamics.OtiCombustionTurbine();
                GarneBex.GenerationDynamics.OtiCTTempMWCurve cttempmwcurve = new GarneBex.GenerationDynamics.OtiCTTempMWCurve();
                GarneBex.GenerationDynamics.OtiDrumBoiler drumboiler = new GarneBex.GenerationDynamics.OtiDrumBoiler();
                GarneBex.GenerationDynamics.OtiFossilSteamSupply fossilsteamsupply = new GarneBex.GenerationDynamics.OtiFossilSteamSupply();
                GarneBex.GenerationDynamics.OtiHeatRecoveryBoiler heatrecoveryboiler = new GarneBex.GenerationDynamics.OtiHeatRecoveryBoiler();
                GarneBex.GenerationDynamics.OtiHydroTurbine hydroturbine = new GarneBex.GenerationDynamics.OtiHydroTurbine();
                GarneBex.GenerationDynamics.OtiPrimeMover primemover = new GarneBex.GenerationDynamics.OtiPrimeMover();
                GarneBex.GenerationDynamics.OtiPWRSteamSupply pwrsteamsupply = new GarneBex.GenerationDynamics.OtiPWRSteamSupply();
                GarneBex.GenerationDynamics.OtiSteamSupply steamsupply = new GarneBex.GenerationDynamics.OtiSteamSupply();
                GarneBex.GenerationDynamics.OtiSteamTurbine steamturbine = new GarneBex.GenerationDynamics.OtiSteamTurbine();
                GarneBex.GenerationDynamics.OtiSubcritical subcritical = new GarneBex.GenerationDynamics.OtiSubcritical();
                GarneBex.GenerationDynamics.OtiSupercritical supercritical = new GarneBex.GenerationDynamics.OtiSupercritical();


  

            }
            catch
            {
                MessageBox.Show("Cant Intilize GenerationDynamic");
            }


        }

        /// <summary>
        /// Core classes are constructed first because most other classes derive from them. A
        /// failure here usually shows up again in later groups.
        /// </summary>
        public void CoreInit()
        {
            try
            {
                GarneBex.Core.OtiBasePower basepower = new GarneBex.Core.OtiBasePower();
                GarneBex.Core.OtiBaseVoltage basevoltage = new GarneBex.Core.OtiBaseVoltage();
                GarneBex.Core.OtiCompany company = new GarneBex.Core.OtiCompany();
                GarneBex.Core.OtiConductingEquipment conductingequipment = new GarneBex.Core.OtiConductingEquipment();
                GarneBex.Core.OtiCoreVersion coreversion = new GarneBex.Core.OtiCoreVersion();
                GarneBex.Core.OtiCurve curve = new GarneBex.Core.OtiCurve();
                GarneBex.Core.OtiCurveData curvedata = new GarneBex.Core.OtiCurveData();
                GarneBex.Core.OtiEquipment equipment = new GarneBex.Core.OtiEquipment();
                GarneBex.Core.OtiEquipmentContainer equipmentcontainer = new GarneBex.Core.OtiEquipmentContainer();
                GarneBex.Core.OtiIdentifiedObject identifiedobject = new GarneBex.Core.OtiIdentifiedObject();
                GarneBex.Core.OtiPowerSystemResource powersystemresource = new GarneBex.Core.OtiPowerSystemResource();
                GarneBex.Core.OtiPSRType psrtying = new GarneBex.Core.OtiPSRType();
                GarneBex.Core.OtiTerminal  terminal = new GarneBex.Core.OtiTerminal();
                GarneBex.Core.OtiUnit unit = new GarneBex.Core.OtiUnit();
                GarneBex.Core.OtiVoltageLevel voltagelevel = new GarneBex.Core.OtiVoltageLevel();
                


            }
            catch
            {
                MessageBox.Show("Cant Intilize Core");
            }


        }

        /// <summary>
        /// Constructing OtiConductor subclasses also builds an OtiConductorType for each one, so a
        /// fault in that constructor surfaces here.
        /// </summary>
        public void WireInit()
        {
            try
            {
                GarneBex.Wires.OtiACLineSegment acline = new GarneBex.Wires.OtiACLineSegment();
                GarneBex.Wires.OtiBreaker breaker = new GarneBex.Wires.OtiBreaker();
                GarneBex.Wires.OtiBusbarSection busbarsection = new GarneBex.Wires.OtiBusbarSection();
                GarneBex.Wires.OtiCompositeSwitch compositeswitch = new GarneBex.Wires.OtiCompositeSwitch();
                GarneBex.Wires.OtiConductor conductor = new GarneBex.Wires.OtiConductor();
                GarneBex.Wires.OtiConductorType conductortype = new GarneBex.Wires.OtiConductorType();
                GarneBex.Wires.OtiConnector connector = new GarneBex.Wires.OtiConnector();
                GarneBex.Wires.OtiDCLineSegment dclinesegment = new GarneBex.Wires.OtiDCLineSegment();
                GarneBex.Wires.OtiDisconnector disconnector = new GarneBex.Wires.OtiDisconnector();
                GarneBex.Wires.OtiEnergyConsumer energyconsumer = new GarneBex.Wires.OtiEnergyConsumer();
                GarneBex.Wires.OtiEquivalentSource equivalentsource = new GarneBex.Wires.OtiEquivalentSource();
                GarneBex.Wires.OtiFrequencyConverter frequenyconverter = new GarneBex.Wires.OtiFrequencyConverter();
                GarneBex.Wires.OtiFuse fuse = new GarneBex.Wires.OtiFuse();
                GarneBex.Wires.OtiGround ground = new GarneBex.Wires.OtiGround();
                GarneBex.Wires.OtiGroundDisconnector groundsisconnection = new GarneBex.Wires.OtiGroundDisconnector();
                GarneBex.Wires.OtiHeatExchanger heatexchanger = new GarneBex.Wires.OtiHeatExchanger();
                GarneBex.Wires.OtiLoadBreakSwitch loadbreakswitch = new GarneBex.Wires.OtiLoadBreakSwitch();
                GarneBex.Wires.OtiMVArCapabilityCurve mvarcapabilitycurve = new GarneBex.Wires.OtiMVArCapabilityCurve();
                GarneBex.Wires.OtiPowerTransformer powertransformer = new GarneBex.Wires.OtiPowerTransformer();
                GarneBex.Wires.OtiProtectedSwitch protectedswitch = new GarneBex.Wires.OtiProtectedSwitch();
                GarneBex.Wires.OtiRectifierInverter rectifierInverter = new GarneBex.Wires.OtiRectifierInverter();
                GarneBex.Wires.OtiRegulatingCondEq regulatingcondition = new GarneBex.Wires.OtiRegulatingCondEq();
                GarneBex.Wires.OtiSeriesCompensator seriescompensator = new GarneBex.Wires.OtiSeriesCompensator();
                GarneBex.Wires.OtiShuntCompensator shutdowncompensator = new GarneBex.Wires.OtiShuntCompensator();
                GarneBex.Wires.OtiStaticVarCompensator staticvarcompansator = new GarneBex.Wires.OtiStaticVarCompensator();
                GarneBex.Wires.OtiSwitch switch1 = new GarneBex.Wires.OtiSwitch();
                GarneBex.Wires.OtiSynchronousMachine synchronousmachine = new GarneBex.Wires.OtiSynchronousMachine();
                GarneBex.Wires.OtiTapChanger tapchanger = new GarneBex.Wires.OtiTapChanger();
                GarneBex.Wires.OtiTransformerWinding transformerwinding = new GarneBex.Wires.OtiTransformerWinding();
                GarneBex.Wires.OtiWireArrangement wirearrangement = new GarneBex.Wires.OtiWireArrangement();
                GarneBex.Wires.OtiWireType wiretype = new GarneBex.Wires.OtiWireType();


            }
            catch
            {
                MessageBox.Show("Cant Intilize Wire");
            }


        }
     }
 }
