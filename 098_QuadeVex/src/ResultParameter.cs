/*
 * Keeps one settings object for every kind of result that can be shown, from power and voltage to
 * cost and curve resistance, together with ShowResultParameter, which says which kind is currently
 * selected. Both constructors fill all forty slots, and XmlSerializer saves and restores the whole
 * set through the XmlElement properties. RPFont, Unit, PrecisionResult and NameUnits hold no state
 * of their own. Each switches on ShowResultParameter and reads or writes only the matching
 * sub-parameter, so the selection must be set before they are used. Equals compares every
 * sub-parameter plus the default-settings flag.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace QuadeVex
{
    /// <summary>
    /// The forty typed properties reach a sub-parameter directly whatever the selection is, while
    /// the forwarding members reach only the selected one. Adding a new kind means touching the
    /// enum, a field, both constructors, Equals, a property, ParameterNames and each of the seven
    /// switches. Without all of these, the new kind falls through to the default values those
    /// switches return, or its assignments are dropped.
    /// </summary>
    public class ResultParameter
    {
        #region Private Data Members
        /// <summary>
        /// Each member's numeric value follows its position here: Power is 0, Voltage 1, Current 2
        /// and Length 39. The switches compare members, so only code that casts an int to Names
        /// depends on these numbers. XmlSerializer writes the member name rather than the number,
        /// so reordering keeps saved XML readable but changes every cast value. This order also
        /// differs from the field order that ParameterNames uses.
        /// </summary>
        public enum Names { Power, Voltage, Current, PowerAngle, VoltageAngle, Angle, PowerFactor, Time, ArcFlashBoundary, IncidentEnergy, WorkingDistance, GeneratorFieldVoltage, Frequency, Speed, Impedance, HarmonicVoltageDistortion, HarmonicCurrentDistortion, HarmonicTIF, AverageOutageDuration, AnnualOutageDuration, ECOST, IEAR, Energy, LocationDistance, Elevation, LinearSpeed, NetAcceleration, TractiveEffort, AccelerationResistance, RollingResistance, CurveResistance, Temperature, Cost, Torque, Inertia, Weight, Loading, DeviceID, DeviceGrounding, Length };
        /// <summary>
        /// Selects which sub-parameter RPFont, Unit, PrecisionResult and NameUnits act on. The
        /// default constructor sets it to Power and the copy constructor copies it. Nothing here
        /// checks that it holds a declared member, and a value cast from an int outside 0 to 39
        /// matches no case in any switch.
        /// </summary>
        protected Names m_ShowResultParameter;
        /// <summary>
        /// One field per member of Names, forty in all. The constructors, Equals and ParameterNames
        /// list them in this same declaration order, which makes a missing entry easy to spot. Both
        /// constructors assign every one, so each starts non-null.
        /// </summary>
        protected PowerResultParameter m_power;
        protected CurrentResultParameter m_current;
        protected VoltageResultParameter m_voltage;
        protected ImpedanceResultParameter m_impedance;
        protected VoltageAngleResultParameter m_voltageAngle;
        protected PowerAngleResultParameter m_powerAngle;
        protected PowerFactorResultParameter m_powerFactor;
        protected LengthResultParameter m_length;
        protected HarmonicVoltageDistortionResultParameter m_harmonicVoltageDistortion;
        protected HarmonicCurrentDistortionResultParameter m_harmonicCurrentDistortion;
        protected HarmonicTIFResultParameter m_harmonicTIF;
        protected GeneratorFieldVoltageResultParameter m_generatorFieldVoltage;
        protected FrequencyResultParameter m_frequency;
        protected SpeedResultParameter m_speed;
        protected TimeResultParameter m_time;
        protected IncidentEnergyResultParameter m_incidentEnergy;
        /// <summary>
        /// Reached through Names.WorkingDistance. The enum member and the field carry different
        /// names, so a search for one will not find the other.
        /// </summary>
        protected WorkDistanceResultParameter m_workDistance;
        protected CostResultParameter m_cost;
        protected TemperatureResultParameter m_temperature;
        protected TorqueResultParameter m_torque;
        protected InertiaResultParameter m_inertia;
        protected WeightResultParameter m_weight;
        protected AngleResultParameter m_angle;
        protected LoadingResultParameter m_loading;
        protected DeviceIDResultParameter m_deviceID;
        protected DeviceGroundingResultParameter m_deviceGrounding;
        protected ArcFlashBoundaryResultParameter m_arcFlashBoundary;
        protected AverageOutageDurationResultParameter m_averageOutageDuration;
        protected AnnualOutageDurationResultParameter m_annualOutageDuration;
        protected ECOSTResultParameter m_ECOST;
        /// <summary>
        /// Serialized under the element name IEARTResult, not IEARResult; see the matching property
        /// further down.
        /// </summary>
        protected IEARResultParameter m_IEAR;
        protected EnergyResultParameter m_energy;
        protected LocationDistanceResultParameter m_locationDistance;
        protected ElevationResultParameter m_elevation;
        protected LinearSpeedResultParameter m_linearSpeed;
        protected NetAccelerationResultParameter m_netAcceleration;
        protected TractiveEffortResultParameter m_tractiveEffort;
        protected AccelerationResistanceResultParameter m_accelerationResistance;
        protected RollingResistanceResultParameter m_rollingResistance;
        protected CurveResistanceResultParameter m_curveResistance;
        /// <summary>
        /// Starts true for every new instance, is copied by the copy constructor, takes part in
        /// Equals and is saved as the UseNORRITIXDefaultSettings element. No other member of this
        /// class reads it.
        /// </summary>
        protected bool m_UseNORRITIXDefaultSettings = true;

        #endregion

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It creates the object here
        /// and then assigns each element it finds through the property setters. Any element absent
        /// from the XML therefore leaves the fresh sub-parameter built below in place.
        /// </summary>
        public ResultParameter()
        {
            // Every sub-parameter is created with its own default constructor, so a new instance
            // never hands a null slot to the forwarding switches.
            m_power = new PowerResultParameter();
            m_current = new CurrentResultParameter();
            m_voltage = new VoltageResultParameter();
            m_impedance = new ImpedanceResultParameter();
            m_voltageAngle = new VoltageAngleResultParameter();
            m_powerAngle = new PowerAngleResultParameter();
            m_powerFactor = new PowerFactorResultParameter();
            m_length = new LengthResultParameter();
            m_harmonicVoltageDistortion = new HarmonicVoltageDistortionResultParameter();
            m_harmonicCurrentDistortion = new HarmonicCurrentDistortionResultParameter();
            m_harmonicTIF = new HarmonicTIFResultParameter();
            m_generatorFieldVoltage = new GeneratorFieldVoltageResultParameter();
            m_frequency = new FrequencyResultParameter();
            m_speed = new SpeedResultParameter();
            m_time = new TimeResultParameter();
            m_incidentEnergy = new IncidentEnergyResultParameter();
            m_workDistance = new WorkDistanceResultParameter();
            m_cost = new CostResultParameter();
            m_temperature = new TemperatureResultParameter();
            m_torque = new TorqueResultParameter();
            m_inertia = new InertiaResultParameter();
            m_weight = new WeightResultParameter();
            m_angle = new AngleResultParameter();
            m_loading = new LoadingResultParameter();
            m_deviceID = new DeviceIDResultParameter();
            m_deviceGrounding = new DeviceGroundingResultParameter();
            m_arcFlashBoundary = new ArcFlashBoundaryResultParameter();
            m_averageOutageDuration = new AverageOutageDurationResultParameter();
            m_annualOutageDuration = new AnnualOutageDurationResultParameter();
            m_ECOST = new ECOSTResultParameter();
            m_IEAR = new IEARResultParameter();
            m_energy = new EnergyResultParameter();
            m_locationDistance = new LocationDistanceResultParameter();
            m_elevation = new ElevationResultParameter();
            m_linearSpeed = new LinearSpeedResultParameter();
            m_netAcceleration = new NetAccelerationResultParameter();
            m_tractiveEffort = new TractiveEffortResultParameter();
            m_accelerationResistance = new AccelerationResistanceResultParameter();
            m_rollingResistance = new RollingResistanceResultParameter();
            m_curveResistance = new CurveResistanceResultParameter();

            // Power is also the enum's zero value, which the field would hold anyway. Assigning it
            // explicitly keeps Power as the starting selection even if the members of Names are
            // reordered.
            m_ShowResultParameter = ResultParameter.Names.Power;
        }
        /// <summary>
        /// Builds a separate set from theRP. Each slot is filled by passing theRP's sub-parameter
        /// to the matching type's constructor that takes one of its own kind, so this instance does
        /// not take over theRP's sub-parameter objects. A null theRP throws NullReferenceException
        /// on the first assignment, before any field is set.
        /// </summary>
        public ResultParameter(ResultParameter theRP)
        {
            // The source values are read through theRP's public properties, so they are whatever
            // theRP holds now, including objects that replaced the originals through a setter.
            m_power = new PowerResultParameter(theRP.PowerResult);
            m_current = new CurrentResultParameter(theRP.CurrentResult);
            m_voltage = new VoltageResultParameter(theRP.VoltageResult);
            m_impedance = new ImpedanceResultParameter(theRP.ImpedanceResult);
            m_voltageAngle = new VoltageAngleResultParameter(theRP.VoltageAngleResult);
            m_powerAngle = new PowerAngleResultParameter(theRP.PowerAngleResult);
            m_powerFactor = new PowerFactorResultParameter(theRP.PowerFactorResult);
            m_length = new LengthResultParameter(theRP.LengthResult);
            m_harmonicVoltageDistortion = new HarmonicVoltageDistortionResultParameter(theRP.HarmonicVoltageDistortionResult);
            m_harmonicCurrentDistortion = new HarmonicCurrentDistortionResultParameter(theRP.HarmonicCurrentDistortionResult);
            m_harmonicTIF = new HarmonicTIFResultParameter(theRP.HarmonicTIFResult);
            m_generatorFieldVoltage = new GeneratorFieldVoltageResultParameter(theRP.GeneratorFieldVoltageResult);
            m_frequency = new FrequencyResultParameter(theRP.FrequencyResult);
            m_speed = new SpeedResultParameter(theRP.SpeedResult);
            m_time = new TimeResultParameter(theRP.TimeResult);
            m_incidentEnergy = new IncidentEnergyResultParameter(theRP.IncidentEnergyResult);
            m_workDistance = new WorkDistanceResultParameter(theRP.WorkDistanceResult);
            m_cost = new CostResultParameter(theRP.CostResult);
            m_temperature = new TemperatureResultParameter(theRP.TemperatureResult);
            m_torque = new TorqueResultParameter(theRP.TorqueResult);
            m_inertia = new InertiaResultParameter(theRP.InertiaResult);
            m_weight = new WeightResultParameter(theRP.WeightResult);
            m_angle = new AngleResultParameter(theRP.AngleResult);
            m_loading = new LoadingResultParameter(theRP.LoadingResult);
            m_deviceID = new DeviceIDResultParameter(theRP.DeviceIDResult);
            m_deviceGrounding = new DeviceGroundingResultParameter(theRP.DeviceGroundingResult);
            m_arcFlashBoundary = new ArcFlashBoundaryResultParameter(theRP.ArcFlashBoundaryResult);
            m_averageOutageDuration = new AverageOutageDurationResultParameter(theRP.AverageOutageDurationResult);
            m_annualOutageDuration = new AnnualOutageDurationResultParameter(theRP.AnnualOutageDurationResult);
            m_ECOST = new ECOSTResultParameter(theRP.ECOSTResult);
            m_IEAR = new IEARResultParameter(theRP.IEARResult);
            m_energy = new EnergyResultParameter(theRP.EnergyResult);
            m_locationDistance = new LocationDistanceResultParameter(theRP.LocationDistanceResult);
            m_elevation = new ElevationResultParameter(theRP.ElevationResult);
            m_linearSpeed = new LinearSpeedResultParameter(theRP.LinearSpeedResult);
            m_netAcceleration = new NetAccelerationResultParameter(theRP.NetAccelerationResult);
            m_tractiveEffort = new TractiveEffortResultParameter(theRP.TractiveEffortResult);
            m_accelerationResistance = new AccelerationResistanceResultParameter(theRP.AccelerationResistanceResult);
            m_rollingResistance = new RollingResistanceResultParameter(theRP.RollingResistanceResult);
            m_curveResistance = new CurveResistanceResultParameter(theRP.CurveResistanceResult);
            // Copying the selection makes the copy's forwarding members act on the same kind as
            // theRP's.
            m_ShowResultParameter = theRP.ShowResultParameter;
            // Read straight from theRP's private field rather than through the property, which C#
            // allows between instances of one class; both give the same value.
            m_UseNORRITIXDefaultSettings = theRP.m_UseNORRITIXDefaultSettings;
        }
        /// <summary>
        /// Compares two instances sub-parameter by sub-parameter using each type's own Equals, then
        /// the default-settings flag. It returns false for a null argument. ShowResultParameter is
        /// not compared, so two instances that differ only in the selected kind count as equal. It
        /// overloads rather than overrides Equals(object), so it is chosen only where the
        /// argument's static type is ResultParameter.
        /// </summary>
        public bool Equals(ResultParameter rp)
        {
            // Starts false so the null branch needs no else: a null rp falls straight through to
            // the return.
            bool bEqual = false;

            // The null check guards every rp access below.
            if (rp != null)
            {
                // The && chain runs left to right and stops at the first sub-parameter that
                // differs, skipping the remaining Equals calls. For example, a mismatch in m_power
                // means none of the other thirty-nine are compared.
                bEqual = m_power.Equals(rp.PowerResult) &&
                         m_current.Equals(rp.CurrentResult) &&
                         m_voltage.Equals(rp.VoltageResult) &&
                         m_impedance.Equals(rp.ImpedanceResult) &&
                         m_voltageAngle.Equals(rp.VoltageAngleResult) &&
                         m_powerAngle.Equals(rp.PowerAngleResult) &&
                         m_powerFactor.Equals(rp.PowerFactorResult) &&
                         m_length.Equals(rp.LengthResult) &&
                         m_harmonicVoltageDistortion.Equals(rp.HarmonicVoltageDistortionResult) &&
                         m_harmonicCurrentDistortion.Equals(rp.HarmonicCurrentDistortionResult) &&
                         m_harmonicTIF.Equals(rp.HarmonicTIFResult) &&
                         m_generatorFieldVoltage.Equals(rp.GeneratorFieldVoltageResult) &&
                         m_frequency.Equals(rp.FrequencyResult) &&
                         m_speed.Equals(rp.SpeedResult) &&
                         m_time.Equals(rp.TimeResult) &&
                         m_incidentEnergy.Equals(rp.IncidentEnergyResult) &&
                         m_workDistance.Equals(rp.WorkDistanceResult) &&
                         m_cost.Equals(rp.CostResult) &&
                         m_temperature.Equals(rp.TemperatureResult) &&
                         m_torque.Equals(rp.TorqueResult) &&
                         m_inertia.Equals(rp.InertiaResult) &&
                         m_weight.Equals(rp.WeightResult) &&
                         m_angle.Equals(rp.AngleResult) &&
                         m_loading.Equals(rp.LoadingResult) &&
                         m_deviceID.Equals(rp.DeviceIDResult) &&
                         m_deviceGrounding.Equals(rp.DeviceGroundingResult) &&
                         m_arcFlashBoundary.Equals(rp.ArcFlashBoundaryResult) &&
                         m_averageOutageDuration.Equals(rp.AverageOutageDurationResult) &&
                         m_annualOutageDuration.Equals(rp.AnnualOutageDurationResult) &&
                         m_ECOST.Equals(rp.ECOSTResult) &&
                         m_IEAR.Equals(rp.IEARResult) &&
                         m_energy.Equals(rp.EnergyResult) &&
                         m_locationDistance.Equals(rp.LocationDistanceResult) &&
                         m_elevation.Equals(rp.ElevationResult) &&
                         m_linearSpeed.Equals(rp.LinearSpeedResult) &&
                         m_netAcceleration.Equals(rp.NetAccelerationResult) &&
                         m_tractiveEffort.Equals(rp.TractiveEffortResult) &&
                         m_accelerationResistance.Equals(rp.AccelerationResistanceResult) &&
                         m_rollingResistance.Equals(rp.RollingResistanceResult) &&
                         m_curveResistance.Equals(rp.CurveResistanceResult);

                // The flag is checked only after the forty sub-parameters have been folded into
                // bEqual. If any of them differed, && short-circuits and the flag is not read.
                bEqual = bEqual && m_UseNORRITIXDefaultSettings == rp.m_UseNORRITIXDefaultSettings;
            }

            // True only when rp is non-null, all forty sub-parameters match and both flags agree.
            return bEqual;
        }
        /// <summary>
        /// Saved and restored under the element name UseNORRITIXDefaultSettings; both accessors
        /// pass the value through unchanged.
        /// </summary>
        [XmlElement("UseNORRITIXDefaultSettings")]
        public bool UseNORRITIXDefaultSettings
        {
            get
            { return m_UseNORRITIXDefaultSettings; }
            set
            { m_UseNORRITIXDefaultSettings = value; }
        }
        /// <summary>
        /// XmlSerializer writes this enum as the member name text, such as Voltage, not as its
        /// number. Set it before reading or writing RPFont, Unit, PrecisionResult or NameUnits,
        /// because each of those acts only on the kind selected at the moment of the call. The
        /// setter accepts any Names value without checking it.
        /// </summary>
        [XmlElement("ShowResultParameter")]
        public Names ShowResultParameter
        {
            get { return m_ShowResultParameter; }
            set { m_ShowResultParameter = value; }
        }
        /// <summary>
        /// This property and the thirty-nine after it share one pattern: the getter returns the
        /// held sub-parameter and the setter replaces it without a check. Each sits under an
        /// XmlElement named after the property, except IEARResult. During deserialization
        /// XmlSerializer assigns the restored sub-parameter through the setter, replacing the one
        /// the constructor created.
        /// </summary>
        [XmlElement("PowerResult")]
        public PowerResultParameter PowerResult
        {
            get { return m_power; }
            set { m_power = value; }
        }
        [XmlElement("CurrentResult")]
        public CurrentResultParameter CurrentResult
        {
            get { return m_current; }
            set { m_current = value; }
        }
        [XmlElement("VoltageResult")]
        public VoltageResultParameter VoltageResult
        {
            get { return m_voltage; }
            set { m_voltage = value; }
        }
        [XmlElement("ImpedanceResult")]
        public ImpedanceResultParameter ImpedanceResult
        {
            get { return m_impedance; }
            set { m_impedance = value; }
        }
        [XmlElement("VoltageAngleResult")]
        public VoltageAngleResultParameter VoltageAngleResult
        {
            get { return m_voltageAngle; }
            set { m_voltageAngle = value; }
        }
        [XmlElement("PowerAngleResult")]
        public PowerAngleResultParameter PowerAngleResult
        {
            get { return m_powerAngle; }
            set { m_powerAngle = value; }
        }
        [XmlElement("PowerFactorResult")]
        public PowerFactorResultParameter PowerFactorResult
        {
            get { return m_powerFactor; }
            set { m_powerFactor = value; }
        }
        [XmlElement("LengthResult")]
        public LengthResultParameter LengthResult
        {
            get { return m_length; }
            set { m_length = value; }
        }
        [XmlElement("HarmonicVoltageDistortionResult")]
        public HarmonicVoltageDistortionResultParameter HarmonicVoltageDistortionResult
        {
            get { return m_harmonicVoltageDistortion; }
            set { m_harmonicVoltageDistortion = value; }
        }
        [XmlElement("HarmonicCurrentDistortionResult")]
        public HarmonicCurrentDistortionResultParameter HarmonicCurrentDistortionResult
        {
            get { return m_harmonicCurrentDistortion; }
            set { m_harmonicCurrentDistortion = value; }
        }
        [XmlElement("HarmonicTIFResult")]
        public HarmonicTIFResultParameter HarmonicTIFResult
        {
            get { return m_harmonicTIF; }
            set { m_harmonicTIF = value; }
        }
        [XmlElement("GeneratorFieldVoltageResult")]
        public GeneratorFieldVoltageResultParameter GeneratorFieldVoltageResult
        {
            get { return m_generatorFieldVoltage; }
            set { m_generatorFieldVoltage = value; }
        }
        [XmlElement("FrequencyResult")]
        public FrequencyResultParameter FrequencyResult
        {
            get { return m_frequency; }
            set { m_frequency = value; }
        }
        [XmlElement("SpeedResult")]
        public SpeedResultParameter SpeedResult
        {
            get { return m_speed; }
            set { m_speed = value; }
        }
        [XmlElement("TimeResult")]
        public TimeResultParameter TimeResult
        {
            get { return m_time; }
            set { m_time = value; }
        }
        [XmlElement("IncidentEnergyResult")]
        public IncidentEnergyResultParameter IncidentEnergyResult
        {
            get { return m_incidentEnergy; }
            set { m_incidentEnergy = value; }
        }
        /// <summary>
        /// Returns the field that Names.WorkingDistance selects in the switches. The property keeps
        /// the WorkDistance spelling used by the field and its type.
        /// </summary>
        [XmlElement("WorkDistanceResult")]
        public WorkDistanceResultParameter WorkDistanceResult
        {
            get { return m_workDistance; }
            set { m_workDistance = value; }
        }
        [XmlElement("CostResult")]
        public CostResultParameter CostResult
        {
            get { return m_cost; }
            set { m_cost = value; }
        }
        [XmlElement("TemperatureResult")]
        public TemperatureResultParameter TemperatureResult
        {
            get { return m_temperature; }
            set { m_temperature = value; }
        }
        [XmlElement("TorqueResult")]
        public TorqueResultParameter TorqueResult
        {
            get { return m_torque; }
            set { m_torque = value; }
        }
        [XmlElement("InertiaResult")]
        public InertiaResultParameter InertiaResult
        {
            get { return m_inertia; }
            set { m_inertia = value; }
        }
        [XmlElement("WeightResult")]
        public WeightResultParameter WeightResult
        {
            get { return m_weight; }
            set { m_weight = value; }
        }
        [XmlElement("AngleResult")]
        public AngleResultParameter AngleResult
        {
            get { return m_angle; }
            set { m_angle = value; }
        }
        [XmlElement("LoadingResult")]
        public LoadingResultParameter LoadingResult
        {
            get { return m_loading; }
            set { m_loading = value; }
        }
        [XmlElement("DeviceIDResult")]
        public DeviceIDResultParameter DeviceIDResult
        {
            get { return m_deviceID; }
            set { m_deviceID = value; }
        }
        [XmlElement("DeviceGroundingResult")]
        public DeviceGroundingResultParameter DeviceGroundingResult
        {
            get { return m_deviceGrounding; }
            set { m_deviceGrounding = value; }
        }
        [XmlElement("ArcFlashBoundaryResult")]
        public ArcFlashBoundaryResultParameter ArcFlashBoundaryResult
        {
            get { return m_arcFlashBoundary; }
            set { m_arcFlashBoundary = value; }
        }

        [XmlElement("AverageOutageDurationResult")]
        public AverageOutageDurationResultParameter AverageOutageDurationResult
        {
            get { return m_averageOutageDuration; }
            set { m_averageOutageDuration = value; }
        }
        [XmlElement("AnnualOutageDurationResult")]
        public AnnualOutageDurationResultParameter AnnualOutageDurationResult
        {
            get { return m_annualOutageDuration; }
            set { m_annualOutageDuration = value; }
        }
        [XmlElement("ECOSTResult")]
        public ECOSTResultParameter ECOSTResult
        {
            get { return m_ECOST; }
            set { m_ECOST = value; }
        }
        /// <summary>
        /// The element name IEARTResult does not match the property name. XML written by this class
        /// uses it and reading expects it. Changing the string therefore changes the file format,
        /// and XML saved under the current name would no longer fill this property.
        /// </summary>
        [XmlElement("IEARTResult")]
        public IEARResultParameter IEARResult
        {
            get { return m_IEAR; }
            set { m_IEAR = value; }
        }
        [XmlElement("EnergyResult")]
        public EnergyResultParameter EnergyResult
        {
            get { return m_energy; }
            set { m_energy = value; }
        }
        [XmlElement("LocationDistanceResult")]
        public LocationDistanceResultParameter LocationDistanceResult
        {
            get { return m_locationDistance; }
            set { m_locationDistance = value; }
        }
        [XmlElement("ElevationResult")]
        public ElevationResultParameter ElevationResult
        {
            get { return m_elevation; }
            set { m_elevation = value; }
        }
        [XmlElement("LinearSpeedResult")]
        public LinearSpeedResultParameter LinearSpeedResult
        {
            get { return m_linearSpeed; }
            set { m_linearSpeed = value; }
        }
        [XmlElement("NetAccelerationResult")]
        public NetAccelerationResultParameter NetAccelerationResult
        {
            get { return m_netAcceleration; }
            set { m_netAcceleration = value; }
        }
        [XmlElement("TractiveEffortResult")]
        public TractiveEffortResultParameter TractiveEffortResult
        {
            get { return m_tractiveEffort; }
            set { m_tractiveEffort = value; }
        }
        [XmlElement("AccelerationResistanceResult")]
        public AccelerationResistanceResultParameter AccelerationResistanceResult
        {
            get { return m_accelerationResistance; }
            set { m_accelerationResistance = value; }
        }
        [XmlElement("RollingResistanceResult")]
        public RollingResistanceResultParameter RollingResistanceResult
        {
            get { return m_rollingResistance; }
            set { m_rollingResistance = value; }
        }
        [XmlElement("CurveResistanceResult")]
        public CurveResistanceResultParameter CurveResistanceResult
        {
            get { return m_curveResistance; }
            set { m_curveResistance = value; }
        }

        /// <summary>
        /// Returns a new ArrayList on every call, so callers may change it without affecting later
        /// calls. It holds each sub-parameter type's static Name, forty entries, in field order
        /// rather than Names order. Index 1 is CurrentResultParameter.Name while (int)Names.Voltage
        /// is 1, and index 2 is VoltageResultParameter.Name while (int)Names.Current is 2. An index
        /// into this list therefore cannot be cast directly to Names.
        /// </summary>
        public ArrayList ParameterNames()
        {
            ArrayList nameList = new ArrayList
            {
                PowerResultParameter.Name,
                CurrentResultParameter.Name,
                VoltageResultParameter.Name,
                ImpedanceResultParameter.Name,
                VoltageAngleResultParameter.Name,
                PowerAngleResultParameter.Name,
                PowerFactorResultParameter.Name,
                LengthResultParameter.Name,
                HarmonicVoltageDistortionResultParameter.Name,
                HarmonicCurrentDistortionResultParameter.Name,
                HarmonicTIFResultParameter.Name,
                GeneratorFieldVoltageResultParameter.Name,
                FrequencyResultParameter.Name,
                SpeedResultParameter.Name,
                TimeResultParameter.Name,
                IncidentEnergyResultParameter.Name,
                WorkDistanceResultParameter.Name,
                CostResultParameter.Name,
                TemperatureResultParameter.Name,
                TorqueResultParameter.Name,
                InertiaResultParameter.Name,
                WeightResultParameter.Name,
                AngleResultParameter.Name,
                LoadingResultParameter.Name,
                DeviceIDResultParameter.Name,
                DeviceGroundingResultParameter.Name,
                ArcFlashBoundaryResultParameter.Name,
                AverageOutageDurationResultParameter.Name,
                AnnualOutageDurationResultParameter.Name,
                ECOSTResultParameter.Name,
                IEARResultParameter.Name,
                EnergyResultParameter.Name,
                LocationDistanceResultParameter.Name,
                ElevationResultParameter.Name,
                LinearSpeedResultParameter.Name,
                NetAccelerationResultParameter.Name,
                TractiveEffortResultParameter.Name,
                AccelerationResistanceResultParameter.Name,
                RollingResistanceResultParameter.Name,
                CurveResistanceResultParameter.Name
            };
            // None of the entries come from this instance's fields, so every instance returns the
            // same names in the same order at any given moment.
            return nameList;
        }
        /// <summary>
        /// Reads or writes the display font of whichever sub-parameter ShowResultParameter selects;
        /// the font belongs to that sub-parameter, not to this object. Unlike Unit and
        /// PrecisionResult it has no XmlIgnore, so XmlSerializer treats it as a public read/write
        /// member. Any value it restores goes through the setter below to the kind selected when
        /// that element is read.
        /// </summary>
        public ResultParameterFont RPFont
        {
            get
            {
                // The getter returns this fresh default only when the selector matches no case,
                // which happens only for a Names value cast from an int outside the declared
                // members. For any declared member the switch replaces it.
                ResultParameterFont font = new ResultParameterFont();

                // Every declared member of Names has a case here. The case order differs from both
                // the enum order and the field order, which has no effect on which branch runs.
                switch (m_ShowResultParameter)
                {
                    case Names.Power:
                        // The getter hands back whatever the sub-parameter's own RPFont returns,
                        // so this property makes no copy of its own.
                        font = m_power.RPFont;
                        break;
                    case Names.Current:
                        font = m_current.RPFont;
                        break;
                    case Names.Voltage:
                        font = m_voltage.RPFont;
                        break;
                    case Names.Impedance:
                        font = m_impedance.RPFont;
                        break;
                    case Names.VoltageAngle:
                        font = m_voltageAngle.RPFont;
                        break;
                    case Names.PowerAngle:
                        font = m_powerAngle.RPFont;
                        break;
                    case Names.PowerFactor:
                        font = m_powerFactor.RPFont;
                        break;
                    case Names.Length:
                        font = m_length.RPFont;
                        break;
                    case Names.HarmonicVoltageDistortion:
                        font = m_harmonicVoltageDistortion.RPFont;
                        break;
                    case Names.HarmonicCurrentDistortion:
                        font = m_harmonicCurrentDistortion.RPFont;
                        break;
                    case Names.HarmonicTIF:
                        font = m_harmonicTIF.RPFont;
                        break;
                    case Names.GeneratorFieldVoltage:
                        font = m_generatorFieldVoltage.RPFont;
                        break;
                    case Names.Frequency:
                        font = m_frequency.RPFont;
                        break;
                    case Names.Speed:
                        font = m_speed.RPFont;
                        break;
                    case Names.Time:
                        font = m_time.RPFont;
                        break;
                    case Names.IncidentEnergy:
                        font = m_incidentEnergy.RPFont;
                        break;
                    case Names.WorkingDistance:
                        // Names.WorkingDistance maps to m_workDistance here, as in every other
                        // switch in this class.
                        font = m_workDistance.RPFont;
                        break;
                    case Names.Cost:
                        font = m_cost.RPFont;
                        break;
                    case Names.Temperature:
                        font = m_temperature.RPFont;
                        break;
                    case Names.Torque:
                        font = m_torque.RPFont;
                        break;
                    case Names.Inertia:
                        font = m_inertia.RPFont;
                        break;
                    case Names.Weight:
                        font = m_weight.RPFont;
                        break;
                    case Names.Angle:
                        font = m_angle.RPFont;
                        break;
                    case Names.Loading:
                        font = m_loading.RPFont;
                        break;
                    case Names.DeviceID:
                        font = m_deviceID.RPFont;
                        break;
                    case Names.DeviceGrounding:
                        font = m_deviceGrounding.RPFont;
                        break;
                    case Names.ArcFlashBoundary:
                        font = m_arcFlashBoundary.RPFont;
                        break;
                    // LinearSpeed sits between ArcFlashBoundary and AverageOutageDuration in this
                    // and the other switches, away from its field position. The placement changes
                    // nothing at run time.
                    case Names.LinearSpeed:
                        font = m_linearSpeed.RPFont;
                        break;
                    case Names.AverageOutageDuration:
                        font = m_averageOutageDuration.RPFont;
                        break;
                    case Names.AnnualOutageDuration:
                        font = m_annualOutageDuration.RPFont;
                        break;
                    case Names.ECOST:
                        font = m_ECOST.RPFont;
                        break;
                    case Names.IEAR:
                        font = m_IEAR.RPFont;
                        break;
                    case Names.Energy:
                        font = m_energy.RPFont;
                        break;
                    case Names.LocationDistance:
                        font = m_locationDistance.RPFont;
                        break;
                    case Names.Elevation:
                        font = m_elevation.RPFont;
                        break;
                    case Names.NetAcceleration:
                        font = m_netAcceleration.RPFont;
                        break;
                    case Names.TractiveEffort:
                        font = m_tractiveEffort.RPFont;
                        break;
                    case Names.AccelerationResistance:
                        font = m_accelerationResistance.RPFont;
                        break;
                    case Names.RollingResistance:
                        font = m_rollingResistance.RPFont;
                        break;
                    case Names.CurveResistance:
                        font = m_curveResistance.RPFont;
                        break;
                }
                // For the forty declared selectors this is the selected sub-parameter's font;
                // otherwise it is the default created at the top of the getter.
                return font;
            }

            // Forwards the assigned font to the selected sub-parameter only; the other thirty-nine
            // keep their fonts. For example, with ShowResultParameter set to Voltage, assigning
            // RPFont changes m_voltage. Switching the selection to Current afterwards makes the
            // getter return m_current's untouched font.
            set
            {
                // A selector that matches no case makes this setter do nothing, with no exception,
                // so the assigned font is discarded.
                switch (m_ShowResultParameter)
                {
                    case Names.Power:
                        // The assignment goes through m_power's own RPFont setter, so whatever
                        // that setter does with the value applies here too.
                        m_power.RPFont = value;
                        break;
                    case Names.Current:
                        m_current.RPFont = value;
                        break;
                    case Names.Voltage:
                        m_voltage.RPFont = value;
                        break;
                    case Names.Impedance:
                        m_impedance.RPFont = value;
                        break;
                    case Names.VoltageAngle:
                        m_voltageAngle.RPFont = value;
                        break;
                    case Names.PowerAngle:
                        m_powerAngle.RPFont = value;
                        break;
                    case Names.PowerFactor:
                        m_powerFactor.RPFont = value;
                        break;
                    case Names.Length:
                        m_length.RPFont = value;
                        break;
                    case Names.HarmonicVoltageDistortion:
                        m_harmonicVoltageDistortion.RPFont = value;
                        break;
                    case Names.HarmonicCurrentDistortion:
                        m_harmonicCurrentDistortion.RPFont = value;
                        break;
                    case Names.HarmonicTIF:
                        m_harmonicTIF.RPFont = value;
                        break;
                    case Names.GeneratorFieldVoltage:
                        m_generatorFieldVoltage.RPFont = value;
                        break;
                    case Names.Frequency:
                        m_frequency.RPFont = value;
                        break;
                    case Names.Speed:
                        m_speed.RPFont = value;
                        break;
                    case Names.Time:
                        m_time.RPFont = value;
                        break;
                    case Names.IncidentEnergy:
                        m_incidentEnergy.RPFont = value;
                        break;
                    case Names.WorkingDistance:
                        m_workDistance.RPFont = value;
                        break;
                    case Names.Cost:
                        m_cost.RPFont = value;
                        break;
                    case Names.Temperature:
                        m_temperature.RPFont = value;
                        break;
                    case Names.Torque:
                        m_torque.RPFont = value;
                        break;
                    case Names.Inertia:
                        m_inertia.RPFont = value;
                        break;
                    case Names.Weight:
                        m_weight.RPFont = value;
                        break;
                    case Names.Angle:
                        m_angle.RPFont = value;
                        break;
                    case Names.Loading:
                        m_loading.RPFont = value;
                        break;
                    case Names.DeviceID:
                        m_deviceID.RPFont = value;
                        break;
                    case Names.DeviceGrounding:
                        m_deviceGrounding.RPFont = value;
                        break;
                    case Names.ArcFlashBoundary:
                        m_arcFlashBoundary.RPFont = value;
                        break;
                    case Names.LinearSpeed:
                        m_linearSpeed.RPFont = value;
                        break;
                    case Names.AverageOutageDuration:
                        m_averageOutageDuration.RPFont = value;
                        break;
                    case Names.AnnualOutageDuration:
                        m_annualOutageDuration.RPFont = value;
                        break;
                    case Names.ECOST:
                        m_ECOST.RPFont = value;
                        break;
                    case Names.IEAR:
                        m_IEAR.RPFont = value;
                        break;
                    case Names.Energy:
                        m_energy.RPFont = value;
                        break;
                    case Names.LocationDistance:
                        m_locationDistance.RPFont = value;
                        break;
                    case Names.Elevation:
                        m_elevation.RPFont = value;
                        break;
                    case Names.NetAcceleration:
                        m_netAcceleration.RPFont = value;
                        break;
                    case Names.TractiveEffort:
                        m_tractiveEffort.RPFont = value;
                        break;
                    case Names.AccelerationResistance:
                        m_accelerationResistance.RPFont = value;
                        break;
                    case Names.RollingResistance:
                        m_rollingResistance.RPFont = value;
                        break;
                    case Names.CurveResistance:
                        // CurveResistance is the last case. A new kind added to Names needs a case
                        // in this setter as well as in the getter above, or assignments for it are
                        // dropped.
                        m_curveResistance.RPFont = value;
                        break;
                }

            }
        }
        /// <summary>
        /// Returns the NameUnits array of the selected sub-parameter, exactly as that
        /// sub-parameter's property returns it, or null when the selector matches no case. It is a
        /// method rather than a property, so XmlSerializer does not see it.
        /// </summary>
        public string[] NameUnits()
        {
            // Null is the result for an unmatched selector, so code that indexes the returned
            // array relies on the selection being a declared member.
            string[] nameunits = null;
            switch (m_ShowResultParameter)
            {
                case Names.Power:
                    // Unlike Unit, no conversion is needed: every sub-parameter's NameUnits is
                    // already a string array, so each case only picks the source.
                    nameunits = m_power.NameUnits;
                    break;
                case Names.Current:
                    nameunits = m_current.NameUnits;
                    break;
                case Names.Voltage:
                    nameunits = m_voltage.NameUnits;
                    break;
                case Names.Impedance:
                    nameunits = m_impedance.NameUnits;
                    break;
                case Names.VoltageAngle:
                    nameunits = m_voltageAngle.NameUnits;
                    break;
                case Names.PowerAngle:
                    nameunits = m_powerAngle.NameUnits;
                    break;
                case Names.PowerFactor:
                    nameunits = m_powerFactor.NameUnits;
                    break;
                case Names.Length:
                    nameunits = m_length.NameUnits;
                    break;
                case Names.HarmonicVoltageDistortion:
                    nameunits = m_harmonicVoltageDistortion.NameUnits;
                    break;
                case Names.HarmonicCurrentDistortion:
                    nameunits = m_harmonicCurrentDistortion.NameUnits;
                    break;
                case Names.HarmonicTIF:
                    nameunits = m_harmonicTIF.NameUnits;
                    break;
                case Names.GeneratorFieldVoltage:
                    nameunits = m_generatorFieldVoltage.NameUnits;
                    break;
                case Names.Frequency:
                    nameunits = m_frequency.NameUnits;
                    break;
                case Names.Speed:
                    nameunits = m_speed.NameUnits;
                    break;
                case Names.Time:
                    nameunits = m_time.NameUnits;
                    break;
                case Names.IncidentEnergy:
                    nameunits = m_incidentEnergy.NameUnits;
                    break;
                case Names.WorkingDistance:
                    // As in the other switches, Names.WorkingDistance reads from m_workDistance.
                    nameunits = m_workDistance.NameUnits;
                    break;
                case Names.Cost:
                    nameunits = m_cost.NameUnits;
                    break;
                case Names.Temperature:
                    nameunits = m_temperature.NameUnits;
                    break;
                case Names.Torque:
                    nameunits = m_torque.NameUnits;
                    break;
                case Names.Inertia:
                    nameunits = m_inertia.NameUnits;
                    break;
                case Names.Weight:
                    nameunits = m_weight.NameUnits;
                    break;
                case Names.Angle:
                    nameunits = m_angle.NameUnits;
                    break;
                case Names.Loading:
                    nameunits = m_loading.NameUnits;
                    break;
                case Names.DeviceID:
                    nameunits = m_deviceID.NameUnits;
                    break;
                case Names.DeviceGrounding:
                    nameunits = m_deviceGrounding.NameUnits;
                    break;
                case Names.ArcFlashBoundary:
                    nameunits = m_arcFlashBoundary.NameUnits;
                    break;
                case Names.LinearSpeed:
                    nameunits = m_linearSpeed.NameUnits;
                    break;
                case Names.AverageOutageDuration:
                    nameunits = m_averageOutageDuration.NameUnits;
                    break;
                case Names.AnnualOutageDuration:
                    nameunits = m_annualOutageDuration.NameUnits;
                    break;
                case Names.ECOST:
                    nameunits = m_ECOST.NameUnits;
                    break;
                case Names.IEAR:
                    nameunits = m_IEAR.NameUnits;
                    break;
                case Names.Energy:
                    nameunits = m_energy.NameUnits;
                    break;
                case Names.LocationDistance:
                    nameunits = m_locationDistance.NameUnits;
                    break;
                case Names.Elevation:
                    nameunits = m_elevation.NameUnits;
                    break;
                case Names.NetAcceleration:
                    nameunits = m_netAcceleration.NameUnits;
                    break;
                case Names.TractiveEffort:
                    nameunits = m_tractiveEffort.NameUnits;
                    break;
                case Names.AccelerationResistance:
                    nameunits = m_accelerationResistance.NameUnits;
                    break;
                case Names.RollingResistance:
                    nameunits = m_rollingResistance.NameUnits;
                    break;
                case Names.CurveResistance:
                    nameunits = m_curveResistance.NameUnits;
                    break;



            }
            // May be null, either from an unmatched selector or if the selected sub-parameter's
            // own NameUnits is null.
            return nameunits;
        }
        /// <summary>
        /// Exposes the selected sub-parameter's unit as a plain int, so callers can handle every
        /// kind the same way without naming its nested unit enum. XmlIgnore keeps it out of the
        /// XML, so saving and loading never route a unit through the current selection.
        /// </summary>
        [XmlIgnore]
        public int Unit
        {
            get
            {
                // -1 is returned only when the selector matches no case; for every declared member
                // a case below overwrites it.
                int un = -1;
                switch (m_ShowResultParameter)
                {
                    case Names.Power:
                        // The cast yields the underlying number of the sub-parameter's unit enum,
                        // so the same int names different units under different selections.
                        un = (int)(m_power.Unit);
                        break;
                    case Names.Current:
                        un = (int)(m_current.Unit);
                        break;
                    case Names.Voltage:
                        un = (int)(m_voltage.Unit);
                        break;
                    case Names.Impedance:
                        un = (int)(m_impedance.Unit);
                        break;
                    case Names.VoltageAngle:
                        un = (int)(m_voltageAngle.Unit);
                        break;
                    case Names.PowerAngle:
                        un = (int)(m_powerAngle.Unit);
                        break;
                    case Names.PowerFactor:
                        un = (int)(m_powerFactor.Unit);
                        break;
                    case Names.Length:
                        un = (int)(m_length.Unit);
                        break;
                    case Names.HarmonicVoltageDistortion:
                        un = (int)(m_harmonicVoltageDistortion.Unit);
                        break;
                    case Names.HarmonicCurrentDistortion:
                        un = (int)(m_harmonicCurrentDistortion.Unit);
                        break;
                    case Names.HarmonicTIF:
                        un = (int)(m_harmonicTIF.Unit);
                        break;
                    case Names.GeneratorFieldVoltage:
                        un = (int)(m_generatorFieldVoltage.Unit);
                        break;
                    case Names.Frequency:
                        un = (int)(m_frequency.Unit);
                        break;
                    case Names.Speed:
                        un = (int)(m_speed.Unit);
                        break;
                    case Names.Time:
                        un = (int)(m_time.Unit);
                        break;
                    case Names.IncidentEnergy:
                        un = (int)(m_incidentEnergy.Unit);
                        break;
                    case Names.WorkingDistance:
                        un = (int)(m_workDistance.Unit);
                        break;
                    case Names.Cost:
                        un = (int)(m_cost.Unit);
                        break;
                    case Names.Temperature:
                        un = (int)(m_temperature.Unit);
                        break;
                    case Names.Torque:
                        un = (int)(m_torque.Unit);
                        break;
                    case Names.Inertia:
                        un = (int)(m_inertia.Unit);
                        break;
                    case Names.Weight:
                        un = (int)(m_weight.Unit);
                        break;
                    case Names.Angle:
                        un = (int)(m_angle.Unit);
                        break;
                    case Names.Loading:
                        un = (int)(m_loading.Unit);
                        break;
                    case Names.DeviceID:
                        un = (int)(m_deviceID.Unit);
                        break;
                    case Names.DeviceGrounding:
                        un = (int)(m_deviceGrounding.Unit);
                        break;
                    case Names.ArcFlashBoundary:
                        un = (int)(m_arcFlashBoundary.Unit);
                        break;
                    case Names.LinearSpeed:
                        un = (int)(m_linearSpeed.Unit);
                        break;
                    case Names.AverageOutageDuration:
                        un = (int)(m_averageOutageDuration.Unit);
                        break;
                    case Names.AnnualOutageDuration:
                        un = (int)(m_annualOutageDuration.Unit);
                        break;
                    case Names.ECOST:
                        un = (int)(m_ECOST.Unit);
                        break;
                    case Names.IEAR:
                        un = (int)(m_IEAR.Unit);
                        break;
                    case Names.Energy:
                        un = (int)(m_energy.Unit);
                        break;
                    case Names.LocationDistance:
                        un = (int)(m_locationDistance.Unit);
                        break;
                    case Names.Elevation:
                        un = (int)(m_elevation.Unit);
                        break;
                    case Names.NetAcceleration:
                        un = (int)(m_netAcceleration.Unit);
                        break;
                    case Names.TractiveEffort:
                        un = (int)(m_tractiveEffort.Unit);
                        break;
                    case Names.AccelerationResistance:
                        un = (int)(m_accelerationResistance.Unit);
                        break;
                    case Names.RollingResistance:
                        un = (int)(m_rollingResistance.Unit);
                        break;
                    case Names.CurveResistance:
                        un = (int)(m_curveResistance.Unit);
                        break;

                }
                // The int has meaning only together with the ShowResultParameter in force at the
                // time of the call, so both must be kept if the value is stored for later.
                return un;
            }
            // Casts the int to the selected sub-parameter's own unit enum and stores it. C# enum
            // casts do not check range, so an int with no matching member is stored as that bare
            // number. For example, Unit = 1 with Power selected stores
            // (PowerResultParameter.PR_Units)1. The same assignment with Current selected stores
            // (CurrentResultParameter.CR_Units)1 in m_current and leaves m_power unchanged.
            set
            {
                // Order matters: set ShowResultParameter first, then Unit. Reversing the two calls
                // writes the unit into the previously selected sub-parameter.
                switch (m_ShowResultParameter)
                {
                    case Names.Power:
                        // Each case casts to its own sub-parameter's nested enum, so there is no
                        // shared unit numbering across kinds.
                        m_power.Unit = (PowerResultParameter.PR_Units)value;
                        break;
                    case Names.Current:
                        m_current.Unit = (CurrentResultParameter.CR_Units)value;
                        break;
                    case Names.Voltage:
                        m_voltage.Unit = (VoltageResultParameter.VR_Units)value;
                        break;
                    case Names.Impedance:
                        m_impedance.Unit = (ImpedanceResultParameter.IR_Units)value;
                        break;
                    case Names.VoltageAngle:
                        m_voltageAngle.Unit = (VoltageAngleResultParameter.VAR_Units)value;
                        break;
                    case Names.PowerAngle:
                        m_powerAngle.Unit = (PowerAngleResultParameter.PAR_Units)value;
                        break;
                    case Names.PowerFactor:
                        m_powerFactor.Unit = (PowerFactorResultParameter.PFR_Units)value;
                        break;
                    case Names.Length:
                        m_length.Unit = (LengthResultParameter.LR_Units)value;
                        break;
                    case Names.HarmonicVoltageDistortion:
                        m_harmonicVoltageDistortion.Unit = (HarmonicVoltageDistortionResultParameter.HVDR_Units)value;
                        break;
                    case Names.HarmonicCurrentDistortion:
                        m_harmonicCurrentDistortion.Unit = (HarmonicCurrentDistortionResultParameter.HCDR_Units)value;
                        break;
                    case Names.HarmonicTIF:
                        m_harmonicTIF.Unit = (HarmonicTIFResultParameter.HTIF_Units)value;
                        break;
                    case Names.GeneratorFieldVoltage:
                        m_generatorFieldVoltage.Unit = (GeneratorFieldVoltageResultParameter.GFVR_Units)value;
                        break;
                    case Names.Frequency:
                        m_frequency.Unit = (FrequencyResultParameter.FR_Units)value;
                        break;
                    case Names.Speed:
                        m_speed.Unit = (SpeedResultParameter.SR_Units)value;
                        break;
                    case Names.Time:
                        m_time.Unit = (TimeResultParameter.TR_Units)value;
                        break;
                    case Names.IncidentEnergy:
                        m_incidentEnergy.Unit = (IncidentEnergyResultParameter.IER_Units)value;
                        break;
                    case Names.WorkingDistance:
                        // The WorkingDistance selector writes into m_workDistance, casting to
                        // WorkDistanceResultParameter.WDR_Units.
                        m_workDistance.Unit = (WorkDistanceResultParameter.WDR_Units)value;
                        break;
                    case Names.Cost:
                        m_cost.Unit = (CostResultParameter.CostR_Units)value;
                        break;
                    case Names.Temperature:
                        m_temperature.Unit = (TemperatureResultParameter.Temperature_Units)value;
                        break;
                    case Names.Torque:
                        m_torque.Unit = (TorqueResultParameter.Torque_Units)value;
                        break;
                    case Names.Inertia:
                        m_inertia.Unit = (InertiaResultParameter.Inertia_Units)value;
                        break;
                    case Names.Weight:
                        m_weight.Unit = (WeightResultParameter.Weight_Units)value;
                        break;
                    case Names.Angle:
                        m_angle.Unit = (AngleResultParameter.Angle_Units)value;
                        break;
                    case Names.Loading:
                        m_loading.Unit = (LoadingResultParameter.Loading_Units)value;
                        break;
                    case Names.DeviceID:
                        m_deviceID.Unit = (DeviceIDResultParameter.DeviceID_Units)value;
                        break;
                    case Names.DeviceGrounding:
                        m_deviceGrounding.Unit = (DeviceGroundingResultParameter.DeviceGrounding_Units)value;
                        break;
                    case Names.ArcFlashBoundary:
                        m_arcFlashBoundary.Unit = (ArcFlashBoundaryResultParameter.ArcFlashBoundary_Units)value;
                        break;
                    case Names.LinearSpeed:
                        m_linearSpeed.Unit = (LinearSpeedResultParameter.LinearSpeed_Units)value;
                        break;
                    case Names.AverageOutageDuration:
                        m_averageOutageDuration.Unit = (AverageOutageDurationResultParameter.AverageOutageDuration_Units)value;
                        break;
                    case Names.AnnualOutageDuration:
                        m_annualOutageDuration.Unit = (AnnualOutageDurationResultParameter.AnnualOutageDuration_Units)value;
                        break;
                    case Names.ECOST:
                        m_ECOST.Unit = (ECOSTResultParameter.ECOST_Units)value;
                        break;
                    case Names.IEAR:
                        m_IEAR.Unit = (IEARResultParameter.IEAR_Units)value;
                        break;
                    case Names.Energy:
                        m_energy.Unit = (EnergyResultParameter.Energy_Units)value;
                        break;
                    case Names.LocationDistance:
                        m_locationDistance.Unit = (LocationDistanceResultParameter.LocationDistance_Units)value;
                        break;
                    case Names.Elevation:
                        m_elevation.Unit = (ElevationResultParameter.Elevation_Units)value;
                        break;
                    case Names.NetAcceleration:
                        m_netAcceleration.Unit = (NetAccelerationResultParameter.NetAcceleration_Units)value;
                        break;
                    case Names.TractiveEffort:
                        m_tractiveEffort.Unit = (TractiveEffortResultParameter.TractiveEffort_Units)value;
                        break;
                    case Names.AccelerationResistance:
                        m_accelerationResistance.Unit = (AccelerationResistanceResultParameter.AccelerationResistance_Units)value;
                        break;
                    case Names.RollingResistance:
                        m_rollingResistance.Unit = (RollingResistanceResultParameter.RollingResistance_Units)value;
                        break;
                    // A selector that matches none of these cases leaves every sub-parameter
                    // unchanged, and the assigned int is dropped.
                    case Names.CurveResistance:
                        m_curveResistance.Unit = (CurveResistanceResultParameter.CurveResistance_Units)value;
                        break;
                }
            }
        }
        /// <summary>
        /// Gets or sets the ResultPrecision of the selected sub-parameter. Like Unit it is
        /// XmlIgnore, so it never appears in the XML, and loading cannot route a precision through
        /// whichever kind is selected at load time.
        /// </summary>
        [XmlIgnore]
        public ResultPrecision PrecisionResult
        {
            get
            {
                // Null, not a default object, comes back for an unmatched selector. RPFont, by
                // contrast, returns a new font in that case.
                ResultPrecision precision = null;
                switch (m_ShowResultParameter)
                {
                    // Each case reads the selected slot's own PrecisionResult; this object stores
                    // no precision of its own.
                    case Names.Power:
                        precision = m_power.PrecisionResult;
                        break;
                    case Names.Current:
                        precision = m_current.PrecisionResult;
                        break;
                    case Names.Voltage:
                        precision = m_voltage.PrecisionResult;
                        break;
                    case Names.Impedance:
                        precision = m_impedance.PrecisionResult;
                        break;
                    case Names.VoltageAngle:
                        precision = m_voltageAngle.PrecisionResult;
                        break;
                    case Names.PowerAngle:
                        precision = m_powerAngle.PrecisionResult;
                        break;
                    case Names.PowerFactor:
                        precision = m_powerFactor.PrecisionResult;
                        break;
                    case Names.Length:
                        precision = m_length.PrecisionResult;
                        break;
                    case Names.HarmonicVoltageDistortion:
                        precision = m_harmonicVoltageDistortion.PrecisionResult;
                        break;
                    case Names.HarmonicCurrentDistortion:
                        precision = m_harmonicCurrentDistortion.PrecisionResult;
                        break;
                    case Names.HarmonicTIF:
                        precision = m_harmonicTIF.PrecisionResult;
                        break;
                    case Names.GeneratorFieldVoltage:
                        precision = m_generatorFieldVoltage.PrecisionResult;
                        break;
                    case Names.Frequency:
                        precision = m_frequency.PrecisionResult;
                        break;
                    case Names.Speed:
                        precision = m_speed.PrecisionResult;
                        break;
                    case Names.Time:
                        precision = m_time.PrecisionResult;
                        break;
                    case Names.IncidentEnergy:
                        precision = m_incidentEnergy.PrecisionResult;
                        break;
                    case Names.WorkingDistance:
                        precision = m_workDistance.PrecisionResult;
                        break;
                    case Names.Cost:
                        precision = m_cost.PrecisionResult;
                        break;
                    case Names.Temperature:
                        precision = m_temperature.PrecisionResult;
                        break;
                    case Names.Torque:
                        precision = m_torque.PrecisionResult;
                        break;
                    case Names.Inertia:
                        precision = m_inertia.PrecisionResult;
                        break;
                    case Names.Weight:
                        precision = m_weight.PrecisionResult;
                        break;
                    case Names.Angle:
                        precision = m_angle.PrecisionResult;
                        break;
                    case Names.Loading:
                        precision = m_loading.PrecisionResult;
                        break;
                    case Names.DeviceID:
                        precision = m_deviceID.PrecisionResult;
                        break;
                    case Names.DeviceGrounding:
                        precision = m_deviceGrounding.PrecisionResult;
                        break;
                    case Names.ArcFlashBoundary:
                        precision = m_arcFlashBoundary.PrecisionResult;
                        break;
                    case Names.LinearSpeed:
                        precision = m_linearSpeed.PrecisionResult;
                        break;
                    case Names.AverageOutageDuration:
                        precision = m_averageOutageDuration.PrecisionResult;
                        break;
                    case Names.AnnualOutageDuration:
                        precision = m_annualOutageDuration.PrecisionResult;
                        break;
                    case Names.ECOST:
                        precision = m_ECOST.PrecisionResult;
                        break;
                    case Names.IEAR:
                        precision = m_IEAR.PrecisionResult;
                        break;
                    case Names.Energy:
                        precision = m_energy.PrecisionResult;
                        break;
                    case Names.LocationDistance:
                        precision = m_locationDistance.PrecisionResult;
                        break;
                    case Names.Elevation:
                        precision = m_elevation.PrecisionResult;
                        break;
                    case Names.NetAcceleration:
                        precision = m_netAcceleration.PrecisionResult;
                        break;
                    case Names.TractiveEffort:
                        precision = m_tractiveEffort.PrecisionResult;
                        break;
                    case Names.AccelerationResistance:
                        precision = m_accelerationResistance.PrecisionResult;
                        break;
                    case Names.RollingResistance:
                        precision = m_rollingResistance.PrecisionResult;
                        break;
                    case Names.CurveResistance:
                        precision = m_curveResistance.PrecisionResult;
                        break;
                }
                // For declared selectors this is the selected sub-parameter's precision as that
                // sub-parameter returns it, which is itself null if that sub-parameter returns
                // null.
                return precision;
            }
            // Passes the value, null included, to the selected sub-parameter's PrecisionResult
            // setter and touches no other slot. What happens to a null value is decided by that
            // sub-parameter type.
            set
            {
                // As with Unit, assign ShowResultParameter before this property, since the switch
                // reads the selection at the moment of the assignment.
                switch (m_ShowResultParameter)
                {
                    case Names.Power:
                        m_power.PrecisionResult = value;
                        break;
                    case Names.Current:
                        m_current.PrecisionResult = value;
                        break;
                    case Names.Voltage:
                        m_voltage.PrecisionResult = value;
                        break;
                    case Names.Impedance:
                        m_impedance.PrecisionResult = value;
                        break;
                    case Names.VoltageAngle:
                        m_voltageAngle.PrecisionResult = value;
                        break;
                    case Names.PowerAngle:
                        m_powerAngle.PrecisionResult = value;
                        break;
                    case Names.PowerFactor:
                        m_powerFactor.PrecisionResult = value;
                        break;
                    case Names.Length:
                        m_length.PrecisionResult = value;
                        break;
                    case Names.HarmonicVoltageDistortion:
                        m_harmonicVoltageDistortion.PrecisionResult = value;
                        break;
                    case Names.HarmonicCurrentDistortion:
                        m_harmonicCurrentDistortion.PrecisionResult = value;
                        break;
                    case Names.HarmonicTIF:
                        m_harmonicTIF.PrecisionResult = value;
                        break;
                    case Names.GeneratorFieldVoltage:
                        m_generatorFieldVoltage.PrecisionResult = value;
                        break;
                    case Names.Frequency:
                        m_frequency.PrecisionResult = value;
                        break;
                    case Names.Speed:
                        m_speed.PrecisionResult = value;
                        break;
                    case Names.Time:
                        m_time.PrecisionResult = value;
                        break;
                    case Names.IncidentEnergy:
                        m_incidentEnergy.PrecisionResult = value;
                        break;
                    case Names.WorkingDistance:
                        m_workDistance.PrecisionResult = value;
                        break;
                    case Names.Cost:
                        m_cost.PrecisionResult = value;
                        break;
                    case Names.Temperature:
                        m_temperature.PrecisionResult = value;
                        break;
                    case Names.Torque:
                        m_torque.PrecisionResult = value;
                        break;
                    case Names.Inertia:
                        m_inertia.PrecisionResult = value;
                        break;
                    case Names.Weight:
                        m_weight.PrecisionResult = value;
                        break;
                    case Names.Angle:
                        m_angle.PrecisionResult = value;
                        break;
                    case Names.Loading:
                        m_loading.PrecisionResult = value;
                        break;
                    case Names.DeviceID:
                        m_deviceID.PrecisionResult = value;
                        break;
                    case Names.DeviceGrounding:
                        m_deviceGrounding.PrecisionResult = value;
                        break;
                    case Names.ArcFlashBoundary:
                        m_arcFlashBoundary.PrecisionResult = value;
                        break;
                    case Names.LinearSpeed:
                        m_linearSpeed.PrecisionResult = value;
                        break;
                    case Names.AverageOutageDuration:
                        m_averageOutageDuration.PrecisionResult = value;
                        break;
                    case Names.AnnualOutageDuration:
                        m_annualOutageDuration.PrecisionResult = value;
                        break;
                    case Names.ECOST:
                        m_ECOST.PrecisionResult = value;
                        break;
                    case Names.IEAR:
                        m_IEAR.PrecisionResult = value;
                        break;
                    case Names.Energy:
                        m_energy.PrecisionResult = value;
                        break;
                    case Names.LocationDistance:
                        m_locationDistance.PrecisionResult = value;
                        break;
                    case Names.Elevation:
                        m_elevation.PrecisionResult = value;
                        break;
                    case Names.NetAcceleration:
                        m_netAcceleration.PrecisionResult = value;
                        break;
                    case Names.TractiveEffort:
                        m_tractiveEffort.PrecisionResult = value;
                        break;
                    case Names.AccelerationResistance:
                        m_accelerationResistance.PrecisionResult = value;
                        break;
                    case Names.RollingResistance:
                        m_rollingResistance.PrecisionResult = value;
                        break;
                    case Names.CurveResistance:
                        // CurveResistance closes the last of the seven switches in this class. A
                        // member missing from this list would make assignments for that kind
                        // vanish without an error.
                        m_curveResistance.PrecisionResult = value;
                        break;
                }
            }
        }
    }
}
