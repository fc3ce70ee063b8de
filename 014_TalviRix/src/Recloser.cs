/*
 * Holds one recloser's ratings, protection settings and bookkeeping as 525 nullable strings that
 * XmlSerializer maps one-to-one onto XML attributes. Each private field backs a public read/write
 * property. The property's XmlAttribute string is the exact attribute name, and DefaultValue(null)
 * makes the serializer leave out any property that is still null. The protection settings come in
 * three families prefixed ground, phase and senGround, most of them numbered in six slots. No
 * value is parsed, checked or converted here; the constructor only presets two inherited fields.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// Derives from CircuitBreaker, so an XmlSerializer built for Recloser also writes and reads
	/// the public read/write properties declared there, next to the ones below. C# runs the base
	/// constructor before the body of Recloser(), so the two values set at the end of this class
	/// replace whatever CircuitBreaker's constructor put in the same fields.
	/// </summary>
	public class Recloser : CircuitBreaker
	{
        /// <summary>
        /// Backing field for AnsiBIL. Like every field in this class it has no initializer, so a
        /// new Recloser holds null here. Because of DefaultValue(null) on the property, no ansiBIL
        /// attribute is written until something assigns a non-null value.
        /// </summary>
        private string ansiBIL;

        /// <summary>
        /// Backing field for AnsiInstDelay. It keeps the text exactly as received, so a value read
        /// as "0.05" stays the string "0.05". Nothing in this class turns it into a number.
        /// </summary>
        private string ansiInstDelay;

        /// <summary>
        /// AnsiInterruptTime and AnsiOpenTime two lines below are stored independently. Nothing
        /// here keeps them consistent with each other or with the IEC timing fields further down.
        /// </summary>
        private string ansiInterruptTime;

        private string ansiOpenTime;

        /// <summary>
        /// Backs AnsiShortTimekA, whose property carries a kA unit tag. The tag is metadata on the
        /// property only; the field stores the setter's text without any scaling.
        /// </summary>
        private string ansiShortTimekA;

        private string ansiTkr;

        /// <summary>
        /// Backs ApplyCurveType. Its XML name starts with a capital A, unlike the lowercase
        /// ansi-prefixed names above, and the serializer matches that exact spelling.
        /// </summary>
        private string applyCurveType;

        private string contactPartingTime;

        /// <summary>
        /// First of three controller strings: MFR, model and type. Each is a separate attribute, so
        /// any one can be present in a file without the other two.
        /// </summary>
        private string controllerMFR;

        private string controllerModel;

        private string controllerType;

        private string coordinationType;

        private string fastAndSlowGround;

        private string fastAndSlowPhase;

        /// <summary>
        /// Only firstInterval sits here; secondInterval and thirdInterval are declared much further
        /// down in alphabetical order. The three are separate fields, not a collection, and each
        /// becomes its own attribute.
        /// </summary>
        private string firstInterval;

        /// <summary>
        /// Starts the ground family, which spans 129 fields up to groundVSM6. That is nineteen
        /// kinds in six numbered slots (114 fields), three kinds in two slots (6) and nine
        /// unnumbered fields. The phase family below has the same 129-field layout.
        /// </summary>
        private string ground1stTCC;

        /// <summary>
        /// First of six AltTrip slots. Each slot is a separately named field and property, so any
        /// code that walks slots 1 to 6 has to name every property, or reach it by reflection
        /// through its string name.
        /// </summary>
        private string groundAltTrip1;

        private string groundAltTrip2;

        private string groundAltTrip3;

        private string groundAltTrip4;

        private string groundAltTrip5;

        private string groundAltTrip6;

        /// <summary>
        /// Named like a flag but typed as string. Texts such as "True", "true" or "1" are all kept
        /// verbatim, and no conversion to bool happens in this class.
        /// </summary>
        private string groundAltTripEnabled1;

        private string groundAltTripEnabled2;

        private string groundAltTripEnabled3;

        private string groundAltTripEnabled4;

        private string groundAltTripEnabled5;

        private string groundAltTripEnabled6;

        private string groundAltTripName;

        /// <summary>
        /// ConstantTimeAdder has only two slots, unlike the six-slot kinds around it. CurrentMult
        /// and TimeMult also have two slots, and the senGround family has none of these three
        /// kinds.
        /// </summary>
        private string groundConstantTimeAdder1;

        private string groundConstantTimeAdder2;

        /// <summary>
        /// The CTA slots are six fields distinct from the two ConstantTimeAdder fields above. Both
        /// sets are serialized as separate attributes, and nothing here links their values.
        /// </summary>
        private string groundCTA1;

        private string groundCTA2;

        private string groundCTA3;

        private string groundCTA4;

        private string groundCTA5;

        private string groundCTA6;

        /// <summary>
        /// One of the two CurrentMult slots in the ground family; groundCurrentMult2 follows. There
        /// are no slots 3 to 6 for this kind.
        /// </summary>
        private string groundCurrentMult1;

        private string groundCurrentMult2;

        /// <summary>
        /// First of six ground curve-type slots. The senGround family keeps its own six under
        /// senGroundCurveType1 to 6, so the two families never share a value.
        /// </summary>
        private string groundCurveType1;

        private string groundCurveType2;

        private string groundCurveType3;

        private string groundCurveType4;

        private string groundCurveType5;

        private string groundCurveType6;

        /// <summary>
        /// First of six ground delay slots, paired by number with groundDelayRange1 to 6 further
        /// down. The pairing is by name only; neither field refers to the other.
        /// </summary>
        private string groundDelay1;

        private string groundDelay2;

        private string groundDelay3;

        private string groundDelay4;

        private string groundDelay5;

        private string groundDelay6;

        /// <summary>
        /// A single unnumbered field, unlike the six groundDelay slots just above it. Each family
        /// has its own copy: groundDelayCurve, phaseDelayCurve and senGroundDelayCurve.
        /// </summary>
        private string groundDelayCurve;

        private string groundDelayRange1;

        private string groundDelayRange2;

        private string groundDelayRange3;

        private string groundDelayRange4;

        private string groundDelayRange5;

        private string groundDelayRange6;

        /// <summary>
        /// First of six HC slots. The HC-related kinds in this family are HC, HCTrip, HCTripAmps
        /// and HCTripRange in six slots each, plus one unnumbered groundHCLockout.
        /// </summary>
        private string groundHC1;

        private string groundHC2;

        private string groundHC3;

        private string groundHC4;

        private string groundHC5;

        private string groundHC6;

        /// <summary>
        /// An unnumbered field sitting between the six HC slots and the six HCTrip slots. It is
        /// serialized as GroundHCLockout.
        /// </summary>
        private string groundHCLockout;

        private string groundHCTrip1;

        private string groundHCTrip2;

        private string groundHCTrip3;

        private string groundHCTrip4;

        private string groundHCTrip5;

        private string groundHCTrip6;

        /// <summary>
        /// First of six HCTripAmps slots. Despite the name the value stays text, so "600" and
        /// "600.0" are stored as two different strings.
        /// </summary>
        private string groundHCTripAmps1;

        private string groundHCTripAmps2;

        private string groundHCTripAmps3;

        private string groundHCTripAmps4;

        private string groundHCTripAmps5;

        private string groundHCTripAmps6;

        private string groundHCTripRange1;

        private string groundHCTripRange2;

        private string groundHCTripRange3;

        private string groundHCTripRange4;

        private string groundHCTripRange5;

        private string groundHCTripRange6;

        /// <summary>
        /// First of three unnumbered lockout fields in this family: groundLockout,
        /// groundLockoutTrip and groundLockoutTripRange. groundTripLockout and groundHCLockout are
        /// further single fields with similar names.
        /// </summary>
        private string groundLockout;

        private string groundLockoutTrip;

        private string groundLockoutTripRange;

        /// <summary>
        /// First of six MRT slots. Like every numbered kind here, slot n is written under the
        /// attribute name ending in n, for example GroundMRT4 for slot 4.
        /// </summary>
        private string groundMRT1;

        private string groundMRT2;

        private string groundMRT3;

        private string groundMRT4;

        private string groundMRT5;

        private string groundMRT6;

        /// <summary>
        /// The field name and the XML name use a lowercase c in Overcurrent, while the phase family
        /// uses a capital C (phaseOverCurrent1, attribute PhaseOverCurrent1). This matters for any
        /// code that builds these names from strings.
        /// </summary>
        private string groundOvercurrent1;

        private string groundOvercurrent2;

        private string groundOvercurrent3;

        private string groundOvercurrent4;

        private string groundOvercurrent5;

        private string groundOvercurrent6;

        /// <summary>
        /// First of six TCCModifier slots in the ground family. The phase and senGround families
        /// each hold their own six.
        /// </summary>
        private string groundTCCModifier1;

        private string groundTCCModifier2;

        private string groundTCCModifier3;

        private string groundTCCModifier4;

        private string groundTCCModifier5;

        private string groundTCCModifier6;

        /// <summary>
        /// One of two TimeMult slots, a different kind from the six TmDial slots that follow. Both
        /// are written whenever they are non-null.
        /// </summary>
        private string groundTimeMult1;

        private string groundTimeMult2;

        /// <summary>
        /// First of six TmDial slots. In the senGround family these sit right after TCCModifier as
        /// well, because that family has no TimeMult fields.
        /// </summary>
        private string groundTmDial1;

        private string groundTmDial2;

        private string groundTmDial3;

        private string groundTmDial4;

        private string groundTmDial5;

        private string groundTmDial6;

        /// <summary>
        /// First of six Trip slots. groundTripAmps, groundTripOperation and groundTripRange each
        /// add another six slots that share the same numbers.
        /// </summary>
        private string groundTrip1;

        private string groundTrip2;

        private string groundTrip3;

        private string groundTrip4;

        private string groundTrip5;

        private string groundTrip6;

        private string groundTripAmps1;

        private string groundTripAmps2;

        private string groundTripAmps3;

        private string groundTripAmps4;

        private string groundTripAmps5;

        private string groundTripAmps6;

        /// <summary>
        /// Unnumbered. Its name differs from groundLockoutTrip only in word order, and the two are
        /// stored and serialized separately.
        /// </summary>
        private string groundTripLockout;

        private string groundTripName;

        /// <summary>
        /// First of six TripOperation slots. The value is free text, so no set of allowed
        /// operations is enforced here.
        /// </summary>
        private string groundTripOperation1;

        private string groundTripOperation2;

        private string groundTripOperation3;

        private string groundTripOperation4;

        private string groundTripOperation5;

        private string groundTripOperation6;

        private string groundTripRange1;

        private string groundTripRange2;

        private string groundTripRange3;

        private string groundTripRange4;

        private string groundTripRange5;

        private string groundTripRange6;

        /// <summary>
        /// Start of the last ground kind, six VSM slots ending at groundVSM6. The IEC rating fields
        /// follow.
        /// </summary>
        private string groundVSM1;

        private string groundVSM2;

        private string groundVSM3;

        private string groundVSM4;

        private string groundVSM5;

        private string groundVSM6;

        /// <summary>
        /// IEC counterpart to ansiBIL. Both carry a kV unit tag on their properties, and both can
        /// be present at once because they are independent attributes.
        /// </summary>
        private string iecBIL;

        private string iecBreakTime;

        private string iecMinDelay;

        private string iecMinOpenTime;

        private string iecPeak;

        private string iecShortTimekA;

        private string iecTkr;

        /// <summary>
        /// Backs InstDelay, whose attribute is spelled InstDelay. It is a different attribute from
        /// ansiInstDelay, and the two are never copied into each other.
        /// </summary>
        private string instDelay;

        /// <summary>
        /// First of six LinkTOCHC slots. This kind, like recloserLevel, speedAssign and tCCEnabled,
        /// has no ground, phase or senGround prefix.
        /// </summary>
        private string linkTOCHC1;

        private string linkTOCHC2;

        private string linkTOCHC3;

        private string linkTOCHC4;

        private string linkTOCHC5;

        private string linkTOCHC6;

        /// <summary>
        /// loadSide and sourceSide, much further down, are plain strings. Nothing in this class
        /// checks them against fromElement or toElement.
        /// </summary>
        private string loadSide;

        /// <summary>
        /// Free text written as the Notes attribute. The XML writer escapes characters such as
        /// &amp; and &lt;, and the reader restores them.
        /// </summary>
        private string notes;

        /// <summary>
        /// Starts the phase family, 129 fields up to phaseVSM6, in the same order and slot counts
        /// as the ground family.
        /// </summary>
        private string phase1stTCC;

        private string phaseAltTrip1;

        private string phaseAltTrip2;

        private string phaseAltTrip3;

        private string phaseAltTrip4;

        private string phaseAltTrip5;

        private string phaseAltTrip6;

        private string phaseAltTripEnabled1;

        private string phaseAltTripEnabled2;

        private string phaseAltTripEnabled3;

        private string phaseAltTripEnabled4;

        private string phaseAltTripEnabled5;

        private string phaseAltTripEnabled6;

        private string phaseAltTripName;

        private string phaseConstantTimeAdder1;

        private string phaseConstantTimeAdder2;

        private string phaseCTA1;

        private string phaseCTA2;

        private string phaseCTA3;

        private string phaseCTA4;

        private string phaseCTA5;

        private string phaseCTA6;

        private string phaseCurrentMult1;

        private string phaseCurrentMult2;

        private string phaseCurveType1;

        private string phaseCurveType2;

        private string phaseCurveType3;

        private string phaseCurveType4;

        private string phaseCurveType5;

        private string phaseCurveType6;

        private string phaseDelay1;

        private string phaseDelay2;

        private string phaseDelay3;

        private string phaseDelay4;

        private string phaseDelay5;

        private string phaseDelay6;

        private string phaseDelayCurve;

        private string phaseDelayRange1;

        private string phaseDelayRange2;

        private string phaseDelayRange3;

        private string phaseDelayRange4;

        private string phaseDelayRange5;

        private string phaseDelayRange6;

        private string phaseHC1;

        private string phaseHC2;

        private string phaseHC3;

        private string phaseHC4;

        private string phaseHC5;

        private string phaseHC6;

        private string phaseHCLockout;

        private string phaseHCTrip1;

        private string phaseHCTrip2;

        private string phaseHCTrip3;

        private string phaseHCTrip4;

        private string phaseHCTrip5;

        private string phaseHCTrip6;

        private string phaseHCTripAmps1;

        private string phaseHCTripAmps2;

        private string phaseHCTripAmps3;

        private string phaseHCTripAmps4;

        private string phaseHCTripAmps5;

        private string phaseHCTripAmps6;

        private string phaseHCTripRange1;

        private string phaseHCTripRange2;

        private string phaseHCTripRange3;

        private string phaseHCTripRange4;

        private string phaseHCTripRange5;

        private string phaseHCTripRange6;

        private string phaseLockout;

        private string phaseLockoutTrip;

        private string phaseLockoutTripRange;

        private string phaseMRT1;

        private string phaseMRT2;

        private string phaseMRT3;

        private string phaseMRT4;

        private string phaseMRT5;

        private string phaseMRT6;

        /// <summary>
        /// Uses a capital C (OverCurrent), unlike groundOvercurrent1 and senGroundOvercurrent1. The
        /// attribute name PhaseOverCurrent1 keeps that spelling.
        /// </summary>
        private string phaseOverCurrent1;

        private string phaseOverCurrent2;

        private string phaseOverCurrent3;

        private string phaseOverCurrent4;

        private string phaseOverCurrent5;

        private string phaseOverCurrent6;

        private string phaseTCCModifier1;

        private string phaseTCCModifier2;

        private string phaseTCCModifier3;

        private string phaseTCCModifier4;

        private string phaseTCCModifier5;

        private string phaseTCCModifier6;

        /// <summary>
        /// One of the two phase TimeMult slots. Together with the ConstantTimeAdder and CurrentMult
        /// pairs, this kind appears only in the ground and phase families.
        /// </summary>
        private string phaseTimeMult1;

        private string phaseTimeMult2;

        private string phaseTmDial1;

        private string phaseTmDial2;

        private string phaseTmDial3;

        private string phaseTmDial4;

        private string phaseTmDial5;

        private string phaseTmDial6;

        private string phaseTrip1;

        private string phaseTrip2;

        private string phaseTrip3;

        private string phaseTrip4;

        private string phaseTrip5;

        private string phaseTrip6;

        private string phaseTripAmps1;

        private string phaseTripAmps2;

        private string phaseTripAmps3;

        private string phaseTripAmps4;

        private string phaseTripAmps5;

        private string phaseTripAmps6;

        private string phaseTripLockout;

        private string phaseTripName;

        private string phaseTripOperation1;

        private string phaseTripOperation2;

        private string phaseTripOperation3;

        private string phaseTripOperation4;

        private string phaseTripOperation5;

        private string phaseTripOperation6;

        private string phaseTripRange1;

        private string phaseTripRange2;

        private string phaseTripRange3;

        private string phaseTripRange4;

        private string phaseTripRange5;

        private string phaseTripRange6;

        private string phaseVSM1;

        private string phaseVSM2;

        private string phaseVSM3;

        private string phaseVSM4;

        private string phaseVSM5;

        private string phaseVSM6;

        /// <summary>
        /// Backs RatingStd, stored as received. ElectricalStandard further down is a separate
        /// attribute, and the two are not kept in step here.
        /// </summary>
        private string ratingStd;

        /// <summary>
        /// First of six RecloserLevel slots, numbered like the protection kinds but with no family
        /// prefix.
        /// </summary>
        private string recloserLevel1;

        private string recloserLevel2;

        private string recloserLevel3;

        private string recloserLevel4;

        private string recloserLevel5;

        private string recloserLevel6;

        /// <summary>
        /// Backs RecloserType. No list of allowed values exists in this class, so any text is kept.
        /// </summary>
        private string recloserType;

        /// <summary>
        /// Backs ResetTime, which is text like every other timing value here. TimeUnit is stored
        /// separately and is not applied by this class.
        /// </summary>
        private string resetTime;

        private string secondInterval;

        /// <summary>
        /// Starts the senGround family, 123 fields up to senGroundVSM6. It is the ground layout
        /// minus the two-slot ConstantTimeAdder, CurrentMult and TimeMult kinds, which is 129 minus
        /// 6.
        /// </summary>
        private string senGround1stTCC;

        private string senGroundAltTrip1;

        private string senGroundAltTrip2;

        private string senGroundAltTrip3;

        private string senGroundAltTrip4;

        private string senGroundAltTrip5;

        private string senGroundAltTrip6;

        private string senGroundAltTripEnabled1;

        private string senGroundAltTripEnabled2;

        private string senGroundAltTripEnabled3;

        private string senGroundAltTripEnabled4;

        private string senGroundAltTripEnabled5;

        private string senGroundAltTripEnabled6;

        private string senGroundAltTripName;

        private string senGroundCTA1;

        private string senGroundCTA2;

        private string senGroundCTA3;

        private string senGroundCTA4;

        private string senGroundCTA5;

        private string senGroundCTA6;

        private string senGroundCurveType1;

        private string senGroundCurveType2;

        private string senGroundCurveType3;

        private string senGroundCurveType4;

        private string senGroundCurveType5;

        private string senGroundCurveType6;

        private string senGroundDelay1;

        private string senGroundDelay2;

        private string senGroundDelay3;

        private string senGroundDelay4;

        private string senGroundDelay5;

        private string senGroundDelay6;

        private string senGroundDelayCurve;

        private string senGroundDelayRange1;

        private string senGroundDelayRange2;

        private string senGroundDelayRange3;

        private string senGroundDelayRange4;

        private string senGroundDelayRange5;

        private string senGroundDelayRange6;

        private string senGroundHC1;

        private string senGroundHC2;

        private string senGroundHC3;

        private string senGroundHC4;

        private string senGroundHC5;

        private string senGroundHC6;

        private string senGroundHCLockout;

        private string senGroundHCTrip1;

        private string senGroundHCTrip2;

        private string senGroundHCTrip3;

        private string senGroundHCTrip4;

        private string senGroundHCTrip5;

        private string senGroundHCTrip6;

        private string senGroundHCTripAmps1;

        private string senGroundHCTripAmps2;

        private string senGroundHCTripAmps3;

        private string senGroundHCTripAmps4;

        private string senGroundHCTripAmps5;

        private string senGroundHCTripAmps6;

        private string senGroundHCTripRange1;

        private string senGroundHCTripRange2;

        private string senGroundHCTripRange3;

        private string senGroundHCTripRange4;

        private string senGroundHCTripRange5;

        private string senGroundHCTripRange6;

        private string senGroundLockout;

        private string senGroundLockoutTrip;

        private string senGroundLockoutTripRange;

        private string senGroundMRT1;

        private string senGroundMRT2;

        private string senGroundMRT3;

        private string senGroundMRT4;

        private string senGroundMRT5;

        private string senGroundMRT6;

        private string senGroundOvercurrent1;

        private string senGroundOvercurrent2;

        private string senGroundOvercurrent3;

        private string senGroundOvercurrent4;

        private string senGroundOvercurrent5;

        private string senGroundOvercurrent6;

        private string senGroundTCCModifier1;

        private string senGroundTCCModifier2;

        private string senGroundTCCModifier3;

        private string senGroundTCCModifier4;

        private string senGroundTCCModifier5;

        private string senGroundTCCModifier6;

        private string senGroundTmDial1;

        private string senGroundTmDial2;

        private string senGroundTmDial3;

        private string senGroundTmDial4;

        private string senGroundTmDial5;

        private string senGroundTmDial6;

        private string senGroundTrip1;

        private string senGroundTrip2;

        private string senGroundTrip3;

        private string senGroundTrip4;

        private string senGroundTrip5;

        private string senGroundTrip6;

        private string senGroundTripAmps1;

        private string senGroundTripAmps2;

        private string senGroundTripAmps3;

        private string senGroundTripAmps4;

        private string senGroundTripAmps5;

        private string senGroundTripAmps6;

        private string senGroundTripLockout;

        private string senGroundTripName;

        private string senGroundTripOperation1;

        private string senGroundTripOperation2;

        private string senGroundTripOperation3;

        private string senGroundTripOperation4;

        private string senGroundTripOperation5;

        private string senGroundTripOperation6;

        private string senGroundTripRange1;

        private string senGroundTripRange2;

        private string senGroundTripRange3;

        private string senGroundTripRange4;

        private string senGroundTripRange5;

        private string senGroundTripRange6;

        private string senGroundVSM1;

        private string senGroundVSM2;

        private string senGroundVSM3;

        private string senGroundVSM4;

        private string senGroundVSM5;

        private string senGroundVSM6;

        /// <summary>
        /// Backs SourceSide. See loadSide above for the matching field on the other side.
        /// </summary>
        private string sourceSide;

        /// <summary>
        /// First of six SpeedAssign slots. Each slot is a plain string, with no link to the trip
        /// slots of the same number.
        /// </summary>
        private string speedAssign1;

        private string speedAssign2;

        private string speedAssign3;

        private string speedAssign4;

        private string speedAssign5;

        private string speedAssign6;

        /// <summary>
        /// Field name starts with a lowercase t while its property and attribute are TCCEnabled1.
        /// It is a string, not a bool, like the AltTripEnabled fields.
        /// </summary>
        private string tCCEnabled1;

        private string tCCEnabled2;

        private string tCCEnabled3;

        private string tCCEnabled4;

        private string tCCEnabled5;

        private string tCCEnabled6;

        /// <summary>
        /// A single group field with no slot number, serialized as TCCGroup.
        /// </summary>
        private string tCCGroup;

        private string testXOverR;

        private string thirdInterval;

        private string totalTimeGround;

        private string totalTimePhase;

        /// <summary>
        /// Backs TRVec. It is serialized under the same name, TRVec.
        /// </summary>
        private string tRVec;

        private string timeUnit;

        /// <summary>
        /// Backs Contin. It is stored and written under the attribute name Contin.
        /// </summary>
        private string contin;

        /// <summary>
        /// Backs BasekV, one of the few properties that carries both a unit tag and an Alias.
        /// </summary>
        private string basekV;

        private string alarmClose;

        private string alarmOpen;

        private string closeLatch;

        private string closeLatchCrest;

        /// <summary>
        /// Backs Cycles. The name suggests a count, but the value is text and is not parsed.
        /// </summary>
        private string cycles;

        private string fPCFactor;

        /// <summary>
        /// Start of the ANSI and IEC rating group, whose properties mix two current units:
        /// ansiCurrent and iecCurrent are tagged A, while ansiInterrupting, iecBreaking and
        /// iecMaking are tagged kA.
        /// </summary>
        private string ansiCurrent;

        private string ansiInterrupting;

        private string ansiVoltage;

        private string iecBreaking;

        private string iecCurrent;

        private string iecMaking;

        private string iecVoltage;

        /// <summary>
        /// fromElement and toElement are strings with no link to any object. Whatever identifiers
        /// they hold are resolved elsewhere, if at all.
        /// </summary>
        private string fromElement;

        private string toElement;

        private string electricalStandard;

        /// <summary>
        /// First of four Is-prefixed fields (PostClose, PostOpen, PreClose, PreOpen). They are
        /// strings, not bools.
        /// </summary>
        private string isPostClose;

        private string isPostOpen;

        private string isPreClose;

        private string isPreOpen;

        /// <summary>
        /// The underscore is kept in the field, property and attribute name Logic_Comment.
        /// </summary>
        private string logic_Comment;

        /// <summary>
        /// Field overRide with a capital R, serialized as attribute Override with a lowercase r.
        /// </summary>
        private string overRide;

        /// <summary>
        /// First of four FaultArrow fields: 3Phase, 3PhaseMin, LG and LGMin. None of their
        /// properties carries a unit tag.
        /// </summary>
        private string faultArrow3Phase;

        private string faultArrow3PhaseMin;

        private string faultArrowLG;

        private string faultArrowLGMin;

        /// <summary>
        /// Starts the short-circuit result group, which runs through uDPhasekAMin. None of these
        /// properties has a unit tag, even where kA is part of the name.
        /// </summary>
        private string symRMS;

        private string totalAsym3PhasekA;

        private string totalAsymLGkA;

        private string totalSym3PhasekA;

        private string totalSym3PhasekAMin;

        private string totalSymLGkA;

        private string totalSymLGkAMin;

        /// <summary>
        /// Backs UDBasekVMin. Unlike uDBasekV further down, its property has no kV unit tag.
        /// </summary>
        private string uDBasekVMin;

        private string uDGroundkA;

        private string uDGroundkAMin;

        private string uDPhasekA;

        private string uDPhasekAMin;

        /// <summary>
        /// Starts the bookkeeping and reliability group that runs to the end of the field list.
        /// Every value is text, including dates, rates and counts.
        /// </summary>
        private string circuitLevel;

        /// <summary>
        /// createdBy and createdTime are plain strings. No date parsing or time-zone handling
        /// happens in this class.
        /// </summary>
        private string createdBy;

        private string createdTime;

        private string dateInstalled;

        private string feederID;

        /// <summary>
        /// Backs ObjectID. Nothing here makes it unique among Recloser instances.
        /// </summary>
        private string objectID;

        private string gISPhase;

        private string libHeaderData;

        private string pinSCkA;

        /// <summary>
        /// Backs ReferencekVMelnetor. The attribute keeps the same spelling, ReferencekVMelnetor.
        /// </summary>
        private string referencekVMelnetor;

        private string uDBasekV;

        private string warehouseRef;

        /// <summary>
        /// Backs SystemCalculated, stored as text with no bool parsing.
        /// </summary>
        private string systemCalculated;

        private string tDPhase;

        /// <summary>
        /// ansiLibModified and iecLibModified are separate fields. The attribute names keep their
        /// lowercase ansi and iec prefixes.
        /// </summary>
        private string ansiLibModified;

        private string checkedBy;

        private string checkedTime;

        private string dataRevs;

        /// <summary>
        /// failureRate, outageRate and permFailureRate are three independent text fields, and no
        /// arithmetic links them.
        /// </summary>
        private string failureRate;

        private string fixedLoc;

        private string iecLibModified;

        private string iECTimeConstant;

        private string iECTk;

        private string issue;

        private string libRating;

        private string libSource;

        private string libType;

        private string loadSector;

        private string mTTR;

        /// <summary>
        /// The H1 variant two lines down is a separate attribute with its own value. Setting one
        /// does not affect the other.
        /// </summary>
        private string needsToBeVerifiedDistributionShared;

        private string needsToBeVerifiedDistributionSharedH1;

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

        /// <summary>
        /// Last of the 525 backing fields. The property section below follows the same order.
        /// </summary>
        private string unitLength;

		/// <summary>
		/// Written to XML as ansiBIL with a lowercase a, while C# code uses AnsiBIL. Input files
		/// must use the lowercase spelling because XML names are case-sensitive.
		/// NorritixVoltageUnit("kV") is metadata that XmlSerializer does not act on, so the written
		/// text carries no unit.
		/// </summary>
		[XmlAttribute("ansiBIL")]
		[NorritixVoltageUnit("kV")]
		[DefaultValue(null)]
		public string AnsiBIL
		{
			// Returns the stored text unchanged. That is null when nothing was assigned or when
			// the ansiBIL attribute was absent from the XML that was read.
			get
			{
				return this.ansiBIL;
			}
			// Stores the value as given, with no trimming, validation or change notification.
			// Assigning null again makes the next serialization omit the attribute.
			set
			{
				this.ansiBIL = value;
			}
		}

		/// <summary>
		/// If DefaultValue here held some other text, a property equal to that text would be
		/// omitted on write. On read, XmlSerializer would not put that text back, so the property
		/// would come back null.
		/// </summary>
		[XmlAttribute("ansiInstDelay")]
		[DefaultValue(null)]
		public string AnsiInstDelay
		{
			get
			{
				return this.ansiInstDelay;
			}
			set
			{
				this.ansiInstDelay = value;
			}
		}

		/// <summary>
		/// Serialized as ansiInterruptTime. Renaming the C# property is harmless to existing files,
		/// but editing the attribute string would stop old files from filling it.
		/// </summary>
		[XmlAttribute("ansiInterruptTime")]
		[DefaultValue(null)]
		public string AnsiInterruptTime
		{
			get
			{
				return this.ansiInterruptTime;
			}
			set
			{
				this.ansiInterruptTime = value;
			}
		}

		/// <summary>
		/// Text only. If the property type were changed to double, an attribute that does not parse
		/// as a number would make deserialization throw instead of being stored.
		/// </summary>
		[XmlAttribute("ansiOpenTime")]
		[DefaultValue(null)]
		public string AnsiOpenTime
		{
			get
			{
				return this.ansiOpenTime;
			}
			set
			{
				this.ansiOpenTime = value;
			}
		}

		/// <summary>
		/// Tagged kA, the same unit as AnsiShortTimekA's IEC counterpart, IecShortTimekA. The two
		/// are separate attributes and hold separate values.
		/// </summary>
		[XmlAttribute("ansiShortTimekA")]
		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		public string AnsiShortTimekA
		{
			get
			{
				return this.ansiShortTimekA;
			}
			set
			{
				this.ansiShortTimekA = value;
			}
		}

		/// <summary>
		/// Serialized as ansiTkr. Not to be confused with IecTkr or with IECTk near the end, which
		/// are two more independent attributes.
		/// </summary>
		[XmlAttribute("ansiTkr")]
		[DefaultValue(null)]
		public string AnsiTkr
		{
			get
			{
				return this.ansiTkr;
			}
			set
			{
				this.ansiTkr = value;
			}
		}

		/// <summary>
		/// XML name ApplyCurveType, capitalized like the property. It breaks the lowercase style of
		/// the ansi-prefixed attributes before it.
		/// </summary>
		[XmlAttribute("ApplyCurveType")]
		[DefaultValue(null)]
		public string ApplyCurveType
		{
			get
			{
				return this.applyCurveType;
			}
			set
			{
				this.applyCurveType = value;
			}
		}

		/// <summary>
		/// ContactPartingTime is stored as text, the same way as the ANSI and IEC timing values
		/// around it.
		/// </summary>
		[XmlAttribute("ContactPartingTime")]
		[DefaultValue(null)]
		public string ContactPartingTime
		{
			get
			{
				return this.contactPartingTime;
			}
			set
			{
				this.contactPartingTime = value;
			}
		}

		/// <summary>
		/// The setter needs to stay public. XmlSerializer only handles public properties with both
		/// a getter and a setter, so a read-only ControllerMFR would quietly stop being written and
		/// read.
		/// </summary>
		[XmlAttribute("ControllerMFR")]
		[DefaultValue(null)]
		public string ControllerMFR
		{
			get
			{
				return this.controllerMFR;
			}
			set
			{
				this.controllerMFR = value;
			}
		}

		[XmlAttribute("ControllerModel")]
		[DefaultValue(null)]
		public string ControllerModel
		{
			get
			{
				return this.controllerModel;
			}
			set
			{
				this.controllerModel = value;
			}
		}

		[XmlAttribute("ControllerType")]
		[DefaultValue(null)]
		public string ControllerType
		{
			get
			{
				return this.controllerType;
			}
			set
			{
				this.controllerType = value;
			}
		}

		/// <summary>
		/// CoordinationType holds free text, and no check ties it to the protection slots.
		/// </summary>
		[XmlAttribute("CoordinationType")]
		[DefaultValue(null)]
		public string CoordinationType
		{
			get
			{
				return this.coordinationType;
			}
			set
			{
				this.coordinationType = value;
			}
		}

		/// <summary>
		/// FastAndSlowGround and FastAndSlowPhase are separate attributes. senGround has no
		/// matching field.
		/// </summary>
		[XmlAttribute("FastAndSlowGround")]
		[DefaultValue(null)]
		public string FastAndSlowGround
		{
			get
			{
				return this.fastAndSlowGround;
			}
			set
			{
				this.fastAndSlowGround = value;
			}
		}

		[XmlAttribute("FastAndSlowPhase")]
		[DefaultValue(null)]
		public string FastAndSlowPhase
		{
			get
			{
				return this.fastAndSlowPhase;
			}
			set
			{
				this.fastAndSlowPhase = value;
			}
		}

		/// <summary>
		/// FirstInterval, SecondInterval and ThirdInterval are read and written independently. A
		/// file with only SecondInterval leaves the other two null.
		/// </summary>
		[XmlAttribute("FirstInterval")]
		[DefaultValue(null)]
		public string FirstInterval
		{
			get
			{
				return this.firstInterval;
			}
			set
			{
				this.firstInterval = value;
			}
		}

		/// <summary>
		/// The digit in Ground1stTCC is legal in a C# identifier and in an XML name because neither
		/// starts with it. The attribute is written exactly as Ground1stTCC.
		/// </summary>
		[XmlAttribute("Ground1stTCC")]
		[DefaultValue(null)]
		public string Ground1stTCC
		{
			get
			{
				return this.ground1stTCC;
			}
			set
			{
				this.ground1stTCC = value;
			}
		}

		/// <summary>
		/// Slot numbers are part of the attribute name. For example, GroundAltTrip4 is read from
		/// and written to the attribute GroundAltTrip4, and no index value is stored.
		/// </summary>
		[XmlAttribute("GroundAltTrip1")]
		[DefaultValue(null)]
		public string GroundAltTrip1
		{
			get
			{
				// Returns null for any slot the source file did not mention, so a file giving only
				// slots 1 and 2 leaves slots 3 to 6 null.
				return this.groundAltTrip1;
			}
			set
			{
				this.groundAltTrip1 = value;
			}
		}

		[XmlAttribute("GroundAltTrip2")]
		[DefaultValue(null)]
		public string GroundAltTrip2
		{
			get
			{
				return this.groundAltTrip2;
			}
			set
			{
				this.groundAltTrip2 = value;
			}
		}

		[XmlAttribute("GroundAltTrip3")]
		[DefaultValue(null)]
		public string GroundAltTrip3
		{
			get
			{
				return this.groundAltTrip3;
			}
			set
			{
				this.groundAltTrip3 = value;
			}
		}

		[XmlAttribute("GroundAltTrip4")]
		[DefaultValue(null)]
		public string GroundAltTrip4
		{
			get
			{
				return this.groundAltTrip4;
			}
			set
			{
				this.groundAltTrip4 = value;
			}
		}

		[XmlAttribute("GroundAltTrip5")]
		[DefaultValue(null)]
		public string GroundAltTrip5
		{
			get
			{
				return this.groundAltTrip5;
			}
			set
			{
				this.groundAltTrip5 = value;
			}
		}

		[XmlAttribute("GroundAltTrip6")]
		[DefaultValue(null)]
		public string GroundAltTrip6
		{
			get
			{
				return this.groundAltTrip6;
			}
			set
			{
				this.groundAltTrip6 = value;
			}
		}

		/// <summary>
		/// A string, not a bool. The attribute text, such as "True" or "false", round-trips exactly
		/// as written, and this property does not interpret it.
		/// </summary>
		[XmlAttribute("GroundAltTripEnabled1")]
		[DefaultValue(null)]
		public string GroundAltTripEnabled1
		{
			get
			{
				return this.groundAltTripEnabled1;
			}
			set
			{
				this.groundAltTripEnabled1 = value;
			}
		}

		[XmlAttribute("GroundAltTripEnabled2")]
		[DefaultValue(null)]
		public string GroundAltTripEnabled2
		{
			get
			{
				return this.groundAltTripEnabled2;
			}
			set
			{
				this.groundAltTripEnabled2 = value;
			}
		}

		[XmlAttribute("GroundAltTripEnabled3")]
		[DefaultValue(null)]
		public string GroundAltTripEnabled3
		{
			get
			{
				return this.groundAltTripEnabled3;
			}
			set
			{
				this.groundAltTripEnabled3 = value;
			}
		}

		[XmlAttribute("GroundAltTripEnabled4")]
		[DefaultValue(null)]
		public string GroundAltTripEnabled4
		{
			get
			{
				return this.groundAltTripEnabled4;
			}
			set
			{
				this.groundAltTripEnabled4 = value;
			}
		}

		[XmlAttribute("GroundAltTripEnabled5")]
		[DefaultValue(null)]
		public string GroundAltTripEnabled5
		{
			get
			{
				return this.groundAltTripEnabled5;
			}
			set
			{
				this.groundAltTripEnabled5 = value;
			}
		}

		[XmlAttribute("GroundAltTripEnabled6")]
		[DefaultValue(null)]
		public string GroundAltTripEnabled6
		{
			get
			{
				return this.groundAltTripEnabled6;
			}
			set
			{
				this.groundAltTripEnabled6 = value;
			}
		}

		/// <summary>
		/// One unnumbered name field shared by the six AltTrip slots of the ground family. It is
		/// serialized as GroundAltTripName.
		/// </summary>
		[XmlAttribute("GroundAltTripName")]
		[DefaultValue(null)]
		public string GroundAltTripName
		{
			get
			{
				return this.groundAltTripName;
			}
			set
			{
				this.groundAltTripName = value;
			}
		}

		/// <summary>
		/// Only GroundConstantTimeAdder1 and 2 exist. An attribute such as GroundConstantTimeAdder3
		/// in a file has no matching property and is not stored.
		/// </summary>
		[XmlAttribute("GroundConstantTimeAdder1")]
		[DefaultValue(null)]
		public string GroundConstantTimeAdder1
		{
			get
			{
				return this.groundConstantTimeAdder1;
			}
			set
			{
				this.groundConstantTimeAdder1 = value;
			}
		}

		[XmlAttribute("GroundConstantTimeAdder2")]
		[DefaultValue(null)]
		public string GroundConstantTimeAdder2
		{
			get
			{
				return this.groundConstantTimeAdder2;
			}
			set
			{
				this.groundConstantTimeAdder2 = value;
			}
		}

		/// <summary>
		/// The CTA slots run 1 to 6 and are independent of the two ConstantTimeAdder properties
		/// just above.
		/// </summary>
		[XmlAttribute("GroundCTA1")]
		[DefaultValue(null)]
		public string GroundCTA1
		{
			get
			{
				return this.groundCTA1;
			}
			set
			{
				this.groundCTA1 = value;
			}
		}

		[XmlAttribute("GroundCTA2")]
		[DefaultValue(null)]
		public string GroundCTA2
		{
			get
			{
				return this.groundCTA2;
			}
			set
			{
				this.groundCTA2 = value;
			}
		}

		[XmlAttribute("GroundCTA3")]
		[DefaultValue(null)]
		public string GroundCTA3
		{
			get
			{
				return this.groundCTA3;
			}
			set
			{
				this.groundCTA3 = value;
			}
		}

		[XmlAttribute("GroundCTA4")]
		[DefaultValue(null)]
		public string GroundCTA4
		{
			get
			{
				return this.groundCTA4;
			}
			set
			{
				this.groundCTA4 = value;
			}
		}

		[XmlAttribute("GroundCTA5")]
		[DefaultValue(null)]
		public string GroundCTA5
		{
			get
			{
				return this.groundCTA5;
			}
			set
			{
				this.groundCTA5 = value;
			}
		}

		[XmlAttribute("GroundCTA6")]
		[DefaultValue(null)]
		public string GroundCTA6
		{
			get
			{
				return this.groundCTA6;
			}
			set
			{
				this.groundCTA6 = value;
			}
		}

		/// <summary>
		/// One of two CurrentMult slots, and each is written only when non-null.
		/// </summary>
		[XmlAttribute("GroundCurrentMult1")]
		[DefaultValue(null)]
		public string GroundCurrentMult1
		{
			get
			{
				return this.groundCurrentMult1;
			}
			set
			{
				this.groundCurrentMult1 = value;
			}
		}

		[XmlAttribute("GroundCurrentMult2")]
		[DefaultValue(null)]
		public string GroundCurrentMult2
		{
			get
			{
				return this.groundCurrentMult2;
			}
			set
			{
				this.groundCurrentMult2 = value;
			}
		}

		/// <summary>
		/// Curve type per slot, kept as text. No list of valid curve names is enforced here.
		/// </summary>
		[XmlAttribute("GroundCurveType1")]
		[DefaultValue(null)]
		public string GroundCurveType1
		{
			get
			{
				return this.groundCurveType1;
			}
			set
			{
				this.groundCurveType1 = value;
			}
		}

		[XmlAttribute("GroundCurveType2")]
		[DefaultValue(null)]
		public string GroundCurveType2
		{
			get
			{
				return this.groundCurveType2;
			}
			set
			{
				this.groundCurveType2 = value;
			}
		}

		[XmlAttribute("GroundCurveType3")]
		[DefaultValue(null)]
		public string GroundCurveType3
		{
			get
			{
				return this.groundCurveType3;
			}
			set
			{
				this.groundCurveType3 = value;
			}
		}

		[XmlAttribute("GroundCurveType4")]
		[DefaultValue(null)]
		public string GroundCurveType4
		{
			get
			{
				return this.groundCurveType4;
			}
			set
			{
				this.groundCurveType4 = value;
			}
		}

		[XmlAttribute("GroundCurveType5")]
		[DefaultValue(null)]
		public string GroundCurveType5
		{
			get
			{
				return this.groundCurveType5;
			}
			set
			{
				this.groundCurveType5 = value;
			}
		}

		[XmlAttribute("GroundCurveType6")]
		[DefaultValue(null)]
		public string GroundCurveType6
		{
			get
			{
				return this.groundCurveType6;
			}
			set
			{
				this.groundCurveType6 = value;
			}
		}

		/// <summary>
		/// Delay for one slot, serialized as GroundDelay1. Its companion GroundDelayRange1 comes
		/// after GroundDelayCurve.
		/// </summary>
		[XmlAttribute("GroundDelay1")]
		[DefaultValue(null)]
		public string GroundDelay1
		{
			get
			{
				return this.groundDelay1;
			}
			set
			{
				this.groundDelay1 = value;
			}
		}

		[XmlAttribute("GroundDelay2")]
		[DefaultValue(null)]
		public string GroundDelay2
		{
			get
			{
				return this.groundDelay2;
			}
			set
			{
				this.groundDelay2 = value;
			}
		}

		[XmlAttribute("GroundDelay3")]
		[DefaultValue(null)]
		public string GroundDelay3
		{
			get
			{
				return this.groundDelay3;
			}
			set
			{
				this.groundDelay3 = value;
			}
		}

		[XmlAttribute("GroundDelay4")]
		[DefaultValue(null)]
		public string GroundDelay4
		{
			get
			{
				return this.groundDelay4;
			}
			set
			{
				this.groundDelay4 = value;
			}
		}

		[XmlAttribute("GroundDelay5")]
		[DefaultValue(null)]
		public string GroundDelay5
		{
			get
			{
				return this.groundDelay5;
			}
			set
			{
				this.groundDelay5 = value;
			}
		}

		[XmlAttribute("GroundDelay6")]
		[DefaultValue(null)]
		public string GroundDelay6
		{
			get
			{
				return this.groundDelay6;
			}
			set
			{
				this.groundDelay6 = value;
			}
		}

		/// <summary>
		/// The single ground delay-curve value, with no slot number in its attribute name.
		/// </summary>
		[XmlAttribute("GroundDelayCurve")]
		[DefaultValue(null)]
		public string GroundDelayCurve
		{
			get
			{
				return this.groundDelayCurve;
			}
			set
			{
				this.groundDelayCurve = value;
			}
		}

		/// <summary>
		/// Slot n of DelayRange is written as GroundDelayRangen; slot 1 gives GroundDelayRange1.
		/// </summary>
		[XmlAttribute("GroundDelayRange1")]
		[DefaultValue(null)]
		public string GroundDelayRange1
		{
			get
			{
				return this.groundDelayRange1;
			}
			set
			{
				this.groundDelayRange1 = value;
			}
		}

		[XmlAttribute("GroundDelayRange2")]
		[DefaultValue(null)]
		public string GroundDelayRange2
		{
			get
			{
				return this.groundDelayRange2;
			}
			set
			{
				this.groundDelayRange2 = value;
			}
		}

		[XmlAttribute("GroundDelayRange3")]
		[DefaultValue(null)]
		public string GroundDelayRange3
		{
			get
			{
				return this.groundDelayRange3;
			}
			set
			{
				this.groundDelayRange3 = value;
			}
		}

		[XmlAttribute("GroundDelayRange4")]
		[DefaultValue(null)]
		public string GroundDelayRange4
		{
			get
			{
				return this.groundDelayRange4;
			}
			set
			{
				this.groundDelayRange4 = value;
			}
		}

		[XmlAttribute("GroundDelayRange5")]
		[DefaultValue(null)]
		public string GroundDelayRange5
		{
			get
			{
				return this.groundDelayRange5;
			}
			set
			{
				this.groundDelayRange5 = value;
			}
		}

		[XmlAttribute("GroundDelayRange6")]
		[DefaultValue(null)]
		public string GroundDelayRange6
		{
			get
			{
				return this.groundDelayRange6;
			}
			set
			{
				this.groundDelayRange6 = value;
			}
		}

		/// <summary>
		/// First of six HC slots in the ground family.
		/// </summary>
		[XmlAttribute("GroundHC1")]
		[DefaultValue(null)]
		public string GroundHC1
		{
			get
			{
				return this.groundHC1;
			}
			set
			{
				this.groundHC1 = value;
			}
		}

		[XmlAttribute("GroundHC2")]
		[DefaultValue(null)]
		public string GroundHC2
		{
			get
			{
				return this.groundHC2;
			}
			set
			{
				this.groundHC2 = value;
			}
		}

		[XmlAttribute("GroundHC3")]
		[DefaultValue(null)]
		public string GroundHC3
		{
			get
			{
				return this.groundHC3;
			}
			set
			{
				this.groundHC3 = value;
			}
		}

		[XmlAttribute("GroundHC4")]
		[DefaultValue(null)]
		public string GroundHC4
		{
			get
			{
				return this.groundHC4;
			}
			set
			{
				this.groundHC4 = value;
			}
		}

		[XmlAttribute("GroundHC5")]
		[DefaultValue(null)]
		public string GroundHC5
		{
			get
			{
				return this.groundHC5;
			}
			set
			{
				this.groundHC5 = value;
			}
		}

		[XmlAttribute("GroundHC6")]
		[DefaultValue(null)]
		public string GroundHC6
		{
			get
			{
				return this.groundHC6;
			}
			set
			{
				this.groundHC6 = value;
			}
		}

		/// <summary>
		/// Unnumbered and serialized as GroundHCLockout. It is independent of GroundLockout and
		/// GroundTripLockout.
		/// </summary>
		[XmlAttribute("GroundHCLockout")]
		[DefaultValue(null)]
		public string GroundHCLockout
		{
			get
			{
				return this.groundHCLockout;
			}
			set
			{
				this.groundHCLockout = value;
			}
		}

		/// <summary>
		/// HCTrip slot 1. HCTripAmps1 and HCTripRange1 share the number only by naming.
		/// </summary>
		[XmlAttribute("GroundHCTrip1")]
		[DefaultValue(null)]
		public string GroundHCTrip1
		{
			get
			{
				return this.groundHCTrip1;
			}
			set
			{
				this.groundHCTrip1 = value;
			}
		}

		[XmlAttribute("GroundHCTrip2")]
		[DefaultValue(null)]
		public string GroundHCTrip2
		{
			get
			{
				return this.groundHCTrip2;
			}
			set
			{
				this.groundHCTrip2 = value;
			}
		}

		[XmlAttribute("GroundHCTrip3")]
		[DefaultValue(null)]
		public string GroundHCTrip3
		{
			get
			{
				return this.groundHCTrip3;
			}
			set
			{
				this.groundHCTrip3 = value;
			}
		}

		[XmlAttribute("GroundHCTrip4")]
		[DefaultValue(null)]
		public string GroundHCTrip4
		{
			get
			{
				return this.groundHCTrip4;
			}
			set
			{
				this.groundHCTrip4 = value;
			}
		}

		[XmlAttribute("GroundHCTrip5")]
		[DefaultValue(null)]
		public string GroundHCTrip5
		{
			get
			{
				return this.groundHCTrip5;
			}
			set
			{
				this.groundHCTrip5 = value;
			}
		}

		[XmlAttribute("GroundHCTrip6")]
		[DefaultValue(null)]
		public string GroundHCTrip6
		{
			get
			{
				return this.groundHCTrip6;
			}
			set
			{
				this.groundHCTrip6 = value;
			}
		}

		/// <summary>
		/// Text, so "600" and "600.0" round-trip as different strings even if they mean the same
		/// current.
		/// </summary>
		[XmlAttribute("GroundHCTripAmps1")]
		[DefaultValue(null)]
		public string GroundHCTripAmps1
		{
			get
			{
				return this.groundHCTripAmps1;
			}
			set
			{
				this.groundHCTripAmps1 = value;
			}
		}

		[XmlAttribute("GroundHCTripAmps2")]
		[DefaultValue(null)]
		public string GroundHCTripAmps2
		{
			get
			{
				return this.groundHCTripAmps2;
			}
			set
			{
				this.groundHCTripAmps2 = value;
			}
		}

		[XmlAttribute("GroundHCTripAmps3")]
		[DefaultValue(null)]
		public string GroundHCTripAmps3
		{
			get
			{
				return this.groundHCTripAmps3;
			}
			set
			{
				this.groundHCTripAmps3 = value;
			}
		}

		[XmlAttribute("GroundHCTripAmps4")]
		[DefaultValue(null)]
		public string GroundHCTripAmps4
		{
			get
			{
				return this.groundHCTripAmps4;
			}
			set
			{
				this.groundHCTripAmps4 = value;
			}
		}

		[XmlAttribute("GroundHCTripAmps5")]
		[DefaultValue(null)]
		public string GroundHCTripAmps5
		{
			get
			{
				return this.groundHCTripAmps5;
			}
			set
			{
				this.groundHCTripAmps5 = value;
			}
		}

		[XmlAttribute("GroundHCTripAmps6")]
		[DefaultValue(null)]
		public string GroundHCTripAmps6
		{
			get
			{
				return this.groundHCTripAmps6;
			}
			set
			{
				this.groundHCTripAmps6 = value;
			}
		}

		/// <summary>
		/// HCTripRange slot 1 of 6 in the ground family.
		/// </summary>
		[XmlAttribute("GroundHCTripRange1")]
		[DefaultValue(null)]
		public string GroundHCTripRange1
		{
			get
			{
				return this.groundHCTripRange1;
			}
			set
			{
				this.groundHCTripRange1 = value;
			}
		}

		[XmlAttribute("GroundHCTripRange2")]
		[DefaultValue(null)]
		public string GroundHCTripRange2
		{
			get
			{
				return this.groundHCTripRange2;
			}
			set
			{
				this.groundHCTripRange2 = value;
			}
		}

		[XmlAttribute("GroundHCTripRange3")]
		[DefaultValue(null)]
		public string GroundHCTripRange3
		{
			get
			{
				return this.groundHCTripRange3;
			}
			set
			{
				this.groundHCTripRange3 = value;
			}
		}

		[XmlAttribute("GroundHCTripRange4")]
		[DefaultValue(null)]
		public string GroundHCTripRange4
		{
			get
			{
				return this.groundHCTripRange4;
			}
			set
			{
				this.groundHCTripRange4 = value;
			}
		}

		[XmlAttribute("GroundHCTripRange5")]
		[DefaultValue(null)]
		public string GroundHCTripRange5
		{
			get
			{
				return this.groundHCTripRange5;
			}
			set
			{
				this.groundHCTripRange5 = value;
			}
		}

		[XmlAttribute("GroundHCTripRange6")]
		[DefaultValue(null)]
		public string GroundHCTripRange6
		{
			get
			{
				return this.groundHCTripRange6;
			}
			set
			{
				this.groundHCTripRange6 = value;
			}
		}

		/// <summary>
		/// One of three unnumbered ground lockout attributes, with GroundLockoutTrip and
		/// GroundLockoutTripRange right after it.
		/// </summary>
		[XmlAttribute("GroundLockout")]
		[DefaultValue(null)]
		public string GroundLockout
		{
			get
			{
				return this.groundLockout;
			}
			set
			{
				this.groundLockout = value;
			}
		}

		[XmlAttribute("GroundLockoutTrip")]
		[DefaultValue(null)]
		public string GroundLockoutTrip
		{
			get
			{
				return this.groundLockoutTrip;
			}
			set
			{
				this.groundLockoutTrip = value;
			}
		}

		[XmlAttribute("GroundLockoutTripRange")]
		[DefaultValue(null)]
		public string GroundLockoutTripRange
		{
			get
			{
				return this.groundLockoutTripRange;
			}
			set
			{
				this.groundLockoutTripRange = value;
			}
		}

		/// <summary>
		/// MRT slot 1. A file that omits GroundMRT1 leaves the property null rather than empty.
		/// </summary>
		[XmlAttribute("GroundMRT1")]
		[DefaultValue(null)]
		public string GroundMRT1
		{
			get
			{
				return this.groundMRT1;
			}
			set
			{
				this.groundMRT1 = value;
			}
		}

		[XmlAttribute("GroundMRT2")]
		[DefaultValue(null)]
		public string GroundMRT2
		{
			get
			{
				return this.groundMRT2;
			}
			set
			{
				this.groundMRT2 = value;
			}
		}

		[XmlAttribute("GroundMRT3")]
		[DefaultValue(null)]
		public string GroundMRT3
		{
			get
			{
				return this.groundMRT3;
			}
			set
			{
				this.groundMRT3 = value;
			}
		}

		[XmlAttribute("GroundMRT4")]
		[DefaultValue(null)]
		public string GroundMRT4
		{
			get
			{
				return this.groundMRT4;
			}
			set
			{
				this.groundMRT4 = value;
			}
		}

		[XmlAttribute("GroundMRT5")]
		[DefaultValue(null)]
		public string GroundMRT5
		{
			get
			{
				return this.groundMRT5;
			}
			set
			{
				this.groundMRT5 = value;
			}
		}

		[XmlAttribute("GroundMRT6")]
		[DefaultValue(null)]
		public string GroundMRT6
		{
			get
			{
				return this.groundMRT6;
			}
			set
			{
				this.groundMRT6 = value;
			}
		}

		/// <summary>
		/// Written as GroundOvercurrent1 with a lowercase c. An attribute spelled
		/// GroundOverCurrent1 would not match and would be left unread.
		/// </summary>
		[XmlAttribute("GroundOvercurrent1")]
		[DefaultValue(null)]
		public string GroundOvercurrent1
		{
			get
			{
				return this.groundOvercurrent1;
			}
			set
			{
				this.groundOvercurrent1 = value;
			}
		}

		[XmlAttribute("GroundOvercurrent2")]
		[DefaultValue(null)]
		public string GroundOvercurrent2
		{
			get
			{
				return this.groundOvercurrent2;
			}
			set
			{
				this.groundOvercurrent2 = value;
			}
		}

		[XmlAttribute("GroundOvercurrent3")]
		[DefaultValue(null)]
		public string GroundOvercurrent3
		{
			get
			{
				return this.groundOvercurrent3;
			}
			set
			{
				this.groundOvercurrent3 = value;
			}
		}

		[XmlAttribute("GroundOvercurrent4")]
		[DefaultValue(null)]
		public string GroundOvercurrent4
		{
			get
			{
				return this.groundOvercurrent4;
			}
			set
			{
				this.groundOvercurrent4 = value;
			}
		}

		[XmlAttribute("GroundOvercurrent5")]
		[DefaultValue(null)]
		public string GroundOvercurrent5
		{
			get
			{
				return this.groundOvercurrent5;
			}
			set
			{
				this.groundOvercurrent5 = value;
			}
		}

		[XmlAttribute("GroundOvercurrent6")]
		[DefaultValue(null)]
		public string GroundOvercurrent6
		{
			get
			{
				return this.groundOvercurrent6;
			}
			set
			{
				this.groundOvercurrent6 = value;
			}
		}

		/// <summary>
		/// TCCModifier slot 1 of 6 in the ground family.
		/// </summary>
		[XmlAttribute("GroundTCCModifier1")]
		[DefaultValue(null)]
		public string GroundTCCModifier1
		{
			get
			{
				return this.groundTCCModifier1;
			}
			set
			{
				this.groundTCCModifier1 = value;
			}
		}

		[XmlAttribute("GroundTCCModifier2")]
		[DefaultValue(null)]
		public string GroundTCCModifier2
		{
			get
			{
				return this.groundTCCModifier2;
			}
			set
			{
				this.groundTCCModifier2 = value;
			}
		}

		[XmlAttribute("GroundTCCModifier3")]
		[DefaultValue(null)]
		public string GroundTCCModifier3
		{
			get
			{
				return this.groundTCCModifier3;
			}
			set
			{
				this.groundTCCModifier3 = value;
			}
		}

		[XmlAttribute("GroundTCCModifier4")]
		[DefaultValue(null)]
		public string GroundTCCModifier4
		{
			get
			{
				return this.groundTCCModifier4;
			}
			set
			{
				this.groundTCCModifier4 = value;
			}
		}

		[XmlAttribute("GroundTCCModifier5")]
		[DefaultValue(null)]
		public string GroundTCCModifier5
		{
			get
			{
				return this.groundTCCModifier5;
			}
			set
			{
				this.groundTCCModifier5 = value;
			}
		}

		[XmlAttribute("GroundTCCModifier6")]
		[DefaultValue(null)]
		public string GroundTCCModifier6
		{
			get
			{
				return this.groundTCCModifier6;
			}
			set
			{
				this.groundTCCModifier6 = value;
			}
		}

		/// <summary>
		/// TimeMult has two slots in the ground and phase families and none in the senGround
		/// family.
		/// </summary>
		[XmlAttribute("GroundTimeMult1")]
		[DefaultValue(null)]
		public string GroundTimeMult1
		{
			get
			{
				return this.groundTimeMult1;
			}
			set
			{
				this.groundTimeMult1 = value;
			}
		}

		[XmlAttribute("GroundTimeMult2")]
		[DefaultValue(null)]
		public string GroundTimeMult2
		{
			get
			{
				return this.groundTimeMult2;
			}
			set
			{
				this.groundTimeMult2 = value;
			}
		}

		/// <summary>
		/// TmDial slot 1. TimeMult and TmDial are separate kinds with separate attributes.
		/// </summary>
		[XmlAttribute("GroundTmDial1")]
		[DefaultValue(null)]
		public string GroundTmDial1
		{
			get
			{
				return this.groundTmDial1;
			}
			set
			{
				this.groundTmDial1 = value;
			}
		}

		[XmlAttribute("GroundTmDial2")]
		[DefaultValue(null)]
		public string GroundTmDial2
		{
			get
			{
				return this.groundTmDial2;
			}
			set
			{
				this.groundTmDial2 = value;
			}
		}

		[XmlAttribute("GroundTmDial3")]
		[DefaultValue(null)]
		public string GroundTmDial3
		{
			get
			{
				return this.groundTmDial3;
			}
			set
			{
				this.groundTmDial3 = value;
			}
		}

		[XmlAttribute("GroundTmDial4")]
		[DefaultValue(null)]
		public string GroundTmDial4
		{
			get
			{
				return this.groundTmDial4;
			}
			set
			{
				this.groundTmDial4 = value;
			}
		}

		[XmlAttribute("GroundTmDial5")]
		[DefaultValue(null)]
		public string GroundTmDial5
		{
			get
			{
				return this.groundTmDial5;
			}
			set
			{
				this.groundTmDial5 = value;
			}
		}

		[XmlAttribute("GroundTmDial6")]
		[DefaultValue(null)]
		public string GroundTmDial6
		{
			get
			{
				return this.groundTmDial6;
			}
			set
			{
				this.groundTmDial6 = value;
			}
		}

		/// <summary>
		/// Trip slot 1 of 6. TripAmps, TripOperation and TripRange follow with matching slot
		/// numbers.
		/// </summary>
		[XmlAttribute("GroundTrip1")]
		[DefaultValue(null)]
		public string GroundTrip1
		{
			get
			{
				return this.groundTrip1;
			}
			set
			{
				this.groundTrip1 = value;
			}
		}

		[XmlAttribute("GroundTrip2")]
		[DefaultValue(null)]
		public string GroundTrip2
		{
			get
			{
				return this.groundTrip2;
			}
			set
			{
				this.groundTrip2 = value;
			}
		}

		[XmlAttribute("GroundTrip3")]
		[DefaultValue(null)]
		public string GroundTrip3
		{
			get
			{
				return this.groundTrip3;
			}
			set
			{
				this.groundTrip3 = value;
			}
		}

		[XmlAttribute("GroundTrip4")]
		[DefaultValue(null)]
		public string GroundTrip4
		{
			get
			{
				return this.groundTrip4;
			}
			set
			{
				this.groundTrip4 = value;
			}
		}

		[XmlAttribute("GroundTrip5")]
		[DefaultValue(null)]
		public string GroundTrip5
		{
			get
			{
				return this.groundTrip5;
			}
			set
			{
				this.groundTrip5 = value;
			}
		}

		[XmlAttribute("GroundTrip6")]
		[DefaultValue(null)]
		public string GroundTrip6
		{
			get
			{
				return this.groundTrip6;
			}
			set
			{
				this.groundTrip6 = value;
			}
		}

		/// <summary>
		/// TripAmps slot 1, text like every other current value in the protection families.
		/// </summary>
		[XmlAttribute("GroundTripAmps1")]
		[DefaultValue(null)]
		public string GroundTripAmps1
		{
			get
			{
				return this.groundTripAmps1;
			}
			set
			{
				this.groundTripAmps1 = value;
			}
		}

		[XmlAttribute("GroundTripAmps2")]
		[DefaultValue(null)]
		public string GroundTripAmps2
		{
			get
			{
				return this.groundTripAmps2;
			}
			set
			{
				this.groundTripAmps2 = value;
			}
		}

		[XmlAttribute("GroundTripAmps3")]
		[DefaultValue(null)]
		public string GroundTripAmps3
		{
			get
			{
				return this.groundTripAmps3;
			}
			set
			{
				this.groundTripAmps3 = value;
			}
		}

		[XmlAttribute("GroundTripAmps4")]
		[DefaultValue(null)]
		public string GroundTripAmps4
		{
			get
			{
				return this.groundTripAmps4;
			}
			set
			{
				this.groundTripAmps4 = value;
			}
		}

		[XmlAttribute("GroundTripAmps5")]
		[DefaultValue(null)]
		public string GroundTripAmps5
		{
			get
			{
				return this.groundTripAmps5;
			}
			set
			{
				this.groundTripAmps5 = value;
			}
		}

		[XmlAttribute("GroundTripAmps6")]
		[DefaultValue(null)]
		public string GroundTripAmps6
		{
			get
			{
				return this.groundTripAmps6;
			}
			set
			{
				this.groundTripAmps6 = value;
			}
		}

		/// <summary>
		/// Serialized as GroundTripLockout, which is a different attribute from GroundLockoutTrip.
		/// </summary>
		[XmlAttribute("GroundTripLockout")]
		[DefaultValue(null)]
		public string GroundTripLockout
		{
			get
			{
				return this.groundTripLockout;
			}
			set
			{
				this.groundTripLockout = value;
			}
		}

		/// <summary>
		/// Unnumbered name field for the ground trip slots, next to GroundAltTripName for the
		/// AltTrip slots.
		/// </summary>
		[XmlAttribute("GroundTripName")]
		[DefaultValue(null)]
		public string GroundTripName
		{
			get
			{
				return this.groundTripName;
			}
			set
			{
				this.groundTripName = value;
			}
		}

		/// <summary>
		/// TripOperation slot 1, stored as text without any check against a set of operation names.
		/// </summary>
		[XmlAttribute("GroundTripOperation1")]
		[DefaultValue(null)]
		public string GroundTripOperation1
		{
			get
			{
				return this.groundTripOperation1;
			}
			set
			{
				this.groundTripOperation1 = value;
			}
		}

		[XmlAttribute("GroundTripOperation2")]
		[DefaultValue(null)]
		public string GroundTripOperation2
		{
			get
			{
				return this.groundTripOperation2;
			}
			set
			{
				this.groundTripOperation2 = value;
			}
		}

		[XmlAttribute("GroundTripOperation3")]
		[DefaultValue(null)]
		public string GroundTripOperation3
		{
			get
			{
				return this.groundTripOperation3;
			}
			set
			{
				this.groundTripOperation3 = value;
			}
		}

		[XmlAttribute("GroundTripOperation4")]
		[DefaultValue(null)]
		public string GroundTripOperation4
		{
			get
			{
				return this.groundTripOperation4;
			}
			set
			{
				this.groundTripOperation4 = value;
			}
		}

		[XmlAttribute("GroundTripOperation5")]
		[DefaultValue(null)]
		public string GroundTripOperation5
		{
			get
			{
				return this.groundTripOperation5;
			}
			set
			{
				this.groundTripOperation5 = value;
			}
		}

		[XmlAttribute("GroundTripOperation6")]
		[DefaultValue(null)]
		public string GroundTripOperation6
		{
			get
			{
				return this.groundTripOperation6;
			}
			set
			{
				this.groundTripOperation6 = value;
			}
		}

		/// <summary>
		/// TripRange slot 1 of 6 in the ground family.
		/// </summary>
		[XmlAttribute("GroundTripRange1")]
		[DefaultValue(null)]
		public string GroundTripRange1
		{
			get
			{
				return this.groundTripRange1;
			}
			set
			{
				this.groundTripRange1 = value;
			}
		}

		[XmlAttribute("GroundTripRange2")]
		[DefaultValue(null)]
		public string GroundTripRange2
		{
			get
			{
				return this.groundTripRange2;
			}
			set
			{
				this.groundTripRange2 = value;
			}
		}

		[XmlAttribute("GroundTripRange3")]
		[DefaultValue(null)]
		public string GroundTripRange3
		{
			get
			{
				return this.groundTripRange3;
			}
			set
			{
				this.groundTripRange3 = value;
			}
		}

		[XmlAttribute("GroundTripRange4")]
		[DefaultValue(null)]
		public string GroundTripRange4
		{
			get
			{
				return this.groundTripRange4;
			}
			set
			{
				this.groundTripRange4 = value;
			}
		}

		[XmlAttribute("GroundTripRange5")]
		[DefaultValue(null)]
		public string GroundTripRange5
		{
			get
			{
				return this.groundTripRange5;
			}
			set
			{
				this.groundTripRange5 = value;
			}
		}

		[XmlAttribute("GroundTripRange6")]
		[DefaultValue(null)]
		public string GroundTripRange6
		{
			get
			{
				return this.groundTripRange6;
			}
			set
			{
				this.groundTripRange6 = value;
			}
		}

		/// <summary>
		/// First VSM slot of the ground family.
		/// </summary>
		[XmlAttribute("GroundVSM1")]
		[DefaultValue(null)]
		public string GroundVSM1
		{
			get
			{
				return this.groundVSM1;
			}
			set
			{
				this.groundVSM1 = value;
			}
		}

		[XmlAttribute("GroundVSM2")]
		[DefaultValue(null)]
		public string GroundVSM2
		{
			get
			{
				return this.groundVSM2;
			}
			set
			{
				this.groundVSM2 = value;
			}
		}

		[XmlAttribute("GroundVSM3")]
		[DefaultValue(null)]
		public string GroundVSM3
		{
			get
			{
				return this.groundVSM3;
			}
			set
			{
				this.groundVSM3 = value;
			}
		}

		[XmlAttribute("GroundVSM4")]
		[DefaultValue(null)]
		public string GroundVSM4
		{
			get
			{
				return this.groundVSM4;
			}
			set
			{
				this.groundVSM4 = value;
			}
		}

		[XmlAttribute("GroundVSM5")]
		[DefaultValue(null)]
		public string GroundVSM5
		{
			get
			{
				return this.groundVSM5;
			}
			set
			{
				this.groundVSM5 = value;
			}
		}

		/// <summary>
		/// The last ground property; slot 6 is the highest number any kind in this class uses.
		/// </summary>
		[XmlAttribute("GroundVSM6")]
		[DefaultValue(null)]
		public string GroundVSM6
		{
			get
			{
				return this.groundVSM6;
			}
			set
			{
				this.groundVSM6 = value;
			}
		}

		/// <summary>
		/// Lowercase XML name iecBIL with a kV unit tag, matching AnsiBIL's shape. The two values
		/// are independent.
		/// </summary>
		[XmlAttribute("iecBIL")]
		[NorritixVoltageUnit("kV")]
		[DefaultValue(null)]
		public string IecBIL
		{
			get
			{
				return this.iecBIL;
			}
			set
			{
				this.iecBIL = value;
			}
		}

		/// <summary>
		/// IecBreakTime is its own attribute. It is not derived from AnsiInterruptTime.
		/// </summary>
		[XmlAttribute("iecBreakTime")]
		[DefaultValue(null)]
		public string IecBreakTime
		{
			get
			{
				return this.iecBreakTime;
			}
			set
			{
				this.iecBreakTime = value;
			}
		}

		/// <summary>
		/// Serialized as iecMinDelay, text with no unit tag.
		/// </summary>
		[XmlAttribute("iecMinDelay")]
		[DefaultValue(null)]
		public string IecMinDelay
		{
			get
			{
				return this.iecMinDelay;
			}
			set
			{
				this.iecMinDelay = value;
			}
		}

		/// <summary>
		/// IecMinOpenTime is the IEC counterpart to AnsiOpenTime. Each attribute is read
		/// separately.
		/// </summary>
		[XmlAttribute("iecMinOpenTime")]
		[DefaultValue(null)]
		public string IecMinOpenTime
		{
			get
			{
				return this.iecMinOpenTime;
			}
			set
			{
				this.iecMinOpenTime = value;
			}
		}

		/// <summary>
		/// Tagged kA. XmlSerializer writes only the text, so "25" appears as iecPeak="25" with no
		/// unit in the XML.
		/// </summary>
		[XmlAttribute("iecPeak")]
		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		public string IecPeak
		{
			get
			{
				return this.iecPeak;
			}
			set
			{
				this.iecPeak = value;
			}
		}

		/// <summary>
		/// Tagged kA like AnsiShortTimekA. The two are separate attributes.
		/// </summary>
		[XmlAttribute("iecShortTimekA")]
		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		public string IecShortTimekA
		{
			get
			{
				return this.iecShortTimekA;
			}
			set
			{
				this.iecShortTimekA = value;
			}
		}

		/// <summary>
		/// iecTkr, with a lowercase i in the XML, is distinct from IECTk further down.
		/// </summary>
		[XmlAttribute("iecTkr")]
		[DefaultValue(null)]
		public string IecTkr
		{
			get
			{
				return this.iecTkr;
			}
			set
			{
				this.iecTkr = value;
			}
		}

		/// <summary>
		/// Attribute InstDelay with a capital I, separate from ansiInstDelay. Setting one leaves
		/// the other untouched.
		/// </summary>
		[XmlAttribute("InstDelay")]
		[DefaultValue(null)]
		public string InstDelay
		{
			get
			{
				return this.instDelay;
			}
			set
			{
				this.instDelay = value;
			}
		}

		/// <summary>
		/// LinkTOCHC slot 1. Like the other unprefixed slot kinds, it is shared rather than split
		/// by family.
		/// </summary>
		[XmlAttribute("LinkTOCHC1")]
		[DefaultValue(null)]
		public string LinkTOCHC1
		{
			get
			{
				return this.linkTOCHC1;
			}
			set
			{
				this.linkTOCHC1 = value;
			}
		}

		[XmlAttribute("LinkTOCHC2")]
		[DefaultValue(null)]
		public string LinkTOCHC2
		{
			get
			{
				return this.linkTOCHC2;
			}
			set
			{
				this.linkTOCHC2 = value;
			}
		}

		[XmlAttribute("LinkTOCHC3")]
		[DefaultValue(null)]
		public string LinkTOCHC3
		{
			get
			{
				return this.linkTOCHC3;
			}
			set
			{
				this.linkTOCHC3 = value;
			}
		}

		[XmlAttribute("LinkTOCHC4")]
		[DefaultValue(null)]
		public string LinkTOCHC4
		{
			get
			{
				return this.linkTOCHC4;
			}
			set
			{
				this.linkTOCHC4 = value;
			}
		}

		[XmlAttribute("LinkTOCHC5")]
		[DefaultValue(null)]
		public string LinkTOCHC5
		{
			get
			{
				return this.linkTOCHC5;
			}
			set
			{
				this.linkTOCHC5 = value;
			}
		}

		[XmlAttribute("LinkTOCHC6")]
		[DefaultValue(null)]
		public string LinkTOCHC6
		{
			get
			{
				return this.linkTOCHC6;
			}
			set
			{
				this.linkTOCHC6 = value;
			}
		}

		/// <summary>
		/// Serialized as LoadSide. SourceSide is its counterpart in the S section.
		/// </summary>
		[XmlAttribute("LoadSide")]
		[DefaultValue(null)]
		public string LoadSide
		{
			get
			{
				return this.loadSide;
			}
			set
			{
				this.loadSide = value;
			}
		}

		/// <summary>
		/// Free-text notes. The XML writer escapes markup characters in the attribute value, so
		/// text containing &amp; or &lt; round-trips intact.
		/// </summary>
		[XmlAttribute("Notes")]
		[DefaultValue(null)]
		public string Notes
		{
			get
			{
				// Returns exactly the text that was read or assigned. No trimming happens on the
				// way out either.
				return this.notes;
			}
			set
			{
				this.notes = value;
			}
		}

		/// <summary>
		/// Start of the phase properties, serialized as Phase-prefixed attributes in the same order
		/// as the ground ones.
		/// </summary>
		[XmlAttribute("Phase1stTCC")]
		[DefaultValue(null)]
		public string Phase1stTCC
		{
			get
			{
				return this.phase1stTCC;
			}
			set
			{
				this.phase1stTCC = value;
			}
		}

		/// <summary>
		/// PhaseAltTrip slot 1. Slot n maps to attribute PhaseAltTripn.
		/// </summary>
		[XmlAttribute("PhaseAltTrip1")]
		[DefaultValue(null)]
		public string PhaseAltTrip1
		{
			get
			{
				return this.phaseAltTrip1;
			}
			set
			{
				this.phaseAltTrip1 = value;
			}
		}

		[XmlAttribute("PhaseAltTrip2")]
		[DefaultValue(null)]
		public string PhaseAltTrip2
		{
			get
			{
				return this.phaseAltTrip2;
			}
			set
			{
				this.phaseAltTrip2 = value;
			}
		}

		[XmlAttribute("PhaseAltTrip3")]
		[DefaultValue(null)]
		public string PhaseAltTrip3
		{
			get
			{
				return this.phaseAltTrip3;
			}
			set
			{
				this.phaseAltTrip3 = value;
			}
		}

		[XmlAttribute("PhaseAltTrip4")]
		[DefaultValue(null)]
		public string PhaseAltTrip4
		{
			get
			{
				return this.phaseAltTrip4;
			}
			set
			{
				this.phaseAltTrip4 = value;
			}
		}

		[XmlAttribute("PhaseAltTrip5")]
		[DefaultValue(null)]
		public string PhaseAltTrip5
		{
			get
			{
				return this.phaseAltTrip5;
			}
			set
			{
				this.phaseAltTrip5 = value;
			}
		}

		[XmlAttribute("PhaseAltTrip6")]
		[DefaultValue(null)]
		public string PhaseAltTrip6
		{
			get
			{
				return this.phaseAltTrip6;
			}
			set
			{
				this.phaseAltTrip6 = value;
			}
		}

		/// <summary>
		/// The phase AltTripEnabled slots are strings, like the ground ones. No bool conversion is
		/// applied.
		/// </summary>
		[XmlAttribute("PhaseAltTripEnabled1")]
		[DefaultValue(null)]
		public string PhaseAltTripEnabled1
		{
			get
			{
				return this.phaseAltTripEnabled1;
			}
			set
			{
				this.phaseAltTripEnabled1 = value;
			}
		}

		[XmlAttribute("PhaseAltTripEnabled2")]
		[DefaultValue(null)]
		public string PhaseAltTripEnabled2
		{
			get
			{
				return this.phaseAltTripEnabled2;
			}
			set
			{
				this.phaseAltTripEnabled2 = value;
			}
		}

		[XmlAttribute("PhaseAltTripEnabled3")]
		[DefaultValue(null)]
		public string PhaseAltTripEnabled3
		{
			get
			{
				return this.phaseAltTripEnabled3;
			}
			set
			{
				this.phaseAltTripEnabled3 = value;
			}
		}

		[XmlAttribute("PhaseAltTripEnabled4")]
		[DefaultValue(null)]
		public string PhaseAltTripEnabled4
		{
			get
			{
				return this.phaseAltTripEnabled4;
			}
			set
			{
				this.phaseAltTripEnabled4 = value;
			}
		}

		[XmlAttribute("PhaseAltTripEnabled5")]
		[DefaultValue(null)]
		public string PhaseAltTripEnabled5
		{
			get
			{
				return this.phaseAltTripEnabled5;
			}
			set
			{
				this.phaseAltTripEnabled5 = value;
			}
		}

		[XmlAttribute("PhaseAltTripEnabled6")]
		[DefaultValue(null)]
		public string PhaseAltTripEnabled6
		{
			get
			{
				return this.phaseAltTripEnabled6;
			}
			set
			{
				this.phaseAltTripEnabled6 = value;
			}
		}

		[XmlAttribute("PhaseAltTripName")]
		[DefaultValue(null)]
		public string PhaseAltTripName
		{
			get
			{
				return this.phaseAltTripName;
			}
			set
			{
				this.phaseAltTripName = value;
			}
		}

		/// <summary>
		/// One of two phase ConstantTimeAdder slots. There is no PhaseConstantTimeAdder3.
		/// </summary>
		[XmlAttribute("PhaseConstantTimeAdder1")]
		[DefaultValue(null)]
		public string PhaseConstantTimeAdder1
		{
			get
			{
				return this.phaseConstantTimeAdder1;
			}
			set
			{
				this.phaseConstantTimeAdder1 = value;
			}
		}

		[XmlAttribute("PhaseConstantTimeAdder2")]
		[DefaultValue(null)]
		public string PhaseConstantTimeAdder2
		{
			get
			{
				return this.phaseConstantTimeAdder2;
			}
			set
			{
				this.phaseConstantTimeAdder2 = value;
			}
		}

		/// <summary>
		/// PhaseCTA slot 1 of 6, independent of the ConstantTimeAdder pair above.
		/// </summary>
		[XmlAttribute("PhaseCTA1")]
		[DefaultValue(null)]
		public string PhaseCTA1
		{
			get
			{
				return this.phaseCTA1;
			}
			set
			{
				this.phaseCTA1 = value;
			}
		}

		[XmlAttribute("PhaseCTA2")]
		[DefaultValue(null)]
		public string PhaseCTA2
		{
			get
			{
				return this.phaseCTA2;
			}
			set
			{
				this.phaseCTA2 = value;
			}
		}

		[XmlAttribute("PhaseCTA3")]
		[DefaultValue(null)]
		public string PhaseCTA3
		{
			get
			{
				return this.phaseCTA3;
			}
			set
			{
				this.phaseCTA3 = value;
			}
		}

		[XmlAttribute("PhaseCTA4")]
		[DefaultValue(null)]
		public string PhaseCTA4
		{
			get
			{
				return this.phaseCTA4;
			}
			set
			{
				this.phaseCTA4 = value;
			}
		}

		[XmlAttribute("PhaseCTA5")]
		[DefaultValue(null)]
		public string PhaseCTA5
		{
			get
			{
				return this.phaseCTA5;
			}
			set
			{
				this.phaseCTA5 = value;
			}
		}

		[XmlAttribute("PhaseCTA6")]
		[DefaultValue(null)]
		public string PhaseCTA6
		{
			get
			{
				return this.phaseCTA6;
			}
			set
			{
				this.phaseCTA6 = value;
			}
		}

		/// <summary>
		/// One of two phase CurrentMult slots, matching the ground layout.
		/// </summary>
		[XmlAttribute("PhaseCurrentMult1")]
		[DefaultValue(null)]
		public string PhaseCurrentMult1
		{
			get
			{
				return this.phaseCurrentMult1;
			}
			set
			{
				this.phaseCurrentMult1 = value;
			}
		}

		[XmlAttribute("PhaseCurrentMult2")]
		[DefaultValue(null)]
		public string PhaseCurrentMult2
		{
			get
			{
				return this.phaseCurrentMult2;
			}
			set
			{
				this.phaseCurrentMult2 = value;
			}
		}

		/// <summary>
		/// Phase curve type for slot 1, stored as text.
		/// </summary>
		[XmlAttribute("PhaseCurveType1")]
		[DefaultValue(null)]
		public string PhaseCurveType1
		{
			get
			{
				return this.phaseCurveType1;
			}
			set
			{
				this.phaseCurveType1 = value;
			}
		}

		[XmlAttribute("PhaseCurveType2")]
		[DefaultValue(null)]
		public string PhaseCurveType2
		{
			get
			{
				return this.phaseCurveType2;
			}
			set
			{
				this.phaseCurveType2 = value;
			}
		}

		[XmlAttribute("PhaseCurveType3")]
		[DefaultValue(null)]
		public string PhaseCurveType3
		{
			get
			{
				return this.phaseCurveType3;
			}
			set
			{
				this.phaseCurveType3 = value;
			}
		}

		[XmlAttribute("PhaseCurveType4")]
		[DefaultValue(null)]
		public string PhaseCurveType4
		{
			get
			{
				return this.phaseCurveType4;
			}
			set
			{
				this.phaseCurveType4 = value;
			}
		}

		[XmlAttribute("PhaseCurveType5")]
		[DefaultValue(null)]
		public string PhaseCurveType5
		{
			get
			{
				return this.phaseCurveType5;
			}
			set
			{
				this.phaseCurveType5 = value;
			}
		}

		[XmlAttribute("PhaseCurveType6")]
		[DefaultValue(null)]
		public string PhaseCurveType6
		{
			get
			{
				return this.phaseCurveType6;
			}
			set
			{
				this.phaseCurveType6 = value;
			}
		}

		/// <summary>
		/// PhaseDelay slot 1. Its range partner is PhaseDelayRange1 after PhaseDelayCurve.
		/// </summary>
		[XmlAttribute("PhaseDelay1")]
		[DefaultValue(null)]
		public string PhaseDelay1
		{
			get
			{
				return this.phaseDelay1;
			}
			set
			{
				this.phaseDelay1 = value;
			}
		}

		[XmlAttribute("PhaseDelay2")]
		[DefaultValue(null)]
		public string PhaseDelay2
		{
			get
			{
				return this.phaseDelay2;
			}
			set
			{
				this.phaseDelay2 = value;
			}
		}

		[XmlAttribute("PhaseDelay3")]
		[DefaultValue(null)]
		public string PhaseDelay3
		{
			get
			{
				return this.phaseDelay3;
			}
			set
			{
				this.phaseDelay3 = value;
			}
		}

		[XmlAttribute("PhaseDelay4")]
		[DefaultValue(null)]
		public string PhaseDelay4
		{
			get
			{
				return this.phaseDelay4;
			}
			set
			{
				this.phaseDelay4 = value;
			}
		}

		[XmlAttribute("PhaseDelay5")]
		[DefaultValue(null)]
		public string PhaseDelay5
		{
			get
			{
				return this.phaseDelay5;
			}
			set
			{
				this.phaseDelay5 = value;
			}
		}

		[XmlAttribute("PhaseDelay6")]
		[DefaultValue(null)]
		public string PhaseDelay6
		{
			get
			{
				return this.phaseDelay6;
			}
			set
			{
				this.phaseDelay6 = value;
			}
		}

		/// <summary>
		/// The single unnumbered phase delay-curve attribute.
		/// </summary>
		[XmlAttribute("PhaseDelayCurve")]
		[DefaultValue(null)]
		public string PhaseDelayCurve
		{
			get
			{
				return this.phaseDelayCurve;
			}
			set
			{
				this.phaseDelayCurve = value;
			}
		}

		[XmlAttribute("PhaseDelayRange1")]
		[DefaultValue(null)]
		public string PhaseDelayRange1
		{
			get
			{
				return this.phaseDelayRange1;
			}
			set
			{
				this.phaseDelayRange1 = value;
			}
		}

		[XmlAttribute("PhaseDelayRange2")]
		[DefaultValue(null)]
		public string PhaseDelayRange2
		{
			get
			{
				return this.phaseDelayRange2;
			}
			set
			{
				this.phaseDelayRange2 = value;
			}
		}

		[XmlAttribute("PhaseDelayRange3")]
		[DefaultValue(null)]
		public string PhaseDelayRange3
		{
			get
			{
				return this.phaseDelayRange3;
			}
			set
			{
				this.phaseDelayRange3 = value;
			}
		}

		[XmlAttribute("PhaseDelayRange4")]
		[DefaultValue(null)]
		public string PhaseDelayRange4
		{
			get
			{
				return this.phaseDelayRange4;
			}
			set
			{
				this.phaseDelayRange4 = value;
			}
		}

		[XmlAttribute("PhaseDelayRange5")]
		[DefaultValue(null)]
		public string PhaseDelayRange5
		{
			get
			{
				return this.phaseDelayRange5;
			}
			set
			{
				this.phaseDelayRange5 = value;
			}
		}

		[XmlAttribute("PhaseDelayRange6")]
		[DefaultValue(null)]
		public string PhaseDelayRange6
		{
			get
			{
				return this.phaseDelayRange6;
			}
			set
			{
				this.phaseDelayRange6 = value;
			}
		}

		/// <summary>
		/// Phase HC slot 1, first of six.
		/// </summary>
		[XmlAttribute("PhaseHC1")]
		[DefaultValue(null)]
		public string PhaseHC1
		{
			get
			{
				return this.phaseHC1;
			}
			set
			{
				this.phaseHC1 = value;
			}
		}

		[XmlAttribute("PhaseHC2")]
		[DefaultValue(null)]
		public string PhaseHC2
		{
			get
			{
				return this.phaseHC2;
			}
			set
			{
				this.phaseHC2 = value;
			}
		}

		[XmlAttribute("PhaseHC3")]
		[DefaultValue(null)]
		public string PhaseHC3
		{
			get
			{
				return this.phaseHC3;
			}
			set
			{
				this.phaseHC3 = value;
			}
		}

		[XmlAttribute("PhaseHC4")]
		[DefaultValue(null)]
		public string PhaseHC4
		{
			get
			{
				return this.phaseHC4;
			}
			set
			{
				this.phaseHC4 = value;
			}
		}

		[XmlAttribute("PhaseHC5")]
		[DefaultValue(null)]
		public string PhaseHC5
		{
			get
			{
				return this.phaseHC5;
			}
			set
			{
				this.phaseHC5 = value;
			}
		}

		[XmlAttribute("PhaseHC6")]
		[DefaultValue(null)]
		public string PhaseHC6
		{
			get
			{
				return this.phaseHC6;
			}
			set
			{
				this.phaseHC6 = value;
			}
		}

		/// <summary>
		/// Unnumbered PhaseHCLockout, next to the HC and HCTrip slots.
		/// </summary>
		[XmlAttribute("PhaseHCLockout")]
		[DefaultValue(null)]
		public string PhaseHCLockout
		{
			get
			{
				return this.phaseHCLockout;
			}
			set
			{
				this.phaseHCLockout = value;
			}
		}

		[XmlAttribute("PhaseHCTrip1")]
		[DefaultValue(null)]
		public string PhaseHCTrip1
		{
			get
			{
				return this.phaseHCTrip1;
			}
			set
			{
				this.phaseHCTrip1 = value;
			}
		}

		[XmlAttribute("PhaseHCTrip2")]
		[DefaultValue(null)]
		public string PhaseHCTrip2
		{
			get
			{
				return this.phaseHCTrip2;
			}
			set
			{
				this.phaseHCTrip2 = value;
			}
		}

		[XmlAttribute("PhaseHCTrip3")]
		[DefaultValue(null)]
		public string PhaseHCTrip3
		{
			get
			{
				return this.phaseHCTrip3;
			}
			set
			{
				this.phaseHCTrip3 = value;
			}
		}

		[XmlAttribute("PhaseHCTrip4")]
		[DefaultValue(null)]
		public string PhaseHCTrip4
		{
			get
			{
				return this.phaseHCTrip4;
			}
			set
			{
				this.phaseHCTrip4 = value;
			}
		}

		[XmlAttribute("PhaseHCTrip5")]
		[DefaultValue(null)]
		public string PhaseHCTrip5
		{
			get
			{
				return this.phaseHCTrip5;
			}
			set
			{
				this.phaseHCTrip5 = value;
			}
		}

		[XmlAttribute("PhaseHCTrip6")]
		[DefaultValue(null)]
		public string PhaseHCTrip6
		{
			get
			{
				return this.phaseHCTrip6;
			}
			set
			{
				this.phaseHCTrip6 = value;
			}
		}

		/// <summary>
		/// PhaseHCTripAmps slot 1, kept as text.
		/// </summary>
		[XmlAttribute("PhaseHCTripAmps1")]
		[DefaultValue(null)]
		public string PhaseHCTripAmps1
		{
			get
			{
				return this.phaseHCTripAmps1;
			}
			set
			{
				this.phaseHCTripAmps1 = value;
			}
		}

		[XmlAttribute("PhaseHCTripAmps2")]
		[DefaultValue(null)]
		public string PhaseHCTripAmps2
		{
			get
			{
				return this.phaseHCTripAmps2;
			}
			set
			{
				this.phaseHCTripAmps2 = value;
			}
		}

		[XmlAttribute("PhaseHCTripAmps3")]
		[DefaultValue(null)]
		public string PhaseHCTripAmps3
		{
			get
			{
				return this.phaseHCTripAmps3;
			}
			set
			{
				this.phaseHCTripAmps3 = value;
			}
		}

		[XmlAttribute("PhaseHCTripAmps4")]
		[DefaultValue(null)]
		public string PhaseHCTripAmps4
		{
			get
			{
				return this.phaseHCTripAmps4;
			}
			set
			{
				this.phaseHCTripAmps4 = value;
			}
		}

		[XmlAttribute("PhaseHCTripAmps5")]
		[DefaultValue(null)]
		public string PhaseHCTripAmps5
		{
			get
			{
				return this.phaseHCTripAmps5;
			}
			set
			{
				this.phaseHCTripAmps5 = value;
			}
		}

		[XmlAttribute("PhaseHCTripAmps6")]
		[DefaultValue(null)]
		public string PhaseHCTripAmps6
		{
			get
			{
				return this.phaseHCTripAmps6;
			}
			set
			{
				this.phaseHCTripAmps6 = value;
			}
		}

		[XmlAttribute("PhaseHCTripRange1")]
		[DefaultValue(null)]
		public string PhaseHCTripRange1
		{
			get
			{
				return this.phaseHCTripRange1;
			}
			set
			{
				this.phaseHCTripRange1 = value;
			}
		}

		[XmlAttribute("PhaseHCTripRange2")]
		[DefaultValue(null)]
		public string PhaseHCTripRange2
		{
			get
			{
				return this.phaseHCTripRange2;
			}
			set
			{
				this.phaseHCTripRange2 = value;
			}
		}

		[XmlAttribute("PhaseHCTripRange3")]
		[DefaultValue(null)]
		public string PhaseHCTripRange3
		{
			get
			{
				return this.phaseHCTripRange3;
			}
			set
			{
				this.phaseHCTripRange3 = value;
			}
		}

		[XmlAttribute("PhaseHCTripRange4")]
		[DefaultValue(null)]
		public string PhaseHCTripRange4
		{
			get
			{
				return this.phaseHCTripRange4;
			}
			set
			{
				this.phaseHCTripRange4 = value;
			}
		}

		[XmlAttribute("PhaseHCTripRange5")]
		[DefaultValue(null)]
		public string PhaseHCTripRange5
		{
			get
			{
				return this.phaseHCTripRange5;
			}
			set
			{
				this.phaseHCTripRange5 = value;
			}
		}

		[XmlAttribute("PhaseHCTripRange6")]
		[DefaultValue(null)]
		public string PhaseHCTripRange6
		{
			get
			{
				return this.phaseHCTripRange6;
			}
			set
			{
				this.phaseHCTripRange6 = value;
			}
		}

		/// <summary>
		/// First of three unnumbered phase lockout attributes.
		/// </summary>
		[XmlAttribute("PhaseLockout")]
		[DefaultValue(null)]
		public string PhaseLockout
		{
			get
			{
				return this.phaseLockout;
			}
			set
			{
				this.phaseLockout = value;
			}
		}

		[XmlAttribute("PhaseLockoutTrip")]
		[DefaultValue(null)]
		public string PhaseLockoutTrip
		{
			get
			{
				return this.phaseLockoutTrip;
			}
			set
			{
				this.phaseLockoutTrip = value;
			}
		}

		[XmlAttribute("PhaseLockoutTripRange")]
		[DefaultValue(null)]
		public string PhaseLockoutTripRange
		{
			get
			{
				return this.phaseLockoutTripRange;
			}
			set
			{
				this.phaseLockoutTripRange = value;
			}
		}

		/// <summary>
		/// PhaseMRT slot 1 of 6.
		/// </summary>
		[XmlAttribute("PhaseMRT1")]
		[DefaultValue(null)]
		public string PhaseMRT1
		{
			get
			{
				return this.phaseMRT1;
			}
			set
			{
				this.phaseMRT1 = value;
			}
		}

		[XmlAttribute("PhaseMRT2")]
		[DefaultValue(null)]
		public string PhaseMRT2
		{
			get
			{
				return this.phaseMRT2;
			}
			set
			{
				this.phaseMRT2 = value;
			}
		}

		[XmlAttribute("PhaseMRT3")]
		[DefaultValue(null)]
		public string PhaseMRT3
		{
			get
			{
				return this.phaseMRT3;
			}
			set
			{
				this.phaseMRT3 = value;
			}
		}

		[XmlAttribute("PhaseMRT4")]
		[DefaultValue(null)]
		public string PhaseMRT4
		{
			get
			{
				return this.phaseMRT4;
			}
			set
			{
				this.phaseMRT4 = value;
			}
		}

		[XmlAttribute("PhaseMRT5")]
		[DefaultValue(null)]
		public string PhaseMRT5
		{
			get
			{
				return this.phaseMRT5;
			}
			set
			{
				this.phaseMRT5 = value;
			}
		}

		[XmlAttribute("PhaseMRT6")]
		[DefaultValue(null)]
		public string PhaseMRT6
		{
			get
			{
				return this.phaseMRT6;
			}
			set
			{
				this.phaseMRT6 = value;
			}
		}

		/// <summary>
		/// XML name PhaseOverCurrent1 with a capital C. Code that builds "Ground" + "Overcurrent" +
		/// n style names cannot reuse the same suffix for phase.
		/// </summary>
		[XmlAttribute("PhaseOverCurrent1")]
		[DefaultValue(null)]
		public string PhaseOverCurrent1
		{
			get
			{
				return this.phaseOverCurrent1;
			}
			set
			{
				this.phaseOverCurrent1 = value;
			}
		}

		[XmlAttribute("PhaseOverCurrent2")]
		[DefaultValue(null)]
		public string PhaseOverCurrent2
		{
			get
			{
				return this.phaseOverCurrent2;
			}
			set
			{
				this.phaseOverCurrent2 = value;
			}
		}

		[XmlAttribute("PhaseOverCurrent3")]
		[DefaultValue(null)]
		public string PhaseOverCurrent3
		{
			get
			{
				return this.phaseOverCurrent3;
			}
			set
			{
				this.phaseOverCurrent3 = value;
			}
		}

		[XmlAttribute("PhaseOverCurrent4")]
		[DefaultValue(null)]
		public string PhaseOverCurrent4
		{
			get
			{
				return this.phaseOverCurrent4;
			}
			set
			{
				this.phaseOverCurrent4 = value;
			}
		}

		[XmlAttribute("PhaseOverCurrent5")]
		[DefaultValue(null)]
		public string PhaseOverCurrent5
		{
			get
			{
				return this.phaseOverCurrent5;
			}
			set
			{
				this.phaseOverCurrent5 = value;
			}
		}

		[XmlAttribute("PhaseOverCurrent6")]
		[DefaultValue(null)]
		public string PhaseOverCurrent6
		{
			get
			{
				return this.phaseOverCurrent6;
			}
			set
			{
				this.phaseOverCurrent6 = value;
			}
		}

		/// <summary>
		/// PhaseTCCModifier slot 1 of 6.
		/// </summary>
		[XmlAttribute("PhaseTCCModifier1")]
		[DefaultValue(null)]
		public string PhaseTCCModifier1
		{
			get
			{
				return this.phaseTCCModifier1;
			}
			set
			{
				this.phaseTCCModifier1 = value;
			}
		}

		[XmlAttribute("PhaseTCCModifier2")]
		[DefaultValue(null)]
		public string PhaseTCCModifier2
		{
			get
			{
				return this.phaseTCCModifier2;
			}
			set
			{
				this.phaseTCCModifier2 = value;
			}
		}

		[XmlAttribute("PhaseTCCModifier3")]
		[DefaultValue(null)]
		public string PhaseTCCModifier3
		{
			get
			{
				return this.phaseTCCModifier3;
			}
			set
			{
				this.phaseTCCModifier3 = value;
			}
		}

		[XmlAttribute("PhaseTCCModifier4")]
		[DefaultValue(null)]
		public string PhaseTCCModifier4
		{
			get
			{
				return this.phaseTCCModifier4;
			}
			set
			{
				this.phaseTCCModifier4 = value;
			}
		}

		[XmlAttribute("PhaseTCCModifier5")]
		[DefaultValue(null)]
		public string PhaseTCCModifier5
		{
			get
			{
				return this.phaseTCCModifier5;
			}
			set
			{
				this.phaseTCCModifier5 = value;
			}
		}

		[XmlAttribute("PhaseTCCModifier6")]
		[DefaultValue(null)]
		public string PhaseTCCModifier6
		{
			get
			{
				return this.phaseTCCModifier6;
			}
			set
			{
				this.phaseTCCModifier6 = value;
			}
		}

		/// <summary>
		/// One of two phase TimeMult slots.
		/// </summary>
		[XmlAttribute("PhaseTimeMult1")]
		[DefaultValue(null)]
		public string PhaseTimeMult1
		{
			get
			{
				return this.phaseTimeMult1;
			}
			set
			{
				this.phaseTimeMult1 = value;
			}
		}

		[XmlAttribute("PhaseTimeMult2")]
		[DefaultValue(null)]
		public string PhaseTimeMult2
		{
			get
			{
				return this.phaseTimeMult2;
			}
			set
			{
				this.phaseTimeMult2 = value;
			}
		}

		/// <summary>
		/// PhaseTmDial slot 1 of 6.
		/// </summary>
		[XmlAttribute("PhaseTmDial1")]
		[DefaultValue(null)]
		public string PhaseTmDial1
		{
			get
			{
				return this.phaseTmDial1;
			}
			set
			{
				this.phaseTmDial1 = value;
			}
		}

		[XmlAttribute("PhaseTmDial2")]
		[DefaultValue(null)]
		public string PhaseTmDial2
		{
			get
			{
				return this.phaseTmDial2;
			}
			set
			{
				this.phaseTmDial2 = value;
			}
		}

		[XmlAttribute("PhaseTmDial3")]
		[DefaultValue(null)]
		public string PhaseTmDial3
		{
			get
			{
				return this.phaseTmDial3;
			}
			set
			{
				this.phaseTmDial3 = value;
			}
		}

		[XmlAttribute("PhaseTmDial4")]
		[DefaultValue(null)]
		public string PhaseTmDial4
		{
			get
			{
				return this.phaseTmDial4;
			}
			set
			{
				this.phaseTmDial4 = value;
			}
		}

		[XmlAttribute("PhaseTmDial5")]
		[DefaultValue(null)]
		public string PhaseTmDial5
		{
			get
			{
				return this.phaseTmDial5;
			}
			set
			{
				this.phaseTmDial5 = value;
			}
		}

		[XmlAttribute("PhaseTmDial6")]
		[DefaultValue(null)]
		public string PhaseTmDial6
		{
			get
			{
				return this.phaseTmDial6;
			}
			set
			{
				this.phaseTmDial6 = value;
			}
		}

		/// <summary>
		/// PhaseTrip slot 1. The PhaseTripAmps, PhaseTripOperation and PhaseTripRange slots share
		/// its numbering.
		/// </summary>
		[XmlAttribute("PhaseTrip1")]
		[DefaultValue(null)]
		public string PhaseTrip1
		{
			get
			{
				return this.phaseTrip1;
			}
			set
			{
				this.phaseTrip1 = value;
			}
		}

		[XmlAttribute("PhaseTrip2")]
		[DefaultValue(null)]
		public string PhaseTrip2
		{
			get
			{
				return this.phaseTrip2;
			}
			set
			{
				this.phaseTrip2 = value;
			}
		}

		[XmlAttribute("PhaseTrip3")]
		[DefaultValue(null)]
		public string PhaseTrip3
		{
			get
			{
				return this.phaseTrip3;
			}
			set
			{
				this.phaseTrip3 = value;
			}
		}

		[XmlAttribute("PhaseTrip4")]
		[DefaultValue(null)]
		public string PhaseTrip4
		{
			get
			{
				return this.phaseTrip4;
			}
			set
			{
				this.phaseTrip4 = value;
			}
		}

		[XmlAttribute("PhaseTrip5")]
		[DefaultValue(null)]
		public string PhaseTrip5
		{
			get
			{
				return this.phaseTrip5;
			}
			set
			{
				this.phaseTrip5 = value;
			}
		}

		[XmlAttribute("PhaseTrip6")]
		[DefaultValue(null)]
		public string PhaseTrip6
		{
			get
			{
				return this.phaseTrip6;
			}
			set
			{
				this.phaseTrip6 = value;
			}
		}

		[XmlAttribute("PhaseTripAmps1")]
		[DefaultValue(null)]
		public string PhaseTripAmps1
		{
			get
			{
				return this.phaseTripAmps1;
			}
			set
			{
				this.phaseTripAmps1 = value;
			}
		}

		[XmlAttribute("PhaseTripAmps2")]
		[DefaultValue(null)]
		public string PhaseTripAmps2
		{
			get
			{
				return this.phaseTripAmps2;
			}
			set
			{
				this.phaseTripAmps2 = value;
			}
		}

		[XmlAttribute("PhaseTripAmps3")]
		[DefaultValue(null)]
		public string PhaseTripAmps3
		{
			get
			{
				return this.phaseTripAmps3;
			}
			set
			{
				this.phaseTripAmps3 = value;
			}
		}

		[XmlAttribute("PhaseTripAmps4")]
		[DefaultValue(null)]
		public string PhaseTripAmps4
		{
			get
			{
				return this.phaseTripAmps4;
			}
			set
			{
				this.phaseTripAmps4 = value;
			}
		}

		[XmlAttribute("PhaseTripAmps5")]
		[DefaultValue(null)]
		public string PhaseTripAmps5
		{
			get
			{
				return this.phaseTripAmps5;
			}
			set
			{
				this.phaseTripAmps5 = value;
			}
		}

		[XmlAttribute("PhaseTripAmps6")]
		[DefaultValue(null)]
		public string PhaseTripAmps6
		{
			get
			{
				return this.phaseTripAmps6;
			}
			set
			{
				this.phaseTripAmps6 = value;
			}
		}

		/// <summary>
		/// PhaseTripLockout, distinct from PhaseLockoutTrip.
		/// </summary>
		[XmlAttribute("PhaseTripLockout")]
		[DefaultValue(null)]
		public string PhaseTripLockout
		{
			get
			{
				return this.phaseTripLockout;
			}
			set
			{
				this.phaseTripLockout = value;
			}
		}

		/// <summary>
		/// Unnumbered name for the phase trip slots.
		/// </summary>
		[XmlAttribute("PhaseTripName")]
		[DefaultValue(null)]
		public string PhaseTripName
		{
			get
			{
				return this.phaseTripName;
			}
			set
			{
				this.phaseTripName = value;
			}
		}

		[XmlAttribute("PhaseTripOperation1")]
		[DefaultValue(null)]
		public string PhaseTripOperation1
		{
			get
			{
				return this.phaseTripOperation1;
			}
			set
			{
				this.phaseTripOperation1 = value;
			}
		}

		[XmlAttribute("PhaseTripOperation2")]
		[DefaultValue(null)]
		public string PhaseTripOperation2
		{
			get
			{
				return this.phaseTripOperation2;
			}
			set
			{
				this.phaseTripOperation2 = value;
			}
		}

		[XmlAttribute("PhaseTripOperation3")]
		[DefaultValue(null)]
		public string PhaseTripOperation3
		{
			get
			{
				return this.phaseTripOperation3;
			}
			set
			{
				this.phaseTripOperation3 = value;
			}
		}

		[XmlAttribute("PhaseTripOperation4")]
		[DefaultValue(null)]
		public string PhaseTripOperation4
		{
			get
			{
				return this.phaseTripOperation4;
			}
			set
			{
				this.phaseTripOperation4 = value;
			}
		}

		[XmlAttribute("PhaseTripOperation5")]
		[DefaultValue(null)]
		public string PhaseTripOperation5
		{
			get
			{
				return this.phaseTripOperation5;
			}
			set
			{
				this.phaseTripOperation5 = value;
			}
		}

		[XmlAttribute("PhaseTripOperation6")]
		[DefaultValue(null)]
		public string PhaseTripOperation6
		{
			get
			{
				return this.phaseTripOperation6;
			}
			set
			{
				this.phaseTripOperation6 = value;
			}
		}

		/// <summary>
		/// PhaseTripRange slot 1 of 6.
		/// </summary>
		[XmlAttribute("PhaseTripRange1")]
		[DefaultValue(null)]
		public string PhaseTripRange1
		{
			get
			{
				return this.phaseTripRange1;
			}
			set
			{
				this.phaseTripRange1 = value;
			}
		}

		[XmlAttribute("PhaseTripRange2")]
		[DefaultValue(null)]
		public string PhaseTripRange2
		{
			get
			{
				return this.phaseTripRange2;
			}
			set
			{
				this.phaseTripRange2 = value;
			}
		}

		[XmlAttribute("PhaseTripRange3")]
		[DefaultValue(null)]
		public string PhaseTripRange3
		{
			get
			{
				return this.phaseTripRange3;
			}
			set
			{
				this.phaseTripRange3 = value;
			}
		}

		[XmlAttribute("PhaseTripRange4")]
		[DefaultValue(null)]
		public string PhaseTripRange4
		{
			get
			{
				return this.phaseTripRange4;
			}
			set
			{
				this.phaseTripRange4 = value;
			}
		}

		[XmlAttribute("PhaseTripRange5")]
		[DefaultValue(null)]
		public string PhaseTripRange5
		{
			get
			{
				return this.phaseTripRange5;
			}
			set
			{
				this.phaseTripRange5 = value;
			}
		}

		[XmlAttribute("PhaseTripRange6")]
		[DefaultValue(null)]
		public string PhaseTripRange6
		{
			get
			{
				return this.phaseTripRange6;
			}
			set
			{
				this.phaseTripRange6 = value;
			}
		}

		[XmlAttribute("PhaseVSM1")]
		[DefaultValue(null)]
		public string PhaseVSM1
		{
			get
			{
				return this.phaseVSM1;
			}
			set
			{
				this.phaseVSM1 = value;
			}
		}

		[XmlAttribute("PhaseVSM2")]
		[DefaultValue(null)]
		public string PhaseVSM2
		{
			get
			{
				return this.phaseVSM2;
			}
			set
			{
				this.phaseVSM2 = value;
			}
		}

		[XmlAttribute("PhaseVSM3")]
		[DefaultValue(null)]
		public string PhaseVSM3
		{
			get
			{
				return this.phaseVSM3;
			}
			set
			{
				this.phaseVSM3 = value;
			}
		}

		[XmlAttribute("PhaseVSM4")]
		[DefaultValue(null)]
		public string PhaseVSM4
		{
			get
			{
				return this.phaseVSM4;
			}
			set
			{
				this.phaseVSM4 = value;
			}
		}

		[XmlAttribute("PhaseVSM5")]
		[DefaultValue(null)]
		public string PhaseVSM5
		{
			get
			{
				return this.phaseVSM5;
			}
			set
			{
				this.phaseVSM5 = value;
			}
		}

		/// <summary>
		/// Last phase property. RatingStd and the RecloserLevel slots follow.
		/// </summary>
		[XmlAttribute("PhaseVSM6")]
		[DefaultValue(null)]
		public string PhaseVSM6
		{
			get
			{
				return this.phaseVSM6;
			}
			set
			{
				this.phaseVSM6 = value;
			}
		}

		/// <summary>
		/// Serialized as RatingStd, independent of ElectricalStandard.
		/// </summary>
		[XmlAttribute("RatingStd")]
		[DefaultValue(null)]
		public string RatingStd
		{
			get
			{
				return this.ratingStd;
			}
			set
			{
				this.ratingStd = value;
			}
		}

		/// <summary>
		/// RecloserLevel slot 1 of 6, with no family prefix.
		/// </summary>
		[XmlAttribute("RecloserLevel1")]
		[DefaultValue(null)]
		public string RecloserLevel1
		{
			get
			{
				return this.recloserLevel1;
			}
			set
			{
				this.recloserLevel1 = value;
			}
		}

		[XmlAttribute("RecloserLevel2")]
		[DefaultValue(null)]
		public string RecloserLevel2
		{
			get
			{
				return this.recloserLevel2;
			}
			set
			{
				this.recloserLevel2 = value;
			}
		}

		[XmlAttribute("RecloserLevel3")]
		[DefaultValue(null)]
		public string RecloserLevel3
		{
			get
			{
				return this.recloserLevel3;
			}
			set
			{
				this.recloserLevel3 = value;
			}
		}

		[XmlAttribute("RecloserLevel4")]
		[DefaultValue(null)]
		public string RecloserLevel4
		{
			get
			{
				return this.recloserLevel4;
			}
			set
			{
				this.recloserLevel4 = value;
			}
		}

		[XmlAttribute("RecloserLevel5")]
		[DefaultValue(null)]
		public string RecloserLevel5
		{
			get
			{
				return this.recloserLevel5;
			}
			set
			{
				this.recloserLevel5 = value;
			}
		}

		[XmlAttribute("RecloserLevel6")]
		[DefaultValue(null)]
		public string RecloserLevel6
		{
			get
			{
				return this.recloserLevel6;
			}
			set
			{
				this.recloserLevel6 = value;
			}
		}

		/// <summary>
		/// Serialized as RecloserType, free text.
		/// </summary>
		[XmlAttribute("RecloserType")]
		[DefaultValue(null)]
		public string RecloserType
		{
			get
			{
				return this.recloserType;
			}
			set
			{
				this.recloserType = value;
			}
		}

		/// <summary>
		/// ResetTime is stored as text. TimeUnit is not applied to it here.
		/// </summary>
		[XmlAttribute("ResetTime")]
		[DefaultValue(null)]
		public string ResetTime
		{
			get
			{
				return this.resetTime;
			}
			set
			{
				this.resetTime = value;
			}
		}

		/// <summary>
		/// SecondInterval sits here alphabetically, far from FirstInterval. The two are still plain
		/// independent attributes.
		/// </summary>
		[XmlAttribute("SecondInterval")]
		[DefaultValue(null)]
		public string SecondInterval
		{
			get
			{
				return this.secondInterval;
			}
			set
			{
				this.secondInterval = value;
			}
		}

		/// <summary>
		/// Start of the senGround properties. Their attribute names all begin with SenGround, with
		/// a capital S.
		/// </summary>
		[XmlAttribute("SenGround1stTCC")]
		[DefaultValue(null)]
		public string SenGround1stTCC
		{
			get
			{
				return this.senGround1stTCC;
			}
			set
			{
				this.senGround1stTCC = value;
			}
		}

		/// <summary>
		/// SenGroundAltTrip slot 1. Slot n maps to SenGroundAltTripn.
		/// </summary>
		[XmlAttribute("SenGroundAltTrip1")]
		[DefaultValue(null)]
		public string SenGroundAltTrip1
		{
			get
			{
				return this.senGroundAltTrip1;
			}
			set
			{
				this.senGroundAltTrip1 = value;
			}
		}

		[XmlAttribute("SenGroundAltTrip2")]
		[DefaultValue(null)]
		public string SenGroundAltTrip2
		{
			get
			{
				return this.senGroundAltTrip2;
			}
			set
			{
				this.senGroundAltTrip2 = value;
			}
		}

		[XmlAttribute("SenGroundAltTrip3")]
		[DefaultValue(null)]
		public string SenGroundAltTrip3
		{
			get
			{
				return this.senGroundAltTrip3;
			}
			set
			{
				this.senGroundAltTrip3 = value;
			}
		}

		[XmlAttribute("SenGroundAltTrip4")]
		[DefaultValue(null)]
		public string SenGroundAltTrip4
		{
			get
			{
				return this.senGroundAltTrip4;
			}
			set
			{
				this.senGroundAltTrip4 = value;
			}
		}

		[XmlAttribute("SenGroundAltTrip5")]
		[DefaultValue(null)]
		public string SenGroundAltTrip5
		{
			get
			{
				return this.senGroundAltTrip5;
			}
			set
			{
				this.senGroundAltTrip5 = value;
			}
		}

		[XmlAttribute("SenGroundAltTrip6")]
		[DefaultValue(null)]
		public string SenGroundAltTrip6
		{
			get
			{
				return this.senGroundAltTrip6;
			}
			set
			{
				this.senGroundAltTrip6 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripEnabled1")]
		[DefaultValue(null)]
		public string SenGroundAltTripEnabled1
		{
			get
			{
				return this.senGroundAltTripEnabled1;
			}
			set
			{
				this.senGroundAltTripEnabled1 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripEnabled2")]
		[DefaultValue(null)]
		public string SenGroundAltTripEnabled2
		{
			get
			{
				return this.senGroundAltTripEnabled2;
			}
			set
			{
				this.senGroundAltTripEnabled2 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripEnabled3")]
		[DefaultValue(null)]
		public string SenGroundAltTripEnabled3
		{
			get
			{
				return this.senGroundAltTripEnabled3;
			}
			set
			{
				this.senGroundAltTripEnabled3 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripEnabled4")]
		[DefaultValue(null)]
		public string SenGroundAltTripEnabled4
		{
			get
			{
				return this.senGroundAltTripEnabled4;
			}
			set
			{
				this.senGroundAltTripEnabled4 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripEnabled5")]
		[DefaultValue(null)]
		public string SenGroundAltTripEnabled5
		{
			get
			{
				return this.senGroundAltTripEnabled5;
			}
			set
			{
				this.senGroundAltTripEnabled5 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripEnabled6")]
		[DefaultValue(null)]
		public string SenGroundAltTripEnabled6
		{
			get
			{
				return this.senGroundAltTripEnabled6;
			}
			set
			{
				this.senGroundAltTripEnabled6 = value;
			}
		}

		[XmlAttribute("SenGroundAltTripName")]
		[DefaultValue(null)]
		public string SenGroundAltTripName
		{
			get
			{
				return this.senGroundAltTripName;
			}
			set
			{
				this.senGroundAltTripName = value;
			}
		}

		/// <summary>
		/// In this family CTA follows AltTripName directly, because there are no
		/// SenGroundConstantTimeAdder properties.
		/// </summary>
		[XmlAttribute("SenGroundCTA1")]
		[DefaultValue(null)]
		public string SenGroundCTA1
		{
			get
			{
				return this.senGroundCTA1;
			}
			set
			{
				this.senGroundCTA1 = value;
			}
		}

		[XmlAttribute("SenGroundCTA2")]
		[DefaultValue(null)]
		public string SenGroundCTA2
		{
			get
			{
				return this.senGroundCTA2;
			}
			set
			{
				this.senGroundCTA2 = value;
			}
		}

		[XmlAttribute("SenGroundCTA3")]
		[DefaultValue(null)]
		public string SenGroundCTA3
		{
			get
			{
				return this.senGroundCTA3;
			}
			set
			{
				this.senGroundCTA3 = value;
			}
		}

		[XmlAttribute("SenGroundCTA4")]
		[DefaultValue(null)]
		public string SenGroundCTA4
		{
			get
			{
				return this.senGroundCTA4;
			}
			set
			{
				this.senGroundCTA4 = value;
			}
		}

		[XmlAttribute("SenGroundCTA5")]
		[DefaultValue(null)]
		public string SenGroundCTA5
		{
			get
			{
				return this.senGroundCTA5;
			}
			set
			{
				this.senGroundCTA5 = value;
			}
		}

		[XmlAttribute("SenGroundCTA6")]
		[DefaultValue(null)]
		public string SenGroundCTA6
		{
			get
			{
				return this.senGroundCTA6;
			}
			set
			{
				this.senGroundCTA6 = value;
			}
		}

		/// <summary>
		/// SenGround curve type for slot 1, text only.
		/// </summary>
		[XmlAttribute("SenGroundCurveType1")]
		[DefaultValue(null)]
		public string SenGroundCurveType1
		{
			get
			{
				return this.senGroundCurveType1;
			}
			set
			{
				this.senGroundCurveType1 = value;
			}
		}

		[XmlAttribute("SenGroundCurveType2")]
		[DefaultValue(null)]
		public string SenGroundCurveType2
		{
			get
			{
				return this.senGroundCurveType2;
			}
			set
			{
				this.senGroundCurveType2 = value;
			}
		}

		[XmlAttribute("SenGroundCurveType3")]
		[DefaultValue(null)]
		public string SenGroundCurveType3
		{
			get
			{
				return this.senGroundCurveType3;
			}
			set
			{
				this.senGroundCurveType3 = value;
			}
		}

		[XmlAttribute("SenGroundCurveType4")]
		[DefaultValue(null)]
		public string SenGroundCurveType4
		{
			get
			{
				return this.senGroundCurveType4;
			}
			set
			{
				this.senGroundCurveType4 = value;
			}
		}

		[XmlAttribute("SenGroundCurveType5")]
		[DefaultValue(null)]
		public string SenGroundCurveType5
		{
			get
			{
				return this.senGroundCurveType5;
			}
			set
			{
				this.senGroundCurveType5 = value;
			}
		}

		[XmlAttribute("SenGroundCurveType6")]
		[DefaultValue(null)]
		public string SenGroundCurveType6
		{
			get
			{
				return this.senGroundCurveType6;
			}
			set
			{
				this.senGroundCurveType6 = value;
			}
		}

		/// <summary>
		/// SenGroundDelay slot 1, paired by name with SenGroundDelayRange1.
		/// </summary>
		[XmlAttribute("SenGroundDelay1")]
		[DefaultValue(null)]
		public string SenGroundDelay1
		{
			get
			{
				return this.senGroundDelay1;
			}
			set
			{
				this.senGroundDelay1 = value;
			}
		}

		[XmlAttribute("SenGroundDelay2")]
		[DefaultValue(null)]
		public string SenGroundDelay2
		{
			get
			{
				return this.senGroundDelay2;
			}
			set
			{
				this.senGroundDelay2 = value;
			}
		}

		[XmlAttribute("SenGroundDelay3")]
		[DefaultValue(null)]
		public string SenGroundDelay3
		{
			get
			{
				return this.senGroundDelay3;
			}
			set
			{
				this.senGroundDelay3 = value;
			}
		}

		[XmlAttribute("SenGroundDelay4")]
		[DefaultValue(null)]
		public string SenGroundDelay4
		{
			get
			{
				return this.senGroundDelay4;
			}
			set
			{
				this.senGroundDelay4 = value;
			}
		}

		[XmlAttribute("SenGroundDelay5")]
		[DefaultValue(null)]
		public string SenGroundDelay5
		{
			get
			{
				return this.senGroundDelay5;
			}
			set
			{
				this.senGroundDelay5 = value;
			}
		}

		[XmlAttribute("SenGroundDelay6")]
		[DefaultValue(null)]
		public string SenGroundDelay6
		{
			get
			{
				return this.senGroundDelay6;
			}
			set
			{
				this.senGroundDelay6 = value;
			}
		}

		/// <summary>
		/// The unnumbered senGround delay-curve attribute.
		/// </summary>
		[XmlAttribute("SenGroundDelayCurve")]
		[DefaultValue(null)]
		public string SenGroundDelayCurve
		{
			get
			{
				return this.senGroundDelayCurve;
			}
			set
			{
				this.senGroundDelayCurve = value;
			}
		}

		[XmlAttribute("SenGroundDelayRange1")]
		[DefaultValue(null)]
		public string SenGroundDelayRange1
		{
			get
			{
				return this.senGroundDelayRange1;
			}
			set
			{
				this.senGroundDelayRange1 = value;
			}
		}

		[XmlAttribute("SenGroundDelayRange2")]
		[DefaultValue(null)]
		public string SenGroundDelayRange2
		{
			get
			{
				return this.senGroundDelayRange2;
			}
			set
			{
				this.senGroundDelayRange2 = value;
			}
		}

		[XmlAttribute("SenGroundDelayRange3")]
		[DefaultValue(null)]
		public string SenGroundDelayRange3
		{
			get
			{
				return this.senGroundDelayRange3;
			}
			set
			{
				this.senGroundDelayRange3 = value;
			}
		}

		[XmlAttribute("SenGroundDelayRange4")]
		[DefaultValue(null)]
		public string SenGroundDelayRange4
		{
			get
			{
				return this.senGroundDelayRange4;
			}
			set
			{
				this.senGroundDelayRange4 = value;
			}
		}

		[XmlAttribute("SenGroundDelayRange5")]
		[DefaultValue(null)]
		public string SenGroundDelayRange5
		{
			get
			{
				return this.senGroundDelayRange5;
			}
			set
			{
				this.senGroundDelayRange5 = value;
			}
		}

		[XmlAttribute("SenGroundDelayRange6")]
		[DefaultValue(null)]
		public string SenGroundDelayRange6
		{
			get
			{
				return this.senGroundDelayRange6;
			}
			set
			{
				this.senGroundDelayRange6 = value;
			}
		}

		/// <summary>
		/// SenGroundHC slot 1 of 6.
		/// </summary>
		[XmlAttribute("SenGroundHC1")]
		[DefaultValue(null)]
		public string SenGroundHC1
		{
			get
			{
				return this.senGroundHC1;
			}
			set
			{
				this.senGroundHC1 = value;
			}
		}

		[XmlAttribute("SenGroundHC2")]
		[DefaultValue(null)]
		public string SenGroundHC2
		{
			get
			{
				return this.senGroundHC2;
			}
			set
			{
				this.senGroundHC2 = value;
			}
		}

		[XmlAttribute("SenGroundHC3")]
		[DefaultValue(null)]
		public string SenGroundHC3
		{
			get
			{
				return this.senGroundHC3;
			}
			set
			{
				this.senGroundHC3 = value;
			}
		}

		[XmlAttribute("SenGroundHC4")]
		[DefaultValue(null)]
		public string SenGroundHC4
		{
			get
			{
				return this.senGroundHC4;
			}
			set
			{
				this.senGroundHC4 = value;
			}
		}

		[XmlAttribute("SenGroundHC5")]
		[DefaultValue(null)]
		public string SenGroundHC5
		{
			get
			{
				return this.senGroundHC5;
			}
			set
			{
				this.senGroundHC5 = value;
			}
		}

		[XmlAttribute("SenGroundHC6")]
		[DefaultValue(null)]
		public string SenGroundHC6
		{
			get
			{
				return this.senGroundHC6;
			}
			set
			{
				this.senGroundHC6 = value;
			}
		}

		/// <summary>
		/// Unnumbered SenGroundHCLockout.
		/// </summary>
		[XmlAttribute("SenGroundHCLockout")]
		[DefaultValue(null)]
		public string SenGroundHCLockout
		{
			get
			{
				return this.senGroundHCLockout;
			}
			set
			{
				this.senGroundHCLockout = value;
			}
		}

		[XmlAttribute("SenGroundHCTrip1")]
		[DefaultValue(null)]
		public string SenGroundHCTrip1
		{
			get
			{
				return this.senGroundHCTrip1;
			}
			set
			{
				this.senGroundHCTrip1 = value;
			}
		}

		[XmlAttribute("SenGroundHCTrip2")]
		[DefaultValue(null)]
		public string SenGroundHCTrip2
		{
			get
			{
				return this.senGroundHCTrip2;
			}
			set
			{
				this.senGroundHCTrip2 = value;
			}
		}

		[XmlAttribute("SenGroundHCTrip3")]
		[DefaultValue(null)]
		public string SenGroundHCTrip3
		{
			get
			{
				return this.senGroundHCTrip3;
			}
			set
			{
				this.senGroundHCTrip3 = value;
			}
		}

		[XmlAttribute("SenGroundHCTrip4")]
		[DefaultValue(null)]
		public string SenGroundHCTrip4
		{
			get
			{
				return this.senGroundHCTrip4;
			}
			set
			{
				this.senGroundHCTrip4 = value;
			}
		}

		[XmlAttribute("SenGroundHCTrip5")]
		[DefaultValue(null)]
		public string SenGroundHCTrip5
		{
			get
			{
				return this.senGroundHCTrip5;
			}
			set
			{
				this.senGroundHCTrip5 = value;
			}
		}

		[XmlAttribute("SenGroundHCTrip6")]
		[DefaultValue(null)]
		public string SenGroundHCTrip6
		{
			get
			{
				return this.senGroundHCTrip6;
			}
			set
			{
				this.senGroundHCTrip6 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripAmps1")]
		[DefaultValue(null)]
		public string SenGroundHCTripAmps1
		{
			get
			{
				return this.senGroundHCTripAmps1;
			}
			set
			{
				this.senGroundHCTripAmps1 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripAmps2")]
		[DefaultValue(null)]
		public string SenGroundHCTripAmps2
		{
			get
			{
				return this.senGroundHCTripAmps2;
			}
			set
			{
				this.senGroundHCTripAmps2 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripAmps3")]
		[DefaultValue(null)]
		public string SenGroundHCTripAmps3
		{
			get
			{
				return this.senGroundHCTripAmps3;
			}
			set
			{
				this.senGroundHCTripAmps3 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripAmps4")]
		[DefaultValue(null)]
		public string SenGroundHCTripAmps4
		{
			get
			{
				return this.senGroundHCTripAmps4;
			}
			set
			{
				this.senGroundHCTripAmps4 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripAmps5")]
		[DefaultValue(null)]
		public string SenGroundHCTripAmps5
		{
			get
			{
				return this.senGroundHCTripAmps5;
			}
			set
			{
				this.senGroundHCTripAmps5 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripAmps6")]
		[DefaultValue(null)]
		public string SenGroundHCTripAmps6
		{
			get
			{
				return this.senGroundHCTripAmps6;
			}
			set
			{
				this.senGroundHCTripAmps6 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripRange1")]
		[DefaultValue(null)]
		public string SenGroundHCTripRange1
		{
			get
			{
				return this.senGroundHCTripRange1;
			}
			set
			{
				this.senGroundHCTripRange1 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripRange2")]
		[DefaultValue(null)]
		public string SenGroundHCTripRange2
		{
			get
			{
				return this.senGroundHCTripRange2;
			}
			set
			{
				this.senGroundHCTripRange2 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripRange3")]
		[DefaultValue(null)]
		public string SenGroundHCTripRange3
		{
			get
			{
				return this.senGroundHCTripRange3;
			}
			set
			{
				this.senGroundHCTripRange3 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripRange4")]
		[DefaultValue(null)]
		public string SenGroundHCTripRange4
		{
			get
			{
				return this.senGroundHCTripRange4;
			}
			set
			{
				this.senGroundHCTripRange4 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripRange5")]
		[DefaultValue(null)]
		public string SenGroundHCTripRange5
		{
			get
			{
				return this.senGroundHCTripRange5;
			}
			set
			{
				this.senGroundHCTripRange5 = value;
			}
		}

		[XmlAttribute("SenGroundHCTripRange6")]
		[DefaultValue(null)]
		public string SenGroundHCTripRange6
		{
			get
			{
				return this.senGroundHCTripRange6;
			}
			set
			{
				this.senGroundHCTripRange6 = value;
			}
		}

		/// <summary>
		/// First of three unnumbered senGround lockout attributes.
		/// </summary>
		[XmlAttribute("SenGroundLockout")]
		[DefaultValue(null)]
		public string SenGroundLockout
		{
			get
			{
				return this.senGroundLockout;
			}
			set
			{
				this.senGroundLockout = value;
			}
		}

		[XmlAttribute("SenGroundLockoutTrip")]
		[DefaultValue(null)]
		public string SenGroundLockoutTrip
		{
			get
			{
				return this.senGroundLockoutTrip;
			}
			set
			{
				this.senGroundLockoutTrip = value;
			}
		}

		[XmlAttribute("SenGroundLockoutTripRange")]
		[DefaultValue(null)]
		public string SenGroundLockoutTripRange
		{
			get
			{
				return this.senGroundLockoutTripRange;
			}
			set
			{
				this.senGroundLockoutTripRange = value;
			}
		}

		/// <summary>
		/// SenGroundMRT slot 1 of 6.
		/// </summary>
		[XmlAttribute("SenGroundMRT1")]
		[DefaultValue(null)]
		public string SenGroundMRT1
		{
			get
			{
				return this.senGroundMRT1;
			}
			set
			{
				this.senGroundMRT1 = value;
			}
		}

		[XmlAttribute("SenGroundMRT2")]
		[DefaultValue(null)]
		public string SenGroundMRT2
		{
			get
			{
				return this.senGroundMRT2;
			}
			set
			{
				this.senGroundMRT2 = value;
			}
		}

		[XmlAttribute("SenGroundMRT3")]
		[DefaultValue(null)]
		public string SenGroundMRT3
		{
			get
			{
				return this.senGroundMRT3;
			}
			set
			{
				this.senGroundMRT3 = value;
			}
		}

		[XmlAttribute("SenGroundMRT4")]
		[DefaultValue(null)]
		public string SenGroundMRT4
		{
			get
			{
				return this.senGroundMRT4;
			}
			set
			{
				this.senGroundMRT4 = value;
			}
		}

		[XmlAttribute("SenGroundMRT5")]
		[DefaultValue(null)]
		public string SenGroundMRT5
		{
			get
			{
				return this.senGroundMRT5;
			}
			set
			{
				this.senGroundMRT5 = value;
			}
		}

		[XmlAttribute("SenGroundMRT6")]
		[DefaultValue(null)]
		public string SenGroundMRT6
		{
			get
			{
				return this.senGroundMRT6;
			}
			set
			{
				this.senGroundMRT6 = value;
			}
		}

		/// <summary>
		/// Lowercase c, as in GroundOvercurrent1, so the ground and senGround names line up while
		/// phase differs.
		/// </summary>
		[XmlAttribute("SenGroundOvercurrent1")]
		[DefaultValue(null)]
		public string SenGroundOvercurrent1
		{
			get
			{
				return this.senGroundOvercurrent1;
			}
			set
			{
				this.senGroundOvercurrent1 = value;
			}
		}

		[XmlAttribute("SenGroundOvercurrent2")]
		[DefaultValue(null)]
		public string SenGroundOvercurrent2
		{
			get
			{
				return this.senGroundOvercurrent2;
			}
			set
			{
				this.senGroundOvercurrent2 = value;
			}
		}

		[XmlAttribute("SenGroundOvercurrent3")]
		[DefaultValue(null)]
		public string SenGroundOvercurrent3
		{
			get
			{
				return this.senGroundOvercurrent3;
			}
			set
			{
				this.senGroundOvercurrent3 = value;
			}
		}

		[XmlAttribute("SenGroundOvercurrent4")]
		[DefaultValue(null)]
		public string SenGroundOvercurrent4
		{
			get
			{
				return this.senGroundOvercurrent4;
			}
			set
			{
				this.senGroundOvercurrent4 = value;
			}
		}

		[XmlAttribute("SenGroundOvercurrent5")]
		[DefaultValue(null)]
		public string SenGroundOvercurrent5
		{
			get
			{
				return this.senGroundOvercurrent5;
			}
			set
			{
				this.senGroundOvercurrent5 = value;
			}
		}

		[XmlAttribute("SenGroundOvercurrent6")]
		[DefaultValue(null)]
		public string SenGroundOvercurrent6
		{
			get
			{
				return this.senGroundOvercurrent6;
			}
			set
			{
				this.senGroundOvercurrent6 = value;
			}
		}

		/// <summary>
		/// SenGroundTCCModifier slot 1 of 6.
		/// </summary>
		[XmlAttribute("SenGroundTCCModifier1")]
		[DefaultValue(null)]
		public string SenGroundTCCModifier1
		{
			get
			{
				return this.senGroundTCCModifier1;
			}
			set
			{
				this.senGroundTCCModifier1 = value;
			}
		}

		[XmlAttribute("SenGroundTCCModifier2")]
		[DefaultValue(null)]
		public string SenGroundTCCModifier2
		{
			get
			{
				return this.senGroundTCCModifier2;
			}
			set
			{
				this.senGroundTCCModifier2 = value;
			}
		}

		[XmlAttribute("SenGroundTCCModifier3")]
		[DefaultValue(null)]
		public string SenGroundTCCModifier3
		{
			get
			{
				return this.senGroundTCCModifier3;
			}
			set
			{
				this.senGroundTCCModifier3 = value;
			}
		}

		[XmlAttribute("SenGroundTCCModifier4")]
		[DefaultValue(null)]
		public string SenGroundTCCModifier4
		{
			get
			{
				return this.senGroundTCCModifier4;
			}
			set
			{
				this.senGroundTCCModifier4 = value;
			}
		}

		[XmlAttribute("SenGroundTCCModifier5")]
		[DefaultValue(null)]
		public string SenGroundTCCModifier5
		{
			get
			{
				return this.senGroundTCCModifier5;
			}
			set
			{
				this.senGroundTCCModifier5 = value;
			}
		}

		[XmlAttribute("SenGroundTCCModifier6")]
		[DefaultValue(null)]
		public string SenGroundTCCModifier6
		{
			get
			{
				return this.senGroundTCCModifier6;
			}
			set
			{
				this.senGroundTCCModifier6 = value;
			}
		}

		/// <summary>
		/// In this family TmDial follows TCCModifier directly, because there are no
		/// SenGroundTimeMult properties.
		/// </summary>
		[XmlAttribute("SenGroundTmDial1")]
		[DefaultValue(null)]
		public string SenGroundTmDial1
		{
			get
			{
				return this.senGroundTmDial1;
			}
			set
			{
				this.senGroundTmDial1 = value;
			}
		}

		[XmlAttribute("SenGroundTmDial2")]
		[DefaultValue(null)]
		public string SenGroundTmDial2
		{
			get
			{
				return this.senGroundTmDial2;
			}
			set
			{
				this.senGroundTmDial2 = value;
			}
		}

		[XmlAttribute("SenGroundTmDial3")]
		[DefaultValue(null)]
		public string SenGroundTmDial3
		{
			get
			{
				return this.senGroundTmDial3;
			}
			set
			{
				this.senGroundTmDial3 = value;
			}
		}

		[XmlAttribute("SenGroundTmDial4")]
		[DefaultValue(null)]
		public string SenGroundTmDial4
		{
			get
			{
				return this.senGroundTmDial4;
			}
			set
			{
				this.senGroundTmDial4 = value;
			}
		}

		[XmlAttribute("SenGroundTmDial5")]
		[DefaultValue(null)]
		public string SenGroundTmDial5
		{
			get
			{
				return this.senGroundTmDial5;
			}
			set
			{
				this.senGroundTmDial5 = value;
			}
		}

		[XmlAttribute("SenGroundTmDial6")]
		[DefaultValue(null)]
		public string SenGroundTmDial6
		{
			get
			{
				return this.senGroundTmDial6;
			}
			set
			{
				this.senGroundTmDial6 = value;
			}
		}

		/// <summary>
		/// SenGroundTrip slot 1 of 6.
		/// </summary>
		[XmlAttribute("SenGroundTrip1")]
		[DefaultValue(null)]
		public string SenGroundTrip1
		{
			get
			{
				return this.senGroundTrip1;
			}
			set
			{
				this.senGroundTrip1 = value;
			}
		}

		[XmlAttribute("SenGroundTrip2")]
		[DefaultValue(null)]
		public string SenGroundTrip2
		{
			get
			{
				return this.senGroundTrip2;
			}
			set
			{
				this.senGroundTrip2 = value;
			}
		}

		[XmlAttribute("SenGroundTrip3")]
		[DefaultValue(null)]
		public string SenGroundTrip3
		{
			get
			{
				return this.senGroundTrip3;
			}
			set
			{
				this.senGroundTrip3 = value;
			}
		}

		[XmlAttribute("SenGroundTrip4")]
		[DefaultValue(null)]
		public string SenGroundTrip4
		{
			get
			{
				return this.senGroundTrip4;
			}
			set
			{
				this.senGroundTrip4 = value;
			}
		}

		[XmlAttribute("SenGroundTrip5")]
		[DefaultValue(null)]
		public string SenGroundTrip5
		{
			get
			{
				return this.senGroundTrip5;
			}
			set
			{
				this.senGroundTrip5 = value;
			}
		}

		[XmlAttribute("SenGroundTrip6")]
		[DefaultValue(null)]
		public string SenGroundTrip6
		{
			get
			{
				return this.senGroundTrip6;
			}
			set
			{
				this.senGroundTrip6 = value;
			}
		}

		[XmlAttribute("SenGroundTripAmps1")]
		[DefaultValue(null)]
		public string SenGroundTripAmps1
		{
			get
			{
				return this.senGroundTripAmps1;
			}
			set
			{
				this.senGroundTripAmps1 = value;
			}
		}

		[XmlAttribute("SenGroundTripAmps2")]
		[DefaultValue(null)]
		public string SenGroundTripAmps2
		{
			get
			{
				return this.senGroundTripAmps2;
			}
			set
			{
				this.senGroundTripAmps2 = value;
			}
		}

		[XmlAttribute("SenGroundTripAmps3")]
		[DefaultValue(null)]
		public string SenGroundTripAmps3
		{
			get
			{
				return this.senGroundTripAmps3;
			}
			set
			{
				this.senGroundTripAmps3 = value;
			}
		}

		[XmlAttribute("SenGroundTripAmps4")]
		[DefaultValue(null)]
		public string SenGroundTripAmps4
		{
			get
			{
				return this.senGroundTripAmps4;
			}
			set
			{
				this.senGroundTripAmps4 = value;
			}
		}

		[XmlAttribute("SenGroundTripAmps5")]
		[DefaultValue(null)]
		public string SenGroundTripAmps5
		{
			get
			{
				return this.senGroundTripAmps5;
			}
			set
			{
				this.senGroundTripAmps5 = value;
			}
		}

		[XmlAttribute("SenGroundTripAmps6")]
		[DefaultValue(null)]
		public string SenGroundTripAmps6
		{
			get
			{
				return this.senGroundTripAmps6;
			}
			set
			{
				this.senGroundTripAmps6 = value;
			}
		}

		/// <summary>
		/// SenGroundTripLockout, separate from SenGroundLockoutTrip.
		/// </summary>
		[XmlAttribute("SenGroundTripLockout")]
		[DefaultValue(null)]
		public string SenGroundTripLockout
		{
			get
			{
				return this.senGroundTripLockout;
			}
			set
			{
				this.senGroundTripLockout = value;
			}
		}

		[XmlAttribute("SenGroundTripName")]
		[DefaultValue(null)]
		public string SenGroundTripName
		{
			get
			{
				return this.senGroundTripName;
			}
			set
			{
				this.senGroundTripName = value;
			}
		}

		[XmlAttribute("SenGroundTripOperation1")]
		[DefaultValue(null)]
		public string SenGroundTripOperation1
		{
			get
			{
				return this.senGroundTripOperation1;
			}
			set
			{
				this.senGroundTripOperation1 = value;
			}
		}

		[XmlAttribute("SenGroundTripOperation2")]
		[DefaultValue(null)]
		public string SenGroundTripOperation2
		{
			get
			{
				return this.senGroundTripOperation2;
			}
			set
			{
				this.senGroundTripOperation2 = value;
			}
		}

		[XmlAttribute("SenGroundTripOperation3")]
		[DefaultValue(null)]
		public string SenGroundTripOperation3
		{
			get
			{
				return this.senGroundTripOperation3;
			}
			set
			{
				this.senGroundTripOperation3 = value;
			}
		}

		[XmlAttribute("SenGroundTripOperation4")]
		[DefaultValue(null)]
		public string SenGroundTripOperation4
		{
			get
			{
				return this.senGroundTripOperation4;
			}
			set
			{
				this.senGroundTripOperation4 = value;
			}
		}

		[XmlAttribute("SenGroundTripOperation5")]
		[DefaultValue(null)]
		public string SenGroundTripOperation5
		{
			get
			{
				return this.senGroundTripOperation5;
			}
			set
			{
				this.senGroundTripOperation5 = value;
			}
		}

		[XmlAttribute("SenGroundTripOperation6")]
		[DefaultValue(null)]
		public string SenGroundTripOperation6
		{
			get
			{
				return this.senGroundTripOperation6;
			}
			set
			{
				this.senGroundTripOperation6 = value;
			}
		}

		/// <summary>
		/// SenGroundTripRange slot 1 of 6.
		/// </summary>
		[XmlAttribute("SenGroundTripRange1")]
		[DefaultValue(null)]
		public string SenGroundTripRange1
		{
			get
			{
				return this.senGroundTripRange1;
			}
			set
			{
				this.senGroundTripRange1 = value;
			}
		}

		[XmlAttribute("SenGroundTripRange2")]
		[DefaultValue(null)]
		public string SenGroundTripRange2
		{
			get
			{
				return this.senGroundTripRange2;
			}
			set
			{
				this.senGroundTripRange2 = value;
			}
		}

		[XmlAttribute("SenGroundTripRange3")]
		[DefaultValue(null)]
		public string SenGroundTripRange3
		{
			get
			{
				return this.senGroundTripRange3;
			}
			set
			{
				this.senGroundTripRange3 = value;
			}
		}

		[XmlAttribute("SenGroundTripRange4")]
		[DefaultValue(null)]
		public string SenGroundTripRange4
		{
			get
			{
				return this.senGroundTripRange4;
			}
			set
			{
				this.senGroundTripRange4 = value;
			}
		}

		[XmlAttribute("SenGroundTripRange5")]
		[DefaultValue(null)]
		public string SenGroundTripRange5
		{
			get
			{
				return this.senGroundTripRange5;
			}
			set
			{
				this.senGroundTripRange5 = value;
			}
		}

		[XmlAttribute("SenGroundTripRange6")]
		[DefaultValue(null)]
		public string SenGroundTripRange6
		{
			get
			{
				return this.senGroundTripRange6;
			}
			set
			{
				this.senGroundTripRange6 = value;
			}
		}

		[XmlAttribute("SenGroundVSM1")]
		[DefaultValue(null)]
		public string SenGroundVSM1
		{
			get
			{
				return this.senGroundVSM1;
			}
			set
			{
				this.senGroundVSM1 = value;
			}
		}

		[XmlAttribute("SenGroundVSM2")]
		[DefaultValue(null)]
		public string SenGroundVSM2
		{
			get
			{
				return this.senGroundVSM2;
			}
			set
			{
				this.senGroundVSM2 = value;
			}
		}

		[XmlAttribute("SenGroundVSM3")]
		[DefaultValue(null)]
		public string SenGroundVSM3
		{
			get
			{
				return this.senGroundVSM3;
			}
			set
			{
				this.senGroundVSM3 = value;
			}
		}

		[XmlAttribute("SenGroundVSM4")]
		[DefaultValue(null)]
		public string SenGroundVSM4
		{
			get
			{
				return this.senGroundVSM4;
			}
			set
			{
				this.senGroundVSM4 = value;
			}
		}

		[XmlAttribute("SenGroundVSM5")]
		[DefaultValue(null)]
		public string SenGroundVSM5
		{
			get
			{
				return this.senGroundVSM5;
			}
			set
			{
				this.senGroundVSM5 = value;
			}
		}

		/// <summary>
		/// Last senGround property; the unprefixed settings follow.
		/// </summary>
		[XmlAttribute("SenGroundVSM6")]
		[DefaultValue(null)]
		public string SenGroundVSM6
		{
			get
			{
				return this.senGroundVSM6;
			}
			set
			{
				this.senGroundVSM6 = value;
			}
		}

		/// <summary>
		/// Serialized as SourceSide, the counterpart to LoadSide.
		/// </summary>
		[XmlAttribute("SourceSide")]
		[DefaultValue(null)]
		public string SourceSide
		{
			get
			{
				return this.sourceSide;
			}
			set
			{
				this.sourceSide = value;
			}
		}

		/// <summary>
		/// SpeedAssign slot 1 of 6, with no family prefix.
		/// </summary>
		[XmlAttribute("SpeedAssign1")]
		[DefaultValue(null)]
		public string SpeedAssign1
		{
			get
			{
				return this.speedAssign1;
			}
			set
			{
				this.speedAssign1 = value;
			}
		}

		[XmlAttribute("SpeedAssign2")]
		[DefaultValue(null)]
		public string SpeedAssign2
		{
			get
			{
				return this.speedAssign2;
			}
			set
			{
				this.speedAssign2 = value;
			}
		}

		[XmlAttribute("SpeedAssign3")]
		[DefaultValue(null)]
		public string SpeedAssign3
		{
			get
			{
				return this.speedAssign3;
			}
			set
			{
				this.speedAssign3 = value;
			}
		}

		[XmlAttribute("SpeedAssign4")]
		[DefaultValue(null)]
		public string SpeedAssign4
		{
			get
			{
				return this.speedAssign4;
			}
			set
			{
				this.speedAssign4 = value;
			}
		}

		[XmlAttribute("SpeedAssign5")]
		[DefaultValue(null)]
		public string SpeedAssign5
		{
			get
			{
				return this.speedAssign5;
			}
			set
			{
				this.speedAssign5 = value;
			}
		}

		[XmlAttribute("SpeedAssign6")]
		[DefaultValue(null)]
		public string SpeedAssign6
		{
			get
			{
				return this.speedAssign6;
			}
			set
			{
				this.speedAssign6 = value;
			}
		}

		/// <summary>
		/// Property and attribute TCCEnabled1 are backed by field tCCEnabled1. It is a string, so
		/// "True" and "true" are different stored values.
		/// </summary>
		[XmlAttribute("TCCEnabled1")]
		[DefaultValue(null)]
		public string TCCEnabled1
		{
			get
			{
				return this.tCCEnabled1;
			}
			set
			{
				this.tCCEnabled1 = value;
			}
		}

		[XmlAttribute("TCCEnabled2")]
		[DefaultValue(null)]
		public string TCCEnabled2
		{
			get
			{
				return this.tCCEnabled2;
			}
			set
			{
				this.tCCEnabled2 = value;
			}
		}

		[XmlAttribute("TCCEnabled3")]
		[DefaultValue(null)]
		public string TCCEnabled3
		{
			get
			{
				return this.tCCEnabled3;
			}
			set
			{
				this.tCCEnabled3 = value;
			}
		}

		[XmlAttribute("TCCEnabled4")]
		[DefaultValue(null)]
		public string TCCEnabled4
		{
			get
			{
				return this.tCCEnabled4;
			}
			set
			{
				this.tCCEnabled4 = value;
			}
		}

		[XmlAttribute("TCCEnabled5")]
		[DefaultValue(null)]
		public string TCCEnabled5
		{
			get
			{
				return this.tCCEnabled5;
			}
			set
			{
				this.tCCEnabled5 = value;
			}
		}

		[XmlAttribute("TCCEnabled6")]
		[DefaultValue(null)]
		public string TCCEnabled6
		{
			get
			{
				return this.tCCEnabled6;
			}
			set
			{
				this.tCCEnabled6 = value;
			}
		}

		/// <summary>
		/// Single TCCGroup attribute with no slot number.
		/// </summary>
		[XmlAttribute("TCCGroup")]
		[DefaultValue(null)]
		public string TCCGroup
		{
			get
			{
				return this.tCCGroup;
			}
			set
			{
				this.tCCGroup = value;
			}
		}

		/// <summary>
		/// Serialized as TestXOverR, text with no unit tag.
		/// </summary>
		[XmlAttribute("TestXOverR")]
		[DefaultValue(null)]
		public string TestXOverR
		{
			get
			{
				return this.testXOverR;
			}
			set
			{
				this.testXOverR = value;
			}
		}

		/// <summary>
		/// ThirdInterval is the last of the three interval attributes.
		/// </summary>
		[XmlAttribute("ThirdInterval")]
		[DefaultValue(null)]
		public string ThirdInterval
		{
			get
			{
				return this.thirdInterval;
			}
			set
			{
				this.thirdInterval = value;
			}
		}

		/// <summary>
		/// TotalTimeGround and TotalTimePhase are stored values. Nothing here computes them from
		/// the slot delays.
		/// </summary>
		[XmlAttribute("TotalTimeGround")]
		[DefaultValue(null)]
		public string TotalTimeGround
		{
			get
			{
				return this.totalTimeGround;
			}
			set
			{
				this.totalTimeGround = value;
			}
		}

		[XmlAttribute("TotalTimePhase")]
		[DefaultValue(null)]
		public string TotalTimePhase
		{
			get
			{
				return this.totalTimePhase;
			}
			set
			{
				this.totalTimePhase = value;
			}
		}

		/// <summary>
		/// Serialized as TRVec.
		/// </summary>
		[XmlAttribute("TRVec")]
		[DefaultValue(null)]
		public string TRVec
		{
			get
			{
				return this.tRVec;
			}
			set
			{
				this.tRVec = value;
			}
		}

		/// <summary>
		/// Stored as text. This class does not use it to scale ResetTime, the intervals or any
		/// delay.
		/// </summary>
		[XmlAttribute("TimeUnit")]
		[DefaultValue(null)]
		public string TimeUnit
		{
			get
			{
				return this.timeUnit;
			}
			set
			{
				this.timeUnit = value;
			}
		}

		/// <summary>
		/// Serialized as Contin.
		/// </summary>
		[XmlAttribute("Contin")]
		[DefaultValue(null)]
		public string Contin
		{
			get
			{
				return this.contin;
			}
			set
			{
				this.contin = value;
			}
		}

		/// <summary>
		/// Carries three metadata attributes. Alias("Base kV") attaches the text "Base kV", and
		/// NorritixVoltageUnit tags kV. XmlSerializer still uses only the XmlAttribute name BasekV.
		/// </summary>
		[XmlAttribute("BasekV")]
		[Alias("Base kV")]
		[NorritixVoltageUnit("kV")]
		[DefaultValue(null)]
		public string BasekV
		{
			get
			{
				return this.basekV;
			}
			set
			{
				this.basekV = value;
			}
		}

		[XmlAttribute("AlarmClose")]
		[DefaultValue(null)]
		public string AlarmClose
		{
			get
			{
				return this.alarmClose;
			}
			set
			{
				this.alarmClose = value;
			}
		}

		[XmlAttribute("AlarmOpen")]
		[DefaultValue(null)]
		public string AlarmOpen
		{
			get
			{
				return this.alarmOpen;
			}
			set
			{
				this.alarmOpen = value;
			}
		}

		/// <summary>
		/// Tagged kA, the same unit as CloseLatchCrest, but each is its own attribute.
		/// </summary>
		[XmlAttribute("CloseLatch")]
		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		public string CloseLatch
		{
			get
			{
				return this.closeLatch;
			}
			set
			{
				this.closeLatch = value;
			}
		}

		/// <summary>
		/// CloseLatchCrest, tagged kA.
		/// </summary>
		[XmlAttribute("CloseLatchCrest")]
		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		public string CloseLatchCrest
		{
			get
			{
				return this.closeLatchCrest;
			}
			set
			{
				this.closeLatchCrest = value;
			}
		}

		/// <summary>
		/// Cycles is text, so a count like "5" is not stored as an integer.
		/// </summary>
		[XmlAttribute("Cycles")]
		[DefaultValue(null)]
		public string Cycles
		{
			get
			{
				return this.cycles;
			}
			set
			{
				this.cycles = value;
			}
		}

		/// <summary>
		/// Serialized as FPCFactor, with no unit tag.
		/// </summary>
		[XmlAttribute("FPCFactor")]
		[DefaultValue(null)]
		public string FPCFactor
		{
			get
			{
				return this.fPCFactor;
			}
			set
			{
				this.fPCFactor = value;
			}
		}

		/// <summary>
		/// Tagged A, not kA. A value written as "600" here stands for a different magnitude than
		/// "0.6" on a kA-tagged property, and no conversion happens between them.
		/// </summary>
		[XmlAttribute("ansiCurrent")]
		[NorritixCurrentUnit("A")]
		[Alias("ANSI Current")]
		[DefaultValue(null)]
		public string AnsiCurrent
		{
			get
			{
				return this.ansiCurrent;
			}
			set
			{
				this.ansiCurrent = value;
			}
		}

		/// <summary>
		/// The C# property is Ansiinterrupting, with a lowercase second i, while the field and XML
		/// name use ansiInterrupting. Callers must use the property's own spelling.
		/// </summary>
		[XmlAttribute("ansiInterrupting")]
		[NorritixCurrentUnit("kA")]
		[Alias("ANSI Interrupting kA")]
		[DefaultValue(null)]
		public string Ansiinterrupting
		{
			get
			{
				return this.ansiInterrupting;
			}
			set
			{
				this.ansiInterrupting = value;
			}
		}

		/// <summary>
		/// Tagged kV and given the Alias text "ANSI Voltage". The XML name stays ansiVoltage.
		/// </summary>
		[XmlAttribute("ansiVoltage")]
		[NorritixVoltageUnit("kV")]
		[Alias("ANSI Voltage")]
		[DefaultValue(null)]
		public string AnsiVoltage
		{
			get
			{
				return this.ansiVoltage;
			}
			set
			{
				this.ansiVoltage = value;
			}
		}

		/// <summary>
		/// Tagged kA like its IEC neighbours, but unlike IecMaking and IecVoltage it has no Alias.
		/// </summary>
		[XmlAttribute("iecBreaking")]
		[NorritixCurrentUnit("kA")]
		[DefaultValue(null)]
		public string IecBreaking
		{
			get
			{
				return this.iecBreaking;
			}
			set
			{
				this.iecBreaking = value;
			}
		}

		/// <summary>
		/// Tagged A with Alias "IEC Continuous Amp". Compare AnsiCurrent, which is also tagged A.
		/// </summary>
		[XmlAttribute("iecCurrent")]
		[NorritixCurrentUnit("A")]
		[Alias("IEC Continuous Amp")]
		[DefaultValue(null)]
		public string IecCurrent
		{
			get
			{
				return this.iecCurrent;
			}
			set
			{
				this.iecCurrent = value;
			}
		}

		/// <summary>
		/// Tagged kA with Alias "IEC Making kA".
		/// </summary>
		[XmlAttribute("iecMaking")]
		[NorritixCurrentUnit("kA")]
		[Alias("IEC Making kA")]
		[DefaultValue(null)]
		public string IecMaking
		{
			get
			{
				return this.iecMaking;
			}
			set
			{
				this.iecMaking = value;
			}
		}

		/// <summary>
		/// Tagged kV with Alias "IEC Voltage kV".
		/// </summary>
		[XmlAttribute("iecVoltage")]
		[NorritixVoltageUnit("kV")]
		[Alias("IEC Voltage kV")]
		[DefaultValue(null)]
		public string IecVoltage
		{
			get
			{
				return this.iecVoltage;
			}
			set
			{
				this.iecVoltage = value;
			}
		}

		/// <summary>
		/// Serialized as FromElement, a plain string with no object reference.
		/// </summary>
		[XmlAttribute("FromElement")]
		[DefaultValue(null)]
		public string FromElement
		{
			get
			{
				return this.fromElement;
			}
			set
			{
				this.fromElement = value;
			}
		}

		/// <summary>
		/// Serialized as ToElement, the other end paired with FromElement by name only.
		/// </summary>
		[XmlAttribute("ToElement")]
		[DefaultValue(null)]
		public string ToElement
		{
			get
			{
				return this.toElement;
			}
			set
			{
				this.toElement = value;
			}
		}

		/// <summary>
		/// Serialized as ElectricalStandard, independent of RatingStd.
		/// </summary>
		[XmlAttribute("ElectricalStandard")]
		[DefaultValue(null)]
		public string ElectricalStandard
		{
			get
			{
				return this.electricalStandard;
			}
			set
			{
				this.electricalStandard = value;
			}
		}

		/// <summary>
		/// Here DefaultValue precedes XmlAttribute. Attribute order has no effect in C#, so this
		/// behaves like every other property.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("IsPostClose")]
		public string IsPostClose
		{
			get
			{
				return this.isPostClose;
			}
			set
			{
				this.isPostClose = value;
			}
		}

		/// <summary>
		/// IsPostOpen is a string, not a bool.
		/// </summary>
		[XmlAttribute("IsPostOpen")]
		[DefaultValue(null)]
		public string IsPostOpen
		{
			get
			{
				return this.isPostOpen;
			}
			set
			{
				this.isPostOpen = value;
			}
		}

		[XmlAttribute("IsPreClose")]
		[DefaultValue(null)]
		public string IsPreClose
		{
			get
			{
				return this.isPreClose;
			}
			set
			{
				this.isPreClose = value;
			}
		}

		[XmlAttribute("IsPreOpen")]
		[DefaultValue(null)]
		public string IsPreOpen
		{
			get
			{
				return this.isPreOpen;
			}
			set
			{
				this.isPreOpen = value;
			}
		}

		/// <summary>
		/// The XML name keeps the underscore: Logic_Comment.
		/// </summary>
		[XmlAttribute("Logic_Comment")]
		[DefaultValue(null)]
		public string Logic_Comment
		{
			get
			{
				return this.logic_Comment;
			}
			set
			{
				this.logic_Comment = value;
			}
		}

		/// <summary>
		/// The property is OverRide, but the XML attribute is Override with a lowercase r. Files
		/// must use the attribute spelling.
		/// </summary>
		[XmlAttribute("Override")]
		[DefaultValue(null)]
		public string OverRide
		{
			get
			{
				return this.overRide;
			}
			set
			{
				this.overRide = value;
			}
		}

		/// <summary>
		/// Attribute order is swapped again here, with no effect. Serialized as FaultArrow3Phase.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("FaultArrow3Phase")]
		public string FaultArrow3Phase
		{
			get
			{
				return this.faultArrow3Phase;
			}
			set
			{
				this.faultArrow3Phase = value;
			}
		}

		[XmlAttribute("FaultArrow3PhaseMin")]
		[DefaultValue(null)]
		public string FaultArrow3PhaseMin
		{
			get
			{
				return this.faultArrow3PhaseMin;
			}
			set
			{
				this.faultArrow3PhaseMin = value;
			}
		}

		/// <summary>
		/// FaultArrowLG and FaultArrowLGMin are separate attributes.
		/// </summary>
		[XmlAttribute("FaultArrowLG")]
		[DefaultValue(null)]
		public string FaultArrowLG
		{
			get
			{
				return this.faultArrowLG;
			}
			set
			{
				this.faultArrowLG = value;
			}
		}

		[XmlAttribute("FaultArrowLGMin")]
		[DefaultValue(null)]
		public string FaultArrowLGMin
		{
			get
			{
				return this.faultArrowLGMin;
			}
			set
			{
				this.faultArrowLGMin = value;
			}
		}

		/// <summary>
		/// Serialized as SymRMS, text only.
		/// </summary>
		[XmlAttribute("SymRMS")]
		[DefaultValue(null)]
		public string SymRMS
		{
			get
			{
				return this.symRMS;
			}
			set
			{
				this.symRMS = value;
			}
		}

		/// <summary>
		/// The kA in the name is only part of the identifier. Unlike the rating properties, this
		/// one carries no NorritixCurrentUnit tag.
		/// </summary>
		[XmlAttribute("TotalAsym3PhasekA")]
		[DefaultValue(null)]
		public string TotalAsym3PhasekA
		{
			get
			{
				return this.totalAsym3PhasekA;
			}
			set
			{
				this.totalAsym3PhasekA = value;
			}
		}

		[XmlAttribute("TotalAsymLGkA")]
		[DefaultValue(null)]
		public string TotalAsymLGkA
		{
			get
			{
				return this.totalAsymLGkA;
			}
			set
			{
				this.totalAsymLGkA = value;
			}
		}

		[XmlAttribute("TotalSym3PhasekA")]
		[DefaultValue(null)]
		public string TotalSym3PhasekA
		{
			get
			{
				return this.totalSym3PhasekA;
			}
			set
			{
				this.totalSym3PhasekA = value;
			}
		}

		/// <summary>
		/// Swapped attribute order, with no effect. Serialized as TotalSym3PhasekAMin.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("TotalSym3PhasekAMin")]
		public string TotalSym3PhasekAMin
		{
			get
			{
				return this.totalSym3PhasekAMin;
			}
			set
			{
				this.totalSym3PhasekAMin = value;
			}
		}

		[XmlAttribute("TotalSymLGkA")]
		[DefaultValue(null)]
		public string TotalSymLGkA
		{
			get
			{
				return this.totalSymLGkA;
			}
			set
			{
				this.totalSymLGkA = value;
			}
		}

		[XmlAttribute("TotalSymLGkAMin")]
		[DefaultValue(null)]
		public string TotalSymLGkAMin
		{
			get
			{
				return this.totalSymLGkAMin;
			}
			set
			{
				this.totalSymLGkAMin = value;
			}
		}

		/// <summary>
		/// No unit tag, unlike UDBasekV, which is tagged kV.
		/// </summary>
		[XmlAttribute("UDBasekVMin")]
		[DefaultValue(null)]
		public string UDBasekVMin
		{
			get
			{
				return this.uDBasekVMin;
			}
			set
			{
				this.uDBasekVMin = value;
			}
		}

		/// <summary>
		/// UDGroundkA and UDPhasekA, along with their Min variants, have no unit tags.
		/// </summary>
		[XmlAttribute("UDGroundkA")]
		[DefaultValue(null)]
		public string UDGroundkA
		{
			get
			{
				return this.uDGroundkA;
			}
			set
			{
				this.uDGroundkA = value;
			}
		}

		[XmlAttribute("UDGroundkAMin")]
		[DefaultValue(null)]
		public string UDGroundkAMin
		{
			get
			{
				return this.uDGroundkAMin;
			}
			set
			{
				this.uDGroundkAMin = value;
			}
		}

		[XmlAttribute("UDPhasekA")]
		[DefaultValue(null)]
		public string UDPhasekA
		{
			get
			{
				return this.uDPhasekA;
			}
			set
			{
				this.uDPhasekA = value;
			}
		}

		[XmlAttribute("UDPhasekAMin")]
		[DefaultValue(null)]
		public string UDPhasekAMin
		{
			get
			{
				return this.uDPhasekAMin;
			}
			set
			{
				this.uDPhasekAMin = value;
			}
		}

		/// <summary>
		/// Start of the bookkeeping properties that run to the end.
		/// </summary>
		[XmlAttribute("CircuitLevel")]
		[DefaultValue(null)]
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

		[XmlAttribute("CreatedBy")]
		[DefaultValue(null)]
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
		/// CreatedTime stays a string. No date parsing means any format in the file round-trips
		/// unchanged.
		/// </summary>
		[XmlAttribute("CreatedTime")]
		[DefaultValue(null)]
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
		/// DateInstalled is text, with no DateTime conversion.
		/// </summary>
		[XmlAttribute("DateInstalled")]
		[DefaultValue(null)]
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
		/// Serialized as FeederID.
		/// </summary>
		[XmlAttribute("FeederID")]
		[DefaultValue(null)]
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

		/// <summary>
		/// ObjectID is a plain string with no uniqueness check.
		/// </summary>
		[XmlAttribute("ObjectID")]
		[DefaultValue(null)]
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

		[XmlAttribute("GISPhase")]
		[DefaultValue(null)]
		public string GISPhase
		{
			get
			{
				return this.gISPhase;
			}
			set
			{
				this.gISPhase = value;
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

		[XmlAttribute("PinSCkA")]
		[DefaultValue(null)]
		public string PinSCkA
		{
			get
			{
				return this.pinSCkA;
			}
			set
			{
				this.pinSCkA = value;
			}
		}

		/// <summary>
		/// The attribute name is the same as the property: ReferencekVMelnetor.
		/// </summary>
		[XmlAttribute("ReferencekVMelnetor")]
		[DefaultValue(null)]
		public string ReferencekVMelnetor
		{
			get
			{
				return this.referencekVMelnetor;
			}
			set
			{
				this.referencekVMelnetor = value;
			}
		}

		/// <summary>
		/// Tagged kV, unlike UDBasekVMin.
		/// </summary>
		[XmlAttribute("UDBasekV")]
		[NorritixVoltageUnit("kV")]
		[DefaultValue(null)]
		public string UDBasekV
		{
			get
			{
				return this.uDBasekV;
			}
			set
			{
				this.uDBasekV = value;
			}
		}

		[XmlAttribute("WarehouseRef")]
		[DefaultValue(null)]
		public string WarehouseRef
		{
			get
			{
				return this.warehouseRef;
			}
			set
			{
				this.warehouseRef = value;
			}
		}

		/// <summary>
		/// SystemCalculated is text, not a bool.
		/// </summary>
		[XmlAttribute("SystemCalculated")]
		[DefaultValue(null)]
		public string SystemCalculated
		{
			get
			{
				return this.systemCalculated;
			}
			set
			{
				this.systemCalculated = value;
			}
		}

		[XmlAttribute("TDPhase")]
		[DefaultValue(null)]
		public string TDPhase
		{
			get
			{
				return this.tDPhase;
			}
			set
			{
				this.tDPhase = value;
			}
		}

		/// <summary>
		/// The XML name is ansiLibModified, with a lowercase a.
		/// </summary>
		[XmlAttribute("ansiLibModified")]
		[DefaultValue(null)]
		public string AnsiLibModified
		{
			get
			{
				return this.ansiLibModified;
			}
			set
			{
				this.ansiLibModified = value;
			}
		}

		[XmlAttribute("CheckedBy")]
		[DefaultValue(null)]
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

		[XmlAttribute("CheckedTime")]
		[DefaultValue(null)]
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

		[XmlAttribute("FixedLoc")]
		[DefaultValue(null)]
		public string FixedLoc
		{
			get
			{
				return this.fixedLoc;
			}
			set
			{
				this.fixedLoc = value;
			}
		}

		/// <summary>
		/// The XML name is iecLibModified, with a lowercase i.
		/// </summary>
		[XmlAttribute("iecLibModified")]
		[DefaultValue(null)]
		public string IecLibModified
		{
			get
			{
				return this.iecLibModified;
			}
			set
			{
				this.iecLibModified = value;
			}
		}

		[XmlAttribute("IECTimeConstant")]
		[DefaultValue(null)]
		public string IECTimeConstant
		{
			get
			{
				return this.iECTimeConstant;
			}
			set
			{
				this.iECTimeConstant = value;
			}
		}

		/// <summary>
		/// IECTk is a separate attribute from iecTkr above.
		/// </summary>
		[XmlAttribute("IECTk")]
		[DefaultValue(null)]
		public string IECTk
		{
			get
			{
				return this.iECTk;
			}
			set
			{
				this.iECTk = value;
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

		/// <summary>
		/// Swapped attribute order, with no effect.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("LibType")]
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

		/// <summary>
		/// Swapped attribute order, with no effect. Serialized as LoadSector.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("LoadSector")]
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

		[XmlAttribute("NeedsToBeVerifiedDistributionShared")]
		[DefaultValue(null)]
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

		/// <summary>
		/// The H1 variant, with swapped attribute order. It is an independent value.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("NeedsToBeVerifiedDistributionSharedH1")]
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
		/// NoOfLoads holds a count as text, so "3" is not an integer here.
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
		/// PurchasingDate is text like the other dates.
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

		/// <summary>
		/// Swapped attribute order, with no effect.
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("ReferenceDWG")]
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
		/// The last property, serialized as UnitLength.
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
		/// This public parameterless constructor is what XmlSerializer calls to create instances
		/// during deserialization. Removing it, or adding only constructors that take parameters,
		/// would make building a serializer for Recloser fail.
		/// </summary>
		public Recloser()
		{
			// Sets the inherited isPD field to true after the CircuitBreaker constructor has run.
			this.isPD = true;
			// Sets the inherited numOfPins field to 2. Every Recloser starts with this value.
			this.numOfPins = 2;
		}
	}
}
