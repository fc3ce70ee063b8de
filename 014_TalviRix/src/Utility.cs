/*
 * Holds one utility source's settings as raw strings and maps each one to a named XML attribute
 * through System.Xml.Serialization. Every public property is a read/write pass-through to a
 * private string field, with no parsing, checks or side effects, so text moves from the XML into a
 * field on reading and straight back out on writing. Each property pairs its XmlAttribute name
 * with DefaultValue(null), so a member left null produces no attribute at all. Unit and alias
 * attributes attach extra text to some members but change nothing about how values are stored. The
 * setters are independent of one another, so no call order is needed.
 */
namespace TalviRix
{
    /// <summary>
    /// Adds its own attribute-backed members on top of SourceElement. No constructor is declared,
    /// so C# supplies a public parameterless one, which XmlSerializer needs in order to create
    /// instances while reading. Adding a constructor with parameters would remove that implicit one
    /// unless a parameterless constructor is declared beside it.
    /// </summary>
    public class Utility : SourceElement
    {
        /// <summary>
        /// Backing store for the properties below, with one field per property. Each field starts
        /// as null because that is the default for a string field, and that is also the value
        /// DefaultValue(null) treats as absent. Values keep the exact text given, so "12.5",
        /// "12.50" and "12,5" are three different stored values and nothing here normalises them.
        /// </summary>
        private string maxMW;
        private string maxQ;
        private string minMW;
        private string minQ;
        private string voltageAngle;
        private string voltageMagnitude;
        private string circuitLevel;
        private string createdBy;
        private string createdTime;
        private string dateInstalled;
        private string feederID;
        private string objectID;
        private string deviceType;
        private string mfrModelID;
        private string sourceType;
        private string distributedNeutral;
        private string groundR;
        private string earthingType;
        private string equipmentName;
        private string generationCategory;
        private string mWButton;
        private string modelType;
        private string revCtrl;
        private string libAccess;
        /// <summary>
        /// Backs MW. Its only link to maxMW and minMW is the shared naming: no code here compares
        /// or bounds one by another, so a MinMW larger than MaxMW is stored as readily as any other
        /// pair.
        /// </summary>
        private string mW;
        /// <summary>
        /// The six sequence fields come in X and R pairs for negative, positive and zero. Each is
        /// set on its own, so a half-filled pair is possible: with PosX set and PosR null, only the
        /// PosX attribute is written.
        /// </summary>
        private string negX;
        private string negR;
        private string posX;
        private string posR;
        private string zeroX;
        private string zeroR;
        private string bus;
        private string typeOfUtility;
        private string mvar;
        private string balancedRadio;
        /// <summary>
        /// These back Kasc1p and Kasc3p, whose XML attribute names start with a lowercase k and an
        /// uppercase A. The C# spelling and the XML spelling therefore differ.
        /// </summary>
        private string kasc1p;
        private string kasc3p;
        private string onePhase;
        private string onePhaseXoverR;
        /// <summary>
        /// Thirty fields, pMW0 to pMW29, declared in text sort order (0, 1, 10 to 19, 2, 20 to 29,
        /// 3 to 9) rather than numeric order. There is no array, so there is no index range check
        /// and no loop over them here; each slot is reached only through its own property.
        /// </summary>
        private string pMW0;
        private string pMW1;
        private string pMW10;
        private string pMW11;
        private string pMW12;
        private string pMW13;
        private string pMW14;
        private string pMW15;
        private string pMW16;
        private string pMW17;
        private string pMW18;
        private string pMW19;
        private string pMW2;
        private string pMW20;
        private string pMW21;
        private string pMW22;
        private string pMW23;
        private string pMW24;
        private string pMW25;
        private string pMW26;
        private string pMW27;
        private string pMW28;
        private string pMW29;
        private string pMW3;
        private string pMW4;
        private string pMW5;
        private string pMW6;
        private string pMW7;
        private string pMW8;
        private string pMW9;
        /// <summary>
        /// Thirty price fields use the same 0 to 29 range and the same text sort order as the pMW
        /// fields. Matching suffixes are the only tie between a price slot and a pMW slot in this
        /// class.
        /// </summary>
        private string price0;
        private string price1;
        private string price10;
        private string price11;
        private string price12;
        private string price13;
        private string price14;
        private string price15;
        private string price16;
        private string price17;
        private string price18;
        private string price19;
        private string price2;
        private string price20;
        private string price21;
        private string price22;
        private string price23;
        private string price24;
        private string price25;
        private string price26;
        private string price27;
        private string price28;
        private string price29;
        private string price3;
        private string price4;
        private string price5;
        private string price6;
        private string price7;
        private string price8;
        private string price9;
        /// <summary>
        /// re, rn, xe and xn back properties that carry no unit attribute, unlike the sequence
        /// impedances, which are tagged "%".
        /// </summary>
        private string re;
        private string rn;
        private string singleGrounded;
        private string threePhase;
        private string threePhaseXoverR;
        private string xe;
        private string xn;
        private string groundingConnection;
        private string mVAButton;
        /// <summary>
        /// Backs KV. The XML name is the capitalised "KV", while the field name and the unit tag
        /// use "kV".
        /// </summary>
        private string kV;
        /// <summary>
        /// From here to the end, the fields back properties that carry only XmlAttribute and
        /// DefaultValue(null), with no unit or alias text.
        /// </summary>
        private string checkedBy;
        private string checkedTime;
        private string compositeSector;
        private string dataGapOpt;
        private string dataRevs;
        private string energizedYear;
        private string externalDataSector;
        private string failureRate;
        private string growthCurveSector;
        private string issue;
        private string libRating;
        private string libSource;
        private string libType;
        private string loadSector;
        private string mFRName;
        private string mTTR;
        /// <summary>
        /// The H1 variant is a separate field with its own XML attribute, so setting one never
        /// changes the other.
        /// </summary>
        private string needsToBeVerifiedDistributionShared;
        private string needsToBeVerifiedDistributionSharedH1;
        private string noOfLoads;
        private string oneLineDWG;
        private string outageRate;
        private string outageTime;
        private string outServiceYear;
        private string pdeConfig;
        private string pdeDumpster;
        private string pdeNewID;
        private string permFailureRate;
        private string profileSector;
        private string purchasingDate;
        private string referenceDWG;
        private string replaceTime;
        private string revision;
        private string singleYearForecastOpt;
        private string spareAvail;
        private string switchTime;
        private string uniformScalePQ;
        private string unitLength;

