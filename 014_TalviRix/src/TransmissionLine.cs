/*
 * Holds a two-pin branch element's settings as a flat set of text values that XmlSerializer maps
 * one-to-one onto XML attributes. Every value lives in a private string field and is reached
 * through a property whose getter returns the field and whose setter overwrites it. No property
 * parses, checks or updates any other. Each property is marked DefaultValue(null), so a value that
 * was never set is left out when the object is written, and an attribute missing from a document
 * leaves its property null after reading. The only logic beyond storage is the constructor, which
 * marks the element as a branch with two pins after the base constructor has run.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <summary>
    /// Derives from BranchElement, and the only base members touched here are the inherited
    /// isBranch and numOfPins fields, both set in the constructor. Every property is a string,
    /// including those tagged with unit attributes such as kV, A, C, ft, Ohms or μS. Values are
    /// kept exactly as text, so any conversion to numbers, and any handling of text that does not
    /// parse, must happen in the code that reads these properties.
    /// </summary>
    public class TransmissionLine : BranchElement
    {
        /// <summary>
        /// Backing field for BasekV. Like every field in this list, it starts as null because no
        /// initializer or constructor assigns it. XmlSerializer compares that null against the
        /// DefaultValue(null) marker on the property when deciding whether to leave the attribute
        /// out.
        /// </summary>
        private string basekV;
        private string allowableAmp;
        private string length;
        private string equipmentName;
        /// <summary>
        /// Every field from here down is read and written only by its own property within this
        /// class. Each property is therefore the single point of access, and a field's value is
        /// exactly what its setter last received, or null if it was never set.
        /// </summary>
        private string alCuDensity;
        private string azimuth;
        private string baseAmp;
        private string baseTemp1;
        private string baseTemp2;
        private string boolFieldsXLine;
        private string calcButton;
        private string calcDuration;
        private string calculatedAmp;
        private string checkSameTwrHght;
        private string checkUseOp;
        private string condition;
        private string condLibCode;
        private string condLineSize;
        private string condMaxTemp;
        private string condOpTemp;
        private string condPerPhase;
        private string condRDC;
        private string condStrength;
        private string condTa;
        private string condTc;
        private string conductorXa;
        private string conductorXaPrime;
        private string configType;
        private string couplingXOffset;
        private string couplingYOffset;
        /// <summary>
        /// D12, DAB, DBC, DCA, DCG and DGG are six independent strings. Nothing here derives one
        /// from another or from the PhaseAX to PhaseCY values further down.
        /// </summary>
        private string d12;
        private string dAB;
        private string dBC;
        private string dCA;
        private string dCG;
        private string dGG;
        private string diameterALCU;
        private string diameterSteel;
        private string directionState;
        /// <summary>
        /// Earth-layer values come in per-layer sets: layers 1 and 2 each have Depth, e, p and u
        /// fields, while layer 3 has only e, p and u. NumOfEarthLayers is a separate text value,
        /// and nothing in this class ties it to how many of these sets are filled.
        /// </summary>
        private string earthLayer1Depth;
        private string earthLayer1e;
        private string earthLayer1p;
        private string earthLayer1u;
        private string earthLayer2Depth;
        private string earthLayer2e;
        private string earthLayer2p;
        private string earthLayer2u;
        private string earthLayer3e;
        private string earthLayer3p;
        private string earthLayer3u;
        private string elasticityALCU;
        private string elasticitySteel;
        private string elevation;
        private string elongCoeff;
        private string emissivity;
        private string fixedCapacitorLocation;
        private string fixedSeriesCapacitor;
        /// <summary>
        /// GrdBaseTemp1 through GrdTc parallel the unprefixed BaseTemp1, BaseTemp2 and CondRDC to
        /// CondTc fields by name only. They are stored separately, and nothing copies one set into
        /// the other.
        /// </summary>
        private string grdBaseTemp1;
        private string grdBaseTemp2;
        private string grdRDC;
        private string grdStrength;
        private string grdTa;
        private string grdTc;
        private string groundFromCondLib;
        private string groundG1Check;
        private string groundG1X;
        private string groundG1Y;
        private string groundG2Check;
        private string groundG2X;
        private string groundG2Y;
        private string groundLibHeaderData;
        private string groundWireDiameter;
        private string groundWireGMR;
        private string groundWireLibCode;
        /// <summary>
        /// GroundWireLibDataAccessed and GroundWireLibDataModified, like LineLibDataAccessed and
        /// LineLibDataModified, are strings. No parsing or formatting is applied to them, so their
        /// text format is fixed entirely by whoever assigns them.
        /// </summary>
        private string groundWireLibDataAccessed;
        private string groundWireLibDataModified;
        private string groundWireLineSize;
        private string groundWireNumber;
        private string groundWirePerLength;
        private string groundWirePerLengthUnit;
        private string groundWireResistT1;
        private string groundWireResistT2;
        private string groundWireType;
        private string groundWireXa;
        private string groundWireXaPrime;
        /// <summary>
        /// GroupNum and GroupNumber are two distinct fields written as two distinct XML attributes.
        /// A value set through one is not visible through the other.
        /// </summary>
        private string groupID;
        private string groupLength;
        private string groupNum;
        private string groupNumber;
        private string height;
        private string heightDiff;
        private string highTwrSag;
        private string highTwrTension;
        private string initCurrent;
        private string initTemp;
        private string knownIce;
        private string knownKFactor;
        private string knownSag;
        private string knownTemp;
        private string knownTension;
        private string knownWind;
        private string kvarUnitButton;
        private string lineDiameter;
        private string lineGMR;
        private string lineLibDataAccessed;
        private string lineLibDataModified;
        private string linePerLength;
        private string linePerLengthUnit;
        private string lineResistT1;
        private string lineResistT2;
        private string lineRulingSpan;
        private string lineSeparation;
        private string lineTemp;
        private string lineTension;
        private string loadedIce;
        private string loadedKFactor;
        private string loadedWeight;
        private string loadedWind;
        private string lowTwrSag;
        private string lowTwrTension;
        private string maxTemp;
        private string microFarad;
        private string minTemp;
        private string northLatitude;
        private string numOfEarthLayers;
        private string operatingAmp;
        /// <summary>
        /// PhaseAX through PhaseCY are six separate strings, one X and one Y for each letter A, B
        /// and C. Setting one never touches the others, so a caller that changes a pair must set
        /// both halves.
        /// </summary>
        private string phaseAX;
        private string phaseAY;
        private string phaseBX;
        private string phaseBY;
        private string phaseCX;
        private string phaseCY;
        private string phaseDomain;
        private string protectionLevelAmps;
        private string protectionMode;
        private string radionTension;
        /// <summary>
        /// RNeg, RNeg2, RPos2 and RZero2 sit apart from RPos and RZero further down. All six are
        /// separate fields, and the 2-suffixed ones are not computed from the unsuffixed ones.
        /// </summary>
        private string rNeg;
        private string rNeg2;
        private string rPos2;
        private string rZero2;
        private string solarAbsorb;
        private string steadyTransient;
        private string steelDensity;
        private string strandsALCU;
        private string strandsSteel;
        private string sunTime;
        private string tempAtAllowableAmp;
        private string towerAvgDistance;
        private string towerAvgUnit;
        private string towerGroundResistance;
        private string towerSegmented;
        private string transposed;
        private string windDirection;
        private string windSpeed;
        private string xNeg;
        private string yNeg;
        private string conductorType;
        private string libHeaderData;
        private string maxkV;
        private string phase;
        /// <summary>
        /// kV, basekV and maxkV are three separate fields. Each of their properties carries the kV
        /// voltage-unit marker, but no relation among their values is enforced here.
        /// </summary>
        private string kV;
        private string ambientTemp;
        private string bypassSwitch;
        private string rPos;
        private string rZero;
        private string xPos;
        private string xZero;
        private string unitSystem;
        private string yPos;
        private string yZero;
        private string tolerance;
        /// <summary>
        /// fromBus and toBus are plain text, and nothing here checks them against each other or
        /// against anything else.
        /// </summary>
        private string fromBus;
        private string toBus;
        private string perLengthUnit;
        private string lengthUnit;
        private string perLength;
        private string allowableAmpOpt;
        private string ampacityUGS;
        private string dataRevs;
        private string failureRate;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string mFRName;
        private string mTTR;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string permFailureRate;
        private string purchasingDate;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string spareAvail;
        private string switchTime;
        private string unitLength;

        /// <summary>
        /// Every property below follows this pattern. XmlAttribute fixes the attribute name that
        /// XmlSerializer writes and reads, independent of the C# property name. Renaming the
        /// property therefore leaves stored documents readable, but changing the quoted string
        /// stops existing documents from filling it. The extra NorritixVoltageUnit marker carries
        /// the label kV; the getter and setter do not use it.
        /// </summary>
        [XmlAttribute("BasekV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string BasekV
        {
            // Returns the stored text unchanged. This is null if the value was never set or was
            // absent from the XML; otherwise it is exactly what was last assigned, for example
            // "13.8" or "".
            get
            {
                return this.basekV;
            }

            // Overwrites the field with no check, so null, "" and non-numeric text such as "abc"
            // are all accepted. Setting null makes XmlSerializer leave BasekV out of the output,
            // while "" is written as an empty attribute because it differs from the null default.
            set
            {
                this.basekV = value;
            }
        }

        /// <summary>
        /// Carries the current-unit marker A. AllowableAmpOpt and TempAtAllowableAmp further down
        /// are stored separately, so updating AllowableAmp leaves them as they were.
        /// </summary>
        [XmlAttribute("AllowableAmp")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        public string AllowableAmp
        {
            get
            {
                return this.allowableAmp;
            }

            set
            {
                this.allowableAmp = value;
            }
        }

        /// <summary>
        /// Length carries no unit marker. LengthUnit, UnitLength, PerLength and PerLengthUnit are
        /// separate strings, so pairing a length with its unit is left to the caller; this class
        /// does not pair them.
        /// </summary>
        [XmlAttribute("Length")]
        [DefaultValue(null)]
        public string Length
        {
            get
            {
                return this.length;
            }

            // Assigning "1.5" here does not touch LengthUnit. A caller that changes units must
            // also update LengthUnit itself, or the old unit text stays paired with the new
            // number.
            set
            {
                this.length = value;
            }
        }

        /// <summary>
        /// Alias supplies the text Equipment Name in addition to the XML name EquipmentName.
        /// XmlSerializer reads and writes only EquipmentName, so an attribute spelled in the spaced
        /// form is not mapped to this property by XmlSerializer.
        /// </summary>
        [XmlAttribute("EquipmentName")]
        [Alias("Equipment Name")]
        [DefaultValue(null)]
        public string EquipmentName
        {
            get
            {
                return this.equipmentName;
            }

            set
            {
                this.equipmentName = value;
            }
        }

        /// <summary>
        /// AlCuDensity and SteelDensity, DiameterALCU and DiameterSteel, ElasticityALCU and
        /// ElasticitySteel, and StrandsALCU and StrandsSteel come in pairs. Each half is a separate
        /// attribute, however, and setting one leaves its partner untouched.
        /// </summary>
        [XmlAttribute("AlCuDensity")]
        [DefaultValue(null)]
        public string AlCuDensity
        {
            get
            {
                return this.alCuDensity;
            }

            set
            {
                this.alCuDensity = value;
            }
        }

        /// <summary>
        /// Azimuth accepts any text. A value outside whatever range a reader expects is stored and
        /// written back without complaint.
        /// </summary>
        [XmlAttribute("Azimuth")]
        [DefaultValue(null)]
        public string Azimuth
        {
            get
            {
                return this.azimuth;
            }

            set
            {
                this.azimuth = value;
            }
        }

        /// <summary>
        /// BaseAmp shares the A marker with AllowableAmp. The marker sets are not uniform, though:
        /// CalculatedAmp, OperatingAmp and ProtectionLevelAmps carry no unit marker at all.
        /// </summary>
        [XmlAttribute("BaseAmp")]
        [DefaultValue(null)]
        [NorritixCurrentUnit("A")]
        public string BaseAmp
        {
            get
            {
                return this.baseAmp;
            }

            set
            {
                this.baseAmp = value;
            }
        }

        /// <summary>
        /// BaseTemp1 and BaseTemp2 carry the C temperature marker, as do MaxTemp and MinTemp.
        /// GrdBaseTemp1, GrdBaseTemp2, CondMaxTemp, CondOpTemp, InitTemp, KnownTemp, LineTemp,
        /// TempAtAllowableAmp and AmbientTemp carry none.
        /// </summary>
        [XmlAttribute("BaseTemp1")]
        [DefaultValue(null)]
        [NorritixTemperatureUnit("C")]
        public string BaseTemp1
        {
            get
            {
                return this.baseTemp1;
            }

            set
            {
                this.baseTemp1 = value;
            }
        }

        [XmlAttribute("BaseTemp2")]
        [DefaultValue(null)]
        [NorritixTemperatureUnit("C")]
        public string BaseTemp2
        {
            get
            {
                return this.baseTemp2;
            }

            set
            {
                this.baseTemp2 = value;
            }
        }

        /// <summary>
        /// Stored as text like every other value. No bool conversion happens here, so what its
        /// content means depends entirely on the code that reads it.
        /// </summary>
        [XmlAttribute("BoolFieldsXLine")]
        [DefaultValue(null)]
        public string BoolFieldsXLine
        {
            get
            {
                return this.boolFieldsXLine;
            }

            set
            {
                this.boolFieldsXLine = value;
            }
        }

        /// <summary>
        /// CalcButton is serialized like any other value. Because it is held as a string, its
        /// content survives a save and load unchanged, whatever form it takes.
        /// </summary>
        [XmlAttribute("CalcButton")]
        [DefaultValue(null)]
        public string CalcButton
        {
            get
            {
                return this.calcButton;
            }

            set
            {
                this.calcButton = value;
            }
        }

        /// <summary>
        /// Round-trip example: setting CalcDuration to "30" writes CalcDuration="30". Loading that
        /// XML calls this setter with "30", so the getter returns the same text.
        /// </summary>
        [XmlAttribute("CalcDuration")]
        [DefaultValue(null)]
        public string CalcDuration
        {
            get
            {
                return this.calcDuration;
            }

            set
            {
                this.calcDuration = value;
            }
        }

        /// <summary>
        /// CalculatedAmp has no current-unit marker, unlike BaseAmp and AllowableAmp. The class
        /// does not compute it; it holds only what was assigned or loaded.
        /// </summary>
        [XmlAttribute("CalculatedAmp")]
        [DefaultValue(null)]
        public string CalculatedAmp
        {
            get
            {
                return this.calculatedAmp;
            }

            set
            {
                this.calculatedAmp = value;
            }
        }

        /// <summary>
        /// CheckSameTwrHght does not tie HighTwrSag to LowTwrSag or Height to HeightDiff. Any such
        /// rule lives outside this class, which only stores the text.
        /// </summary>
        [XmlAttribute("CheckSameTwrHght")]
        [DefaultValue(null)]
        public string CheckSameTwrHght
        {
            get
            {
                return this.checkSameTwrHght;
            }

            set
            {
                this.checkSameTwrHght = value;
            }
        }

        [XmlAttribute("CheckUseOp")]
        [DefaultValue(null)]
        public string CheckUseOp
        {
            get
            {
                return this.checkUseOp;
            }

            set
            {
                this.checkUseOp = value;
            }
        }

        /// <summary>
        /// Condition is unconstrained text. There is no list of allowed values here, so a
        /// misspelled entry loads and saves just like a correct one.
        /// </summary>
        [XmlAttribute("Condition")]
        [DefaultValue(null)]
        public string Condition
        {
            get
            {
                return this.condition;
            }

            set
            {
                this.condition = value;
            }
        }

        /// <summary>
        /// CondLibCode, GroundWireLibCode, LibHeaderData and GroundLibHeaderData are stored
        /// independently. Changing a library code does not clear or refresh any other property.
        /// </summary>
        [XmlAttribute("CondLibCode")]
        [DefaultValue(null)]
        public string CondLibCode
        {
            get
            {
                return this.condLibCode;
            }

            set
            {
                this.condLibCode = value;
            }
        }

        [XmlAttribute("CondLineSize")]
        [DefaultValue(null)]
        public string CondLineSize
        {
            get
            {
                return this.condLineSize;
            }

            set
            {
                this.condLineSize = value;
            }
        }

        [XmlAttribute("CondMaxTemp")]
        [DefaultValue(null)]
        public string CondMaxTemp
        {
            get
            {
                return this.condMaxTemp;
            }

            set
            {
                this.condMaxTemp = value;
            }
        }

        [XmlAttribute("CondOpTemp")]
        [DefaultValue(null)]
        public string CondOpTemp
        {
            get
            {
                return this.condOpTemp;
            }

            set
            {
                this.condOpTemp = value;
            }
        }

        /// <summary>
        /// Because CondPerPhase is text, "2" and "02" are different stored values, and each is
        /// written back exactly as set.
        /// </summary>
        [XmlAttribute("CondPerPhase")]
        [DefaultValue(null)]
        public string CondPerPhase
        {
            get
            {
                return this.condPerPhase;
            }

            set
            {
                this.condPerPhase = value;
            }
        }

        [XmlAttribute("CondRDC")]
        [DefaultValue(null)]
        public string CondRDC
        {
            get
            {
                return this.condRDC;
            }

            set
            {
                this.condRDC = value;
            }
        }

        [XmlAttribute("CondStrength")]
        [DefaultValue(null)]
        public string CondStrength
        {
            get
            {
                return this.condStrength;
            }

            set
            {
                this.condStrength = value;
            }
        }

        [XmlAttribute("CondTa")]
        [DefaultValue(null)]
        public string CondTa
        {
            get
            {
                return this.condTa;
            }

            set
            {
                this.condTa = value;
            }
        }

        [XmlAttribute("CondTc")]
        [DefaultValue(null)]
        public string CondTc
        {
            get
            {
                return this.condTc;
            }

            set
            {
                this.condTc = value;
            }
        }

        /// <summary>
        /// ConductorXa, ConductorXaPrime, GroundWireXa and GroundWireXaPrime are four separate
        /// attributes, with no derived relation among them in this class.
        /// </summary>
        [XmlAttribute("ConductorXa")]
        [DefaultValue(null)]
        public string ConductorXa
        {
            get
            {
                return this.conductorXa;
            }

            set
            {
                this.conductorXa = value;
            }
        }

        [XmlAttribute("ConductorXaPrime")]
        [DefaultValue(null)]
        public string ConductorXaPrime
        {
            get
            {
                return this.conductorXaPrime;
            }

            set
            {
                this.conductorXaPrime = value;
            }
        }

        /// <summary>
        /// ConfigType changes nothing here: no property behaves differently based on it, since
        /// every getter simply returns its own field.
        /// </summary>
        [XmlAttribute("ConfigType")]
        [DefaultValue(null)]
        public string ConfigType
        {
            get
            {
                return this.configType;
            }

            set
            {
                this.configType = value;
            }
        }

        /// <summary>
        /// CouplingXOffset and CouplingYOffset are stored apart, so moving an offset in both
        /// directions takes two assignments.
        /// </summary>
        [XmlAttribute("CouplingXOffset")]
        [DefaultValue(null)]
        public string CouplingXOffset
        {
            get
            {
                return this.couplingXOffset;
            }

            set
            {
                this.couplingXOffset = value;
            }
        }

        [XmlAttribute("CouplingYOffset")]
        [DefaultValue(null)]
        public string CouplingYOffset
        {
            get
            {
                return this.couplingYOffset;
            }

            set
            {
                this.couplingYOffset = value;
            }
        }

        /// <summary>
        /// D12 is a separate value from DAB, DBC and DCA; its getter never computes anything from
        /// them.
        /// </summary>
        [XmlAttribute("D12")]
        [DefaultValue(null)]
        public string D12
        {
            get
            {
                return this.d12;
            }

            set
            {
                this.d12 = value;
            }
        }

        [XmlAttribute("DAB")]
        [DefaultValue(null)]
        public string DAB
        {
            get
            {
                return this.dAB;
            }

            set
            {
                this.dAB = value;
            }
        }

        [XmlAttribute("DBC")]
        [DefaultValue(null)]
        public string DBC
        {
            get
            {
                return this.dBC;
            }

            set
            {
                this.dBC = value;
            }
        }

        [XmlAttribute("DCA")]
        [DefaultValue(null)]
        public string DCA
        {
            get
            {
                return this.dCA;
            }

            set
            {
                this.dCA = value;
            }
        }

        /// <summary>
        /// DCG and DGG are read and written on their own. A null in either is left out of the XML
        /// while the others may still be present.
        /// </summary>
        [XmlAttribute("DCG")]
        [DefaultValue(null)]
        public string DCG
        {
            get
            {
                return this.dCG;
            }

            set
            {
                this.dCG = value;
            }
        }

        [XmlAttribute("DGG")]
        [DefaultValue(null)]
        public string DGG
        {
            get
            {
                return this.dGG;
            }

            set
            {
                this.dGG = value;
            }
        }

        [XmlAttribute("DiameterALCU")]
        [DefaultValue(null)]
        public string DiameterALCU
        {
            get
            {
                return this.diameterALCU;
            }

            set
            {
                this.diameterALCU = value;
            }
        }

        [XmlAttribute("DiameterSteel")]
        [DefaultValue(null)]
        public string DiameterSteel
        {
            get
            {
                return this.diameterSteel;
            }

            set
            {
                this.diameterSteel = value;
            }
        }

        /// <summary>
        /// DirectionState holds whatever text it was given. No enum mapping is applied, so
        /// differences in capitalization survive unchanged.
        /// </summary>
        [XmlAttribute("DirectionState")]
        [DefaultValue(null)]
        public string DirectionState
        {
            get
            {
                return this.directionState;
            }

            set
            {
                this.directionState = value;
            }
        }

        /// <summary>
        /// Layers 1 and 2 each have a Depth property, but layer 3 has none, so this class cannot
        /// store a depth for a third layer.
        /// </summary>
        [XmlAttribute("EarthLayer1Depth")]
        [DefaultValue(null)]
        public string EarthLayer1Depth
        {
            get
            {
                return this.earthLayer1Depth;
            }

            set
            {
                this.earthLayer1Depth = value;
            }
        }

        /// <summary>
        /// EarthLayer1e, EarthLayer1p and EarthLayer1u differ only in their trailing letter, in
        /// both the property and XML names. XML names are case-sensitive, so e, p and u must stay
        /// lowercase for existing documents to map onto these properties.
        /// </summary>
        [XmlAttribute("EarthLayer1e")]
        [DefaultValue(null)]
        public string EarthLayer1e
        {
            get
            {
                return this.earthLayer1e;
            }

            set
            {
                this.earthLayer1e = value;
            }
        }

        [XmlAttribute("EarthLayer1p")]
        [DefaultValue(null)]
        public string EarthLayer1p
        {
            get
            {
                return this.earthLayer1p;
            }

            set
            {
                this.earthLayer1p = value;
            }
        }

        [XmlAttribute("EarthLayer1u")]
        [DefaultValue(null)]
        public string EarthLayer1u
        {
            get
            {
                return this.earthLayer1u;
            }

            set
            {
                this.earthLayer1u = value;
            }
        }

        [XmlAttribute("EarthLayer2Depth")]
        [DefaultValue(null)]
        public string EarthLayer2Depth
        {
            get
            {
                return this.earthLayer2Depth;
            }

            set
            {
                this.earthLayer2Depth = value;
            }
        }

        [XmlAttribute("EarthLayer2e")]
        [DefaultValue(null)]
        public string EarthLayer2e
        {
            get
            {
                return this.earthLayer2e;
            }

            set
            {
                this.earthLayer2e = value;
            }
        }

        [XmlAttribute("EarthLayer2p")]
        [DefaultValue(null)]
        public string EarthLayer2p
        {
            get
            {
                return this.earthLayer2p;
            }

            set
            {
                this.earthLayer2p = value;
            }
        }

        [XmlAttribute("EarthLayer2u")]
        [DefaultValue(null)]
        public string EarthLayer2u
        {
            get
            {
                return this.earthLayer2u;
            }

            set
            {
                this.earthLayer2u = value;
            }
        }

        /// <summary>
        /// Layer 3 values exist regardless of NumOfEarthLayers. A document can carry them even when
        /// that count says fewer layers, and they load just the same.
        /// </summary>
        [XmlAttribute("EarthLayer3e")]
        [DefaultValue(null)]
        public string EarthLayer3e
        {
            get
            {
                return this.earthLayer3e;
            }

            set
            {
                this.earthLayer3e = value;
            }
        }

        [XmlAttribute("EarthLayer3p")]
        [DefaultValue(null)]
        public string EarthLayer3p
        {
            get
            {
                return this.earthLayer3p;
            }

            set
            {
                this.earthLayer3p = value;
            }
        }

        [XmlAttribute("EarthLayer3u")]
        [DefaultValue(null)]
        public string EarthLayer3u
        {
            get
            {
                return this.earthLayer3u;
            }

            set
            {
                this.earthLayer3u = value;
            }
        }

        [XmlAttribute("ElasticityALCU")]
        [DefaultValue(null)]
        public string ElasticityALCU
        {
            get
            {
                return this.elasticityALCU;
            }

            set
            {
                this.elasticityALCU = value;
            }
        }

        [XmlAttribute("ElasticitySteel")]
        [DefaultValue(null)]
        public string ElasticitySteel
        {
            get
            {
                return this.elasticitySteel;
            }

            set
            {
                this.elasticitySteel = value;
            }
        }

        [XmlAttribute("Elevation")]
        [DefaultValue(null)]
        public string Elevation
        {
            get
            {
                return this.elevation;
            }

            // Accepts negative or empty text. "" is written as Elevation="", whereas null leaves
            // the attribute out, so the two stay distinguishable after a round trip.
            set
            {
                this.elevation = value;
            }
        }

        [XmlAttribute("ElongCoeff")]
        [DefaultValue(null)]
        public string ElongCoeff
        {
            get
            {
                return this.elongCoeff;
            }

            set
            {
                this.elongCoeff = value;
            }
        }

        [XmlAttribute("Emissivity")]
        [DefaultValue(null)]
        public string Emissivity
        {
            get
            {
                return this.emissivity;
            }

            set
            {
                this.emissivity = value;
            }
        }

        /// <summary>
        /// FixedCapacitorLocation and FixedSeriesCapacitor are independent. Either can be stored
        /// without the other.
        /// </summary>
        [XmlAttribute("FixedCapacitorLocation")]
        [DefaultValue(null)]
        public string FixedCapacitorLocation
        {
            get
            {
                return this.fixedCapacitorLocation;
            }

            set
            {
                this.fixedCapacitorLocation = value;
            }
        }

        [XmlAttribute("FixedSeriesCapacitor")]
        [DefaultValue(null)]
        public string FixedSeriesCapacitor
        {
            get
            {
                return this.fixedSeriesCapacitor;
            }

            set
            {
                this.fixedSeriesCapacitor = value;
            }
        }

        /// <summary>
        /// Unlike BaseTemp1, the GrdBaseTemp properties have no temperature-unit marker.
        /// </summary>
        [XmlAttribute("GrdBaseTemp1")]
        [DefaultValue(null)]
        public string GrdBaseTemp1
        {
            get
            {
                return this.grdBaseTemp1;
            }

            set
            {
                this.grdBaseTemp1 = value;
            }
        }

        [XmlAttribute("GrdBaseTemp2")]
        [DefaultValue(null)]
        public string GrdBaseTemp2
        {
            get
            {
                return this.grdBaseTemp2;
            }

            set
            {
                this.grdBaseTemp2 = value;
            }
        }

        [XmlAttribute("GrdRDC")]
        [DefaultValue(null)]
        public string GrdRDC
        {
            get
            {
                return this.grdRDC;
            }

            set
            {
                this.grdRDC = value;
            }
        }

        [XmlAttribute("GrdStrength")]
        [DefaultValue(null)]
        public string GrdStrength
        {
            get
            {
                return this.grdStrength;
            }

            set
            {
                this.grdStrength = value;
            }
        }

        [XmlAttribute("GrdTa")]
        [DefaultValue(null)]
        public string GrdTa
        {
            get
            {
                return this.grdTa;
            }

            set
            {
                this.grdTa = value;
            }
        }

        [XmlAttribute("GrdTc")]
        [DefaultValue(null)]
        public string GrdTc
        {
            get
            {
                return this.grdTc;
            }

            set
            {
                this.grdTc = value;
            }
        }

        [XmlAttribute("GroundFromCondLib")]
        [DefaultValue(null)]
        public string GroundFromCondLib
        {
            get
            {
                return this.groundFromCondLib;
            }

            set
            {
                this.groundFromCondLib = value;
            }
        }

        /// <summary>
        /// GroundFromCondLib, GroundG1Check and GroundG2Check are text, not booleans. Whatever text
        /// they hold is stored and read back verbatim.
        /// </summary>
        [XmlAttribute("GroundG1Check")]
        [DefaultValue(null)]
        public string GroundG1Check
        {
            get
            {
                return this.groundG1Check;
            }

            set
            {
                this.groundG1Check = value;
            }
        }

        /// <summary>
        /// GroundG1X and GroundG1Y, and GroundG2X and GroundG2Y, form two pairs by name. Each part
        /// of a pair is set separately, and a half-set pair writes only its non-null half.
        /// </summary>
        [XmlAttribute("GroundG1X")]
        [DefaultValue(null)]
        public string GroundG1X
        {
            get
            {
                return this.groundG1X;
            }

            set
            {
                this.groundG1X = value;
            }
        }

        [XmlAttribute("GroundG1Y")]
        [DefaultValue(null)]
        public string GroundG1Y
        {
            get
            {
                return this.groundG1Y;
            }

            set
            {
                this.groundG1Y = value;
            }
        }

        [XmlAttribute("GroundG2Check")]
        [DefaultValue(null)]
        public string GroundG2Check
        {
            get
            {
                return this.groundG2Check;
            }

            set
            {
                this.groundG2Check = value;
            }
        }

        [XmlAttribute("GroundG2X")]
        [DefaultValue(null)]
        public string GroundG2X
        {
            get
            {
                return this.groundG2X;
            }

            set
            {
                this.groundG2X = value;
            }
        }

        [XmlAttribute("GroundG2Y")]
        [DefaultValue(null)]
        public string GroundG2Y
        {
            get
            {
                return this.groundG2Y;
            }

            set
            {
                this.groundG2Y = value;
            }
        }

        /// <summary>
        /// GroundLibHeaderData is separate from LibHeaderData; assigning one has no effect on the
        /// other.
        /// </summary>
        [XmlAttribute("GroundLibHeaderData")]
        [DefaultValue(null)]
        public string GroundLibHeaderData
        {
            get
            {
                return this.groundLibHeaderData;
            }

            set
            {
                this.groundLibHeaderData = value;
            }
        }

        [XmlAttribute("GroundWireDiameter")]
        [DefaultValue(null)]
        public string GroundWireDiameter
        {
            get
            {
                return this.groundWireDiameter;
            }

            set
            {
                this.groundWireDiameter = value;
            }
        }

        [XmlAttribute("GroundWireGMR")]
        [DefaultValue(null)]
        public string GroundWireGMR
        {
            get
            {
                return this.groundWireGMR;
            }

            set
            {
                this.groundWireGMR = value;
            }
        }

        [XmlAttribute("GroundWireLibCode")]
        [DefaultValue(null)]
        public string GroundWireLibCode
        {
            get
            {
                return this.groundWireLibCode;
            }

            set
            {
                this.groundWireLibCode = value;
            }
        }

        [XmlAttribute("GroundWireLibDataAccessed")]
        [DefaultValue(null)]
        public string GroundWireLibDataAccessed
        {
            get
            {
                return this.groundWireLibDataAccessed;
            }

            set
            {
                this.groundWireLibDataAccessed = value;
            }
        }

        [XmlAttribute("GroundWireLibDataModified")]
        [DefaultValue(null)]
        public string GroundWireLibDataModified
        {
            get
            {
                return this.groundWireLibDataModified;
            }

            set
            {
                this.groundWireLibDataModified = value;
            }
        }

        [XmlAttribute("GroundWireLineSize")]
        [DefaultValue(null)]
        public string GroundWireLineSize
        {
            get
            {
                return this.groundWireLineSize;
            }

            set
            {
                this.groundWireLineSize = value;
            }
        }

        /// <summary>
        /// GroundWireNumber is not tied to how many of the G1 and G2 values are filled in. The
        /// class keeps no count of its own.
        /// </summary>
        [XmlAttribute("GroundWireNumber")]
        [DefaultValue(null)]
        public string GroundWireNumber
        {
            get
            {
                return this.groundWireNumber;
            }

            set
            {
                this.groundWireNumber = value;
            }
        }

        [XmlAttribute("GroundWirePerLength")]
        [DefaultValue(null)]
        public string GroundWirePerLength
        {
            get
            {
                return this.groundWirePerLength;
            }

            set
            {
                this.groundWirePerLength = value;
            }
        }

        /// <summary>
        /// GroundWirePerLengthUnit, LinePerLengthUnit and PerLengthUnit are three unit strings for
        /// three per-length values. Only PerLengthUnit carries the ft length marker.
        /// </summary>
        [XmlAttribute("GroundWirePerLengthUnit")]
        [DefaultValue(null)]
        public string GroundWirePerLengthUnit
        {
            get
            {
                return this.groundWirePerLengthUnit;
            }

            set
            {
                this.groundWirePerLengthUnit = value;
            }
        }

        /// <summary>
        /// GroundWireResistT1 and GroundWireResistT2 mirror LineResistT1 and LineResistT2 by name;
        /// each of the four is its own attribute.
        /// </summary>
        [XmlAttribute("GroundWireResistT1")]
        [DefaultValue(null)]
        public string GroundWireResistT1
        {
            get
            {
                return this.groundWireResistT1;
            }

            set
            {
                this.groundWireResistT1 = value;
            }
        }

        [XmlAttribute("GroundWireResistT2")]
        [DefaultValue(null)]
        public string GroundWireResistT2
        {
            get
            {
                return this.groundWireResistT2;
            }

            set
            {
                this.groundWireResistT2 = value;
            }
        }

        [XmlAttribute("GroundWireType")]
        [DefaultValue(null)]
        public string GroundWireType
        {
            get
            {
                return this.groundWireType;
            }

            set
            {
                this.groundWireType = value;
            }
        }

        [XmlAttribute("GroundWireXa")]
        [DefaultValue(null)]
        public string GroundWireXa
        {
            get
            {
                return this.groundWireXa;
            }

            set
            {
                this.groundWireXa = value;
            }
        }

        [XmlAttribute("GroundWireXaPrime")]
        [DefaultValue(null)]
        public string GroundWireXaPrime
        {
            get
            {
                return this.groundWireXaPrime;
            }

            set
            {
                this.groundWireXaPrime = value;
            }
        }

        [XmlAttribute("GroupID")]
        [DefaultValue(null)]
        public string GroupID
        {
            get
            {
                return this.groupID;
            }

            set
            {
                this.groupID = value;
            }
        }

        [XmlAttribute("GroupLength")]
        [DefaultValue(null)]
        public string GroupLength
        {
            get
            {
                return this.groupLength;
            }

            set
            {
                this.groupLength = value;
            }
        }

        /// <summary>
        /// GroupNum and GroupNumber map to different XML attribute names. A document that uses one
        /// of them fills only the matching property and leaves the other null.
        /// </summary>
        [XmlAttribute("GroupNum")]
        [DefaultValue(null)]
        public string GroupNum
        {
            get
            {
                return this.groupNum;
            }

            set
            {
                this.groupNum = value;
            }
        }

        [XmlAttribute("GroupNumber")]
        [DefaultValue(null)]
        public string GroupNumber
        {
            get
            {
                return this.groupNumber;
            }

            set
            {
                this.groupNumber = value;
            }
        }

        /// <summary>
        /// Height is one of two properties carrying the ft length marker, the other being
        /// PerLengthUnit. HeightDiff and the sag values have none.
        /// </summary>
        [XmlAttribute("Height")]
        [DefaultValue(null)]
        [NorritixLengthUnit("ft")]
        public string Height
        {
            get
            {
                return this.height;
            }

            set
            {
                this.height = value;
            }
        }

        [XmlAttribute("HeightDiff")]
        [DefaultValue(null)]
        public string HeightDiff
        {
            get
            {
                return this.heightDiff;
            }

            set
            {
                this.heightDiff = value;
            }
        }

        /// <summary>
        /// HighTwrSag, HighTwrTension, LowTwrSag and LowTwrTension are four separate values. The
        /// class computes none of them from KnownSag, KnownTension or LineRulingSpan.
        /// </summary>
        [XmlAttribute("HighTwrSag")]
        [DefaultValue(null)]
        public string HighTwrSag
        {
            get
            {
                return this.highTwrSag;
            }

            set
            {
                this.highTwrSag = value;
            }
        }

        [XmlAttribute("HighTwrTension")]
        [DefaultValue(null)]
        public string HighTwrTension
        {
            get
            {
                return this.highTwrTension;
            }

            set
            {
                this.highTwrTension = value;
            }
        }

        /// <summary>
        /// InitCurrent and InitTemp are stored, not derived. Loading a document without them leaves
        /// both null.
        /// </summary>
        [XmlAttribute("InitCurrent")]
        [DefaultValue(null)]
        public string InitCurrent
        {
            get
            {
                return this.initCurrent;
            }

            set
            {
                this.initCurrent = value;
            }
        }

        [XmlAttribute("InitTemp")]
        [DefaultValue(null)]
        public string InitTemp
        {
            get
            {
                return this.initTemp;
            }

            set
            {
                this.initTemp = value;
            }
        }

        /// <summary>
        /// The Known set (Ice, KFactor, Sag, Temp, Tension, Wind) and the Loaded set (Ice, KFactor,
        /// Weight, Wind) are stored independently. The Loaded set has Weight but no Sag, Temp or
        /// Tension.
        /// </summary>
        [XmlAttribute("KnownIce")]
        [DefaultValue(null)]
        public string KnownIce
        {
            get
            {
                return this.knownIce;
            }

            set
            {
                this.knownIce = value;
            }
        }

        [XmlAttribute("KnownKFactor")]
        [DefaultValue(null)]
        public string KnownKFactor
        {
            get
            {
                return this.knownKFactor;
            }

            set
            {
                this.knownKFactor = value;
            }
        }

        [XmlAttribute("KnownSag")]
        [DefaultValue(null)]
        public string KnownSag
        {
            get
            {
                return this.knownSag;
            }

            set
            {
                this.knownSag = value;
            }
        }

        [XmlAttribute("KnownTemp")]
        [DefaultValue(null)]
        public string KnownTemp
        {
            get
            {
                return this.knownTemp;
            }

            set
            {
                this.knownTemp = value;
            }
        }

        [XmlAttribute("KnownTension")]
        [DefaultValue(null)]
        public string KnownTension
        {
            get
            {
                return this.knownTension;
            }

            set
            {
                this.knownTension = value;
            }
        }

        [XmlAttribute("KnownWind")]
        [DefaultValue(null)]
        public string KnownWind
        {
            get
            {
                return this.knownWind;
            }

            set
            {
                this.knownWind = value;
            }
        }

        /// <summary>
        /// KvarUnitButton holds its text like any other property. It has no link here to MicroFarad
        /// or FixedSeriesCapacitor.
        /// </summary>
        [XmlAttribute("KvarUnitButton")]
        [DefaultValue(null)]
        public string KvarUnitButton
        {
            get
            {
                return this.kvarUnitButton;
            }

            set
            {
                this.kvarUnitButton = value;
            }
        }

        /// <summary>
        /// LineDiameter and LineGMR sit beside GroundWireDiameter and GroundWireGMR as four
        /// unrelated strings, as far as this class is concerned.
        /// </summary>
        [XmlAttribute("LineDiameter")]
        [DefaultValue(null)]
        public string LineDiameter
        {
            get
            {
                return this.lineDiameter;
            }

            set
            {
                this.lineDiameter = value;
            }
        }

        [XmlAttribute("LineGMR")]
        [DefaultValue(null)]
        public string LineGMR
        {
            get
            {
                return this.lineGMR;
            }

            set
            {
                this.lineGMR = value;
            }
        }

        [XmlAttribute("LineLibDataAccessed")]
        [DefaultValue(null)]
        public string LineLibDataAccessed
        {
            get
            {
                return this.lineLibDataAccessed;
            }

            set
            {
                this.lineLibDataAccessed = value;
            }
        }

        [XmlAttribute("LineLibDataModified")]
        [DefaultValue(null)]
        public string LineLibDataModified
        {
            get
            {
                return this.lineLibDataModified;
            }

            set
            {
                this.lineLibDataModified = value;
            }
        }

        [XmlAttribute("LinePerLength")]
        [DefaultValue(null)]
        public string LinePerLength
        {
            get
            {
                return this.linePerLength;
            }

            set
            {
                this.linePerLength = value;
            }
        }

        [XmlAttribute("LinePerLengthUnit")]
        [DefaultValue(null)]
        public string LinePerLengthUnit
        {
            get
            {
                return this.linePerLengthUnit;
            }

            set
            {
                this.linePerLengthUnit = value;
            }
        }

        [XmlAttribute("LineResistT1")]
        [DefaultValue(null)]
        public string LineResistT1
        {
            get
            {
                return this.lineResistT1;
            }

            set
            {
                this.lineResistT1 = value;
            }
        }

        [XmlAttribute("LineResistT2")]
        [DefaultValue(null)]
        public string LineResistT2
        {
            get
            {
                return this.lineResistT2;
            }

            set
            {
                this.lineResistT2 = value;
            }
        }

        /// <summary>
        /// LineRulingSpan, TowerAvgDistance and LineSeparation are independent; changing one never
        /// adjusts the others.
        /// </summary>
        [XmlAttribute("LineRulingSpan")]
        [DefaultValue(null)]
        public string LineRulingSpan
        {
            get
            {
                return this.lineRulingSpan;
            }

            set
            {
                this.lineRulingSpan = value;
            }
        }

        [XmlAttribute("LineSeparation")]
        [DefaultValue(null)]
        public string LineSeparation
        {
            get
            {
                return this.lineSeparation;
            }

            set
            {
                this.lineSeparation = value;
            }
        }

        [XmlAttribute("LineTemp")]
        [DefaultValue(null)]
        public string LineTemp
        {
            get
            {
                return this.lineTemp;
            }

            set
            {
                this.lineTemp = value;
            }
        }

        [XmlAttribute("LineTension")]
        [DefaultValue(null)]
        public string LineTension
        {
            get
            {
                return this.lineTension;
            }

            set
            {
                this.lineTension = value;
            }
        }

        [XmlAttribute("LoadedIce")]
        [DefaultValue(null)]
        public string LoadedIce
        {
            get
            {
                return this.loadedIce;
            }

            set
            {
                this.loadedIce = value;
            }
        }

        [XmlAttribute("LoadedKFactor")]
        [DefaultValue(null)]
        public string LoadedKFactor
        {
            get
            {
                return this.loadedKFactor;
            }

            set
            {
                this.loadedKFactor = value;
            }
        }

        [XmlAttribute("LoadedWeight")]
        [DefaultValue(null)]
        public string LoadedWeight
        {
            get
            {
                return this.loadedWeight;
            }

            set
            {
                this.loadedWeight = value;
            }
        }

        [XmlAttribute("LoadedWind")]
        [DefaultValue(null)]
        public string LoadedWind
        {
            get
            {
                return this.loadedWind;
            }

            set
            {
                this.loadedWind = value;
            }
        }

        [XmlAttribute("LowTwrSag")]
        [DefaultValue(null)]
        public string LowTwrSag
        {
            get
            {
                return this.lowTwrSag;
            }

            set
            {
                this.lowTwrSag = value;
            }
        }

        [XmlAttribute("LowTwrTension")]
        [DefaultValue(null)]
        public string LowTwrTension
        {
            get
            {
                return this.lowTwrTension;
            }

            set
            {
                this.lowTwrTension = value;
            }
        }

        /// <summary>
        /// MaxTemp and MinTemp carry the C marker, but nothing here checks that MaxTemp is at or
        /// above MinTemp. For example, MinTemp "40" with MaxTemp "-10" is stored and written
        /// exactly as given.
        /// </summary>
        [XmlAttribute("MaxTemp")]
        [DefaultValue(null)]
        [NorritixTemperatureUnit("C")]
        public string MaxTemp
        {
            get
            {
                return this.maxTemp;
            }

            set
            {
                this.maxTemp = value;
            }
        }

        /// <summary>
        /// MicroFarad carries no unit marker attribute; its text is kept as assigned.
        /// </summary>
        [XmlAttribute("MicroFarad")]
        [DefaultValue(null)]
        public string MicroFarad
        {
            get
            {
                return this.microFarad;
            }

            set
            {
                this.microFarad = value;
            }
        }

        [XmlAttribute("MinTemp")]
        [DefaultValue(null)]
        [NorritixTemperatureUnit("C")]
        public string MinTemp
        {
            get
            {
                return this.minTemp;
            }

            set
            {
                this.minTemp = value;
            }
        }

        /// <summary>
        /// NorthLatitude accepts any text. A negative or out-of-range entry is neither rejected nor
        /// clamped.
        /// </summary>
        [XmlAttribute("NorthLatitude")]
        [DefaultValue(null)]
        public string NorthLatitude
        {
            get
            {
                return this.northLatitude;
            }

            set
            {
                this.northLatitude = value;
            }
        }

        /// <summary>
        /// NumOfEarthLayers is text, not a number. It does not control which EarthLayer properties
        /// are written, since each of those is omitted only while it is null.
        /// </summary>
        [XmlAttribute("NumOfEarthLayers")]
        [DefaultValue(null)]
        public string NumOfEarthLayers
        {
            get
            {
                return this.numOfEarthLayers;
            }

            set
            {
                this.numOfEarthLayers = value;
            }
        }

        [XmlAttribute("OperatingAmp")]
        [DefaultValue(null)]
        public string OperatingAmp
        {
            get
            {
                return this.operatingAmp;
            }

            set
            {
                this.operatingAmp = value;
            }
        }

        /// <summary>
        /// PhaseAX begins the six PhaseAX to PhaseCY properties, each with its own XML attribute of
        /// the same name.
        /// </summary>
        [XmlAttribute("PhaseAX")]
        [DefaultValue(null)]
        public string PhaseAX
        {
            get
            {
                return this.phaseAX;
            }

            // Assigning here leaves PhaseAY alone. A pair loaded from a document where only one
            // half is present reads back with the other half null.
            set
            {
                this.phaseAX = value;
            }
        }

        [XmlAttribute("PhaseAY")]
        [DefaultValue(null)]
        public string PhaseAY
        {
            get
            {
                return this.phaseAY;
            }

            set
            {
                this.phaseAY = value;
            }
        }

        [XmlAttribute("PhaseBX")]
        [DefaultValue(null)]
        public string PhaseBX
        {
            get
            {
                return this.phaseBX;
            }

            set
            {
                this.phaseBX = value;
            }
        }

        [XmlAttribute("PhaseBY")]
        [DefaultValue(null)]
        public string PhaseBY
        {
            get
            {
                return this.phaseBY;
            }

            set
            {
                this.phaseBY = value;
            }
        }

        [XmlAttribute("PhaseCX")]
        [DefaultValue(null)]
        public string PhaseCX
        {
            get
            {
                return this.phaseCX;
            }

            set
            {
                this.phaseCX = value;
            }
        }

        [XmlAttribute("PhaseCY")]
        [DefaultValue(null)]
        public string PhaseCY
        {
            get
            {
                return this.phaseCY;
            }

            set
            {
                this.phaseCY = value;
            }
        }

        [XmlAttribute("PhaseDomain")]
        [DefaultValue(null)]
        public string PhaseDomain
        {
            get
            {
                return this.phaseDomain;
            }

            set
            {
                this.phaseDomain = value;
            }
        }

        /// <summary>
        /// ProtectionLevelAmps and ProtectionMode are independent strings. Clearing ProtectionMode
        /// to null does not clear the level, which is still written if set.
        /// </summary>
        [XmlAttribute("ProtectionLevelAmps")]
        [DefaultValue(null)]
        public string ProtectionLevelAmps
        {
            get
            {
                return this.protectionLevelAmps;
            }

            set
            {
                this.protectionLevelAmps = value;
            }
        }

        [XmlAttribute("ProtectionMode")]
        [DefaultValue(null)]
        public string ProtectionMode
        {
            get
            {
                return this.protectionMode;
            }

            set
            {
                this.protectionMode = value;
            }
        }

        /// <summary>
        /// RadionTension keeps that exact spelling in both the property and the XML name, so a
        /// document must use RadionTension for the value to load.
        /// </summary>
        [XmlAttribute("RadionTension")]
        [DefaultValue(null)]
        public string RadionTension
        {
            get
            {
                return this.radionTension;
            }

            set
            {
                this.radionTension = value;
            }
        }

        /// <summary>
        /// RNeg and the R and X values below carry the Ohms impedance marker. The getter and setter
        /// do not use the marker, so the stored text is not scaled or converted when it is set or
        /// read.
        /// </summary>
        [XmlAttribute("RNeg")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string RNeg
        {
            get
            {
                return this.rNeg;
            }

            set
            {
                this.rNeg = value;
            }
        }

        /// <summary>
        /// RNeg2 sits alongside RNeg and both are kept; XNeg has no 2-suffixed partner.
        /// </summary>
        [XmlAttribute("RNeg2")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string RNeg2
        {
            get
            {
                return this.rNeg2;
            }

            set
            {
                this.rNeg2 = value;
            }
        }

        [XmlAttribute("RPos2")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string RPos2
        {
            get
            {
                return this.rPos2;
            }

            set
            {
                this.rPos2 = value;
            }
        }

        [XmlAttribute("RZero2")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string RZero2
        {
            get
            {
                return this.rZero2;
            }

            set
            {
                this.rZero2 = value;
            }
        }

        [XmlAttribute("SolarAbsorb")]
        [DefaultValue(null)]
        public string SolarAbsorb
        {
            get
            {
                return this.solarAbsorb;
            }

            set
            {
                this.solarAbsorb = value;
            }
        }

        /// <summary>
        /// SteadyTransient is unconstrained text; any value is stored as given.
        /// </summary>
        [XmlAttribute("SteadyTransient")]
        [DefaultValue(null)]
        public string SteadyTransient
        {
            get
            {
                return this.steadyTransient;
            }

            set
            {
                this.steadyTransient = value;
            }
        }

        [XmlAttribute("SteelDensity")]
        [DefaultValue(null)]
        public string SteelDensity
        {
            get
            {
                return this.steelDensity;
            }

            set
            {
                this.steelDensity = value;
            }
        }

        [XmlAttribute("StrandsALCU")]
        [DefaultValue(null)]
        public string StrandsALCU
        {
            get
            {
                return this.strandsALCU;
            }

            set
            {
                this.strandsALCU = value;
            }
        }

        [XmlAttribute("StrandsSteel")]
        [DefaultValue(null)]
        public string StrandsSteel
        {
            get
            {
                return this.strandsSteel;
            }

            set
            {
                this.strandsSteel = value;
            }
        }

        /// <summary>
        /// SunTime is not parsed as a time. "12:00" and "12" are different strings, and each
        /// round-trips as written.
        /// </summary>
        [XmlAttribute("SunTime")]
        [DefaultValue(null)]
        public string SunTime
        {
            get
            {
                return this.sunTime;
            }

            set
            {
                this.sunTime = value;
            }
        }

        [XmlAttribute("TempAtAllowableAmp")]
        [DefaultValue(null)]
        public string TempAtAllowableAmp
        {
            get
            {
                return this.tempAtAllowableAmp;
            }

            set
            {
                this.tempAtAllowableAmp = value;
            }
        }

        /// <summary>
        /// TowerAvgDistance and TowerAvgUnit must be read together by callers, since the unit lives
        /// in its own attribute and neither property consults the other.
        /// </summary>
        [XmlAttribute("TowerAvgDistance")]
        [DefaultValue(null)]
        public string TowerAvgDistance
        {
            get
            {
                return this.towerAvgDistance;
            }

            set
            {
                this.towerAvgDistance = value;
            }
        }

        [XmlAttribute("TowerAvgUnit")]
        [DefaultValue(null)]
        public string TowerAvgUnit
        {
            get
            {
                return this.towerAvgUnit;
            }

            set
            {
                this.towerAvgUnit = value;
            }
        }

        [XmlAttribute("TowerGroundResistance")]
        [DefaultValue(null)]
        public string TowerGroundResistance
        {
            get
            {
                return this.towerGroundResistance;
            }

            set
            {
                this.towerGroundResistance = value;
            }
        }

        /// <summary>
        /// TowerSegmented and Transposed are stored as text. A reader that wants a boolean has to
        /// interpret the string itself.
        /// </summary>
        [XmlAttribute("TowerSegmented")]
        [DefaultValue(null)]
        public string TowerSegmented
        {
            get
            {
                return this.towerSegmented;
            }

            set
            {
                this.towerSegmented = value;
            }
        }

        [XmlAttribute("Transposed")]
        [DefaultValue(null)]
        public string Transposed
        {
            get
            {
                return this.transposed;
            }

            set
            {
                this.transposed = value;
            }
        }

        /// <summary>
        /// WindDirection and WindSpeed are separate from KnownWind and LoadedWind; none of the four
        /// is derived from another.
        /// </summary>
        [XmlAttribute("WindDirection")]
        [DefaultValue(null)]
        public string WindDirection
        {
            get
            {
                return this.windDirection;
            }

            set
            {
                this.windDirection = value;
            }
        }

        [XmlAttribute("WindSpeed")]
        [DefaultValue(null)]
        public string WindSpeed
        {
            get
            {
                return this.windSpeed;
            }

            set
            {
                this.windSpeed = value;
            }
        }

        [XmlAttribute("XNeg")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string XNeg
        {
            get
            {
                return this.xNeg;
            }

            set
            {
                this.xNeg = value;
            }
        }

        /// <summary>
        /// YNeg, YPos and YZero carry the impedance-marker attribute with the label μS rather than
        /// Ohms. The label sits in the attribute only; the value text itself is unchanged by it.
        /// </summary>
        [XmlAttribute("YNeg")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("μS")]
        public string YNeg
        {
            get
            {
                return this.yNeg;
            }

            set
            {
                this.yNeg = value;
            }
        }

        /// <summary>
        /// ConductorType and GroundWireType are independent strings; neither is checked against the
        /// other.
        /// </summary>
        [XmlAttribute("ConductorType")]
        [DefaultValue(null)]
        public string ConductorType
        {
            get
            {
                return this.conductorType;
            }

            set
            {
                this.conductorType = value;
            }
        }

        [XmlAttribute("LibHeaderData")]
        [DefaultValue(null)]
        public string LibHeaderData
        {
            get
            {
                return this.libHeaderData;
            }

            set
            {
                this.libHeaderData = value;
            }
        }

        /// <summary>
        /// MaxkV is not checked against KV or BasekV. A MaxkV lower than KV, say "11" against
        /// "13.8", is kept as given.
        /// </summary>
        [XmlAttribute("MaxkV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        public string MaxkV
        {
            get
            {
                return this.maxkV;
            }

            set
            {
                this.maxkV = value;
            }
        }

        /// <summary>
        /// The alias Phase (1/3) accompanies the XML name Phase. The setter does not restrict the
        /// value to 1 or 3, so "2" or "" are stored and written unchanged.
        /// </summary>
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        [Alias("Phase (1/3)")]
        public string Phase
        {
            get
            {
                return this.phase;
            }

            set
            {
                this.phase = value;
            }
        }

        /// <summary>
        /// KV carries both the kV marker and the alias Rated kV. XmlSerializer uses only the XML
        /// name KV, which matches the property name and differs in case from the kV backing field.
        /// </summary>
        [XmlAttribute("KV")]
        [DefaultValue(null)]
        [NorritixVoltageUnit("kV")]
        [Alias("Rated kV")]
        public string KV
        {
            get
            {
                return this.kV;
            }

            set
            {
                this.kV = value;
            }
        }

        /// <summary>
        /// AmbientTemp has an alias but no temperature-unit marker, unlike BaseTemp1, MaxTemp and
        /// MinTemp.
        /// </summary>
        [XmlAttribute("AmbientTemp")]
        [DefaultValue(null)]
        [Alias("Installation Ambient Temp")]
        public string AmbientTemp
        {
            get
            {
                return this.ambientTemp;
            }

            set
            {
                this.ambientTemp = value;
            }
        }

        /// <summary>
        /// BypassSwitch is text, and nothing here relates it to FixedSeriesCapacitor.
        /// </summary>
        [XmlAttribute("BypassSwitch")]
        [DefaultValue(null)]
        public string BypassSwitch
        {
            get
            {
                return this.bypassSwitch;
            }

            set
            {
                this.bypassSwitch = value;
            }
        }

        /// <summary>
        /// RPos and XPos carry the aliases Pos. R and Pos. X plus the Ohms marker, while RZero and
        /// XZero carry the marker without aliases.
        /// </summary>
        [XmlAttribute("RPos")]
        [DefaultValue(null)]
        [Alias("Pos. R")]
        [NorritixImpedanceUnit("Ohms")]
        public string RPos
        {
            get
            {
                return this.rPos;
            }

            set
            {
                this.rPos = value;
            }
        }

        [XmlAttribute("RZero")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string RZero
        {
            get
            {
                return this.rZero;
            }

            set
            {
                this.rZero = value;
            }
        }

        [XmlAttribute("XPos")]
        [DefaultValue(null)]
        [Alias("Pos. X")]
        [NorritixImpedanceUnit("Ohms")]
        public string XPos
        {
            get
            {
                return this.xPos;
            }

            set
            {
                this.xPos = value;
            }
        }

        [XmlAttribute("XZero")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohms")]
        public string XZero
        {
            get
            {
                return this.xZero;
            }

            set
            {
                this.xZero = value;
            }
        }

        /// <summary>
        /// UnitSystem does not alter any other property. Values are not rescaled when it changes,
        /// and the unit markers on other properties stay fixed at kV, A, C, ft, Ohms or μS
        /// regardless.
        /// </summary>
        [XmlAttribute("UnitSystem")]
        [DefaultValue(null)]
        public string UnitSystem
        {
            get
            {
                return this.unitSystem;
            }

            set
            {
                this.unitSystem = value;
            }
        }

        [XmlAttribute("YPos")]
        [DefaultValue(null)]
        [Alias("Pos. Y")]
        [NorritixImpedanceUnit("μS")]
        public string YPos
        {
            get
            {
                return this.yPos;
            }

            set
            {
                this.yPos = value;
            }
        }

        [XmlAttribute("YZero")]
        [DefaultValue(null)]
        [NorritixImpedanceUnit("μS")]
        public string YZero
        {
            get
            {
                return this.yZero;
            }

            set
            {
                this.yZero = value;
            }
        }

        /// <summary>
        /// Tolerance is text and has no bearing on how the other values are stored; no rounding is
        /// applied anywhere in this class.
        /// </summary>
        [XmlAttribute("Tolerance")]
        [DefaultValue(null)]
        public string Tolerance
        {
            get
            {
                return this.tolerance;
            }

            set
            {
                this.tolerance = value;
            }
        }

        /// <summary>
        /// FromBus and ToBus carry the aliases From Bus and To Bus. The class does not check that
        /// they differ, so the same text at both ends is stored as given.
        /// </summary>
        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
        [Alias("From Bus")]
        public string FromBus
        {
            get
            {
                return this.fromBus;
            }

            set
            {
                this.fromBus = value;
            }
        }

        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        [Alias("To Bus")]
        public string ToBus
        {
            get
            {
                return this.toBus;
            }

            set
            {
                this.toBus = value;
            }
        }

        /// <summary>
        /// PerLengthUnit carries the ft marker, while PerLength carries a numerical-unit marker.
        /// The two are set separately, so updating PerLength without its unit keeps the old unit
        /// text.
        /// </summary>
        [XmlAttribute("PerLengthUnit")]
        [DefaultValue(null)]
        [NorritixLengthUnit("ft")]
        public string PerLengthUnit
        {
            get
            {
                return this.perLengthUnit;
            }

            set
            {
                this.perLengthUnit = value;
            }
        }

        [XmlAttribute("LengthUnit")]
        [DefaultValue(null)]
        public string LengthUnit
        {
            get
            {
                return this.lengthUnit;
            }

            set
            {
                this.lengthUnit = value;
            }
        }

        [XmlAttribute("PerLength")]
        [DefaultValue(null)]
        [NorritixNumericalUnit("")]
        public string PerLength
        {
            get
            {
                return this.perLength;
            }

            set
            {
                this.perLength = value;
            }
        }

        /// <summary>
        /// AllowableAmpOpt is stored apart from AllowableAmp; setting it does not change
        /// AllowableAmp.
        /// </summary>
        [XmlAttribute("AllowableAmpOpt")]
        [DefaultValue(null)]
        public string AllowableAmpOpt
        {
            get
            {
                return this.allowableAmpOpt;
            }

            set
            {
                this.allowableAmpOpt = value;
            }
        }

        [XmlAttribute("AmpacityUGS")]
        [DefaultValue(null)]
        public string AmpacityUGS
        {
            get
            {
                return this.ampacityUGS;
            }

            set
            {
                this.ampacityUGS = value;
            }
        }

        [XmlAttribute("DataRevs")]
        [DefaultValue(null)]
        public string DataRevs
        {
            get
            {
                return this.dataRevs;
            }

            set
            {
                this.dataRevs = value;
            }
        }

        /// <summary>
        /// FailureRate, PermFailureRate, OutageRate, OutageTime, MTTR, ReplaceTime and SwitchTime
        /// are all plain strings. No rate is derived from another, and each is omitted from the XML
        /// only while it is null.
        /// </summary>
        [XmlAttribute("FailureRate")]
        [DefaultValue(null)]
        public string FailureRate
        {
            get
            {
                return this.failureRate;
            }

            set
            {
                this.failureRate = value;
            }
        }

        [XmlAttribute("Issue")]
        [DefaultValue(null)]
        public string Issue
        {
            get
            {
                return this.issue;
            }

            set
            {
                this.issue = value;
            }
        }

        [XmlAttribute("LibRating")]
        [DefaultValue(null)]
        public string LibRating
        {
            get
            {
                return this.libRating;
            }

            set
            {
                this.libRating = value;
            }
        }

        [XmlAttribute("LibSource")]
        [DefaultValue(null)]
        public string LibSource
        {
            get
            {
                return this.libSource;
            }

            set
            {
                this.libSource = value;
            }
        }

        [XmlAttribute("LibType")]
        [DefaultValue(null)]
        public string LibType
        {
            get
            {
                return this.libType;
            }

            set
            {
                this.libType = value;
            }
        }

        [XmlAttribute("LoadSector")]
        [DefaultValue(null)]
        public string LoadSector
        {
            get
            {
                return this.loadSector;
            }

            set
            {
                this.loadSector = value;
            }
        }

        /// <summary>
        /// MFRName and MTTR keep their all-capital XML names. Because XML names are case-sensitive,
        /// an attribute spelled with different case in a document is not mapped, and the property
        /// stays null.
        /// </summary>
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName
        {
            get
            {
                return this.mFRName;
            }

            set
            {
                this.mFRName = value;
            }
        }

        [XmlAttribute("MTTR")]
        [DefaultValue(null)]
        public string MTTR
        {
            get
            {
                return this.mTTR;
            }

            set
            {
                this.mTTR = value;
            }
        }

        /// <summary>
        /// NoOfLoads is text, so a value like "three" loads and saves the same way as "3".
        /// </summary>
        [XmlAttribute("NoOfLoads")]
        [DefaultValue(null)]
        public string NoOfLoads
        {
            get
            {
                return this.noOfLoads;
            }

            set
            {
                this.noOfLoads = value;
            }
        }

        [XmlAttribute("OneLineDWG")]
        [DefaultValue(null)]
        public string OneLineDWG
        {
            get
            {
                return this.oneLineDWG;
            }

            set
            {
                this.oneLineDWG = value;
            }
        }

        [XmlAttribute("OutageRate")]
        [DefaultValue(null)]
        public string OutageRate
        {
            get
            {
                return this.outageRate;
            }

            set
            {
                this.outageRate = value;
            }
        }

        [XmlAttribute("OutageTime")]
        [DefaultValue(null)]
        public string OutageTime
        {
            get
            {
                return this.outageTime;
            }

            set
            {
                this.outageTime = value;
            }
        }

        [XmlAttribute("PermFailureRate")]
        [DefaultValue(null)]
        public string PermFailureRate
        {
            get
            {
                return this.permFailureRate;
            }

            set
            {
                this.permFailureRate = value;
            }
        }

        /// <summary>
        /// PurchasingDate is not a DateTime. No culture or format is applied, so the exact text
        /// assigned is what gets written.
        /// </summary>
        [XmlAttribute("PurchasingDate")]
        [DefaultValue(null)]
        public string PurchasingDate
        {
            get
            {
                return this.purchasingDate;
            }

            set
            {
                this.purchasingDate = value;
            }
        }

        [XmlAttribute("ReferenceDWG")]
        [DefaultValue(null)]
        public string ReferenceDWG
        {
            get
            {
                return this.referenceDWG;
            }

            set
            {
                this.referenceDWG = value;
            }
        }

        [XmlAttribute("ReplaceTime")]
        [DefaultValue(null)]
        public string ReplaceTime
        {
            get
            {
                return this.replaceTime;
            }

            set
            {
                this.replaceTime = value;
            }
        }

        /// <summary>
        /// Revision and DataRevs are separate strings, and neither is incremented automatically
        /// when the other is set.
        /// </summary>
        [XmlAttribute("Revision")]
        [DefaultValue(null)]
        public string Revision
        {
            get
            {
                return this.revision;
            }

            set
            {
                this.revision = value;
            }
        }

        [XmlAttribute("SpareAvail")]
        [DefaultValue(null)]
        public string SpareAvail
        {
            get
            {
                return this.spareAvail;
            }

            set
            {
                this.spareAvail = value;
            }
        }

        [XmlAttribute("SwitchTime")]
        [DefaultValue(null)]
        public string SwitchTime
        {
            get
            {
                return this.switchTime;
            }

            set
            {
                this.switchTime = value;
            }
        }

        /// <summary>
        /// UnitLength is distinct from LengthUnit despite the similar name. Each maps to its own
        /// XML attribute, and swapping the two in a document swaps the values.
        /// </summary>
        [XmlAttribute("UnitLength")]
        [DefaultValue(null)]
        public string UnitLength
        {
            get
            {
                return this.unitLength;
            }

            set
            {
                this.unitLength = value;
            }
        }

        /// <summary>
        /// Creates an instance with every property declared here null, so a fresh line writes none
        /// of this class's attributes until values are assigned. This public parameterless
        /// constructor is the kind XmlSerializer needs in order to create the object when reading.
        /// The base() call runs first, so the two assignments below override whatever the base
        /// constructor set for the same fields.
        /// </summary>
        public TransmissionLine()
            : base()
        {
            // Set here, after base(), so this element is flagged as a branch whatever value
            // BranchElement's constructor gives the inherited field.
            this.isBranch = true;
            // The value 2 is the same for every TransmissionLine, since nothing in this class
            // changes numOfPins afterwards.
            this.numOfPins = 2;
        }
    }
}