        /// <summary>
        /// The XmlAttribute string, not the C# property name, fixes the file format. Renaming the
        /// property alone leaves existing files readable, but changing the string stops older files
        /// from loading this value. The "kW" unit tag and the alias "Fuel Cost Model Max MW" are
        /// metadata only, and the stored text is not converted by either.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MaxMW")]
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Fuel Cost Model Max MW")]
        public string MaxMW
        {
            // Returns the stored text unchanged. The result is null when nothing was set and no
            // MaxMW attribute was read. Every getter in the class follows this pattern.
            get
            {
                return this.maxMW;
            }
            // Stores the value as given, null included, with no check against MinMW and no number
            // format check. XmlSerializer calls this setter with the attribute text when reading,
            // and every setter in the class follows the same pattern.
            set
            {
                this.maxMW = value;
            }
        }

        /// <summary>
        /// Carries "kvar" as its unit tag where MaxMW carries "kW". The alias "Max Q Limit" is a
        /// separate string from the XML name MaxQ, so changing one does not change the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MaxQ")]
        [NorritixPowerUnit("kvar")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Max Q Limit")]
        public string MaxQ
        {
            get
            {
                return this.maxQ;
            }
            set
            {
                this.maxQ = value;
            }
        }

        /// <summary>
        /// Worked case: with MinMW = "100" and MaxMW = null, serialising writes MinMW="100" and no
        /// MaxMW attribute. This happens because DefaultValue(null) makes XmlSerializer skip a
        /// member whose value equals null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MinMW")]
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Fuel Cost Model Min MW")]
        public string MinMW
        {
            get
            {
                return this.minMW;
            }
            set
            {
                this.minMW = value;
            }
        }

        /// <summary>
        /// Mirrors MaxQ: it uses the same "kvar" tag but has its own field, and nothing here
        /// requires MinQ to stay at or below MaxQ.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MinQ")]
        [NorritixPowerUnit("kvar")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Min Q Limit")]
        public string MinQ
        {
            get
            {
                return this.minQ;
            }
            set
            {
                this.minQ = value;
            }
        }

        /// <summary>
        /// Has no unit attribute, unlike VoltageMagnitude, so reflection over this member finds no
        /// unit metadata for it.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("VoltageAngle")]
        [System.ComponentModel.DefaultValue(null)]
        public string VoltageAngle
        {
            get
            {
                return this.voltageAngle;
            }
            set
            {
                this.voltageAngle = value;
            }
        }

        /// <summary>
        /// Tagged "%" through NorritixVoltageUnit, the same attribute kind that KV uses with "kV".
        /// Neither tag affects the stored text.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("VoltageMagnitude")]
        [NorritixVoltageUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string VoltageMagnitude
        {
            get
            {
                return this.voltageMagnitude;
            }
            set
            {
                this.voltageMagnitude = value;
            }
        }

        /// <summary>
        /// Like most members here, it has only the two XML-related attributes. On reading, a
        /// missing CircuitLevel attribute means the setter is never called, so the field keeps
        /// whatever it held before, which is null for a freshly built instance.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CircuitLevel")]
        [System.ComponentModel.DefaultValue(null)]
        public string CircuitLevel
        {
            get
            {
                return this.circuitLevel;
            }
            set
            {
                this.circuitLevel = value;
            }
        }

        /// <summary>
        /// Stored as free text, with no length or character check, so any string the XML holds
        /// comes back as it was written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CreatedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CreatedBy
        {
            get
            {
                return this.createdBy;
            }
            set
            {
                this.createdBy = value;
            }
        }

        /// <summary>
        /// Typed as a string, not a DateTime, so the text is kept exactly as it appears in the XML.
        /// No date format or time zone is checked or applied here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CreatedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CreatedTime
        {
            get
            {
                return this.createdTime;
            }
            set
            {
                this.createdTime = value;
            }
        }

        /// <summary>
        /// Follows the same text-only rule as CreatedTime. Two spellings of the same day stay two
        /// different strings.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DateInstalled")]
        [System.ComponentModel.DefaultValue(null)]
        public string DateInstalled
        {
            get
            {
                return this.dateInstalled;
            }
            set
            {
                this.dateInstalled = value;
            }
        }

        /// <summary>
        /// FeederID and ObjectID are free text. Nothing here requires them to be unique or filled,
        /// and two instances may hold the same value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("FeederID")]
        [System.ComponentModel.DefaultValue(null)]
        public string FeederID
        {
            get
            {
                return this.feederID;
            }
            set
            {
                this.feederID = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("ObjectID")]
        [System.ComponentModel.DefaultValue(null)]
        public string ObjectID
        {
            get
            {
                return this.objectID;
            }
            set
            {
                this.objectID = value;
            }
        }

        /// <summary>
        /// Held as text rather than an enum, so a value outside any expected set is stored and
        /// written back without change.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("DeviceType")]
        [System.ComponentModel.DefaultValue(null)]
        public string DeviceType
        {
            get
            {
                return this.deviceType;
            }
            set
            {
                this.deviceType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("MfrModelID")]
        [System.ComponentModel.DefaultValue(null)]
        public string MfrModelID
        {
            get
            {
                return this.mfrModelID;
            }
            set
            {
                this.mfrModelID = value;
            }
        }

        /// <summary>
        /// Stored as text, and no code here branches on its content.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SourceType")]
        [System.ComponentModel.DefaultValue(null)]
        public string SourceType
        {
            get
            {
                return this.sourceType;
            }
            set
            {
                this.sourceType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("DistributedNeutral")]
        [System.ComponentModel.DefaultValue(null)]
        public string DistributedNeutral
        {
            get
            {
                return this.distributedNeutral;
            }
            set
            {
                this.distributedNeutral = value;
            }
        }

        /// <summary>
        /// Has no unit attribute, while the sequence impedances further down are tagged "%".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("GroundR")]
        [System.ComponentModel.DefaultValue(null)]
        public string GroundR
        {
            get
            {
                return this.groundR;
            }
            set
            {
                this.groundR = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("EarthingType")]
        [System.ComponentModel.DefaultValue(null)]
        public string EarthingType
        {
            get
            {
                return this.earthingType;
            }
            set
            {
                this.earthingType = value;
            }
        }

        /// <summary>
        /// The only member whose alias, "Equipment Name", differs from its XML name just by a
        /// space. Eight members in all carry an Alias: MaxMW, MaxQ, MinMW, MinQ, EquipmentName,
        /// ModelType, MW and KV.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EquipmentName")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Equipment Name")]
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

        [System.Xml.Serialization.XmlAttribute("GenerationCategory")]
        [System.ComponentModel.DefaultValue(null)]
        public string GenerationCategory
        {
            get
            {
                return this.generationCategory;
            }
            set
            {
                this.generationCategory = value;
            }
        }

        /// <summary>
        /// Stored as text with no boolean conversion, so "True", "true" and "1" remain three
        /// distinct values.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MWButton")]
        [System.ComponentModel.DefaultValue(null)]
        public string MWButton
        {
            get
            {
                return this.mWButton;
            }
            set
            {
                this.mWButton = value;
            }
        }

        /// <summary>
        /// Shares the "Fuel Cost Model" alias prefix with MaxMW and MinMW. The prefix is only text
        /// and groups nothing in code.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ModelType")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("Fuel Cost Model Type")]
        public string ModelType
        {
            get
            {
                return this.modelType;
            }
            set
            {
                this.modelType = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("RevCtrl")]
        [System.ComponentModel.DefaultValue(null)]
        public string RevCtrl
        {
            get
            {
                return this.revCtrl;
            }
            set
            {
                this.revCtrl = value;
            }
        }

        /// <summary>
        /// Held as text; no code here reads it to grant or deny anything.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("LibAccess")]
        [System.ComponentModel.DefaultValue(null)]
        public string LibAccess
        {
            get
            {
                return this.libAccess;
            }
            set
            {
                this.libAccess = value;
            }
        }

        /// <summary>
        /// Carries the "kW" unit tag and the alias "MW Rating". The property name and the tag are
        /// independent strings, and the getter returns the text untouched, so "5" stays "5"
        /// whatever either of them says.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MW")]
        [NorritixPowerUnit("kW")]
        [System.ComponentModel.DefaultValue(null)]
        [Alias("MW Rating")]
        public string MW
        {
            get
            {
                return this.mW;
            }
            set
            {
                this.mW = value;
            }
        }

        /// <summary>
        /// NegX through ZeroR, six members in all, share NorritixImpedanceUnit("%"). Each is set on
        /// its own, so the class keeps no consistency between an X value and its R value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NegX")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string NegX
        {
            get
            {
                return this.negX;
            }
            set
            {
                this.negX = value;
            }
        }

        /// <summary>
        /// Pairs with NegX by name only. Setting NegR leaves NegX as it was.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NegR")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string NegR
        {
            get
            {
                return this.negR;
            }
            set
            {
                this.negR = value;
            }
        }

        /// <summary>
        /// Same "%" tag as the other sequence members. A null value here means no PosX attribute is
        /// written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PosX")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string PosX
        {
            get
            {
                return this.posX;
            }
            set
            {
                this.posX = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PosR")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string PosR
        {
            get
            {
                return this.posR;
            }
            set
            {
                this.posR = value;
            }
        }

        /// <summary>
        /// Zero-sequence X has the same "%" tag. Reading a file without ZeroX leaves this property
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ZeroX")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZeroX
        {
            get
            {
                return this.zeroX;
            }
            set
            {
                this.zeroX = value;
            }
        }

        /// <summary>
        /// Last of the six "%"-tagged sequence members. Its value is independent of ZeroX.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ZeroR")]
        [NorritixImpedanceUnit("%")]
        [System.ComponentModel.DefaultValue(null)]
        public string ZeroR
        {
            get
            {
                return this.zeroR;
            }
            set
            {
                this.zeroR = value;
            }
        }

        /// <summary>
        /// Plain text. The class resolves it to no object and checks no format, so any string is
        /// stored the same way.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Bus")]
        [System.ComponentModel.DefaultValue(null)]
        public string Bus
        {
            get
            {
                return this.bus;
            }
            set
            {
                this.bus = value;
            }
        }

        /// <summary>
        /// Held as text with no enum mapping, so a spelling not seen before passes through
        /// unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("TypeOfUtility")]
        [System.ComponentModel.DefaultValue(null)]
        public string TypeOfUtility
        {
            get
            {
                return this.typeOfUtility;
            }
            set
            {
                this.typeOfUtility = value;
            }
        }

        /// <summary>
        /// Tagged "kvar", like MaxQ and MinQ.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Mvar")]
        [NorritixPowerUnit("kvar")]
        [System.ComponentModel.DefaultValue(null)]
        public string Mvar
        {
            get
            {
                return this.mvar;
            }
            set
            {
                this.mvar = value;
            }
        }

        /// <summary>
        /// Held as text, so any value XML supplies, expected or not, is kept as is.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("BalancedRadio")]
        [System.ComponentModel.DefaultValue(null)]
        public string BalancedRadio
        {
            get
            {
                return this.balancedRadio;
            }
            set
            {
                this.balancedRadio = value;
            }
        }

        /// <summary>
        /// The XML name is "kAsc1p", with a lowercase k and an uppercase A, while the property is
        /// Kasc1p. XML attribute names match case-sensitively, so a file that spells it "Kasc1p" or
        /// "kasc1p" leaves this property null on reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kAsc1p")]
        [NorritixCurrentUnit("kA")]
        [System.ComponentModel.DefaultValue(null)]
        public string Kasc1p
        {
            get
            {
                return this.kasc1p;
            }
            set
            {
                this.kasc1p = value;
            }
        }

        /// <summary>
        /// Same casing rule as Kasc1p: the attribute must be spelled "kAsc3p" exactly. Both of
        /// these members carry the "kA" unit tag.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("kAsc3p")]
        [NorritixCurrentUnit("kA")]
        [System.ComponentModel.DefaultValue(null)]
        public string Kasc3p
        {
            get
            {
                return this.kasc3p;
            }
            set
            {
                this.kasc3p = value;
            }
        }

        /// <summary>
        /// OnePhase and ThreePhase are tagged "kVA", a third power unit beside the "kW" and "kvar"
        /// tags used elsewhere in the class.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OnePhase")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string OnePhase
        {
            get
            {
                return this.onePhase;
            }
            set
            {
                this.onePhase = value;
            }
        }

        /// <summary>
        /// The empty unit string on NorritixNumericalUnit marks this as a plain ratio.
        /// ThreePhaseXoverR has no unit attribute at all.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("OnePhaseXoverR")]
        [NorritixNumericalUnit("")]
        [System.ComponentModel.DefaultValue(null)]
        public string OnePhaseXoverR
        {
            // Returns the text exactly as stored, so a value such as "10" is not divided, rounded
            // or checked here.
            get
            {
                return this.onePhaseXoverR;
            }
            set
            {
                this.onePhaseXoverR = value;
            }
        }

        /// <summary>
        /// Starts the thirty PMW slots. None of them carries a unit or alias attribute, unlike MW,
        /// MaxMW and MinMW, so reflection finds no unit here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PMW0")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW0
        {
            get
            {
                return this.pMW0;
            }
            set
            {
                this.pMW0 = value;
            }
        }

        /// <summary>
        /// Set and read on its own. Filling PMW1 does not require PMW0 or any other slot to be
        /// filled.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PMW1")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW1
        {
            get
            {
                return this.pMW1;
            }
            set
            {
                this.pMW1 = value;
            }
        }

        /// <summary>
        /// Declared after PMW1 because the members follow text sort order. XML attribute order has
        /// no meaning, so this ordering does not affect reading.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PMW10")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW10
        {
            get
            {
                return this.pMW10;
            }
            set
            {
                this.pMW10 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW11")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW11
        {
            get
            {
                return this.pMW11;
            }
            set
            {
                this.pMW11 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW12")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW12
        {
            get
            {
                return this.pMW12;
            }
            set
            {
                this.pMW12 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW13")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW13
        {
            get
            {
                return this.pMW13;
            }
            set
            {
                this.pMW13 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW14")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW14
        {
            get
            {
                return this.pMW14;
            }
            set
            {
                this.pMW14 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW15")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW15
        {
            get
            {
                return this.pMW15;
            }
            set
            {
                this.pMW15 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW16")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW16
        {
            get
            {
                return this.pMW16;
            }
            set
            {
                this.pMW16 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW17")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW17
        {
            get
            {
                return this.pMW17;
            }
            set
            {
                this.pMW17 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW18")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW18
        {
            get
            {
                return this.pMW18;
            }
            set
            {
                this.pMW18 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW19")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW19
        {
            get
            {
                return this.pMW19;
            }
            set
            {
                this.pMW19 = value;
            }
        }

        /// <summary>
        /// Comes after PMW19 in text sort order, but it behaves exactly like every other slot.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PMW2")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW2
        {
            get
            {
                return this.pMW2;
            }
            set
            {
                this.pMW2 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW20")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW20
        {
            get
            {
                return this.pMW20;
            }
            set
            {
                this.pMW20 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW21")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW21
        {
            get
            {
                return this.pMW21;
            }
            set
            {
                this.pMW21 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW22")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW22
        {
            get
            {
                return this.pMW22;
            }
            set
            {
                this.pMW22 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW23")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW23
        {
            get
            {
                return this.pMW23;
            }
            set
            {
                this.pMW23 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW24")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW24
        {
            get
            {
                return this.pMW24;
            }
            set
            {
                this.pMW24 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW25")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW25
        {
            get
            {
                return this.pMW25;
            }
            set
            {
                this.pMW25 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW26")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW26
        {
            get
            {
                return this.pMW26;
            }
            set
            {
                this.pMW26 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW27")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW27
        {
            get
            {
                return this.pMW27;
            }
            set
            {
                this.pMW27 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW28")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW28
        {
            get
            {
                return this.pMW28;
            }
            set
            {
                this.pMW28 = value;
            }
        }

        /// <summary>
        /// The highest slot; there is no PMW30. An attribute named PMW30 in a file is not bound to
        /// any property here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PMW29")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW29
        {
            get
            {
                return this.pMW29;
            }
            set
            {
                this.pMW29 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW3")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW3
        {
            get
            {
                return this.pMW3;
            }
            set
            {
                this.pMW3 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW4")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW4
        {
            get
            {
                return this.pMW4;
            }
            set
            {
                this.pMW4 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW5")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW5
        {
            get
            {
                return this.pMW5;
            }
            set
            {
                this.pMW5 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW6")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW6
        {
            get
            {
                return this.pMW6;
            }
            set
            {
                this.pMW6 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW7")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW7
        {
            get
            {
                return this.pMW7;
            }
            set
            {
                this.pMW7 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW8")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW8
        {
            get
            {
                return this.pMW8;
            }
            set
            {
                this.pMW8 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PMW9")]
        [System.ComponentModel.DefaultValue(null)]
        public string PMW9
        {
            get
            {
                return this.pMW9;
            }
            set
            {
                this.pMW9 = value;
            }
        }

        /// <summary>
        /// Price0 to Price29 mirror the PMW slots index for index and carry no unit attribute.
        /// Nothing in the class requires a price to be set when the PMW slot with the same number
        /// is set.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Price0")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price0
        {
            get
            {
                return this.price0;
            }
            set
            {
                this.price0 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price1")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price1
        {
            get
            {
                return this.price1;
            }
            set
            {
                this.price1 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price10")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price10
        {
            get
            {
                return this.price10;
            }
            set
            {
                this.price10 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price11")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price11
        {
            get
            {
                return this.price11;
            }
            set
            {
                this.price11 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price12")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price12
        {
            get
            {
                return this.price12;
            }
            set
            {
                this.price12 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price13")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price13
        {
            get
            {
                return this.price13;
            }
            set
            {
                this.price13 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price14")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price14
        {
            get
            {
                return this.price14;
            }
            set
            {
                this.price14 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price15")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price15
        {
            get
            {
                return this.price15;
            }
            set
            {
                this.price15 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price16")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price16
        {
            get
            {
                return this.price16;
            }
            set
            {
                this.price16 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price17")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price17
        {
            get
            {
                return this.price17;
            }
            set
            {
                this.price17 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price18")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price18
        {
            get
            {
                return this.price18;
            }
            set
            {
                this.price18 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price19")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price19
        {
            get
            {
                return this.price19;
            }
            set
            {
                this.price19 = value;
            }
        }

        /// <summary>
        /// Sits after Price19 because of text sort order; the position does not change how it is
        /// serialised.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Price2")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price2
        {
            get
            {
                return this.price2;
            }
            set
            {
                this.price2 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price20")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price20
        {
            get
            {
                return this.price20;
            }
            set
            {
                this.price20 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price21")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price21
        {
            get
            {
                return this.price21;
            }
            set
            {
                this.price21 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price22")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price22
        {
            get
            {
                return this.price22;
            }
            set
            {
                this.price22 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price23")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price23
        {
            get
            {
                return this.price23;
            }
            set
            {
                this.price23 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price24")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price24
        {
            get
            {
                return this.price24;
            }
            set
            {
                this.price24 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price25")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price25
        {
            get
            {
                return this.price25;
            }
            set
            {
                this.price25 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price26")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price26
        {
            get
            {
                return this.price26;
            }
            set
            {
                this.price26 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price27")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price27
        {
            get
            {
                return this.price27;
            }
            set
            {
                this.price27 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price28")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price28
        {
            get
            {
                return this.price28;
            }
            set
            {
                this.price28 = value;
            }
        }

        /// <summary>
        /// The highest price slot. Like PMW29, it is the end of its range, and no property exists
        /// for index 30.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Price29")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price29
        {
            get
            {
                return this.price29;
            }
            set
            {
                this.price29 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price3")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price3
        {
            get
            {
                return this.price3;
            }
            set
            {
                this.price3 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price4")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price4
        {
            get
            {
                return this.price4;
            }
            set
            {
                this.price4 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price5")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price5
        {
            get
            {
                return this.price5;
            }
            set
            {
                this.price5 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price6")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price6
        {
            get
            {
                return this.price6;
            }
            set
            {
                this.price6 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price7")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price7
        {
            get
            {
                return this.price7;
            }
            set
            {
                this.price7 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price8")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price8
        {
            get
            {
                return this.price8;
            }
            set
            {
                this.price8 = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Price9")]
        [System.ComponentModel.DefaultValue(null)]
        public string Price9
        {
            get
            {
                return this.price9;
            }
            set
            {
                this.price9 = value;
            }
        }

        /// <summary>
        /// Stored as text with no unit attribute. Its value is independent of Rn, Xe and Xn.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Re")]
        [System.ComponentModel.DefaultValue(null)]
        public string Re
        {
            get
            {
                return this.re;
            }
            set
            {
                this.re = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Rn")]
        [System.ComponentModel.DefaultValue(null)]
        public string Rn
        {
            get
            {
                return this.rn;
            }
            set
            {
                this.rn = value;
            }
        }

        /// <summary>
        /// Text, not a bool, so "Yes", "True" and "1" are all kept as written.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SingleGrounded")]
        [System.ComponentModel.DefaultValue(null)]
        public string SingleGrounded
        {
            get
            {
                return this.singleGrounded;
            }
            set
            {
                this.singleGrounded = value;
            }
        }

        /// <summary>
        /// Tagged "kVA", like OnePhase. The two members are set independently, and nothing links a
        /// one-phase value to a three-phase value.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ThreePhase")]
        [NorritixPowerUnit("kVA")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThreePhase
        {
            get
            {
                return this.threePhase;
            }
            set
            {
                this.threePhase = value;
            }
        }

        /// <summary>
        /// Unlike OnePhaseXoverR, this member has no NorritixNumericalUnit attribute, so code that
        /// reads unit attributes finds none here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ThreePhaseXoverR")]
        [System.ComponentModel.DefaultValue(null)]
        public string ThreePhaseXoverR
        {
            get
            {
                return this.threePhaseXoverR;
            }
            // Stores the text as given. The missing unit attribute changes nothing about what is
            // stored or written.
            set
            {
                this.threePhaseXoverR = value;
            }
        }

        /// <summary>
        /// Xe and Xn, like Re and Rn, are untagged text members, each written only when it is not
        /// null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Xe")]
        [System.ComponentModel.DefaultValue(null)]
        public string Xe
        {
            get
            {
                return this.xe;
            }
            set
            {
                this.xe = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Xn")]
        [System.ComponentModel.DefaultValue(null)]
        public string Xn
        {
            get
            {
                return this.xn;
            }
            set
            {
                this.xn = value;
            }
        }

        /// <summary>
        /// Held as text with no enum mapping, so every value round-trips unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("GroundingConnection")]
        [System.ComponentModel.DefaultValue(null)]
        public string GroundingConnection
        {
            get
            {
                return this.groundingConnection;
            }
            set
            {
                this.groundingConnection = value;
            }
        }

        /// <summary>
        /// Like MWButton, it is text and not a bool. The two members are not kept in step by any
        /// code here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MVAButton")]
        [System.ComponentModel.DefaultValue(null)]
        public string MVAButton
        {
            get
            {
                return this.mVAButton;
            }
            set
            {
                this.mVAButton = value;
            }
        }

        /// <summary>
        /// The XML name is "KV" with a capital K, while the unit tag is "kV" and the alias is
        /// "Rated kV". A file must use "KV" exactly for the value to load.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("KV")]
        [NorritixVoltageUnit("kV")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// CheckedBy and CheckedTime are independent: setting one never fills or clears the other,
        /// and CheckedTime is text, not a parsed time.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("CheckedBy")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedBy
        {
            get
            {
                return this.checkedBy;
            }
            set
            {
                this.checkedBy = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("CheckedTime")]
        [System.ComponentModel.DefaultValue(null)]
        public string CheckedTime
        {
            get
            {
                return this.checkedTime;
            }
            set
            {
                this.checkedTime = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("CompositeSector")]
        [System.ComponentModel.DefaultValue(null)]
        public string CompositeSector
        {
            get
            {
                return this.compositeSector;
            }
            set
            {
                this.compositeSector = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("DataGapOpt")]
        [System.ComponentModel.DefaultValue(null)]
        public string DataGapOpt
        {
            get
            {
                return this.dataGapOpt;
            }
            set
            {
                this.dataGapOpt = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("DataRevs")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// EnergizedYear and OutServiceYear are separate strings. No check here keeps one after the
        /// other or requires either to be a number.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("EnergizedYear")]
        [System.ComponentModel.DefaultValue(null)]
        public string EnergizedYear
        {
            get
            {
                return this.energizedYear;
            }
            set
            {
                this.energizedYear = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("ExternalDataSector")]
        [System.ComponentModel.DefaultValue(null)]
        public string ExternalDataSector
        {
            get
            {
                return this.externalDataSector;
            }
            set
            {
                this.externalDataSector = value;
            }
        }

        /// <summary>
        /// FailureRate, PermFailureRate and OutageRate are three distinct members, and none is
        /// computed from another here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("FailureRate")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("GrowthCurveSector")]
        [System.ComponentModel.DefaultValue(null)]
        public string GrowthCurveSector
        {
            get
            {
                return this.growthCurveSector;
            }
            set
            {
                this.growthCurveSector = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("Issue")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("LibRating")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("LibSource")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("LibType")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("LoadSector")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("MFRName")]
        [System.ComponentModel.DefaultValue(null)]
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

        /// <summary>
        /// Stored as text like every numeric-looking member here. No parse happens, so "n/a" is
        /// kept as readily as "4".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("MTTR")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// Independent of the H1 variant below. Each is written only when it is not null.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NeedsToBeVerifiedDistributionShared")]
        [System.ComponentModel.DefaultValue(null)]
        public string NeedsToBeVerifiedDistributionShared
        {
            get
            {
                return this.needsToBeVerifiedDistributionShared;
            }
            set
            {
                this.needsToBeVerifiedDistributionShared = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
        [System.ComponentModel.DefaultValue(null)]
        public string NeedsToBeVerifiedDistributionSharedH1
        {
            get
            {
                return this.needsToBeVerifiedDistributionSharedH1;
            }
            set
            {
                this.needsToBeVerifiedDistributionSharedH1 = value;
            }
        }

        /// <summary>
        /// Held as text, so an ordinal string comparison puts "9" after "10". Numeric order needs
        /// the text to be parsed first.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("NoOfLoads")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("OneLineDWG")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("OutageRate")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("OutageTime")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("OutServiceYear")]
        [System.ComponentModel.DefaultValue(null)]
        public string OutServiceYear
        {
            get
            {
                return this.outServiceYear;
            }
            set
            {
                this.outServiceYear = value;
            }
        }

        /// <summary>
        /// PdeConfig, PdeDumpster and PdeNewID are three separate text members. PdeNewID is not
        /// generated or checked for uniqueness here.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PdeConfig")]
        [System.ComponentModel.DefaultValue(null)]
        public string PdeConfig
        {
            get
            {
                return this.pdeConfig;
            }
            set
            {
                this.pdeConfig = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PdeDumpster")]
        [System.ComponentModel.DefaultValue(null)]
        public string PdeDumpster
        {
            get
            {
                return this.pdeDumpster;
            }
            set
            {
                this.pdeDumpster = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PdeNewID")]
        [System.ComponentModel.DefaultValue(null)]
        public string PdeNewID
        {
            get
            {
                return this.pdeNewID;
            }
            set
            {
                this.pdeNewID = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("PermFailureRate")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("ProfileSector")]
        [System.ComponentModel.DefaultValue(null)]
        public string ProfileSector
        {
            get
            {
                return this.profileSector;
            }
            set
            {
                this.profileSector = value;
            }
        }

        /// <summary>
        /// Text, not a date, so it follows the same rule as CreatedTime and DateInstalled: no
        /// format is checked.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("PurchasingDate")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("ReferenceDWG")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("ReplaceTime")]
        [System.ComponentModel.DefaultValue(null)]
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
        /// Revision and RevCtrl are unrelated fields in this class, so updating one does not change
        /// the other.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Revision")]
        [System.ComponentModel.DefaultValue(null)]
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

        /// <summary>
        /// Held as text, so whatever on/off or choice value the XML carries is kept unchanged.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("SingleYearForecastOpt")]
        [System.ComponentModel.DefaultValue(null)]
        public string SingleYearForecastOpt
        {
            get
            {
                return this.singleYearForecastOpt;
            }
            set
            {
                this.singleYearForecastOpt = value;
            }
        }

        [System.Xml.Serialization.XmlAttribute("SpareAvail")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("SwitchTime")]
        [System.ComponentModel.DefaultValue(null)]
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

        [System.Xml.Serialization.XmlAttribute("UniformScalePQ")]
        [System.ComponentModel.DefaultValue(null)]
        public string UniformScalePQ
        {
            get
            {
                return this.uniformScalePQ;
            }
            set
            {
                this.uniformScalePQ = value;
            }
        }

        /// <summary>
        /// The last member. A new member needs a field, a public property with both get and set,
        /// and an XmlAttribute name not used by any other member here, because XmlSerializer only
        /// writes public read/write properties.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("UnitLength")]
        [System.ComponentModel.DefaultValue(null)]
        public string UnitLength
        {
            get
            {
                return this.unitLength;
            }
            // Like every setter in the class, it accepts null, and a null value means the next
            // serialisation writes no UnitLength attribute.
            set
            {
                this.unitLength = value;
            }
        }
    }
}
