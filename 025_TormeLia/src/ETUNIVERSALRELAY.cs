using System.Windows.Forms;
using SetProp = TormeLia.RalreVik;


namespace TormeLia
{
    /// <summary>
    ///
    /// </summary>
    public class ETUNIVERSALRELAY :ETCommonProps
    {
        /// <summary>
        /// The constructor does nothing but the InitProps call, so this class assigns no property
        /// value of its own. Each property starts as whatever that call leaves in its slot.
        /// </summary>
        public ETUNIVERSALRELAY()
        {
            // The string passed here is the class name with its "ET" prefix dropped. Every
            // property below reads m_Props by a literal index from 0 to 708, so once construction
            // ends m_Props must hold at least 709 entries. Reading a property whose index is past
            // the end fails rather than returning an empty value.
            InitProps("UNIVERSALRELAY");
        }
/// <summary>
/// Comment of relay checker.
/// </summary>
public string CheckerComment{
// Every property in this class has the same shape: it casts one fixed m_Props slot to SetProp and
// passes that slot's Val through. The cast throws InvalidCastException if the slot holds another
// type. A null slot makes the Val access throw NullReferenceException. Nothing is parsed, trimmed
// or checked, so null, empty or out-of-range text is stored and returned exactly as given.
get{return ((SetProp)m_Props[0]).Val;}
// The setter writes into the SetProp already in the slot and does not place a new object there, so
// everything that holds that same SetProp sees the change.
set{((SetProp)m_Props[0]).Val =value;}
}
/// <summary>
/// Relay checker information.
/// </summary>
public string CheckerInfo{
// Indices rise by exactly one per property in declaration order, from 0 at CheckerComment to 708
// at UDPhasekAPh. There are no gaps, no slot is shared by two properties, and the next unused
// index is 709.
get{return ((SetProp)m_Props[1]).Val;}
// Each index is a literal, so reordering the declarations changes nothing. Editing one number,
// however, leaves two properties on the same slot and one slot unreachable.
set{((SetProp)m_Props[1]).Val =value;}
}
/// <summary>
/// Nominal input of relay checker.
/// </summary>
public string CheckerInput{
get{return ((SetProp)m_Props[2]).Val;}
set{((SetProp)m_Props[2]).Val =value;}
}
/// <summary>
/// The part number of relay checker or OLR.
/// </summary>
public string CheckerOLR{
get{return ((SetProp)m_Props[3]).Val;}
set{((SetProp)m_Props[3]).Val =value;}
}
/// <summary>
/// Nominal output of relay checker.
/// </summary>
public string CheckerOutput{
get{return ((SetProp)m_Props[4]).Val;}
set{((SetProp)m_Props[4]).Val =value;}
}
/// <summary>
/// Deatils of relay checker.
/// </summary>
public string CheckerRemarks{
get{return ((SetProp)m_Props[5]).Val;}
set{((SetProp)m_Props[5]).Val =value;}
}
public string CheckerSC{
// CheckerSC owns slot 6, between CheckerRemarks at 5 and DisplayTag at 7.
get{return ((SetProp)m_Props[6]).Val;}
set{((SetProp)m_Props[6]).Val =value;}
}
/// <summary>
/// Relay checker modle number.
/// </summary>
public string DisplayTag{
get{return ((SetProp)m_Props[7]).Val;}
set{((SetProp)m_Props[7]).Val =value;}
}
/// <summary>
/// The model of the relay.
/// </summary>
public string RelayTypeStr{
get{return ((SetProp)m_Props[8]).Val;}
set{((SetProp)m_Props[8]).Val =value;}
}
/// <summary>
/// Curve 1 to be testd.
/// </summary>
public string ActiveCurve1{
// ActiveCurve1 to ActiveCurve6 take slots 9 to 14, so ActiveCurveK is at 8 + K. ActiveCurve4, for
// example, is slot 12.
get{return ((SetProp)m_Props[9]).Val;}
// The active-curve slots are not linked to the Ph, Grd, Neu, Neg or SenG curve families. Writing
// here changes no other slot.
set{((SetProp)m_Props[9]).Val =value;}
}
/// <summary>
/// Curve 2 to be testd.
/// </summary>
public string ActiveCurve2{
get{return ((SetProp)m_Props[10]).Val;}
set{((SetProp)m_Props[10]).Val =value;}
}
/// <summary>
/// Curve 3 to be testd.
/// </summary>
public string ActiveCurve3{
get{return ((SetProp)m_Props[11]).Val;}
set{((SetProp)m_Props[11]).Val =value;}
}
/// <summary>
/// Curve 4 to be testd.
/// </summary>
public string ActiveCurve4{
get{return ((SetProp)m_Props[12]).Val;}
set{((SetProp)m_Props[12]).Val =value;}
}
/// <summary>
/// Curve 5 to be testd.
/// </summary>
public string ActiveCurve5{
get{return ((SetProp)m_Props[13]).Val;}
set{((SetProp)m_Props[13]).Val =value;}
}
/// <summary>
/// Curve 6 to be testd.
/// </summary>
public string ActiveCurve6{
get{return ((SetProp)m_Props[14]).Val;}
set{((SetProp)m_Props[14]).Val =value;}
}
/// <summary>
/// The measured value of relay in test.
/// </summary>
public string CheckerOCRPhase1{
// CheckerOCRPhase1 to 6 take slots 15 to 20, so CheckerOCRPhaseK is at 14 + K. The matching
// reading families are spread out: Ground at 252, Neutral at 258, NegSeq at 468 and SenGround at
// 474.
get{return ((SetProp)m_Props[15]).Val;}
set{((SetProp)m_Props[15]).Val =value;}
}
/// <summary>
/// The measured value of relay in test.
/// </summary>
public string CheckerOCRPhase2{
get{return ((SetProp)m_Props[16]).Val;}
set{((SetProp)m_Props[16]).Val =value;}
}
/// <summary>
/// The measured value of relay in test.
/// </summary>
public string CheckerOCRPhase3{
get{return ((SetProp)m_Props[17]).Val;}
set{((SetProp)m_Props[17]).Val =value;}
}
/// <summary>
/// The measured value of relay in test.
/// </summary>
public string CheckerOCRPhase4{
get{return ((SetProp)m_Props[18]).Val;}
set{((SetProp)m_Props[18]).Val =value;}
}
/// <summary>
/// The measured value of relay in test.
/// </summary>
public string CheckerOCRPhase5{
get{return ((SetProp)m_Props[19]).Val;}
set{((SetProp)m_Props[19]).Val =value;}
}
/// <summary>
/// The measured value of relay in test.
/// </summary>
public string CheckerOCRPhase6{
get{return ((SetProp)m_Props[20]).Val;}
set{((SetProp)m_Props[20]).Val =value;}
}
/// <summary>
/// 0=off 1=on
/// </summary>
public string ColdStart{
// The summary lists 0 and 1, but the slot is a string and the setter accepts any text. Readers
// must handle empty, null or other values.
get{return ((SetProp)m_Props[21]).Val;}
// ColdStart is not tied to HotStart at slot 66 in any way, so both can hold 1 at the same time.
set{((SetProp)m_Props[21]).Val =value;}
}
/// <summary>
/// The global ID of the ground current transformer.
/// </summary>
public string CTGroundGID{
// Each current transformer link takes four consecutive slots in the order GID, IID, Prim, Sec.
// CTGround uses 22–25, CTInput 26–29, CTPhase 30–33 and CTSenGrd 34–37.
get{return ((SetProp)m_Props[22]).Val;}
// The GID and the IID in slot 23 are stored separately. Writing one never updates the other, so
// the two can disagree.
set{((SetProp)m_Props[22]).Val =value;}
}
/// <summary>
/// The internal ID of the ground current transformer.
/// </summary>
public string CTGroundIID{
get{return ((SetProp)m_Props[23]).Val;}
set{((SetProp)m_Props[23]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTGroundPrim{
// This slot is still read and written here, whatever its summary says. Taking slot 24 out of
// m_Props without renumbering would move every later literal index onto the wrong value.
get{return ((SetProp)m_Props[24]).Val;}
set{((SetProp)m_Props[24]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTGroundSec{
get{return ((SetProp)m_Props[25]).Val;}
set{((SetProp)m_Props[25]).Val =value;}
}
/// <summary>
/// The global ID of the input current transformer.
/// </summary>
public string CTInputGID{
get{return ((SetProp)m_Props[26]).Val;}
set{((SetProp)m_Props[26]).Val =value;}
}
/// <summary>
/// The internal ID of the input current transformer.
/// </summary>
public string CTInputIID{
get{return ((SetProp)m_Props[27]).Val;}
set{((SetProp)m_Props[27]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTInputPrim{
get{return ((SetProp)m_Props[28]).Val;}
set{((SetProp)m_Props[28]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTInputSec{
get{return ((SetProp)m_Props[29]).Val;}
set{((SetProp)m_Props[29]).Val =value;}
}
/// <summary>
/// The global ID of the phase current transformer.
/// </summary>
public string CTPhaseGID{
get{return ((SetProp)m_Props[30]).Val;}
set{((SetProp)m_Props[30]).Val =value;}
}
/// <summary>
/// The internal ID of the phase current transformer.
/// </summary>
public string CTPhaseIID{
get{return ((SetProp)m_Props[31]).Val;}
set{((SetProp)m_Props[31]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTPhasePrim{
get{return ((SetProp)m_Props[32]).Val;}
set{((SetProp)m_Props[32]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTPhaseSec{
get{return ((SetProp)m_Props[33]).Val;}
set{((SetProp)m_Props[33]).Val =value;}
}
/// <summary>
/// The global ID of the sensitive ground current transformer.
/// </summary>
public string CTSenGrdGID{
get{return ((SetProp)m_Props[34]).Val;}
set{((SetProp)m_Props[34]).Val =value;}
}
/// <summary>
/// The internal ID of the sensitive ground current transformer.
/// </summary>
public string CTSenGrdIID{
get{return ((SetProp)m_Props[35]).Val;}
set{((SetProp)m_Props[35]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTSenGrdPrim{
get{return ((SetProp)m_Props[36]).Val;}
set{((SetProp)m_Props[36]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string CTSenGrdSec{
get{return ((SetProp)m_Props[37]).Val;}
set{((SetProp)m_Props[37]).Val =value;}
}
/// <summary>
/// Brief descriptions.
/// </summary>
public string Description{
get{return ((SetProp)m_Props[38]).Val;}
set{((SetProp)m_Props[38]).Val =value;}
}
/// <summary>
/// The action name to be executed.
/// </summary>
public string DevAction1{
// DevAction, DevGID, DevIID and Element are four parallel families of five, each five slots apart.
// Entry K sits at 38 + K, 43 + K, 48 + K and 53 + K; for K = 3 that is slots 41, 46, 51 and 56.
get{return ((SetProp)m_Props[39]).Val;}
// Writing one DevAction entry leaves the DevGID, DevIID and Element entries with the same number
// untouched. Keeping the four in step is up to the caller.
set{((SetProp)m_Props[39]).Val =value;}
}
/// <summary>
/// The action name to be executed.
/// </summary>
public string DevAction2{
get{return ((SetProp)m_Props[40]).Val;}
set{((SetProp)m_Props[40]).Val =value;}
}
/// <summary>
/// The action name to be executed.
/// </summary>
public string DevAction3{
get{return ((SetProp)m_Props[41]).Val;}
set{((SetProp)m_Props[41]).Val =value;}
}
/// <summary>
/// The action name to be executed.
/// </summary>
public string DevAction4{
get{return ((SetProp)m_Props[42]).Val;}
set{((SetProp)m_Props[42]).Val =value;}
}
/// <summary>
/// The action name to be executed.
/// </summary>
public string DevAction5{
get{return ((SetProp)m_Props[43]).Val;}
set{((SetProp)m_Props[43]).Val =value;}
}
/// <summary>
/// The globle ID of the device to be tested.
/// </summary>
public string DevGID1{
get{return ((SetProp)m_Props[44]).Val;}
set{((SetProp)m_Props[44]).Val =value;}
}
/// <summary>
/// The globle ID of the device to be tested.
/// </summary>
public string DevGID2{
get{return ((SetProp)m_Props[45]).Val;}
set{((SetProp)m_Props[45]).Val =value;}
}
/// <summary>
/// The globle ID of the device to be tested.
/// </summary>
public string DevGID3{
get{return ((SetProp)m_Props[46]).Val;}
set{((SetProp)m_Props[46]).Val =value;}
}
/// <summary>
/// The globle ID of the device to be tested.
/// </summary>
public string DevGID4{
get{return ((SetProp)m_Props[47]).Val;}
set{((SetProp)m_Props[47]).Val =value;}
}
/// <summary>
/// The globle ID of the device to be tested.
/// </summary>
public string DevGID5{
get{return ((SetProp)m_Props[48]).Val;}
set{((SetProp)m_Props[48]).Val =value;}
}
/// <summary>
/// The internal ID of the device to be tested.
/// </summary>
public string DevIID1{
get{return ((SetProp)m_Props[49]).Val;}
set{((SetProp)m_Props[49]).Val =value;}
}
/// <summary>
/// The internal ID of the device to be tested.
/// </summary>
public string DevIID2{
get{return ((SetProp)m_Props[50]).Val;}
set{((SetProp)m_Props[50]).Val =value;}
}
/// <summary>
/// The internal ID of the device to be tested.
/// </summary>
public string DevIID3{
get{return ((SetProp)m_Props[51]).Val;}
set{((SetProp)m_Props[51]).Val =value;}
}
/// <summary>
/// The internal ID of the device to be tested.
/// </summary>
public string DevIID4{
get{return ((SetProp)m_Props[52]).Val;}
set{((SetProp)m_Props[52]).Val =value;}
}
/// <summary>
/// The internal ID of the device to be tested.
/// </summary>
public string DevIID5{
get{return ((SetProp)m_Props[53]).Val;}
set{((SetProp)m_Props[53]).Val =value;}
}
/// <summary>
/// `xx.Name`
/// </summary>
public string Element1{
// These families hold five entries each, K from 1 to 5, while the curve and setting families hold
// six. ElementK is at 53 + K.
get{return ((SetProp)m_Props[54]).Val;}
set{((SetProp)m_Props[54]).Val =value;}
}
/// <summary>
/// `xx.Name`
/// </summary>
public string Element2{
get{return ((SetProp)m_Props[55]).Val;}
set{((SetProp)m_Props[55]).Val =value;}
}
/// <summary>
/// `xx.Name`
/// </summary>
public string Element3{
get{return ((SetProp)m_Props[56]).Val;}
set{((SetProp)m_Props[56]).Val =value;}
}
/// <summary>
/// `xx.Name`
/// </summary>
public string Element4{
get{return ((SetProp)m_Props[57]).Val;}
set{((SetProp)m_Props[57]).Val =value;}
}
/// <summary>
/// `xx.Name`
/// </summary>
public string Element5{
get{return ((SetProp)m_Props[58]).Val;}
set{((SetProp)m_Props[58]).Val =value;}
}
/// <summary>
/// The name of the device to be tested for display.
/// </summary>
public string EquipmentName{
get{return ((SetProp)m_Props[59]).Val;}
set{((SetProp)m_Props[59]).Val =value;}
}
/// <summary>
/// It is the name of the feeder displayed on fault record.
/// </summary>
public string FDRTag{
get{return ((SetProp)m_Props[60]).Val;}
set{((SetProp)m_Props[60]).Val =value;}
}
/// <summary>
/// Specify a user defined relay type of fault like open, close etc.
/// </summary>
public string FLAType{
get{return ((SetProp)m_Props[61]).Val;}
set{((SetProp)m_Props[61]).Val =value;}
}
/// <summary>
/// The pool id of the pool to be ground-tested.
/// </summary>
public string Ground{
// Ground, GroundTimeDelay, GroundTrip and GroundTripRange take slots 62 to 65. Instantaneous and
// Jam repeat the same four-slot pattern at 67–70 and 72–75.
get{return ((SetProp)m_Props[62]).Val;}
set{((SetProp)m_Props[62]).Val =value;}
}
/// <summary>
/// It is the time delay of the ground elements.
/// </summary>
public string GroundTimeDelay{
// The delay is text, and nothing here compares it with InstantaneousTimeDelay at 68 or
// JamTimeDelay at 73.
get{return ((SetProp)m_Props[63]).Val;}
set{((SetProp)m_Props[63]).Val =value;}
}
/// <summary>
/// The pool id of the pool to be ground-tested.
/// </summary>
public string GroundTrip{
// GroundTrip shares its summary with Ground but owns its own slot, 64, so writing one leaves the
// other unchanged.
get{return ((SetProp)m_Props[64]).Val;}
set{((SetProp)m_Props[64]).Val =value;}
}
/// <summary>
/// Trip range of ground of pool.
/// </summary>
public string GroundTripRange{
get{return ((SetProp)m_Props[65]).Val;}
set{((SetProp)m_Props[65]).Val =value;}
}
/// <summary>
/// 0=off 1=on
/// </summary>
public string HotStart{
// HotStart sits at 66, far from ColdStart at 21. The same 0/1 convention applies, with no check on
// the text.
get{return ((SetProp)m_Props[66]).Val;}
set{((SetProp)m_Props[66]).Val =value;}
}
/// <summary>
/// The pool id of the pool to be instantaneous-tested.
/// </summary>
public string Instantaneous{
get{return ((SetProp)m_Props[67]).Val;}
set{((SetProp)m_Props[67]).Val =value;}
}
/// <summary>
/// It is the time delay of the Instantaneous elements.
/// </summary>
public string InstantaneousTimeDelay{
get{return ((SetProp)m_Props[68]).Val;}
set{((SetProp)m_Props[68]).Val =value;}
}
/// <summary>
/// The pool id of the pool to be Instantaneous-tested.
/// </summary>
public string InstantaneousTrip{
// This has the same summary as Instantaneous but a separate slot, 69. The two values are
// independent.
get{return ((SetProp)m_Props[69]).Val;}
set{((SetProp)m_Props[69]).Val =value;}
}
/// <summary>
/// Trip range of Instantaneous of pool.
/// </summary>
public string InstantaneousTripRange{
get{return ((SetProp)m_Props[70]).Val;}
set{((SetProp)m_Props[70]).Val =value;}
}
/// <summary>
/// Tested relay is integrate or not.
/// </summary>
public string IntegrateCurve{
get{return ((SetProp)m_Props[71]).Val;}
set{((SetProp)m_Props[71]).Val =value;}
}
/// <summary>
/// The pool id of the pool to be Jam-tested.
/// </summary>
public string Jam{
get{return ((SetProp)m_Props[72]).Val;}
set{((SetProp)m_Props[72]).Val =value;}
}
/// <summary>
/// It is the time delay of the jam elements;
/// </summary>
public string JamTimeDelay{
get{return ((SetProp)m_Props[73]).Val;}
set{((SetProp)m_Props[73]).Val =value;}
}
/// <summary>
/// The pool id of the pool to be jam-tested.
/// </summary>
public string JamTrip{
// This has the same summary as Jam but a separate slot, 74. The two values are independent.
get{return ((SetProp)m_Props[74]).Val;}
set{((SetProp)m_Props[74]).Val =value;}
}
/// <summary>
/// Trip range of jam of pool.
/// </summary>
public string JamTripRange{
get{return ((SetProp)m_Props[75]).Val;}
set{((SetProp)m_Props[75]).Val =value;}
}
/// <summary>
/// Ground-instantaneous-level, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string Level1{
// Level1 to Level5 occupy 76 to 80, so LevelK is at 75 + K. The code list in the summaries is not
// enforced, and any string is stored.
get{return ((SetProp)m_Props[76]).Val;}
set{((SetProp)m_Props[76]).Val =value;}
}
/// <summary>
/// Ground-Phase-level, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string Level2{
get{return ((SetProp)m_Props[77]).Val;}
set{((SetProp)m_Props[77]).Val =value;}
}
/// <summary>
/// Ground-Neutral-level, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string Level3{
get{return ((SetProp)m_Props[78]).Val;}
set{((SetProp)m_Props[78]).Val =value;}
}
/// <summary>
/// Ground-NegativeSeq-level, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string Level4{
get{return ((SetProp)m_Props[79]).Val;}
set{((SetProp)m_Props[79]).Val =value;}
}
/// <summary>
/// Ground-SensitiveGround-level, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string Level5{
get{return ((SetProp)m_Props[80]).Val;}
set{((SetProp)m_Props[80]).Val =value;}
}
/// <summary>
/// The global ID of the shunt.
/// </summary>
public string LoadGID{
// LoadGID and LoadIID take 81 and 82 as a bare pair, without the Prim and Sec slots the
// transformer links carry.
get{return ((SetProp)m_Props[81]).Val;}
set{((SetProp)m_Props[81]).Val =value;}
}
/// <summary>
/// The internal ID of the shunt.
/// </summary>
public string LoadIID{
get{return ((SetProp)m_Props[82]).Val;}
set{((SetProp)m_Props[82]).Val =value;}
}
/// <summary>
/// Manufacture of relay.
/// </summary>
public string Manufacturer{
get{return ((SetProp)m_Props[83]).Val;}
set{((SetProp)m_Props[83]).Val =value;}
}
/// <summary>
/// Model of relay.
/// </summary>
public string Model{
get{return ((SetProp)m_Props[84]).Val;}
set{((SetProp)m_Props[84]).Val =value;}
}
/// <summary>
/// Identifies kind of voltage line.
/// </summary>
public string NominalkV{
// NominalkV is stored as text with no unit conversion, so the string written is the string read
// back.
get{return ((SetProp)m_Props[85]).Val;}
set{((SetProp)m_Props[85]).Val =value;}
}
/// <summary>
/// Ground-Level-level1, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string OCLevel1{
// OCLevelK sits at 85 + K and runs to six entries, ending at 91, one more than the Level family.
get{return ((SetProp)m_Props[86]).Val;}
set{((SetProp)m_Props[86]).Val =value;}
}
/// <summary>
/// Ground-Level-level2, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string OCLevel2{
get{return ((SetProp)m_Props[87]).Val;}
set{((SetProp)m_Props[87]).Val =value;}
}
/// <summary>
/// Ground-Level-level3, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string OCLevel3{
get{return ((SetProp)m_Props[88]).Val;}
set{((SetProp)m_Props[88]).Val =value;}
}
/// <summary>
/// Ground-Level-level4, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string OCLevel4{
get{return ((SetProp)m_Props[89]).Val;}
set{((SetProp)m_Props[89]).Val =value;}
}
/// <summary>
/// Ground-Level-level5, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string OCLevel5{
get{return ((SetProp)m_Props[90]).Val;}
set{((SetProp)m_Props[90]).Val =value;}
}
/// <summary>
/// Ground-Level-level6, 0=off, 1=H, 2=I, 3=L, 4=X, 5=XLI(3-100)
/// </summary>
public string OCLevel6{
get{return ((SetProp)m_Props[91]).Val;}
set{((SetProp)m_Props[91]).Val =value;}
}
/// <summary>
/// Manufacture of OLR.
/// </summary>
public string OLR_Manufacturer{
get{return ((SetProp)m_Props[92]).Val;}
set{((SetProp)m_Props[92]).Val =value;}
}
/// <summary>
/// Model of OLR.
/// </summary>
public string OLR_Model{
get{return ((SetProp)m_Props[93]).Val;}
set{((SetProp)m_Props[93]).Val =value;}
}
/// <summary>
/// dial of OLR.
/// </summary>
public string OLRTimeDial{
// OLRTimeDial at 94 is independent of every TmDial family in the element blocks.
get{return ((SetProp)m_Props[94]).Val;}
set{((SetProp)m_Props[94]).Val =value;}
}
/// <summary>
/// Phase-50-curve1.
/// </summary>
public string Ph50Curve1{
// The Ph50 block runs from 95 to 124 as five six-slot families in the order Curve, Instant, Pkup,
// PkupRange, TmDial. Entry K of a family sits at the family's first slot plus K − 1. Ph50Pkup4,
// for example, is 107 + 3 = 110.
get{return ((SetProp)m_Props[95]).Val;}
set{((SetProp)m_Props[95]).Val =value;}
}
/// <summary>
/// Phase-50-curve2.
/// </summary>
public string Ph50Curve2{
get{return ((SetProp)m_Props[96]).Val;}
set{((SetProp)m_Props[96]).Val =value;}
}
/// <summary>
/// Phase-50-curve3.
/// </summary>
public string Ph50Curve3{
get{return ((SetProp)m_Props[97]).Val;}
set{((SetProp)m_Props[97]).Val =value;}
}
/// <summary>
/// Phase-50-curve4.
/// </summary>
public string Ph50Curve4{
get{return ((SetProp)m_Props[98]).Val;}
set{((SetProp)m_Props[98]).Val =value;}
}
/// <summary>
/// Phase-50-curve5.
/// </summary>
public string Ph50Curve5{
get{return ((SetProp)m_Props[99]).Val;}
set{((SetProp)m_Props[99]).Val =value;}
}
/// <summary>
/// Phase-50-curve6.
/// </summary>
public string Ph50Curve6{
get{return ((SetProp)m_Props[100]).Val;}
set{((SetProp)m_Props[100]).Val =value;}
}
/// <summary>
/// Phase-50-instant1.
/// </summary>
public string Ph50Instant1{
// Ph50InstantK is at 100 + K, six past the matching Ph50CurveK. Ph50Instant1 is 101.
get{return ((SetProp)m_Props[101]).Val;}
set{((SetProp)m_Props[101]).Val =value;}
}
/// <summary>
/// Phase-50-instant2.
/// </summary>
public string Ph50Instant2{
get{return ((SetProp)m_Props[102]).Val;}
set{((SetProp)m_Props[102]).Val =value;}
}
/// <summary>
/// Phase-50-instant3.
/// </summary>
public string Ph50Instant3{
get{return ((SetProp)m_Props[103]).Val;}
set{((SetProp)m_Props[103]).Val =value;}
}
/// <summary>
/// Phase-50-instant4.
/// </summary>
public string Ph50Instant4{
get{return ((SetProp)m_Props[104]).Val;}
set{((SetProp)m_Props[104]).Val =value;}
}
/// <summary>
/// Phase-50-instant5.
/// </summary>
public string Ph50Instant5{
get{return ((SetProp)m_Props[105]).Val;}
set{((SetProp)m_Props[105]).Val =value;}
}
/// <summary>
/// Phase-50-instant6.
/// </summary>
public string Ph50Instant6{
get{return ((SetProp)m_Props[106]).Val;}
set{((SetProp)m_Props[106]).Val =value;}
}
/// <summary>
/// Phase-50-pkup1.
/// </summary>
public string Ph50Pkup1{
// Ph50PkupK is at 106 + K. Pickups are text, so "1.5" and "1.50" are different stored values and
// no numeric comparison happens here.
get{return ((SetProp)m_Props[107]).Val;}
set{((SetProp)m_Props[107]).Val =value;}
}
/// <summary>
/// Phase-50-pkup2.
/// </summary>
public string Ph50Pkup2{
get{return ((SetProp)m_Props[108]).Val;}
set{((SetProp)m_Props[108]).Val =value;}
}
/// <summary>
/// Phase-50-pkup3.
/// </summary>
public string Ph50Pkup3{
get{return ((SetProp)m_Props[109]).Val;}
set{((SetProp)m_Props[109]).Val =value;}
}
/// <summary>
/// Phase-50-pkup4.
/// </summary>
public string Ph50Pkup4{
get{return ((SetProp)m_Props[110]).Val;}
set{((SetProp)m_Props[110]).Val =value;}
}
/// <summary>
/// Phase-50-pkup5.
/// </summary>
public string Ph50Pkup5{
get{return ((SetProp)m_Props[111]).Val;}
set{((SetProp)m_Props[111]).Val =value;}
}
/// <summary>
/// Phase-50-pkup6.
/// </summary>
public string Ph50Pkup6{
get{return ((SetProp)m_Props[112]).Val;}
set{((SetProp)m_Props[112]).Val =value;}
}
/// <summary>
/// Phase-50-pkup-range1.
/// </summary>
public string Ph50PkupRange1{
// Ph50PkupRangeK is at 112 + K, always six past Ph50PkupK. The pair is not cross-checked.
get{return ((SetProp)m_Props[113]).Val;}
set{((SetProp)m_Props[113]).Val =value;}
}
/// <summary>
/// Phase-50-pkup-range2.
/// </summary>
public string Ph50PkupRange2{
get{return ((SetProp)m_Props[114]).Val;}
set{((SetProp)m_Props[114]).Val =value;}
}
/// <summary>
/// Phase-50-pkup-range3.
/// </summary>
public string Ph50PkupRange3{
get{return ((SetProp)m_Props[115]).Val;}
set{((SetProp)m_Props[115]).Val =value;}
}
/// <summary>
/// Phase-50-pkup-range4.
/// </summary>
public string Ph50PkupRange4{
get{return ((SetProp)m_Props[116]).Val;}
set{((SetProp)m_Props[116]).Val =value;}
}
/// <summary>
/// Phase-50-pkup-range5.
/// </summary>
public string Ph50PkupRange5{
get{return ((SetProp)m_Props[117]).Val;}
set{((SetProp)m_Props[117]).Val =value;}
}
/// <summary>
/// Phase-50-pkup-range6.
/// </summary>
public string Ph50PkupRange6{
get{return ((SetProp)m_Props[118]).Val;}
set{((SetProp)m_Props[118]).Val =value;}
}
/// <summary>
/// Phase-50-timedial1.
/// </summary>
public string Ph50TmDial1{
// Ph50TmDialK is at 118 + K. Ph50TmDial6 at 124 is the last slot of the Ph50 block.
get{return ((SetProp)m_Props[119]).Val;}
set{((SetProp)m_Props[119]).Val =value;}
}
/// <summary>
/// Phase-50-timedial2.
/// </summary>
public string Ph50TmDial2{
get{return ((SetProp)m_Props[120]).Val;}
set{((SetProp)m_Props[120]).Val =value;}
}
/// <summary>
/// Phase-50-timedial3.
/// </summary>
public string Ph50TmDial3{
get{return ((SetProp)m_Props[121]).Val;}
set{((SetProp)m_Props[121]).Val =value;}
}
/// <summary>
/// Phase-50-timedial4.
/// </summary>
public string Ph50TmDial4{
get{return ((SetProp)m_Props[122]).Val;}
set{((SetProp)m_Props[122]).Val =value;}
}
/// <summary>
/// Phase-50-timedial5.
/// </summary>
public string Ph50TmDial5{
get{return ((SetProp)m_Props[123]).Val;}
set{((SetProp)m_Props[123]).Val =value;}
}
/// <summary>
/// Phase-50-timedial6.
/// </summary>
public string Ph50TmDial6{
get{return ((SetProp)m_Props[124]).Val;}
set{((SetProp)m_Props[124]).Val =value;}
}
/// <summary>
/// Phase-51-curve1.
/// </summary>
public string Ph51Curve1{
// The Ph51 block runs from 125 to 184. It holds Curve, Pkup, PkupRange and TmDial, then VC,
// VCPkup, Volt, VR, VRPkup and VSetting, six slots each. The Grd, Neu, Neg and SenG 51 blocks end
// with TmDial, so the voltage families exist in the phase block alone.
get{return ((SetProp)m_Props[125]).Val;}
set{((SetProp)m_Props[125]).Val =value;}
}
/// <summary>
/// Phase-51-curve2.
/// </summary>
public string Ph51Curve2{
get{return ((SetProp)m_Props[126]).Val;}
set{((SetProp)m_Props[126]).Val =value;}
}
/// <summary>
/// Phase-51-curve3.
/// </summary>
public string Ph51Curve3{
get{return ((SetProp)m_Props[127]).Val;}
set{((SetProp)m_Props[127]).Val =value;}
}
/// <summary>
/// Phase-51-curve4.
/// </summary>
public string Ph51Curve4{
get{return ((SetProp)m_Props[128]).Val;}
set{((SetProp)m_Props[128]).Val =value;}
}
/// <summary>
/// Phase-51-curve5.
/// </summary>
public string Ph51Curve5{
get{return ((SetProp)m_Props[129]).Val;}
set{((SetProp)m_Props[129]).Val =value;}
}
/// <summary>
/// Phase-51-curve6.
/// </summary>
public string Ph51Curve6{
get{return ((SetProp)m_Props[130]).Val;}
set{((SetProp)m_Props[130]).Val =value;}
}
/// <summary>
/// Phase-51-pkup1.
/// </summary>
public string Ph51Pkup1{
// Ph51PkupK is at 130 + K. It is a separate slot from Ph51VCPkupK (154 + K) and Ph51VRPkupK (172 +
// K), and writing one never updates the others.
get{return ((SetProp)m_Props[131]).Val;}
set{((SetProp)m_Props[131]).Val =value;}
}
/// <summary>
/// Phase-51-pkup2.
/// </summary>
public string Ph51Pkup2{
get{return ((SetProp)m_Props[132]).Val;}
set{((SetProp)m_Props[132]).Val =value;}
}
/// <summary>
/// Phase-51-pkup3.
/// </summary>
public string Ph51Pkup3{
get{return ((SetProp)m_Props[133]).Val;}
set{((SetProp)m_Props[133]).Val =value;}
}
/// <summary>
/// Phase-51-pkup4.
/// </summary>
public string Ph51Pkup4{
get{return ((SetProp)m_Props[134]).Val;}
set{((SetProp)m_Props[134]).Val =value;}
}
/// <summary>
/// Phase-51-pkup5.
/// </summary>
public string Ph51Pkup5{
get{return ((SetProp)m_Props[135]).Val;}
set{((SetProp)m_Props[135]).Val =value;}
}
/// <summary>
/// Phase-51-pkup6.
/// </summary>
public string Ph51Pkup6{
get{return ((SetProp)m_Props[136]).Val;}
set{((SetProp)m_Props[136]).Val =value;}
}
/// <summary>
/// Phase-51-pkup-range1.
/// </summary>
public string Ph51PkupRange1{
// Ph51PkupRangeK is at 136 + K. Ph51PkupRange6 is 142.
get{return ((SetProp)m_Props[137]).Val;}
set{((SetProp)m_Props[137]).Val =value;}
}
/// <summary>
/// Phase-51-pkup-range2.
/// </summary>
public string Ph51PkupRange2{
get{return ((SetProp)m_Props[138]).Val;}
set{((SetProp)m_Props[138]).Val =value;}
}
/// <summary>
/// Phase-51-pkup-range3.
/// </summary>
public string Ph51PkupRange3{
get{return ((SetProp)m_Props[139]).Val;}
set{((SetProp)m_Props[139]).Val =value;}
}
/// <summary>
/// Phase-51-pkup-range4.
/// </summary>
public string Ph51PkupRange4{
get{return ((SetProp)m_Props[140]).Val;}
set{((SetProp)m_Props[140]).Val =value;}
}
/// <summary>
/// Phase-51-pkup-range5.
/// </summary>
public string Ph51PkupRange5{
get{return ((SetProp)m_Props[141]).Val;}
set{((SetProp)m_Props[141]).Val =value;}
}
/// <summary>
/// Phase-51-pkup-range6.
/// </summary>
public string Ph51PkupRange6{
get{return ((SetProp)m_Props[142]).Val;}
set{((SetProp)m_Props[142]).Val =value;}
}
/// <summary>
/// Phase-51-time dial1.
/// </summary>
public string Ph51TmDial1{
// Ph51TmDialK is at 142 + K; Ph51TmDial4, for example, is 146.
get{return ((SetProp)m_Props[143]).Val;}
set{((SetProp)m_Props[143]).Val =value;}
}
/// <summary>
/// Phase-51-time dial2.
/// </summary>
public string Ph51TmDial2{
get{return ((SetProp)m_Props[144]).Val;}
set{((SetProp)m_Props[144]).Val =value;}
}
/// <summary>
/// Phase-51-time dial3.
/// </summary>
public string Ph51TmDial3{
get{return ((SetProp)m_Props[145]).Val;}
set{((SetProp)m_Props[145]).Val =value;}
}
/// <summary>
/// Phase-51-time dial4.
/// </summary>
public string Ph51TmDial4{
get{return ((SetProp)m_Props[146]).Val;}
set{((SetProp)m_Props[146]).Val =value;}
}
/// <summary>
/// Phase-51-time dial5.
/// </summary>
public string Ph51TmDial5{
get{return ((SetProp)m_Props[147]).Val;}
set{((SetProp)m_Props[147]).Val =value;}
}
/// <summary>
/// Phase-51-time dial6.
/// </summary>
public string Ph51TmDial6{
get{return ((SetProp)m_Props[148]).Val;}
set{((SetProp)m_Props[148]).Val =value;}
}
/// <summary>
/// Phase-51-VC-1.
/// </summary>
public string Ph51VC1{
// Ph51VCK is at 148 + K, and its pickup Ph51VCPkupK sits six slots later; Ph51VC2 at 150 pairs
// with 156.
get{return ((SetProp)m_Props[149]).Val;}
set{((SetProp)m_Props[149]).Val =value;}
}
/// <summary>
/// Phase-51-VC-2.
/// </summary>
public string Ph51VC2{
get{return ((SetProp)m_Props[150]).Val;}
set{((SetProp)m_Props[150]).Val =value;}
}
/// <summary>
/// Phase-51-VC-3.
/// </summary>
public string Ph51VC3{
get{return ((SetProp)m_Props[151]).Val;}
set{((SetProp)m_Props[151]).Val =value;}
}
/// <summary>
/// Phase-51-VC-4.
/// </summary>
public string Ph51VC4{
get{return ((SetProp)m_Props[152]).Val;}
set{((SetProp)m_Props[152]).Val =value;}
}
/// <summary>
/// Phase-51-VC-5.
/// </summary>
public string Ph51VC5{
get{return ((SetProp)m_Props[153]).Val;}
set{((SetProp)m_Props[153]).Val =value;}
}
/// <summary>
/// Phase-51-VC-6.
/// </summary>
public string Ph51VC6{
get{return ((SetProp)m_Props[154]).Val;}
set{((SetProp)m_Props[154]).Val =value;}
}
/// <summary>
/// Phase-51-VCPkup-1.
/// </summary>
public string Ph51VCPkup1{
// Ph51VCPkupK is at 154 + K. Nothing here checks it against Ph51VCK.
get{return ((SetProp)m_Props[155]).Val;}
set{((SetProp)m_Props[155]).Val =value;}
}
/// <summary>
/// Phase-51-VCPkup-2.
/// </summary>
public string Ph51VCPkup2{
get{return ((SetProp)m_Props[156]).Val;}
set{((SetProp)m_Props[156]).Val =value;}
}
/// <summary>
/// Phase-51-VCPkup-3.
/// </summary>
public string Ph51VCPkup3{
get{return ((SetProp)m_Props[157]).Val;}
set{((SetProp)m_Props[157]).Val =value;}
}
/// <summary>
/// Phase-51-VCPkup-4.
/// </summary>
public string Ph51VCPkup4{
get{return ((SetProp)m_Props[158]).Val;}
set{((SetProp)m_Props[158]).Val =value;}
}
/// <summary>
/// Phase-51-VCPkup-5.
/// </summary>
public string Ph51VCPkup5{
get{return ((SetProp)m_Props[159]).Val;}
set{((SetProp)m_Props[159]).Val =value;}
}
/// <summary>
/// Phase-51-VCPkup-6.
/// </summary>
public string Ph51VCPkup6{
get{return ((SetProp)m_Props[160]).Val;}
set{((SetProp)m_Props[160]).Val =value;}
}
/// <summary>
/// Phase-51-volt1.
/// </summary>
public string Ph51Volt1{
// Ph51VoltK is at 160 + K. It is text like every other slot, with no unit handling.
get{return ((SetProp)m_Props[161]).Val;}
set{((SetProp)m_Props[161]).Val =value;}
}
/// <summary>
/// Phase-51-volt2.
/// </summary>
public string Ph51Volt2{
get{return ((SetProp)m_Props[162]).Val;}
set{((SetProp)m_Props[162]).Val =value;}
}
/// <summary>
/// Phase-51-volt3.
/// </summary>
public string Ph51Volt3{
get{return ((SetProp)m_Props[163]).Val;}
set{((SetProp)m_Props[163]).Val =value;}
}
/// <summary>
/// Phase-51-volt4.
/// </summary>
public string Ph51Volt4{
get{return ((SetProp)m_Props[164]).Val;}
set{((SetProp)m_Props[164]).Val =value;}
}
/// <summary>
/// Phase-51-volt5.
/// </summary>
public string Ph51Volt5{
get{return ((SetProp)m_Props[165]).Val;}
set{((SetProp)m_Props[165]).Val =value;}
}
/// <summary>
/// Phase-51-volt6.
/// </summary>
public string Ph51Volt6{
get{return ((SetProp)m_Props[166]).Val;}
set{((SetProp)m_Props[166]).Val =value;}
}
/// <summary>
/// Phase-51-VR-1.
/// </summary>
public string Ph51VR1{
// Ph51VRK is at 166 + K, with its pickup Ph51VRPkupK at 172 + K; Ph51VR3 at 169 pairs with 175.
get{return ((SetProp)m_Props[167]).Val;}
set{((SetProp)m_Props[167]).Val =value;}
}
/// <summary>
/// Phase-51-VR-2.
/// </summary>
public string Ph51VR2{
get{return ((SetProp)m_Props[168]).Val;}
set{((SetProp)m_Props[168]).Val =value;}
}
/// <summary>
/// Phase-51-VR-3.
/// </summary>
public string Ph51VR3{
get{return ((SetProp)m_Props[169]).Val;}
set{((SetProp)m_Props[169]).Val =value;}
}
/// <summary>
/// Phase-51-VR-4.
/// </summary>
public string Ph51VR4{
get{return ((SetProp)m_Props[170]).Val;}
set{((SetProp)m_Props[170]).Val =value;}
}
/// <summary>
/// Phase-51-VR-5.
/// </summary>
public string Ph51VR5{
get{return ((SetProp)m_Props[171]).Val;}
set{((SetProp)m_Props[171]).Val =value;}
}
/// <summary>
/// Phase-51-VR-6.
/// </summary>
public string Ph51VR6{
get{return ((SetProp)m_Props[172]).Val;}
set{((SetProp)m_Props[172]).Val =value;}
}
/// <summary>
/// Phase-51-VRPkup-1.
/// </summary>
public string Ph51VRPkup1{
// Ph51VRPkupK is at 172 + K, six past Ph51VRK.
get{return ((SetProp)m_Props[173]).Val;}
set{((SetProp)m_Props[173]).Val =value;}
}
/// <summary>
/// Phase-51-VRPkup-2.
/// </summary>
public string Ph51VRPkup2{
get{return ((SetProp)m_Props[174]).Val;}
set{((SetProp)m_Props[174]).Val =value;}
}
/// <summary>
/// Phase-51-VRPkup-3.
/// </summary>
public string Ph51VRPkup3{
get{return ((SetProp)m_Props[175]).Val;}
set{((SetProp)m_Props[175]).Val =value;}
}
/// <summary>
/// Phase-51-VRPkup-4.
/// </summary>
public string Ph51VRPkup4{
get{return ((SetProp)m_Props[176]).Val;}
set{((SetProp)m_Props[176]).Val =value;}
}
/// <summary>
/// Phase-51-VRPkup-5.
/// </summary>
public string Ph51VRPkup5{
get{return ((SetProp)m_Props[177]).Val;}
set{((SetProp)m_Props[177]).Val =value;}
}
/// <summary>
/// Phase-51-VRPkup-6.
/// </summary>
public string Ph51VRPkup6{
get{return ((SetProp)m_Props[178]).Val;}
set{((SetProp)m_Props[178]).Val =value;}
}
/// <summary>
/// Phase-51-Voltage-setting1.
/// </summary>
public string Ph51VSetting1{
// Ph51VSettingK is at 178 + K and ends the Ph51 block at 184. The Ph67 block starts at 185.
get{return ((SetProp)m_Props[179]).Val;}
set{((SetProp)m_Props[179]).Val =value;}
}
/// <summary>
/// Phase-51-Voltage-setting2.
/// </summary>
public string Ph51VSetting2{
get{return ((SetProp)m_Props[180]).Val;}
set{((SetProp)m_Props[180]).Val =value;}
}
/// <summary>
/// Phase-51-Voltage-setting3.
/// </summary>
public string Ph51VSetting3{
get{return ((SetProp)m_Props[181]).Val;}
set{((SetProp)m_Props[181]).Val =value;}
}
/// <summary>
/// Phase-51-Voltage-setting4.
/// </summary>
public string Ph51VSetting4{
get{return ((SetProp)m_Props[182]).Val;}
set{((SetProp)m_Props[182]).Val =value;}
}
/// <summary>
/// Phase-51-Voltage-setting5.
/// </summary>
public string Ph51VSetting5{
get{return ((SetProp)m_Props[183]).Val;}
set{((SetProp)m_Props[183]).Val =value;}
}
/// <summary>
/// Phase-51-Voltage-setting6.
/// </summary>
public string Ph51VSetting6{
get{return ((SetProp)m_Props[184]).Val;}
set{((SetProp)m_Props[184]).Val =value;}
}
/// <summary>
/// Phase-67-direction1 -F, F, X.
/// </summary>
public string Ph67Direction1{
// The Ph67 block runs from 185 to 208 in the order Direction, Directional, MaxTqAngle, Polar, with
// six slots each. Ph67DirectionK is at 184 + K.
get{return ((SetProp)m_Props[185]).Val;}
set{((SetProp)m_Props[185]).Val =value;}
}
/// <summary>
/// Phase-67-direction2 -F, F, X.
/// </summary>
public string Ph67Direction2{
get{return ((SetProp)m_Props[186]).Val;}
set{((SetProp)m_Props[186]).Val =value;}
}
/// <summary>
/// Phase-67-direction3 -F, F, X.
/// </summary>
public string Ph67Direction3{
get{return ((SetProp)m_Props[187]).Val;}
set{((SetProp)m_Props[187]).Val =value;}
}
/// <summary>
/// Phase-67-direction4 -F, F, X.
/// </summary>
public string Ph67Direction4{
get{return ((SetProp)m_Props[188]).Val;}
set{((SetProp)m_Props[188]).Val =value;}
}
/// <summary>
/// Phase-67-direction5 -F, F, X.
/// </summary>
public string Ph67Direction5{
get{return ((SetProp)m_Props[189]).Val;}
set{((SetProp)m_Props[189]).Val =value;}
}
/// <summary>
/// Phase-67-direction6 -F, F, X.
/// </summary>
public string Ph67Direction6{
get{return ((SetProp)m_Props[190]).Val;}
set{((SetProp)m_Props[190]).Val =value;}
}
/// <summary>
/// Phase-67-directional1 -Ls, Ls, LS.
/// </summary>
public string Ph67Directional1{
// Ph67DirectionalK is at 190 + K. The option list in the summary is not enforced.
get{return ((SetProp)m_Props[191]).Val;}
set{((SetProp)m_Props[191]).Val =value;}
}
/// <summary>
/// Phase-67-directional2 -Ls, Ls, LS.
/// </summary>
public string Ph67Directional2{
get{return ((SetProp)m_Props[192]).Val;}
set{((SetProp)m_Props[192]).Val =value;}
}
/// <summary>
/// Phase-67-directional3 -Ls, Ls, LS.
/// </summary>
public string Ph67Directional3{
get{return ((SetProp)m_Props[193]).Val;}
set{((SetProp)m_Props[193]).Val =value;}
}
/// <summary>
///  Phase-67-directional4 -Ls, Ls, LS.
/// </summary>
public string Ph67Directional4{
get{return ((SetProp)m_Props[194]).Val;}
set{((SetProp)m_Props[194]).Val =value;}
}
/// <summary>
/// Phase-67-directional5 -Ls, Ls, LS.
/// </summary>
public string Ph67Directional5{
get{return ((SetProp)m_Props[195]).Val;}
set{((SetProp)m_Props[195]).Val =value;}
}
/// <summary>
/// Phase-67-directional6 -Ls, Ls, LS.
/// </summary>
public string Ph67Directional6{
get{return ((SetProp)m_Props[196]).Val;}
set{((SetProp)m_Props[196]).Val =value;}
}
/// <summary>
/// Phase-67-maxtq-angle1.
/// </summary>
public string Ph67MaxTqAngle1{
// Ph67MaxTqAngleK is at 196 + K. The angle is text with no range or wrap-around handling, so "-30"
// and "330" stay distinct.
get{return ((SetProp)m_Props[197]).Val;}
set{((SetProp)m_Props[197]).Val =value;}
}
/// <summary>
/// Phase-67-maxtq-angle2.
/// </summary>
public string Ph67MaxTqAngle2{
get{return ((SetProp)m_Props[198]).Val;}
set{((SetProp)m_Props[198]).Val =value;}
}
/// <summary>
/// Phase-67-maxtq-angle3.
/// </summary>
public string Ph67MaxTqAngle3{
get{return ((SetProp)m_Props[199]).Val;}
set{((SetProp)m_Props[199]).Val =value;}
}
/// <summary>
/// Phase-67-maxtq-angle4.
/// </summary>
public string Ph67MaxTqAngle4{
get{return ((SetProp)m_Props[200]).Val;}
set{((SetProp)m_Props[200]).Val =value;}
}
/// <summary>
/// Phase-67-maxtq-angle5.
/// </summary>
public string Ph67MaxTqAngle5{
get{return ((SetProp)m_Props[201]).Val;}
set{((SetProp)m_Props[201]).Val =value;}
}
/// <summary>
/// Phase-67-maxtq-angle6.
/// </summary>
public string Ph67MaxTqAngle6{
get{return ((SetProp)m_Props[202]).Val;}
set{((SetProp)m_Props[202]).Val =value;}
}
/// <summary>
/// Phase-67-polar1 -Q, V, I.
/// </summary>
public string Ph67Polar1{
// Ph67PolarK is at 202 + K. The letters listed in the summary are not checked, and lower-case or
// empty text is kept as is.
get{return ((SetProp)m_Props[203]).Val;}
set{((SetProp)m_Props[203]).Val =value;}
}
/// <summary>
/// Phase-67-polar2 -Q, V, I.
/// </summary>
public string Ph67Polar2{
get{return ((SetProp)m_Props[204]).Val;}
set{((SetProp)m_Props[204]).Val =value;}
}
/// <summary>
/// Phase-67-polar3 -Q, V, I.
/// </summary>
public string Ph67Polar3{
get{return ((SetProp)m_Props[205]).Val;}
set{((SetProp)m_Props[205]).Val =value;}
}
/// <summary>
/// Phase-67-polar4 -Q, V, I.
/// </summary>
public string Ph67Polar4{
get{return ((SetProp)m_Props[206]).Val;}
set{((SetProp)m_Props[206]).Val =value;}
}
/// <summary>
/// Phase-67-polar5 -Q, V, I.
/// </summary>
public string Ph67Polar5{
get{return ((SetProp)m_Props[207]).Val;}
set{((SetProp)m_Props[207]).Val =value;}
}
/// <summary>
/// Phase-67-polar6 -Q, V, I.
/// </summary>
public string Ph67Polar6{
get{return ((SetProp)m_Props[208]).Val;}
set{((SetProp)m_Props[208]).Val =value;}
}
/// <summary>
/// The id of the pool of element-Phase-50-1.
/// </summary>
public string Phase50_1{
// In the phase block, Phase50_ and PhaseTOC (209–220) come before the burden pair (221–232). In
// the Grd, Neu, Neg and SenG blocks that order is reversed, with the burden pair first. Per-block
// offsets therefore cannot be carried over from the phase block.
get{return ((SetProp)m_Props[209]).Val;}
set{((SetProp)m_Props[209]).Val =value;}
}
/// <summary>
/// The id of the pool of element-Phase-50-2.
/// </summary>
public string Phase50_2{
get{return ((SetProp)m_Props[210]).Val;}
set{((SetProp)m_Props[210]).Val =value;}
}
/// <summary>
/// The id of the pool of element-Phase-50-3.
/// </summary>
public string Phase50_3{
get{return ((SetProp)m_Props[211]).Val;}
set{((SetProp)m_Props[211]).Val =value;}
}
/// <summary>
/// The id of the pool of element-Phase-50-4.
/// </summary>
public string Phase50_4{
get{return ((SetProp)m_Props[212]).Val;}
set{((SetProp)m_Props[212]).Val =value;}
}
/// <summary>
/// The id of the pool of element-Phase-50-5.
/// </summary>
public string Phase50_5{
get{return ((SetProp)m_Props[213]).Val;}
set{((SetProp)m_Props[213]).Val =value;}
}
/// <summary>
/// The id of the pool of element-Phase-50-6.
/// </summary>
public string Phase50_6{
get{return ((SetProp)m_Props[214]).Val;}
set{((SetProp)m_Props[214]).Val =value;}
}
/// <summary>
/// The id of the pool of element-PhaseTOC-1.
/// </summary>
public string PhaseTOC1{
// PhaseTOCK is at 214 + K, six past Phase50_K at 208 + K.
get{return ((SetProp)m_Props[215]).Val;}
set{((SetProp)m_Props[215]).Val =value;}
}
/// <summary>
/// The id of the pool of element-PhaseTOC-2.
/// </summary>
public string PhaseTOC2{
get{return ((SetProp)m_Props[216]).Val;}
set{((SetProp)m_Props[216]).Val =value;}
}
/// <summary>
/// The id of the pool of element-PhaseTOC-3.
/// </summary>
public string PhaseTOC3{
get{return ((SetProp)m_Props[217]).Val;}
set{((SetProp)m_Props[217]).Val =value;}
}
/// <summary>
/// The id of the pool of element-PhaseTOC-4.
/// </summary>
public string PhaseTOC4{
get{return ((SetProp)m_Props[218]).Val;}
set{((SetProp)m_Props[218]).Val =value;}
}
/// <summary>
/// The id of the pool of element-PhaseTOC-5.
/// </summary>
public string PhaseTOC5{
get{return ((SetProp)m_Props[219]).Val;}
set{((SetProp)m_Props[219]).Val =value;}
}
/// <summary>
/// The id of the pool of element-PhaseTOC-6.
/// </summary>
public string PhaseTOC6{
get{return ((SetProp)m_Props[220]).Val;}
set{((SetProp)m_Props[220]).Val =value;}
}
/// <summary>
/// Phase-BurdenUnit-1-Amp or Ohm.
/// </summary>
public string PhBrdnUnit1{
// PhBrdnUnitK is at 220 + K and PhBurdenK at 226 + K. Nothing here keeps the unit consistent with
// the burden value.
get{return ((SetProp)m_Props[221]).Val;}
set{((SetProp)m_Props[221]).Val =value;}
}
/// <summary>
/// Phase-BurdenUnit-2-Amp or Ohm.
/// </summary>
public string PhBrdnUnit2{
get{return ((SetProp)m_Props[222]).Val;}
set{((SetProp)m_Props[222]).Val =value;}
}
/// <summary>
/// Phase-BurdenUnit-3-Amp or Ohm.
/// </summary>
public string PhBrdnUnit3{
get{return ((SetProp)m_Props[223]).Val;}
set{((SetProp)m_Props[223]).Val =value;}
}
/// <summary>
/// Phase-BurdenUnit-4-Amp or Ohm.
/// </summary>
public string PhBrdnUnit4{
get{return ((SetProp)m_Props[224]).Val;}
set{((SetProp)m_Props[224]).Val =value;}
}
/// <summary>
/// Phase-BurdenUnit-5-Amp or Ohm.
/// </summary>
public string PhBrdnUnit5{
get{return ((SetProp)m_Props[225]).Val;}
set{((SetProp)m_Props[225]).Val =value;}
}
/// <summary>
/// Phase-BurdenUnit-6-Amp or Ohm.
/// </summary>
public string PhBrdnUnit6{
get{return ((SetProp)m_Props[226]).Val;}
set{((SetProp)m_Props[226]).Val =value;}
}
/// <summary>
/// Phase-burden1(Pri)(Default-blank).
/// </summary>
public string PhBurden1{
// No default is assigned by this class. The value is whatever the slot already holds until a
// setter runs.
get{return ((SetProp)m_Props[227]).Val;}
set{((SetProp)m_Props[227]).Val =value;}
}
/// <summary>
/// Phase-Burden2(Pri)(Default-blank).
/// </summary>
public string PhBurden2{
get{return ((SetProp)m_Props[228]).Val;}
set{((SetProp)m_Props[228]).Val =value;}
}
/// <summary>
/// Phase-burden3(Pri)(Default-blank).
/// </summary>
public string PhBurden3{
get{return ((SetProp)m_Props[229]).Val;}
set{((SetProp)m_Props[229]).Val =value;}
}
/// <summary>
/// Phase-burden4(Pri)(Default-blank).
/// </summary>
public string PhBurden4{
get{return ((SetProp)m_Props[230]).Val;}
set{((SetProp)m_Props[230]).Val =value;}
}
/// <summary>
/// Phase-burden5(Pri)(Default-blank).
/// </summary>
public string PhBurden5{
get{return ((SetProp)m_Props[231]).Val;}
set{((SetProp)m_Props[231]).Val =value;}
}
/// <summary>
/// Phase-burden6(Pri)(Default-blank).
/// </summary>
public string PhBurden6{
get{return ((SetProp)m_Props[232]).Val;}
set{((SetProp)m_Props[232]).Val =value;}
}
/// <summary>
/// The global ID of the input potential transformer.
/// </summary>
public string PTInputGID{
// The potential transformer links follow the same four-slot GID, IID, Prim, Sec pattern: PTInput
// 233–236, PTPhase 237–240 and PTSync 241–244.
get{return ((SetProp)m_Props[233]).Val;}
set{((SetProp)m_Props[233]).Val =value;}
}
/// <summary>
/// The internal ID of the input potential transformer.
/// </summary>
public string PTInputIID{
get{return ((SetProp)m_Props[234]).Val;}
set{((SetProp)m_Props[234]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string PTInputPrim{
// Like the CT Prim and Sec slots, this one still holds its place at 235 and is read and written
// normally.
get{return ((SetProp)m_Props[235]).Val;}
set{((SetProp)m_Props[235]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string PTInputSec{
get{return ((SetProp)m_Props[236]).Val;}
set{((SetProp)m_Props[236]).Val =value;}
}
/// <summary>
/// The global ID of the phase potential transformer.
/// </summary>
public string PTPhaseGID{
get{return ((SetProp)m_Props[237]).Val;}
set{((SetProp)m_Props[237]).Val =value;}
}
/// <summary>
/// The internal ID of the phase potential transformer.
/// </summary>
public string PTPhaseIID{
get{return ((SetProp)m_Props[238]).Val;}
set{((SetProp)m_Props[238]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string PTPhasePrim{
get{return ((SetProp)m_Props[239]).Val;}
set{((SetProp)m_Props[239]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string PTPhaseSec{
get{return ((SetProp)m_Props[240]).Val;}
set{((SetProp)m_Props[240]).Val =value;}
}
/// <summary>
/// The global ID of the sync potential transformer.
/// </summary>
public string PTSyncGID{
get{return ((SetProp)m_Props[241]).Val;}
set{((SetProp)m_Props[241]).Val =value;}
}
/// <summary>
/// The internal ID of the sync potential transformer.
/// </summary>
public string PTSyncIID{
get{return ((SetProp)m_Props[242]).Val;}
set{((SetProp)m_Props[242]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string PTSyncPrim{
get{return ((SetProp)m_Props[243]).Val;}
set{((SetProp)m_Props[243]).Val =value;}
}
/// <summary>
/// No longer used.
/// </summary>
public string PTSyncSec{
get{return ((SetProp)m_Props[244]).Val;}
set{((SetProp)m_Props[244]).Val =value;}
}
/// <summary>
/// Residual.
/// </summary>
public string Residual{
get{return ((SetProp)m_Props[245]).Val;}
set{((SetProp)m_Props[245]).Val =value;}
}
/// <summary>
/// Thermal-level1 -TypeA, TypeB.
/// </summary>
public string Thermal{
// Thermal and ThermalType share a summary but own separate slots, 246 and 249, with ThermalTrip
// and ThermalTripRange between them.
get{return ((SetProp)m_Props[246]).Val;}
set{((SetProp)m_Props[246]).Val =value;}
}
/// <summary>
/// Thermal trip pickup.
/// </summary>
public string ThermalTrip{
// ThermalTrip at 247 and ThermalTripRange at 248 are not cross-checked, so a pickup outside its
// range is stored as given.
get{return ((SetProp)m_Props[247]).Val;}
set{((SetProp)m_Props[247]).Val =value;}
}
/// <summary>
/// Thermal trip pickup range.
/// </summary>
public string ThermalTripRange{
get{return ((SetProp)m_Props[248]).Val;}
set{((SetProp)m_Props[248]).Val =value;}
}
/// <summary>
/// Thermal-level1 -TypeA, TypeB.
/// </summary>
public string ThermalType{
// Writing ThermalType never changes Thermal at 246, even though both summaries describe the same
// choice.
get{return ((SetProp)m_Props[249]).Val;}
set{((SetProp)m_Props[249]).Val =value;}
}
/// <summary>
/// UserdefinedLRC
/// </summary>
public string UserDefinedLRC{
get{return ((SetProp)m_Props[250]).Val;}
set{((SetProp)m_Props[250]).Val =value;}
}
/// <summary>
/// Thermal max fault.
/// </summary>
public string UserDefinedValue{
// UserDefinedValue is slot 251, the last slot before the reading families begin at 252.
get{return ((SetProp)m_Props[251]).Val;}
set{((SetProp)m_Props[251]).Val =value;}
}
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRGround1{
        // From slot 252 the layout switches to per-element groups. CheckerOCRGround1 to 6 take 252
        // to 257 and CheckerOCRNeutral1 to 6 take 258 to 263, both ahead of the Grd block. The
        // NegSeq and SenGround readings come after the Neu block instead, at 468 to 479.
        get{return ((SetProp)m_Props[252]).Val;}
        set{((SetProp)m_Props[252]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRGround2{
        get{return ((SetProp)m_Props[253]).Val;}
        set{((SetProp)m_Props[253]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRGround3{
        get{return ((SetProp)m_Props[254]).Val;}
        set{((SetProp)m_Props[254]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRGround4{
        get{return ((SetProp)m_Props[255]).Val;}
        set{((SetProp)m_Props[255]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRGround5{
        get{return ((SetProp)m_Props[256]).Val;}
        set{((SetProp)m_Props[256]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRGround6{
        get{return ((SetProp)m_Props[257]).Val;}
        set{((SetProp)m_Props[257]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRNeutral1{
        // CheckerOCRNeutralK is at 257 + K. It directly follows the Ground readings and precedes
        // the Grd block.
        get{return ((SetProp)m_Props[258]).Val;}
        set{((SetProp)m_Props[258]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRNeutral2{
        get{return ((SetProp)m_Props[259]).Val;}
        set{((SetProp)m_Props[259]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRNeutral3{
        get{return ((SetProp)m_Props[260]).Val;}
        set{((SetProp)m_Props[260]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRNeutral4{
        get{return ((SetProp)m_Props[261]).Val;}
        set{((SetProp)m_Props[261]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRNeutral5{
        get{return ((SetProp)m_Props[262]).Val;}
        set{((SetProp)m_Props[262]).Val =value;}
        }
    /// <summary>
    /// THE MEASURED VALUE OF RELAY IN TEST.
    /// </summary>
    public string CheckerOCRNeutral6{
        get{return ((SetProp)m_Props[263]).Val;}
        set{((SetProp)m_Props[263]).Val =value;}
        }
    /// <summary>
    /// GRD-50-CURVE1.
    /// </summary>
    public string Grd50Curve1{
        // The Grd block spans 264 to 365, which is 102 slots. The Grd50 families take 264–293,
        // Grd51 294–317, Grd67 318–341, the burden pair 342–353, and Ground50_ with GroundTOC
        // 354–365. The Neu, Neg and SenG blocks repeat this shape exactly.
        get{return ((SetProp)m_Props[264]).Val;}
        set{((SetProp)m_Props[264]).Val =value;}
        }
    /// <summary>
    /// GRD-50-CURVE2.
    /// </summary>
    public string Grd50Curve2{
        get{return ((SetProp)m_Props[265]).Val;}
        set{((SetProp)m_Props[265]).Val =value;}
        }
    /// <summary>
    /// GRD-50-CURVE3.
    /// </summary>
    public string Grd50Curve3{
        get{return ((SetProp)m_Props[266]).Val;}
        set{((SetProp)m_Props[266]).Val =value;}
        }
    /// <summary>
    /// GRD-50-CURVE4.
    /// </summary>
    public string Grd50Curve4{
        get{return ((SetProp)m_Props[267]).Val;}
        set{((SetProp)m_Props[267]).Val =value;}
        }
    /// <summary>
    /// GRD-50-CURVE5.
    /// </summary>
    public string Grd50Curve5{
        get{return ((SetProp)m_Props[268]).Val;}
        set{((SetProp)m_Props[268]).Val =value;}
        }
    /// <summary>
    /// GRD-50-CURVE6.
    /// </summary>
    public string Grd50Curve6{
        get{return ((SetProp)m_Props[269]).Val;}
        set{((SetProp)m_Props[269]).Val =value;}
        }
    /// <summary>
    /// GRD-50-INSTANT1.
    /// </summary>
    public string Grd50Instant1{
        // Grd50InstantK is at 269 + K. Grd50Instant1 is 270.
        get{return ((SetProp)m_Props[270]).Val;}
        set{((SetProp)m_Props[270]).Val =value;}
        }
    /// <summary>
    /// GRD-50-INSTANT2.
    /// </summary>
    public string Grd50Instant2{
        get{return ((SetProp)m_Props[271]).Val;}
        set{((SetProp)m_Props[271]).Val =value;}
        }
    /// <summary>
    /// GRD-50-INSTANT3.
    /// </summary>
    public string Grd50Instant3{
        get{return ((SetProp)m_Props[272]).Val;}
        set{((SetProp)m_Props[272]).Val =value;}
        }
    /// <summary>
    /// GRD-50-INSTANT4.
    /// </summary>
    public string Grd50Instant4{
        get{return ((SetProp)m_Props[273]).Val;}
        set{((SetProp)m_Props[273]).Val =value;}
        }
    /// <summary>
    /// GRD-50-INSTANT5.
    /// </summary>
    public string Grd50Instant5{
        get{return ((SetProp)m_Props[274]).Val;}
        set{((SetProp)m_Props[274]).Val =value;}
        }
    /// <summary>
    /// GRD-50-INSTANT6.
    /// </summary>
    public string Grd50Instant6{
        get{return ((SetProp)m_Props[275]).Val;}
        set{((SetProp)m_Props[275]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP1.
    /// </summary>
    public string Grd50Pkup1{
        // Grd50PkupK is at 275 + K. Grd50Pkup2, for example, is 277.
        get{return ((SetProp)m_Props[276]).Val;}
        set{((SetProp)m_Props[276]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP2.
    /// </summary>
    public string Grd50Pkup2{
        get{return ((SetProp)m_Props[277]).Val;}
        set{((SetProp)m_Props[277]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP3.
    /// </summary>
    public string Grd50Pkup3{
        get{return ((SetProp)m_Props[278]).Val;}
        set{((SetProp)m_Props[278]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP4.
    /// </summary>
    public string Grd50Pkup4{
        get{return ((SetProp)m_Props[279]).Val;}
        set{((SetProp)m_Props[279]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP5.
    /// </summary>
    public string Grd50Pkup5{
        get{return ((SetProp)m_Props[280]).Val;}
        set{((SetProp)m_Props[280]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP6.
    /// </summary>
    public string Grd50Pkup6{
        get{return ((SetProp)m_Props[281]).Val;}
        set{((SetProp)m_Props[281]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP-RANGE1.
    /// </summary>
    public string Grd50PkupRange1{
        // Grd50PkupRangeK is at 281 + K, six past the matching pickup. The two are not compared.
        get{return ((SetProp)m_Props[282]).Val;}
        set{((SetProp)m_Props[282]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP-RANGE2.
    /// </summary>
    public string Grd50PkupRange2{
        get{return ((SetProp)m_Props[283]).Val;}
        set{((SetProp)m_Props[283]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP-RANGE3.
    /// </summary>
    public string Grd50PkupRange3{
        get{return ((SetProp)m_Props[284]).Val;}
        set{((SetProp)m_Props[284]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP-RANGE4.
    /// </summary>
    public string Grd50PkupRange4{
        get{return ((SetProp)m_Props[285]).Val;}
        set{((SetProp)m_Props[285]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP-RANGE5.
    /// </summary>
    public string Grd50PkupRange5{
        get{return ((SetProp)m_Props[286]).Val;}
        set{((SetProp)m_Props[286]).Val =value;}
        }
    /// <summary>
    /// GRD-50-PKUP-RANGE6.
    /// </summary>
    public string Grd50PkupRange6{
        get{return ((SetProp)m_Props[287]).Val;}
        set{((SetProp)m_Props[287]).Val =value;}
        }
    /// <summary>
    /// GRD-50-TIMEDIATE1.
    /// </summary>
    public string Grd50TmDial1{
        // Grd50TmDialK is at 287 + K and closes the Grd50 section at 293.
        get{return ((SetProp)m_Props[288]).Val;}
        set{((SetProp)m_Props[288]).Val =value;}
        }
    /// <summary>
    /// GRD-50-TIMEDIATE2.
    /// </summary>
    public string Grd50TmDial2{
        get{return ((SetProp)m_Props[289]).Val;}
        set{((SetProp)m_Props[289]).Val =value;}
        }
    /// <summary>
    /// GRD-50-TIMEDIATE3.
    /// </summary>
    public string Grd50TmDial3{
        get{return ((SetProp)m_Props[290]).Val;}
        set{((SetProp)m_Props[290]).Val =value;}
        }
    /// <summary>
    /// GRD-50-TIMEDIATE4.
    /// </summary>
    public string Grd50TmDial4{
        get{return ((SetProp)m_Props[291]).Val;}
        set{((SetProp)m_Props[291]).Val =value;}
        }
    /// <summary>
    /// GRD-50-TIMEDIATE5.
    /// </summary>
    public string Grd50TmDial5{
        get{return ((SetProp)m_Props[292]).Val;}
        set{((SetProp)m_Props[292]).Val =value;}
        }
    /// <summary>
    /// GRD-50-TIMEDIATE6.
    /// </summary>
    public string Grd50TmDial6{
        get{return ((SetProp)m_Props[293]).Val;}
        set{((SetProp)m_Props[293]).Val =value;}
        }
    /// <summary>
    /// GRD-51-CURVE1.
    /// </summary>
    public string Grd51Curve1{
        // Grd51CurveK is at 293 + K. Grd51 has four families, Curve, Pkup, PkupRange and TmDial,
        // and ends at 317.
        get{return ((SetProp)m_Props[294]).Val;}
        set{((SetProp)m_Props[294]).Val =value;}
        }
    /// <summary>
    /// GRD-51-CURVE2.
    /// </summary>
    public string Grd51Curve2{
        get{return ((SetProp)m_Props[295]).Val;}
        set{((SetProp)m_Props[295]).Val =value;}
        }
    /// <summary>
    /// GRD-51-CURVE3.
    /// </summary>
    public string Grd51Curve3{
        get{return ((SetProp)m_Props[296]).Val;}
        set{((SetProp)m_Props[296]).Val =value;}
        }
    /// <summary>
    /// GRD-51-CURVE4.
    /// </summary>
    public string Grd51Curve4{
        get{return ((SetProp)m_Props[297]).Val;}
        set{((SetProp)m_Props[297]).Val =value;}
        }
    /// <summary>
    /// GRD-51-CURVE5.
    /// </summary>
    public string Grd51Curve5{
        get{return ((SetProp)m_Props[298]).Val;}
        set{((SetProp)m_Props[298]).Val =value;}
        }
    /// <summary>
    /// GRD-51-CURVE6.
    /// </summary>
    public string Grd51Curve6{
        get{return ((SetProp)m_Props[299]).Val;}
        set{((SetProp)m_Props[299]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP1.
    /// </summary>
    public string Grd51Pkup1{
        // Grd51PkupK is at 299 + K; Grd51Pkup2 is 301.
        get{return ((SetProp)m_Props[300]).Val;}
        set{((SetProp)m_Props[300]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP2.
    /// </summary>
    public string Grd51Pkup2{
        get{return ((SetProp)m_Props[301]).Val;}
        set{((SetProp)m_Props[301]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP3.
    /// </summary>
    public string Grd51Pkup3{
        get{return ((SetProp)m_Props[302]).Val;}
        set{((SetProp)m_Props[302]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP4.
    /// </summary>
    public string Grd51Pkup4{
        get{return ((SetProp)m_Props[303]).Val;}
        set{((SetProp)m_Props[303]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP5.
    /// </summary>
    public string Grd51Pkup5{
        get{return ((SetProp)m_Props[304]).Val;}
        set{((SetProp)m_Props[304]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP6.
    /// </summary>
    public string Grd51Pkup6{
        get{return ((SetProp)m_Props[305]).Val;}
        set{((SetProp)m_Props[305]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP-RANGE1.
    /// </summary>
    public string Grd51PkupRange1{
        // Grd51PkupRangeK is at 305 + K.
        get{return ((SetProp)m_Props[306]).Val;}
        set{((SetProp)m_Props[306]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP-RANGE2.
    /// </summary>
    public string Grd51PkupRange2{
        get{return ((SetProp)m_Props[307]).Val;}
        set{((SetProp)m_Props[307]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP-RANGE3.
    /// </summary>
    public string Grd51PkupRange3{
        get{return ((SetProp)m_Props[308]).Val;}
        set{((SetProp)m_Props[308]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP-RANGE4.
    /// </summary>
    public string Grd51PkupRange4{
        get{return ((SetProp)m_Props[309]).Val;}
        set{((SetProp)m_Props[309]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP-RANGE5.
    /// </summary>
    public string Grd51PkupRange5{
        get{return ((SetProp)m_Props[310]).Val;}
        set{((SetProp)m_Props[310]).Val =value;}
        }
    /// <summary>
    /// GRD-51-PKUP-RANGE6.
    /// </summary>
    public string Grd51PkupRange6{
        get{return ((SetProp)m_Props[311]).Val;}
        set{((SetProp)m_Props[311]).Val =value;}
        }
    /// <summary>
    /// GRD-51-TIMEDIATE1.
    /// </summary>
    public string Grd51TmDial1{
        // Grd51TmDialK is at 311 + K; Grd51TmDial3 is 314, the base of the Neu example.
        get{return ((SetProp)m_Props[312]).Val;}
        set{((SetProp)m_Props[312]).Val =value;}
        }
    /// <summary>
    /// GRD-51-TIMEDIATE2.
    /// </summary>
    public string Grd51TmDial2{
        get{return ((SetProp)m_Props[313]).Val;}
        set{((SetProp)m_Props[313]).Val =value;}
        }
    /// <summary>
    /// GRD-51-TIMEDIATE3.
    /// </summary>
    public string Grd51TmDial3{
        get{return ((SetProp)m_Props[314]).Val;}
        set{((SetProp)m_Props[314]).Val =value;}
        }
    /// <summary>
    /// GRD-51-TIMEDIATE4.
    /// </summary>
    public string Grd51TmDial4{
        get{return ((SetProp)m_Props[315]).Val;}
        set{((SetProp)m_Props[315]).Val =value;}
        }
    /// <summary>
    /// GRD-51-TIMEDIATE5.
    /// </summary>
    public string Grd51TmDial5{
        get{return ((SetProp)m_Props[316]).Val;}
        set{((SetProp)m_Props[316]).Val =value;}
        }
    /// <summary>
    /// GRD-51-TIMEDIATE6.
    /// </summary>
    public string Grd51TmDial6{
        get{return ((SetProp)m_Props[317]).Val;}
        set{((SetProp)m_Props[317]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTION1 -F, F, X.
    /// </summary>
    public string Grd67Direction1{
        // Grd67DirectionK is at 317 + K. Grd67 follows the Ph67 order of Direction, Directional,
        // MaxTqAngle, Polar.
        get{return ((SetProp)m_Props[318]).Val;}
        set{((SetProp)m_Props[318]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTION2 -F, F, X.
    /// </summary>
    public string Grd67Direction2{
        get{return ((SetProp)m_Props[319]).Val;}
        set{((SetProp)m_Props[319]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTION3 -F, F, X.
    /// </summary>
    public string Grd67Direction3{
        get{return ((SetProp)m_Props[320]).Val;}
        set{((SetProp)m_Props[320]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTION4 -F, F, X.
    /// </summary>
    public string Grd67Direction4{
        get{return ((SetProp)m_Props[321]).Val;}
        set{((SetProp)m_Props[321]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTION5 -F, F, X.
    /// </summary>
    public string Grd67Direction5{
        get{return ((SetProp)m_Props[322]).Val;}
        set{((SetProp)m_Props[322]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTION6 -F, F, X.
    /// </summary>
    public string Grd67Direction6{
        get{return ((SetProp)m_Props[323]).Val;}
        set{((SetProp)m_Props[323]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTIONAL1 -Ls, Ls, LS.
    /// </summary>
    public string Grd67Directional1{
        // Grd67DirectionalK is at 323 + K.
        get{return ((SetProp)m_Props[324]).Val;}
        set{((SetProp)m_Props[324]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTIONAL2 -Ls, Ls, LS.
    /// </summary>
    public string Grd67Directional2{
        get{return ((SetProp)m_Props[325]).Val;}
        set{((SetProp)m_Props[325]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTIONAL3 -Ls, Ls, LS.
    /// </summary>
    public string Grd67Directional3{
        get{return ((SetProp)m_Props[326]).Val;}
        set{((SetProp)m_Props[326]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTIONAL4 -Ls, Ls, LS.
    /// </summary>
    public string Grd67Directional4{
        get{return ((SetProp)m_Props[327]).Val;}
        set{((SetProp)m_Props[327]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTIONAL5 -Ls, Ls, LS.
    /// </summary>
    public string Grd67Directional5{
        get{return ((SetProp)m_Props[328]).Val;}
        set{((SetProp)m_Props[328]).Val =value;}
        }
    /// <summary>
    /// GRD-67-DIRECTIONAL6 -Ls, Ls, LS.
    /// </summary>
    public string Grd67Directional6{
        get{return ((SetProp)m_Props[329]).Val;}
        set{((SetProp)m_Props[329]).Val =value;}
        }
    /// <summary>
    /// GRD-67-MAXTQ-ANGLE1.
    /// </summary>
    public string Grd67MaxTqAngle1{
        // Grd67MaxTqAngleK is at 329 + K. Like the other angles it is stored as text without
        // normalisation.
        get{return ((SetProp)m_Props[330]).Val;}
        set{((SetProp)m_Props[330]).Val =value;}
        }
    /// <summary>
    /// GRD-67-MAXTQ-ANGLE2.
    /// </summary>
    public string Grd67MaxTqAngle2{
        get{return ((SetProp)m_Props[331]).Val;}
        set{((SetProp)m_Props[331]).Val =value;}
        }
    /// <summary>
    /// GRD-67-MAXTQ-ANGLE3.
    /// </summary>
    public string Grd67MaxTqAngle3{
        get{return ((SetProp)m_Props[332]).Val;}
        set{((SetProp)m_Props[332]).Val =value;}
        }
    /// <summary>
    /// GRD-67-MAXTQ-ANGLE4.
    /// </summary>
    public string Grd67MaxTqAngle4{
        get{return ((SetProp)m_Props[333]).Val;}
        set{((SetProp)m_Props[333]).Val =value;}
        }
    /// <summary>
    /// GRD-67-MAXTQ-ANGLE5.
    /// </summary>
    public string Grd67MaxTqAngle5{
        get{return ((SetProp)m_Props[334]).Val;}
        set{((SetProp)m_Props[334]).Val =value;}
        }
    /// <summary>
    /// GRD-67-MAXTQ-ANGLE6.
    /// </summary>
    public string Grd67MaxTqAngle6{
        get{return ((SetProp)m_Props[335]).Val;}
        set{((SetProp)m_Props[335]).Val =value;}
        }
    /// <summary>
    /// GRD-67-POLAR1 -Q, V, I.
    /// </summary>
    public string Grd67Polar1{
        // Grd67PolarK is at 335 + K.
        get{return ((SetProp)m_Props[336]).Val;}
        set{((SetProp)m_Props[336]).Val =value;}
        }
    /// <summary>
    /// GRD-67-POLAR2 -Q, V, I.
    /// </summary>
    public string Grd67Polar2{
        get{return ((SetProp)m_Props[337]).Val;}
        set{((SetProp)m_Props[337]).Val =value;}
        }
    /// <summary>
    /// GRD-67-POLAR3 -Q, V, I.
    /// </summary>
    public string Grd67Polar3{
        get{return ((SetProp)m_Props[338]).Val;}
        set{((SetProp)m_Props[338]).Val =value;}
        }
    /// <summary>
    /// GRD-67-POLAR4 -Q, V, I.
    /// </summary>
    public string Grd67Polar4{
        get{return ((SetProp)m_Props[339]).Val;}
        set{((SetProp)m_Props[339]).Val =value;}
        }
    /// <summary>
    /// GRD-67-POLAR5 -Q, V, I.
    /// </summary>
    public string Grd67Polar5{
        get{return ((SetProp)m_Props[340]).Val;}
        set{((SetProp)m_Props[340]).Val =value;}
        }
    /// <summary>
    /// GRD-67-POLAR6 -Q, V, I.
    /// </summary>
    public string Grd67Polar6{
        get{return ((SetProp)m_Props[341]).Val;}
        set{((SetProp)m_Props[341]).Val =value;}
        }
    /// <summary>
    /// Grd-BurdenUnit-1-Amp or Ohm.
    /// </summary>
    public string GrdBrdnUnit1{
        // GrdBrdnUnitK is at 341 + K and GrdBurdenK at 347 + K. In this block the burden pair
        // comes before Ground50_.
        get{return ((SetProp)m_Props[342]).Val;}
        set{((SetProp)m_Props[342]).Val =value;}
        }
    /// <summary>
    /// Grd-BurdenUnit-2-Amp or Ohm.
    /// </summary>
    public string GrdBrdnUnit2{
        get{return ((SetProp)m_Props[343]).Val;}
        set{((SetProp)m_Props[343]).Val =value;}
        }
    /// <summary>
    /// Grd-BurdenUnit-3-Amp or Ohm.
    /// </summary>
    public string GrdBrdnUnit3{
        get{return ((SetProp)m_Props[344]).Val;}
        set{((SetProp)m_Props[344]).Val =value;}
        }
    /// <summary>
    /// Grd-BurdenUnit-4-Amp or Ohm.
    /// </summary>
    public string GrdBrdnUnit4{
        get{return ((SetProp)m_Props[345]).Val;}
        set{((SetProp)m_Props[345]).Val =value;}
        }
    /// <summary>
    /// Grd-BurdenUnit-5-Amp or Ohm.
    /// </summary>
    public string GrdBrdnUnit5{
        get{return ((SetProp)m_Props[346]).Val;}
        set{((SetProp)m_Props[346]).Val =value;}
        }
    /// <summary>
    /// Grd-BurdenUnit-6-Amp or Ohm.
    /// </summary>
    public string GrdBrdnUnit6{
        get{return ((SetProp)m_Props[347]).Val;}
        set{((SetProp)m_Props[347]).Val =value;}
        }
    /// <summary>
    /// Grd-Burden1(Pri)(Default-blank).
    /// </summary>
    public string GrdBurden1{
        // As with the phase burdens, no default is set here.
        get{return ((SetProp)m_Props[348]).Val;}
        set{((SetProp)m_Props[348]).Val =value;}
        }
    /// <summary>
    /// Grd-Burden2(Pri)(Default-blank).
    /// </summary>
    public string GrdBurden2{
        get{return ((SetProp)m_Props[349]).Val;}
        set{((SetProp)m_Props[349]).Val =value;}
        }
    /// <summary>
    /// Grd-Burden3(Pri)(Default-blank).
    /// </summary>
    public string GrdBurden3{
        get{return ((SetProp)m_Props[350]).Val;}
        set{((SetProp)m_Props[350]).Val =value;}
        }
    /// <summary>
    /// Grd-Burden4(Pri)(Default-blank).
    /// </summary>
    public string GrdBurden4{
        get{return ((SetProp)m_Props[351]).Val;}
        set{((SetProp)m_Props[351]).Val =value;}
        }
    /// <summary>
    /// Grd-Burden5(Pri)(Default-blank).
    /// </summary>
    public string GrdBurden5{
        get{return ((SetProp)m_Props[352]).Val;}
        set{((SetProp)m_Props[352]).Val =value;}
        }
    /// <summary>
    /// Grd-Burden6(Pri)(Default-blank).
    /// </summary>
    public string GrdBurden6{
        get{return ((SetProp)m_Props[353]).Val;}
        set{((SetProp)m_Props[353]).Val =value;}
        }
    /// <summary>
    /// Ground-50-1 -SEG1.
    /// </summary>
    public string Ground50_1{
        // This family uses the prefix Ground50_, not Grd50. A text search for Grd50 finds the
        // setting families but skips Ground50_1 to Ground50_6. Ground50_K is at 353 + K.
        get{return ((SetProp)m_Props[354]).Val;}
        set{((SetProp)m_Props[354]).Val =value;}
        }
    /// <summary>
    /// Ground-50-2 -SEG1.
    /// </summary>
    public string Ground50_2{
        get{return ((SetProp)m_Props[355]).Val;}
        set{((SetProp)m_Props[355]).Val =value;}
        }
    /// <summary>
    /// Ground-50-3 -SEG1.
    /// </summary>
    public string Ground50_3{
        get{return ((SetProp)m_Props[356]).Val;}
        set{((SetProp)m_Props[356]).Val =value;}
        }
    /// <summary>
    /// Ground-50-4 -SEG1.
    /// </summary>
    public string Ground50_4{
        get{return ((SetProp)m_Props[357]).Val;}
        set{((SetProp)m_Props[357]).Val =value;}
        }
    /// <summary>
    /// Ground-50-5 -SEG1.
    /// </summary>
    public string Ground50_5{
        get{return ((SetProp)m_Props[358]).Val;}
        set{((SetProp)m_Props[358]).Val =value;}
        }
    /// <summary>
    /// Ground-50-6 -SEG1.
    /// </summary>
    public string Ground50_6{
        get{return ((SetProp)m_Props[359]).Val;}
        set{((SetProp)m_Props[359]).Val =value;}
        }
    /// <summary>
    /// Ground-TOC-1 -SEG1.
    /// </summary>
    public string GroundTOC1{
        // GroundTOCK is at 359 + K. GroundTOC6 at 365 is the last slot of the Grd block.
        get{return ((SetProp)m_Props[360]).Val;}
        set{((SetProp)m_Props[360]).Val =value;}
        }
    /// <summary>
    /// Ground-TOC-2 -SEG1.
    /// </summary>
    public string GroundTOC2{
        get{return ((SetProp)m_Props[361]).Val;}
        set{((SetProp)m_Props[361]).Val =value;}
        }
    /// <summary>
    /// Ground-TOC-3 -SEG1.
    /// </summary>
    public string GroundTOC3{
        get{return ((SetProp)m_Props[362]).Val;}
        set{((SetProp)m_Props[362]).Val =value;}
        }
    /// <summary>
    /// Ground-TOC-4 -SEG1.
    /// </summary>
    public string GroundTOC4{
        get{return ((SetProp)m_Props[363]).Val;}
        set{((SetProp)m_Props[363]).Val =value;}
        }
    /// <summary>
    /// Ground-TOC-5 -SEG1.
    /// </summary>
    public string GroundTOC5{
        get{return ((SetProp)m_Props[364]).Val;}
        set{((SetProp)m_Props[364]).Val =value;}
        }
    /// <summary>
    /// Ground-TOC-6 -SEG1.
    /// </summary>
    public string GroundTOC6{
        get{return ((SetProp)m_Props[365]).Val;}
        set{((SetProp)m_Props[365]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-curve1.
    /// </summary>
    public string Neu50Curve1{
        // The Neu block copies the Grd block at an offset of 102: Grd50Curve1 is 264 and
        // Neu50Curve1 is 366. Any Neu slot is therefore its Grd counterpart plus 102. For example,
        // Grd51TmDial3 is 314, so Neu51TmDial3 is 416.
        get{return ((SetProp)m_Props[366]).Val;}
        set{((SetProp)m_Props[366]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-curve2.
    /// </summary>
    public string Neu50Curve2{
        get{return ((SetProp)m_Props[367]).Val;}
        set{((SetProp)m_Props[367]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-curve3.
    /// </summary>
    public string Neu50Curve3{
        get{return ((SetProp)m_Props[368]).Val;}
        set{((SetProp)m_Props[368]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-curve4.
    /// </summary>
    public string Neu50Curve4{
        get{return ((SetProp)m_Props[369]).Val;}
        set{((SetProp)m_Props[369]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-curve5.
    /// </summary>
    public string Neu50Curve5{
        get{return ((SetProp)m_Props[370]).Val;}
        set{((SetProp)m_Props[370]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-curve6.
    /// </summary>
    public string Neu50Curve6{
        get{return ((SetProp)m_Props[371]).Val;}
        set{((SetProp)m_Props[371]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-instant1.
    /// </summary>
    public string Neu50Instant1{
        // Neu50InstantK is at 371 + K, which is Grd50InstantK plus 102.
        get{return ((SetProp)m_Props[372]).Val;}
        set{((SetProp)m_Props[372]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-instant2.
    /// </summary>
    public string Neu50Instant2{
        get{return ((SetProp)m_Props[373]).Val;}
        set{((SetProp)m_Props[373]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-instant3.
    /// </summary>
    public string Neu50Instant3{
        get{return ((SetProp)m_Props[374]).Val;}
        set{((SetProp)m_Props[374]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-instant4.
    /// </summary>
    public string Neu50Instant4{
        get{return ((SetProp)m_Props[375]).Val;}
        set{((SetProp)m_Props[375]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-instant5.
    /// </summary>
    public string Neu50Instant5{
        get{return ((SetProp)m_Props[376]).Val;}
        set{((SetProp)m_Props[376]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-instant6.
    /// </summary>
    public string Neu50Instant6{
        get{return ((SetProp)m_Props[377]).Val;}
        set{((SetProp)m_Props[377]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup1.
    /// </summary>
    public string Neu50Pkup1{
        // Neu50PkupK is at 377 + K.
        get{return ((SetProp)m_Props[378]).Val;}
        set{((SetProp)m_Props[378]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup2.
    /// </summary>
    public string Neu50Pkup2{
        get{return ((SetProp)m_Props[379]).Val;}
        set{((SetProp)m_Props[379]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup3.
    /// </summary>
    public string Neu50Pkup3{
        get{return ((SetProp)m_Props[380]).Val;}
        set{((SetProp)m_Props[380]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup4.
    /// </summary>
    public string Neu50Pkup4{
        get{return ((SetProp)m_Props[381]).Val;}
        set{((SetProp)m_Props[381]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup5.
    /// </summary>
    public string Neu50Pkup5{
        get{return ((SetProp)m_Props[382]).Val;}
        set{((SetProp)m_Props[382]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup6.
    /// </summary>
    public string Neu50Pkup6{
        get{return ((SetProp)m_Props[383]).Val;}
        set{((SetProp)m_Props[383]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-pkup-range1.
    /// </summary>
    public string Neu50PkupRange1{
        // Neu50PkupRangeK is at 383 + K.
        get{return ((SetProp)m_Props[384]).Val;}
        set{((SetProp)m_Props[384]).Val =value;}
        }
        /// <summary>
        /// Neutral-50-pkup-range2.
        /// </summary>
    public string Neu50PkupRange2{
        get{return ((SetProp)m_Props[385]).Val;}
        set{((SetProp)m_Props[385]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-pkup-range3.
    /// </summary>
    public string Neu50PkupRange3{
        get{return ((SetProp)m_Props[386]).Val;}
        set{((SetProp)m_Props[386]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-pkup-range4.
    /// </summary>
    public string Neu50PkupRange4{
        get{return ((SetProp)m_Props[387]).Val;}
        set{((SetProp)m_Props[387]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-pkup-range5.
    /// </summary>
    public string Neu50PkupRange5{
        get{return ((SetProp)m_Props[388]).Val;}
        set{((SetProp)m_Props[388]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-pkup-range6.
    /// </summary>
    public string Neu50PkupRange6{
        get{return ((SetProp)m_Props[389]).Val;}
        set{((SetProp)m_Props[389]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-time dial1.
    /// </summary>
    public string Neu50TmDial1{
        // Neu50TmDialK is at 389 + K.
        get{return ((SetProp)m_Props[390]).Val;}
        set{((SetProp)m_Props[390]).Val =value;}
        }
        /// <summary>
        /// Neutral-50-time dial2.
        /// </summary>
    public string Neu50TmDial2{
        get{return ((SetProp)m_Props[391]).Val;}
        set{((SetProp)m_Props[391]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-time dial3.
    /// </summary>
    public string Neu50TmDial3{
        get{return ((SetProp)m_Props[392]).Val;}
        set{((SetProp)m_Props[392]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-time dial4.
    /// </summary>
    public string Neu50TmDial4{
        get{return ((SetProp)m_Props[393]).Val;}
        set{((SetProp)m_Props[393]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-time dial5.
    /// </summary>
    public string Neu50TmDial5{
        get{return ((SetProp)m_Props[394]).Val;}
        set{((SetProp)m_Props[394]).Val =value;}
    }
    /// <summary>
    /// Neutral-50-time dial6.
    /// </summary>
    public string Neu50TmDial6{
        get{return ((SetProp)m_Props[395]).Val;}
        set{((SetProp)m_Props[395]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-curve1.
    /// </summary>
    public string Neu51Curve1{
        // Neu51CurveK is at 395 + K. Like Grd51 it ends with TmDial.
        get{return ((SetProp)m_Props[396]).Val;}
        set{((SetProp)m_Props[396]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-curve2.
    /// </summary>
    public string Neu51Curve2{
        get{return ((SetProp)m_Props[397]).Val;}
        set{((SetProp)m_Props[397]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-curve3.
    /// </summary>
    public string Neu51Curve3{
        get{return ((SetProp)m_Props[398]).Val;}
        set{((SetProp)m_Props[398]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-curve4.
    /// </summary>
    public string Neu51Curve4{
        get{return ((SetProp)m_Props[399]).Val;}
        set{((SetProp)m_Props[399]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-curve5.
    /// </summary>
    public string Neu51Curve5{
        get{return ((SetProp)m_Props[400]).Val;}
        set{((SetProp)m_Props[400]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-curve6.
    /// </summary>
    public string Neu51Curve6{
        get{return ((SetProp)m_Props[401]).Val;}
        set{((SetProp)m_Props[401]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup1.
    /// </summary>
    public string Neu51Pkup1{
        // Neu51PkupK is at 401 + K.
        get{return ((SetProp)m_Props[402]).Val;}
        set{((SetProp)m_Props[402]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup2.
    /// </summary>
    public string Neu51Pkup2{
        get{return ((SetProp)m_Props[403]).Val;}
        set{((SetProp)m_Props[403]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup3.
    /// </summary>
    public string Neu51Pkup3{
        get{return ((SetProp)m_Props[404]).Val;}
        set{((SetProp)m_Props[404]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup4.
    /// </summary>
    public string Neu51Pkup4{
        get{return ((SetProp)m_Props[405]).Val;}
        set{((SetProp)m_Props[405]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup5.
    /// </summary>
    public string Neu51Pkup5{
        get{return ((SetProp)m_Props[406]).Val;}
        set{((SetProp)m_Props[406]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup6.
    /// </summary>
    public string Neu51Pkup6{
        get{return ((SetProp)m_Props[407]).Val;}
        set{((SetProp)m_Props[407]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup-range1.
    /// </summary>
    public string Neu51PkupRange1{
        // Neu51PkupRangeK is at 407 + K.
        get{return ((SetProp)m_Props[408]).Val;}
        set{((SetProp)m_Props[408]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup-range2.
    /// </summary>
    public string Neu51PkupRange2{
        get{return ((SetProp)m_Props[409]).Val;}
        set{((SetProp)m_Props[409]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup-range3.
    /// </summary>
    public string Neu51PkupRange3{
        get{return ((SetProp)m_Props[410]).Val;}
        set{((SetProp)m_Props[410]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup-range4.
    /// </summary>
    public string Neu51PkupRange4{
        get{return ((SetProp)m_Props[411]).Val;}
        set{((SetProp)m_Props[411]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup-range5.
    /// </summary>
    public string Neu51PkupRange5{
        get{return ((SetProp)m_Props[412]).Val;}
        set{((SetProp)m_Props[412]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-pkup-range6.
    /// </summary>
    public string Neu51PkupRange6{
        get{return ((SetProp)m_Props[413]).Val;}
        set{((SetProp)m_Props[413]).Val =value;}
        }
    /// <summary>
    /// Neutral-51-time dial1.
    /// </summary>
    public string Neu51TmDial1{
        // Neu51TmDialK is at 413 + K; Neu51TmDial3 is 416.
        get{return ((SetProp)m_Props[414]).Val;}
        set{((SetProp)m_Props[414]).Val =value;}
        }
        /// <summary>
        /// Neutral-51-time dial2.
        /// </summary>
    public string Neu51TmDial2{
        get{return ((SetProp)m_Props[415]).Val;}
        set{((SetProp)m_Props[415]).Val =value;}
    }
    /// <summary>
    /// Neutral-51-time dial3.
    /// </summary>
    public string Neu51TmDial3{
        get{return ((SetProp)m_Props[416]).Val;}
        set{((SetProp)m_Props[416]).Val =value;}
    }
    /// <summary>
    /// Neutral-51-time dial4.
    /// </summary>
    public string Neu51TmDial4{
        get{return ((SetProp)m_Props[417]).Val;}
        set{((SetProp)m_Props[417]).Val =value;}
    }
    /// <summary>
    /// Neutral-51-time dial5.
    /// </summary>
    public string Neu51TmDial5{
        get{return ((SetProp)m_Props[418]).Val;}
        set{((SetProp)m_Props[418]).Val =value;}
    }
    /// <summary>
    /// Neutral-51-time dial6.
    /// </summary>
    public string Neu51TmDial6{
        get{return ((SetProp)m_Props[419]).Val;}
        set{((SetProp)m_Props[419]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-direction1 -F, F, X.
    /// </summary>
    public string Neu67Direction1{
        // Neu67DirectionK is at 419 + K.
        get{return ((SetProp)m_Props[420]).Val;}
        set{((SetProp)m_Props[420]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-direction2 -F, F, X.
    /// </summary>
    public string Neu67Direction2{
        get{return ((SetProp)m_Props[421]).Val;}
        set{((SetProp)m_Props[421]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-direction3 -F, F, X.
    /// </summary>
    public string Neu67Direction3{
        get{return ((SetProp)m_Props[422]).Val;}
        set{((SetProp)m_Props[422]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-direction4 -F, F, X.
    /// </summary>
    public string Neu67Direction4{
        get{return ((SetProp)m_Props[423]).Val;}
        set{((SetProp)m_Props[423]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-direction5 -F, F, X.
    /// </summary>
    public string Neu67Direction5{
        get{return ((SetProp)m_Props[424]).Val;}
        set{((SetProp)m_Props[424]).Val =value;}
    }
    /// <summary>
    /// Neutral-67-direction6 -F, F, X.
    /// </summary>
    public string Neu67Direction6{
        get{return ((SetProp)m_Props[425]).Val;}
        set{((SetProp)m_Props[425]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-directional1 -Ls, Ls, LS.
    /// </summary>
    public string Neu67Directional1{
        // Neu67DirectionalK is at 425 + K.
        get{return ((SetProp)m_Props[426]).Val;}
        set{((SetProp)m_Props[426]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-directional2 -Ls, Ls, LS.
    /// </summary>
    public string Neu67Directional2{
        get{return ((SetProp)m_Props[427]).Val;}
        set{((SetProp)m_Props[427]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-directional3 -Ls, Ls, LS.
    /// </summary>
    public string Neu67Directional3{
        get{return ((SetProp)m_Props[428]).Val;}
        set{((SetProp)m_Props[428]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-directional4 -Ls, Ls, LS.
    /// </summary>
    public string Neu67Directional4{
        get{return ((SetProp)m_Props[429]).Val;}
        set{((SetProp)m_Props[429]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-directional5 -Ls, Ls, LS.
    /// </summary>
    public string Neu67Directional5{
        get{return ((SetProp)m_Props[430]).Val;}
        set{((SetProp)m_Props[430]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-directional6 -Ls, Ls, LS.
    /// </summary>
    public string Neu67Directional6{
        get{return ((SetProp)m_Props[431]).Val;}
        set{((SetProp)m_Props[431]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-maxtq-angle1.
    /// </summary>
    public string Neu67MaxTqAngle1{
        // Neu67MaxTqAngleK is at 431 + K.
        get{return ((SetProp)m_Props[432]).Val;}
        set{((SetProp)m_Props[432]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-maxtq-angle2.
    /// </summary>
    public string Neu67MaxTqAngle2{
        get{return ((SetProp)m_Props[433]).Val;}
        set{((SetProp)m_Props[433]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-maxtq-angle3.
    /// </summary>
    public string Neu67MaxTqAngle3{
        get{return ((SetProp)m_Props[434]).Val;}
        set{((SetProp)m_Props[434]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-maxtq-angle4.
    /// </summary>
    public string Neu67MaxTqAngle4{
        get{return ((SetProp)m_Props[435]).Val;}
        set{((SetProp)m_Props[435]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-maxtq-angle5.
    /// </summary>
    public string Neu67MaxTqAngle5{
        get{return ((SetProp)m_Props[436]).Val;}
        set{((SetProp)m_Props[436]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-maxtq-angle6.
    /// </summary>
    public string Neu67MaxTqAngle6{
        get{return ((SetProp)m_Props[437]).Val;}
        set{((SetProp)m_Props[437]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-polar1 -Q, V, I.
    /// </summary>
    public string Neu67Polar1{
        // Neu67PolarK is at 437 + K; Neu67Polar1 at 438 is the base of the Neg example.
        get{return ((SetProp)m_Props[438]).Val;}
        set{((SetProp)m_Props[438]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-polar2 -Q, V, I.
    /// </summary>
    public string Neu67Polar2{
        get{return ((SetProp)m_Props[439]).Val;}
        set{((SetProp)m_Props[439]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-polar3 -Q, V, I.
    /// </summary>
    public string Neu67Polar3{
        get{return ((SetProp)m_Props[440]).Val;}
        set{((SetProp)m_Props[440]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-polar4 -Q, V, I.
    /// </summary>
    public string Neu67Polar4{
        get{return ((SetProp)m_Props[441]).Val;}
        set{((SetProp)m_Props[441]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-polar5 -Q, V, I.
    /// </summary>
    public string Neu67Polar5{
        get{return ((SetProp)m_Props[442]).Val;}
        set{((SetProp)m_Props[442]).Val =value;}
        }
    /// <summary>
    /// Neutral-67-polar6 -Q, V, I.
    /// </summary>
    public string Neu67Polar6{
        get{return ((SetProp)m_Props[443]).Val;}
        set{((SetProp)m_Props[443]).Val =value;}
        }
    /// <summary>
    /// Neutral-BurdenUnit-1 -Amp or Ohm.
    /// </summary>
    public string NeuBrdnUnit1{
        // NeuBrdnUnitK is at 443 + K and NeuBurdenK at 449 + K.
        get{return ((SetProp)m_Props[444]).Val;}
        set{((SetProp)m_Props[444]).Val =value;}
        }
    /// <summary>
    /// Neutral-BurdenUnit-2 -Amp or Ohm.
    /// </summary>
    public string NeuBrdnUnit2{
        get{return ((SetProp)m_Props[445]).Val;}
        set{((SetProp)m_Props[445]).Val =value;}
        }
    /// <summary>
    /// Neutral-BurdenUnit-3 -Amp or Ohm.
    /// </summary>
    public string NeuBrdnUnit3{
        get{return ((SetProp)m_Props[446]).Val;}
        set{((SetProp)m_Props[446]).Val =value;}
        }
    /// <summary>
    /// Neutral-BurdenUnit-4 -Amp or Ohm.
    /// </summary>
    public string NeuBrdnUnit4{
        get{return ((SetProp)m_Props[447]).Val;}
        set{((SetProp)m_Props[447]).Val =value;}
        }
    /// <summary>
    /// Neutral-BurdenUnit-5 -Amp or Ohm.
    /// </summary>
    public string NeuBrdnUnit5{
        get{return ((SetProp)m_Props[448]).Val;}
        set{((SetProp)m_Props[448]).Val =value;}
        }
    /// <summary>
    /// Neutral-BurdenUnit-6 -Amp or Ohm.
    /// </summary>
    public string NeuBrdnUnit6{
        get{return ((SetProp)m_Props[449]).Val;}
        set{((SetProp)m_Props[449]).Val =value;}
        }
    /// <summary>
    /// Neutral-burden1(Pri)(Default-blank).
    /// </summary>
    public string NeuBurden1{
        get{return ((SetProp)m_Props[450]).Val;}
        set{((SetProp)m_Props[450]).Val =value;}
        }
    /// <summary>
    /// Neutral-burden2(Pri)(Default-blank).
    /// </summary>
    public string NeuBurden2{
        get{return ((SetProp)m_Props[451]).Val;}
        set{((SetProp)m_Props[451]).Val =value;}
        }
    /// <summary>
    /// Neutral-burden3(Pri)(Default-blank).
    /// </summary>
    public string NeuBurden3{
        get{return ((SetProp)m_Props[452]).Val;}
        set{((SetProp)m_Props[452]).Val =value;}
        }
    /// <summary>
    /// Neutral-burden4(Pri)(Default-blank).
    /// </summary>
    public string NeuBurden4{
        get{return ((SetProp)m_Props[453]).Val;}
        set{((SetProp)m_Props[453]).Val =value;}
        }
    /// <summary>
    /// Neutral-burden5(Pri)(Default-blank).
    /// </summary>
    public string NeuBurden5{
        get{return ((SetProp)m_Props[454]).Val;}
        set{((SetProp)m_Props[454]).Val =value;}
        }
    /// <summary>
    /// Neutral-burden6(Pri)(Default-blank).
    /// </summary>
    public string NeuBurden6{
        get{return ((SetProp)m_Props[455]).Val;}
        set{((SetProp)m_Props[455]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-1(ID:SEG3).
    /// </summary>
    public string Neutral50_1{
        // This family uses the prefix Neutral50_, not Neu50, so a search on Neu50 finds the
        // settings but not these six slots. Neutral50_K is at 455 + K.
        get{return ((SetProp)m_Props[456]).Val;}
        set{((SetProp)m_Props[456]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-2(ID:SEG3).
    /// </summary>
    public string Neutral50_2{
        get{return ((SetProp)m_Props[457]).Val;}
        set{((SetProp)m_Props[457]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-3(ID:SEG3).
    /// </summary>
    public string Neutral50_3{
        get{return ((SetProp)m_Props[458]).Val;}
        set{((SetProp)m_Props[458]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-4(ID:SEG3).
    /// </summary>
    public string Neutral50_4{
        get{return ((SetProp)m_Props[459]).Val;}
        set{((SetProp)m_Props[459]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-5(ID:SEG3).
    /// </summary>
    public string Neutral50_5{
        get{return ((SetProp)m_Props[460]).Val;}
        set{((SetProp)m_Props[460]).Val =value;}
        }
    /// <summary>
    /// Neutral-50-6(ID:SEG3).
    /// </summary>
    public string Neutral50_6{
        get{return ((SetProp)m_Props[461]).Val;}
        set{((SetProp)m_Props[461]).Val =value;}
        }
    /// <summary>
    /// Neutral-TOC-1(ID:SEG3).
    /// </summary>
    public string NeutralTOC1{
        // NeutralTOCK is at 461 + K. NeutralTOC6 at 467 closes the Neu block.
        get{return ((SetProp)m_Props[462]).Val;}
        set{((SetProp)m_Props[462]).Val =value;}
        }
    /// <summary>
    /// Neutral-TOC-2(ID:SEG3).
    /// </summary>
    public string NeutralTOC2{
        get{return ((SetProp)m_Props[463]).Val;}
        set{((SetProp)m_Props[463]).Val =value;}
        }
    /// <summary>
    /// Neutral-TOC-3(ID:SEG3).
    /// </summary>
    public string NeutralTOC3{
        get{return ((SetProp)m_Props[464]).Val;}
        set{((SetProp)m_Props[464]).Val =value;}
        }
    /// <summary>
    /// Neutral-TOC-4(ID:SEG3).
    /// </summary>
    public string NeutralTOC4{
        get{return ((SetProp)m_Props[465]).Val;}
        set{((SetProp)m_Props[465]).Val =value;}
        }
    /// <summary>
    /// Neutral-TOC-5(ID:SEG3).
    /// </summary>
    public string NeutralTOC5{
        get{return ((SetProp)m_Props[466]).Val;}
        set{((SetProp)m_Props[466]).Val =value;}
        }
    /// <summary>
    /// Neutral-TOC-6(ID:SEG3).
    /// </summary>
    public string NeutralTOC6{
        get{return ((SetProp)m_Props[467]).Val;}
        set{((SetProp)m_Props[467]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRNegSeq1{
        // CheckerOCRNegSeqK is at 467 + K. These readings sit after the Neu block, unlike the
        // Ground and Neutral readings at 252–263.
        get{return ((SetProp)m_Props[468]).Val;}
        set{((SetProp)m_Props[468]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRNegSeq2{
        get{return ((SetProp)m_Props[469]).Val;}
        set{((SetProp)m_Props[469]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRNegSeq3{
        get{return ((SetProp)m_Props[470]).Val;}
        set{((SetProp)m_Props[470]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRNegSeq4{
        get{return ((SetProp)m_Props[471]).Val;}
        set{((SetProp)m_Props[471]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRNegSeq5{
        get{return ((SetProp)m_Props[472]).Val;}
        set{((SetProp)m_Props[472]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRNegSeq6{
        get{return ((SetProp)m_Props[473]).Val;}
        set{((SetProp)m_Props[473]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRSenGround1{
        // CheckerOCRSenGroundK is at 473 + K. These twelve reading slots are what push the Neg
        // block to an offset of 114.
        get{return ((SetProp)m_Props[474]).Val;}
        set{((SetProp)m_Props[474]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRSenGround2{
        get{return ((SetProp)m_Props[475]).Val;}
        set{((SetProp)m_Props[475]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRSenGround3{
        get{return ((SetProp)m_Props[476]).Val;}
        set{((SetProp)m_Props[476]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRSenGround4{
        get{return ((SetProp)m_Props[477]).Val;}
        set{((SetProp)m_Props[477]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRSenGround5{
        get{return ((SetProp)m_Props[478]).Val;}
        set{((SetProp)m_Props[478]).Val =value;}
        }
    /// <summary>
    /// The measured value of relay in test.
    /// </summary>
    public string CheckerOCRSenGround6{
        get{return ((SetProp)m_Props[479]).Val;}
        set{((SetProp)m_Props[479]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-curve1.
    /// </summary>
    public string Neg50Curve1{
        // The Neg block has the same shape but starts at 480, which is 114 past the Neu block. The
        // extra 12 come from the NegSeq and SenGround reading slots at 468–479 that sit between
        // the two blocks. Neu67Polar1 is 438, so Neg67Polar1 is 438 + 114 = 552.
        get{return ((SetProp)m_Props[480]).Val;}
        set{((SetProp)m_Props[480]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-curve2.
    /// </summary>
    public string Neg50Curve2{
        get{return ((SetProp)m_Props[481]).Val;}
        set{((SetProp)m_Props[481]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-curve3.
    /// </summary>
    public string Neg50Curve3{
        get{return ((SetProp)m_Props[482]).Val;}
        set{((SetProp)m_Props[482]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-curve4.
    /// </summary>
    public string Neg50Curve4{
        get{return ((SetProp)m_Props[483]).Val;}
        set{((SetProp)m_Props[483]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-curve5.
    /// </summary>
    public string Neg50Curve5{
        get{return ((SetProp)m_Props[484]).Val;}
        set{((SetProp)m_Props[484]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-curve6.
    /// </summary>
    public string Neg50Curve6{
        get{return ((SetProp)m_Props[485]).Val;}
        set{((SetProp)m_Props[485]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-instant1.
    /// </summary>
    public string Neg50Instant1{
        // Neg50InstantK is at 485 + K.
        get{return ((SetProp)m_Props[486]).Val;}
        set{((SetProp)m_Props[486]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-instant2.
    /// </summary>
    public string Neg50Instant2{
        get{return ((SetProp)m_Props[487]).Val;}
        set{((SetProp)m_Props[487]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-instant3.
    /// </summary>
    public string Neg50Instant3{
        get{return ((SetProp)m_Props[488]).Val;}
        set{((SetProp)m_Props[488]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-instant4.
    /// </summary>
    public string Neg50Instant4{
        get{return ((SetProp)m_Props[489]).Val;}
        set{((SetProp)m_Props[489]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-instant5.
    /// </summary>
    public string Neg50Instant5{
        get{return ((SetProp)m_Props[490]).Val;}
        set{((SetProp)m_Props[490]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-instant6.
    /// </summary>
    public string Neg50Instant6{
        get{return ((SetProp)m_Props[491]).Val;}
        set{((SetProp)m_Props[491]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup1.
    /// </summary>
    public string Neg50Pkup1{
        // Neg50PkupK is at 491 + K.
        get{return ((SetProp)m_Props[492]).Val;}
        set{((SetProp)m_Props[492]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup2.
    /// </summary>
    public string Neg50Pkup2{
        get{return ((SetProp)m_Props[493]).Val;}
        set{((SetProp)m_Props[493]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup3.
    /// </summary>
    public string Neg50Pkup3{
        get{return ((SetProp)m_Props[494]).Val;}
        set{((SetProp)m_Props[494]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup4.
    /// </summary>
    public string Neg50Pkup4{
        get{return ((SetProp)m_Props[495]).Val;}
        set{((SetProp)m_Props[495]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup5.
    /// </summary>
    public string Neg50Pkup5{
        get{return ((SetProp)m_Props[496]).Val;}
        set{((SetProp)m_Props[496]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup6.
    /// </summary>
    public string Neg50Pkup6{
        get{return ((SetProp)m_Props[497]).Val;}
        set{((SetProp)m_Props[497]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup-range1.
    /// </summary>
    public string Neg50PkupRange1{
        // Neg50PkupRangeK is at 497 + K.
        get{return ((SetProp)m_Props[498]).Val;}
        set{((SetProp)m_Props[498]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-pkup-range2.
    /// </summary>
    public string Neg50PkupRange2{
        get{return ((SetProp)m_Props[499]).Val;}
        set{((SetProp)m_Props[499]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-pkup-range3.
    /// </summary>
    public string Neg50PkupRange3{
        get{return ((SetProp)m_Props[500]).Val;}
        set{((SetProp)m_Props[500]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-pkup-range4.
    /// </summary>
    public string Neg50PkupRange4{
        get{return ((SetProp)m_Props[501]).Val;}
        set{((SetProp)m_Props[501]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-pkup-range5.
    /// </summary>
    public string Neg50PkupRange5{
        get{return ((SetProp)m_Props[502]).Val;}
        set{((SetProp)m_Props[502]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-pkup-range6.
    /// </summary>
    public string Neg50PkupRange6{
        get{return ((SetProp)m_Props[503]).Val;}
        set{((SetProp)m_Props[503]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-timedial1.
    /// </summary>
    public string Neg50TmDial1{
        // Neg50TmDialK is at 503 + K.
        get{return ((SetProp)m_Props[504]).Val;}
        set{((SetProp)m_Props[504]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-timedial2.
    /// </summary>
    public string Neg50TmDial2{
        get{return ((SetProp)m_Props[505]).Val;}
        set{((SetProp)m_Props[505]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-timedial3.
    /// </summary>
    public string Neg50TmDial3{
        get{return ((SetProp)m_Props[506]).Val;}
        set{((SetProp)m_Props[506]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-timedial4.
    /// </summary>
    public string Neg50TmDial4{
        get{return ((SetProp)m_Props[507]).Val;}
        set{((SetProp)m_Props[507]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-timedial5.
    /// </summary>
    public string Neg50TmDial5{
        get{return ((SetProp)m_Props[508]).Val;}
        set{((SetProp)m_Props[508]).Val =value;}
    }
    /// <summary>
    /// Neg_Seq-50-timedial6.
    /// </summary>
    public string Neg50TmDial6{
        get{return ((SetProp)m_Props[509]).Val;}
        set{((SetProp)m_Props[509]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-curve1.
    /// </summary>
    public string Neg51Curve1{
        // Neg51CurveK is at 509 + K, which is Neu51CurveK plus 114.
        get{return ((SetProp)m_Props[510]).Val;}
        set{((SetProp)m_Props[510]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-curve2.
    /// </summary>
    public string Neg51Curve2{
        get{return ((SetProp)m_Props[511]).Val;}
        set{((SetProp)m_Props[511]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-curve3.
    /// </summary>
    public string Neg51Curve3{
        get{return ((SetProp)m_Props[512]).Val;}
        set{((SetProp)m_Props[512]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-curve4.
    /// </summary>
    public string Neg51Curve4{
        get{return ((SetProp)m_Props[513]).Val;}
        set{((SetProp)m_Props[513]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-curve5.
    /// </summary>
    public string Neg51Curve5{
        get{return ((SetProp)m_Props[514]).Val;}
        set{((SetProp)m_Props[514]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-curve6.
    /// </summary>
    public string Neg51Curve6{
        get{return ((SetProp)m_Props[515]).Val;}
        set{((SetProp)m_Props[515]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup1.
    /// </summary>
    public string Neg51Pkup1{
        // Neg51PkupK is at 515 + K.
        get{return ((SetProp)m_Props[516]).Val;}
        set{((SetProp)m_Props[516]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup2.
    /// </summary>
    public string Neg51Pkup2{
        get{return ((SetProp)m_Props[517]).Val;}
        set{((SetProp)m_Props[517]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup3.
    /// </summary>
    public string Neg51Pkup3{
        get{return ((SetProp)m_Props[518]).Val;}
        set{((SetProp)m_Props[518]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup4.
    /// </summary>
    public string Neg51Pkup4{
        get{return ((SetProp)m_Props[519]).Val;}
        set{((SetProp)m_Props[519]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup5.
    /// </summary>
    public string Neg51Pkup5{
        get{return ((SetProp)m_Props[520]).Val;}
        set{((SetProp)m_Props[520]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup6.
    /// </summary>
    public string Neg51Pkup6{
        get{return ((SetProp)m_Props[521]).Val;}
        set{((SetProp)m_Props[521]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup-range1.
    /// </summary>
    public string Neg51PkupRange1{
        // Neg51PkupRangeK is at 521 + K.
        get{return ((SetProp)m_Props[522]).Val;}
        set{((SetProp)m_Props[522]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-pkup-range2.
    /// </summary>
    public string Neg51PkupRange2{
        get{return ((SetProp)m_Props[523]).Val;}
        set{((SetProp)m_Props[523]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-pkup-range3.
    /// </summary>
    public string Neg51PkupRange3{
        get{return ((SetProp)m_Props[524]).Val;}
        set{((SetProp)m_Props[524]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-pkup-range4.
    /// </summary>
    public string Neg51PkupRange4{
        get{return ((SetProp)m_Props[525]).Val;}
        set{((SetProp)m_Props[525]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-pkup-range5.
    /// </summary>
    public string Neg51PkupRange5{
        get{return ((SetProp)m_Props[526]).Val;}
        set{((SetProp)m_Props[526]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-pkup-range6.
    /// </summary>
    public string Neg51PkupRange6{
        get{return ((SetProp)m_Props[527]).Val;}
        set{((SetProp)m_Props[527]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-timedial1.
    /// </summary>
    public string Neg51TmDial1{
        // Neg51TmDialK is at 527 + K.
        get{return ((SetProp)m_Props[528]).Val;}
        set{((SetProp)m_Props[528]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-51-timedial2.
    /// </summary>
    public string Neg51TmDial2{
        get{return ((SetProp)m_Props[529]).Val;}
        set{((SetProp)m_Props[529]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-timedial3.
    /// </summary>
    public string Neg51TmDial3{
        get{return ((SetProp)m_Props[530]).Val;}
        set{((SetProp)m_Props[530]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-timedial4.
    /// </summary>
    public string Neg51TmDial4{
        get{return ((SetProp)m_Props[531]).Val;}
        set{((SetProp)m_Props[531]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-timedial5.
    /// </summary>
    public string Neg51TmDial5{
        get{return ((SetProp)m_Props[532]).Val;}
        set{((SetProp)m_Props[532]).Val =value;}
    }
    /// <summary>
    /// NEG_SEQ-51-timedial6.
    /// </summary>
    public string Neg51TmDial6{
        get{return ((SetProp)m_Props[533]).Val;}
        set{((SetProp)m_Props[533]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-direction1 -F, F, X.
    /// </summary>
    public string Neg67Direction1{
        // Neg67DirectionK is at 533 + K.
        get{return ((SetProp)m_Props[534]).Val;}
        set{((SetProp)m_Props[534]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-direction2 -F, F, X.
    /// </summary>
    public string Neg67Direction2{
        get{return ((SetProp)m_Props[535]).Val;}
        set{((SetProp)m_Props[535]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-direction3 -F, F, X.
    /// </summary>
    public string Neg67Direction3{
        get{return ((SetProp)m_Props[536]).Val;}
        set{((SetProp)m_Props[536]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-direction4 -F, F, X.
    /// </summary>
    public string Neg67Direction4{
        get{return ((SetProp)m_Props[537]).Val;}
        set{((SetProp)m_Props[537]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-direction5 -F, F, X.
    /// </summary>
    public string Neg67Direction5{
        get{return ((SetProp)m_Props[538]).Val;}
        set{((SetProp)m_Props[538]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-direction6 -F, F, X.
    /// </summary>
    public string Neg67Direction6{
        get{return ((SetProp)m_Props[539]).Val;}
        set{((SetProp)m_Props[539]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-directional1 -Ls, Ls, LS.
    /// </summary>
    public string Neg67Directional1{
        // Neg67DirectionalK is at 539 + K.
        get{return ((SetProp)m_Props[540]).Val;}
        set{((SetProp)m_Props[540]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-directional2 -Ls, Ls, LS.
    /// </summary>
    public string Neg67Directional2{
        get{return ((SetProp)m_Props[541]).Val;}
        set{((SetProp)m_Props[541]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-directional3 -Ls, Ls, LS.
    /// </summary>
    public string Neg67Directional3{
        get{return ((SetProp)m_Props[542]).Val;}
        set{((SetProp)m_Props[542]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-directional4 -Ls, Ls, LS.
    /// </summary>
    public string Neg67Directional4{
        get{return ((SetProp)m_Props[543]).Val;}
        set{((SetProp)m_Props[543]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-directional5 -Ls, Ls, LS.
    /// </summary>
    public string Neg67Directional5{
        get{return ((SetProp)m_Props[544]).Val;}
        set{((SetProp)m_Props[544]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-directional6 -Ls, Ls, LS.
    /// </summary>
    public string Neg67Directional6{
        get{return ((SetProp)m_Props[545]).Val;}
        set{((SetProp)m_Props[545]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-maxtq-angle1.
    /// </summary>
    public string Neg67MaxTqAngle1{
        // Neg67MaxTqAngleK is at 545 + K.
        get{return ((SetProp)m_Props[546]).Val;}
        set{((SetProp)m_Props[546]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-maxtq-angle2.
    /// </summary>
    public string Neg67MaxTqAngle2{
        get{return ((SetProp)m_Props[547]).Val;}
        set{((SetProp)m_Props[547]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-maxtq-angle3.
    /// </summary>
    public string Neg67MaxTqAngle3{
        get{return ((SetProp)m_Props[548]).Val;}
        set{((SetProp)m_Props[548]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-maxtq-angle4.
    /// </summary>
    public string Neg67MaxTqAngle4{
        get{return ((SetProp)m_Props[549]).Val;}
        set{((SetProp)m_Props[549]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-maxtq-angle5.
    /// </summary>
    public string Neg67MaxTqAngle5{
        get{return ((SetProp)m_Props[550]).Val;}
        set{((SetProp)m_Props[550]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-maxtq-angle6.
    /// </summary>
    public string Neg67MaxTqAngle6{
        get{return ((SetProp)m_Props[551]).Val;}
        set{((SetProp)m_Props[551]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-polar1 -Q, V, I.
    /// </summary>
    public string Neg67Polar1{
        // Neg67PolarK is at 551 + K; Neg67Polar1 is 552.
        get{return ((SetProp)m_Props[552]).Val;}
        set{((SetProp)m_Props[552]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-polar2 -Q, V, I.
    /// </summary>
    public string Neg67Polar2{
        get{return ((SetProp)m_Props[553]).Val;}
        set{((SetProp)m_Props[553]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-polar3 -Q, V, I.
    /// </summary>
    public string Neg67Polar3{
        get{return ((SetProp)m_Props[554]).Val;}
        set{((SetProp)m_Props[554]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-polar4 -Q, V, I.
    /// </summary>
    public string Neg67Polar4{
        get{return ((SetProp)m_Props[555]).Val;}
        set{((SetProp)m_Props[555]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-polar5 -Q, V, I.
    /// </summary>
    public string Neg67Polar5{
        get{return ((SetProp)m_Props[556]).Val;}
        set{((SetProp)m_Props[556]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-67-polar6 -Q, V, I.
    /// </summary>
    public string Neg67Polar6{
        get{return ((SetProp)m_Props[557]).Val;}
        set{((SetProp)m_Props[557]).Val =value;}
        }
    /// <summary>
    /// NegSeq-BurdenUnit-1 -Amp or Ohm.
    /// </summary>
    public string NegBrdnUnit1{
        // NegBrdnUnitK is at 557 + K and NegBurdenK at 563 + K.
        get{return ((SetProp)m_Props[558]).Val;}
        set{((SetProp)m_Props[558]).Val =value;}
        }
    /// <summary>
    /// NegSeq-BurdenUnit-2 -Amp or Ohm.
    /// </summary>
    public string NegBrdnUnit2{
        get{return ((SetProp)m_Props[559]).Val;}
        set{((SetProp)m_Props[559]).Val =value;}
        }
    /// <summary>
    /// NegSeq-BurdenUnit-3 -Amp or Ohm.
    /// </summary>
    public string NegBrdnUnit3{
        get{return ((SetProp)m_Props[560]).Val;}
        set{((SetProp)m_Props[560]).Val =value;}
        }
    /// <summary>
    /// NegSeq-BurdenUnit-4 -Amp or Ohm.
    /// </summary>
    public string NegBrdnUnit4{
        get{return ((SetProp)m_Props[561]).Val;}
        set{((SetProp)m_Props[561]).Val =value;}
        }
    /// <summary>
    /// NegSeq-BurdenUnit-5 -Amp or Ohm.
    /// </summary>
    public string NegBrdnUnit5{
        get{return ((SetProp)m_Props[562]).Val;}
        set{((SetProp)m_Props[562]).Val =value;}
        }
    /// <summary>
    /// NegSeq-BurdenUnit-6 -Amp or Ohm.
    /// </summary>
    public string NegBrdnUnit6{
        get{return ((SetProp)m_Props[563]).Val;}
        set{((SetProp)m_Props[563]).Val =value;}
        }
    /// <summary>
    /// NegSeq-burden1(Pri)(Default-blank).
    /// </summary>
    public string NegBurden1{
        get{return ((SetProp)m_Props[564]).Val;}
        set{((SetProp)m_Props[564]).Val =value;}
        }
    /// <summary>
    /// NegSeq-burden2(Pri)(Default-blank).
    /// </summary>
    public string NegBurden2{
        get{return ((SetProp)m_Props[565]).Val;}
        set{((SetProp)m_Props[565]).Val =value;}
        }
    /// <summary>
    /// NegSeq-burden3(Pri)(Default-blank).
    /// </summary>
    public string NegBurden3{
        get{return ((SetProp)m_Props[566]).Val;}
        set{((SetProp)m_Props[566]).Val =value;}
        }
    /// <summary>
    /// NegSeq-burden4(Pri)(Default-blank).
    /// </summary>
    public string NegBurden4{
        get{return ((SetProp)m_Props[567]).Val;}
        set{((SetProp)m_Props[567]).Val =value;}
        }
    /// <summary>
    /// NegSeq-burden5(Pri)(Default-blank).
    /// </summary>
    public string NegBurden5{
        get{return ((SetProp)m_Props[568]).Val;}
        set{((SetProp)m_Props[568]).Val =value;}
        }
    /// <summary>
    /// NegSeq-burden6(Pri)(Default-blank).
    /// </summary>
    public string NegBurden6{
        get{return ((SetProp)m_Props[569]).Val;}
        set{((SetProp)m_Props[569]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-1(ID:SEG4).
    /// </summary>
    public string Negseq50_1{
        // The prefix here is Negseq, not Neg. A text search for Neg50 finds the Neg50 families but
        // skips Negseq50_1 to Negseq50_6. Negseq50_K is at 569 + K.
        get{return ((SetProp)m_Props[570]).Val;}
        set{((SetProp)m_Props[570]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-2(ID:SEG4).
    /// </summary>
    public string Negseq50_2{
        get{return ((SetProp)m_Props[571]).Val;}
        set{((SetProp)m_Props[571]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-3(ID:SEG4).
    /// </summary>
    public string Negseq50_3{
        get{return ((SetProp)m_Props[572]).Val;}
        set{((SetProp)m_Props[572]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-4(ID:SEG4).
    /// </summary>
    public string Negseq50_4{
        get{return ((SetProp)m_Props[573]).Val;}
        set{((SetProp)m_Props[573]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-5(ID:SEG4).
    /// </summary>
    public string Negseq50_5{
        get{return ((SetProp)m_Props[574]).Val;}
        set{((SetProp)m_Props[574]).Val =value;}
        }
    /// <summary>
    /// Neg_Seq-50-6(ID:SEG4).
    /// </summary>
    public string Negseq50_6{
        get{return ((SetProp)m_Props[575]).Val;}
        set{((SetProp)m_Props[575]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-TOC-1(ID:SEG4).
    /// </summary>
    public string NegseqTOC1{
        // NegseqTOCK is at 575 + K. NegseqTOC6 at 581 ends the Neg block, and SenG starts at 582.
        get{return ((SetProp)m_Props[576]).Val;}
        set{((SetProp)m_Props[576]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-TOC-2(ID:SEG4).
    /// </summary>
    public string NegseqTOC2{
        get{return ((SetProp)m_Props[577]).Val;}
        set{((SetProp)m_Props[577]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-TOC-3(ID:SEG4).
    /// </summary>
    public string NegseqTOC3{
        get{return ((SetProp)m_Props[578]).Val;}
        set{((SetProp)m_Props[578]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ_TOC-4(ID:SEG4).
    /// </summary>
    public string NegseqTOC4{
        get{return ((SetProp)m_Props[579]).Val;}
        set{((SetProp)m_Props[579]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-TOC-5(ID:SEG4).
    /// </summary>
    public string NegseqTOC5{
        get{return ((SetProp)m_Props[580]).Val;}
        set{((SetProp)m_Props[580]).Val =value;}
        }
    /// <summary>
    /// NEG_SEQ-TOC-6(ID:SEG4).
    /// </summary>
    public string NegseqTOC6{
        get{return ((SetProp)m_Props[581]).Val;}
        set{((SetProp)m_Props[581]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-CURVE1.
    /// </summary>
    public string SenG50Curve1{
        // The SenG block starts at 582, 102 past the Neg block, so any SenG slot is its Neg
        // counterpart plus 102. Neg67Polar1 is 552, so SenG67Polar1 is 654.
        get{return ((SetProp)m_Props[582]).Val;}
        set{((SetProp)m_Props[582]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-CURVE2.
    /// </summary>
    public string SenG50Curve2{
        get{return ((SetProp)m_Props[583]).Val;}
        set{((SetProp)m_Props[583]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-CURVE3.
    /// </summary>
    public string SenG50Curve3{
        get{return ((SetProp)m_Props[584]).Val;}
        set{((SetProp)m_Props[584]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-CURVE4.
    /// </summary>
    public string SenG50Curve4{
        get{return ((SetProp)m_Props[585]).Val;}
        set{((SetProp)m_Props[585]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-CURVE5.
    /// </summary>
    public string SenG50Curve5{
        get{return ((SetProp)m_Props[586]).Val;}
        set{((SetProp)m_Props[586]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-CURVE6.
    /// </summary>
    public string SenG50Curve6{
        get{return ((SetProp)m_Props[587]).Val;}
        set{((SetProp)m_Props[587]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-INSTANT1.
    /// </summary>
    public string SenG50Instant1{
        // SenG50InstantK is at 587 + K.
        get{return ((SetProp)m_Props[588]).Val;}
        set{((SetProp)m_Props[588]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-INSTANT2.
    /// </summary>
    public string SenG50Instant2{
        get{return ((SetProp)m_Props[589]).Val;}
        set{((SetProp)m_Props[589]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-INSTANT3.
    /// </summary>
    public string SenG50Instant3{
        get{return ((SetProp)m_Props[590]).Val;}
        set{((SetProp)m_Props[590]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-INSTANT4.
    /// </summary>
    public string SenG50Instant4{
        get{return ((SetProp)m_Props[591]).Val;}
        set{((SetProp)m_Props[591]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-INSTANT5.
    /// </summary>
    public string SenG50Instant5{
        get{return ((SetProp)m_Props[592]).Val;}
        set{((SetProp)m_Props[592]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-INSTANT6.
    /// </summary>
    public string SenG50Instant6{
        get{return ((SetProp)m_Props[593]).Val;}
        set{((SetProp)m_Props[593]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP1.
    /// </summary>
    public string SenG50Pkup1{
        // SenG50PkupK is at 593 + K.
        get{return ((SetProp)m_Props[594]).Val;}
        set{((SetProp)m_Props[594]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP2.
    /// </summary>
    public string SenG50Pkup2{
        get{return ((SetProp)m_Props[595]).Val;}
        set{((SetProp)m_Props[595]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP3.
    /// </summary>
    public string SenG50Pkup3{
        get{return ((SetProp)m_Props[596]).Val;}
        set{((SetProp)m_Props[596]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP4.
    /// </summary>
    public string SenG50Pkup4{
        get{return ((SetProp)m_Props[597]).Val;}
        set{((SetProp)m_Props[597]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP5.
    /// </summary>
    public string SenG50Pkup5{
        get{return ((SetProp)m_Props[598]).Val;}
        set{((SetProp)m_Props[598]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP6.
    /// </summary>
    public string SenG50Pkup6{
        get{return ((SetProp)m_Props[599]).Val;}
        set{((SetProp)m_Props[599]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP-RANGE1.
    /// </summary>
    public string SenG50PkupRange1{
        // SenG50PkupRangeK is at 599 + K.
        get{return ((SetProp)m_Props[600]).Val;}
        set{((SetProp)m_Props[600]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-PKUP-RANGE2.
    /// </summary>
    public string SenG50PkupRange2{
        get{return ((SetProp)m_Props[601]).Val;}
        set{((SetProp)m_Props[601]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-PKUP-RANGE3.
    /// </summary>
    public string SenG50PkupRange3{
        get{return ((SetProp)m_Props[602]).Val;}
        set{((SetProp)m_Props[602]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-PKUP-RANGE4.
    /// </summary>
    public string SenG50PkupRange4{
        get{return ((SetProp)m_Props[603]).Val;}
        set{((SetProp)m_Props[603]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-PKUP-RANGE5.
    /// </summary>
    public string SenG50PkupRange5{
        get{return ((SetProp)m_Props[604]).Val;}
        set{((SetProp)m_Props[604]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-PKUP-RANGE6.
    /// </summary>
    public string SenG50PkupRange6{
        get{return ((SetProp)m_Props[605]).Val;}
        set{((SetProp)m_Props[605]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-TIMEDIAL1.
    /// </summary>
    public string SenG50TmDial1{
        // SenG50TmDialK is at 605 + K.
        get{return ((SetProp)m_Props[606]).Val;}
        set{((SetProp)m_Props[606]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-50-TIMEDIAL2.
    /// </summary>
    public string SenG50TmDial2{
        get{return ((SetProp)m_Props[607]).Val;}
        set{((SetProp)m_Props[607]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-TIMEDIAL3.
    /// </summary>
    public string SenG50TmDial3{
        get{return ((SetProp)m_Props[608]).Val;}
        set{((SetProp)m_Props[608]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-TIMEDIAL4.
    /// </summary>
    public string SenG50TmDial4{
        get{return ((SetProp)m_Props[609]).Val;}
        set{((SetProp)m_Props[609]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-TIMEDIAL5.
    /// </summary>
    public string SenG50TmDial5{
        get{return ((SetProp)m_Props[610]).Val;}
        set{((SetProp)m_Props[610]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-50-TIMEDIAL6.
    /// </summary>
    public string SenG50TmDial6{
        get{return ((SetProp)m_Props[611]).Val;}
        set{((SetProp)m_Props[611]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-CURVE1.
    /// </summary>
    public string SenG51Curve1{
        // SenG51CurveK is at 611 + K, which is Neg51CurveK plus 102.
        get{return ((SetProp)m_Props[612]).Val;}
        set{((SetProp)m_Props[612]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-CURVE2.
    /// </summary>
    public string SenG51Curve2{
        get{return ((SetProp)m_Props[613]).Val;}
        set{((SetProp)m_Props[613]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-CURVE3.
    /// </summary>
    public string SenG51Curve3{
        get{return ((SetProp)m_Props[614]).Val;}
        set{((SetProp)m_Props[614]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-CURVE4.
    /// </summary>
    public string SenG51Curve4{
        get{return ((SetProp)m_Props[615]).Val;}
        set{((SetProp)m_Props[615]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-CURVE5.
    /// </summary>
    public string SenG51Curve5{
        get{return ((SetProp)m_Props[616]).Val;}
        set{((SetProp)m_Props[616]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-CURVE6.
    /// </summary>
    public string SenG51Curve6{
        get{return ((SetProp)m_Props[617]).Val;}
        set{((SetProp)m_Props[617]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP1.
    /// </summary>
    public string SenG51Pkup1{
        // SenG51PkupK is at 617 + K.
        get{return ((SetProp)m_Props[618]).Val;}
        set{((SetProp)m_Props[618]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP2.
    /// </summary>
    public string SenG51Pkup2{
        get{return ((SetProp)m_Props[619]).Val;}
        set{((SetProp)m_Props[619]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP3.
    /// </summary>
    public string SenG51Pkup3{
        get{return ((SetProp)m_Props[620]).Val;}
        set{((SetProp)m_Props[620]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP4.
    /// </summary>
    public string SenG51Pkup4{
        get{return ((SetProp)m_Props[621]).Val;}
        set{((SetProp)m_Props[621]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP5.
    /// </summary>
    public string SenG51Pkup5{
        get{return ((SetProp)m_Props[622]).Val;}
        set{((SetProp)m_Props[622]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP6.
    /// </summary>
    public string SenG51Pkup6{
        get{return ((SetProp)m_Props[623]).Val;}
        set{((SetProp)m_Props[623]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP_RANGE1.
    /// </summary>
    public string SenG51PkupRange1{
        // SenG51PkupRangeK is at 623 + K.
        get{return ((SetProp)m_Props[624]).Val;}
        set{((SetProp)m_Props[624]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-PKUP-RANGE2.
    /// </summary>
    public string SenG51PkupRange2{
        get{return ((SetProp)m_Props[625]).Val;}
        set{((SetProp)m_Props[625]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-PKUP-RANGE3.
    /// </summary>
    public string SenG51PkupRange3{
        get{return ((SetProp)m_Props[626]).Val;}
        set{((SetProp)m_Props[626]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-PKUP-RANGE4.
    /// </summary>
    public string SenG51PkupRange4{
        get{return ((SetProp)m_Props[627]).Val;}
        set{((SetProp)m_Props[627]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-PKUP-RANGE5.
    /// </summary>
    public string SenG51PkupRange5{
        get{return ((SetProp)m_Props[628]).Val;}
        set{((SetProp)m_Props[628]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-PKUP-RANGE6.
    /// </summary>
    public string SenG51PkupRange6{
        get{return ((SetProp)m_Props[629]).Val;}
        set{((SetProp)m_Props[629]).Val =value;}
        }
    /// <summary>
    /// SEN__GRD-51-TIMEDIAL1.
    /// </summary>
    public string SenG51TmDial1{
        // SenG51TmDialK is at 629 + K.
        get{return ((SetProp)m_Props[630]).Val;}
        set{((SetProp)m_Props[630]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-51-TIMEDIAL2.
    /// </summary>
    public string SenG51TmDial2{
        get{return ((SetProp)m_Props[631]).Val;}
        set{((SetProp)m_Props[631]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-TIMEDIAL3.
    /// </summary>
    public string SenG51TmDial3{
        get{return ((SetProp)m_Props[632]).Val;}
        set{((SetProp)m_Props[632]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-TIMEDIAL4.
    /// </summary>
    public string SenG51TmDial4{
        get{return ((SetProp)m_Props[633]).Val;}
        set{((SetProp)m_Props[633]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-TIMEDIAL5.
    /// </summary>
    public string SenG51TmDial5{
        get{return ((SetProp)m_Props[634]).Val;}
        set{((SetProp)m_Props[634]).Val =value;}
    }
    /// <summary>
    /// SEN_GRD-51-TIMEDIAL6.
    /// </summary>
    public string SenG51TmDial6{
        get{return ((SetProp)m_Props[635]).Val;}
        set{((SetProp)m_Props[635]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTION1 -F, F, X.
    /// </summary>
    public string SenG67Direction1{
        // SenG67DirectionK is at 635 + K.
        get{return ((SetProp)m_Props[636]).Val;}
        set{((SetProp)m_Props[636]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTION2 -F, F, X.
    /// </summary>
    public string SenG67Direction2{
        get{return ((SetProp)m_Props[637]).Val;}
        set{((SetProp)m_Props[637]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTION3 -F, F, X.
    /// </summary>
    public string SenG67Direction3{
        get{return ((SetProp)m_Props[638]).Val;}
        set{((SetProp)m_Props[638]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTION4 -F, F, X.
    /// </summary>
    public string SenG67Direction4{
        get{return ((SetProp)m_Props[639]).Val;}
        set{((SetProp)m_Props[639]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTION5 -F, F, X.
    /// </summary>
    public string SenG67Direction5{
        get{return ((SetProp)m_Props[640]).Val;}
        set{((SetProp)m_Props[640]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTION6 -F, F, X.
    /// </summary>
    public string SenG67Direction6{
        get{return ((SetProp)m_Props[641]).Val;}
        set{((SetProp)m_Props[641]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTIONAL1 -Ls, Ls, LS.
    /// </summary>
    public string SenG67Directional1{
        // SenG67DirectionalK is at 641 + K.
        get{return ((SetProp)m_Props[642]).Val;}
        set{((SetProp)m_Props[642]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTIONAL2 -Ls, Ls, LS.
    /// </summary>
    public string SenG67Directional2{
        get{return ((SetProp)m_Props[643]).Val;}
        set{((SetProp)m_Props[643]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTIONAL3 -Ls, Ls, LS.
    /// </summary>
    public string SenG67Directional3{
        get{return ((SetProp)m_Props[644]).Val;}
        set{((SetProp)m_Props[644]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTIONAL4 -Ls, Ls, LS.
    /// </summary>
    public string SenG67Directional4{
        get{return ((SetProp)m_Props[645]).Val;}
        set{((SetProp)m_Props[645]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTIONAL5 -Ls, Ls, LS.
    /// </summary>
    public string SenG67Directional5{
        get{return ((SetProp)m_Props[646]).Val;}
        set{((SetProp)m_Props[646]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-DIRECTIONAL6 -Ls, Ls, LS.
    /// </summary>
    public string SenG67Directional6{
        get{return ((SetProp)m_Props[647]).Val;}
        set{((SetProp)m_Props[647]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-MAXTQ-ANGLE1.
    /// </summary>
    public string SenG67MaxTqAngle1{
        // SenG67MaxTqAngleK is at 647 + K.
        get{return ((SetProp)m_Props[648]).Val;}
        set{((SetProp)m_Props[648]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-MAXTQ-ANGLE2.
    /// </summary>
    public string SenG67MaxTqAngle2{
        get{return ((SetProp)m_Props[649]).Val;}
        set{((SetProp)m_Props[649]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-MAXTQ-ANGLE3.
    /// </summary>
    public string SenG67MaxTqAngle3{
        get{return ((SetProp)m_Props[650]).Val;}
        set{((SetProp)m_Props[650]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-MAXTQ-ANGLE4.
    /// </summary>
    public string SenG67MaxTqAngle4{
        get{return ((SetProp)m_Props[651]).Val;}
        set{((SetProp)m_Props[651]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-MAXTQ-ANGLE5.
    /// </summary>
    public string SenG67MaxTqAngle5{
        get{return ((SetProp)m_Props[652]).Val;}
        set{((SetProp)m_Props[652]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-MAXTQ-ANGLE6.
    /// </summary>
    public string SenG67MaxTqAngle6{
        get{return ((SetProp)m_Props[653]).Val;}
        set{((SetProp)m_Props[653]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-POLAR1 -Q, V, I.
    /// </summary>
    public string SenG67Polar1{
        // SenG67PolarK is at 653 + K; SenG67Polar1 is 654.
        get{return ((SetProp)m_Props[654]).Val;}
        set{((SetProp)m_Props[654]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-POLAR2 -Q, V, I.
    /// </summary>
    public string SenG67Polar2{
        get{return ((SetProp)m_Props[655]).Val;}
        set{((SetProp)m_Props[655]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-POLAR3 -Q, V, I.
    /// </summary>
    public string SenG67Polar3{
        get{return ((SetProp)m_Props[656]).Val;}
        set{((SetProp)m_Props[656]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-POLAR4 -Q, V, I.
    /// </summary>
    public string SenG67Polar4{
        get{return ((SetProp)m_Props[657]).Val;}
        set{((SetProp)m_Props[657]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-POLAR5 -Q, V, I.
    /// </summary>
    public string SenG67Polar5{
        get{return ((SetProp)m_Props[658]).Val;}
        set{((SetProp)m_Props[658]).Val =value;}
        }
    /// <summary>
    /// SEN_GRD-67-POLAR6 -Q, V, I.
    /// </summary>
    public string SenG67Polar6{
        get{return ((SetProp)m_Props[659]).Val;}
        set{((SetProp)m_Props[659]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-BurdenUnit-1-Amp or Ohm.
    /// </summary>
    public string SenGBrdnUnit1{
        // SenGBrdnUnitK is at 659 + K and SenGBurdenK at 665 + K.
        get{return ((SetProp)m_Props[660]).Val;}
        set{((SetProp)m_Props[660]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-BurdenUnit-2-Amp or Ohm.
    /// </summary>
    public string SenGBrdnUnit2{
        get{return ((SetProp)m_Props[661]).Val;}
        set{((SetProp)m_Props[661]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-BurdenUnit-3-Amp or Ohm.
    /// </summary>
    public string SenGBrdnUnit3{
        get{return ((SetProp)m_Props[662]).Val;}
        set{((SetProp)m_Props[662]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-BurdenUnit-4-Amp or Ohm.
    /// </summary>
    public string SenGBrdnUnit4{
        get{return ((SetProp)m_Props[663]).Val;}
        set{((SetProp)m_Props[663]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-BurdenUnit-5-Amp or Ohm.
    /// </summary>
    public string SenGBrdnUnit5{
        get{return ((SetProp)m_Props[664]).Val;}
        set{((SetProp)m_Props[664]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-BurdenUnit-6-Amp or Ohm.
    /// </summary>
    public string SenGBrdnUnit6{
        get{return ((SetProp)m_Props[665]).Val;}
        set{((SetProp)m_Props[665]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-Burden1(Pri)(Default-blank).
    /// </summary>
    public string SenGBurden1{
        get{return ((SetProp)m_Props[666]).Val;}
        set{((SetProp)m_Props[666]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-Burden2(Pri)(Default-blank).
    /// </summary>
    public string SenGBurden2{
        get{return ((SetProp)m_Props[667]).Val;}
        set{((SetProp)m_Props[667]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-Burden3(Pri)(Default-blank).
    /// </summary>
    public string SenGBurden3{
        get{return ((SetProp)m_Props[668]).Val;}
        set{((SetProp)m_Props[668]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-Burden4(Pri)(Default-blank).
    /// </summary>
    public string SenGBurden4{
        get{return ((SetProp)m_Props[669]).Val;}
        set{((SetProp)m_Props[669]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-Burden5(Pri)(Default-blank).
    /// </summary>
    public string SenGBurden5{
        get{return ((SetProp)m_Props[670]).Val;}
        set{((SetProp)m_Props[670]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-Burden6(Pri)(Default-blank).
    /// </summary>
    public string SenGBurden6{
        get{return ((SetProp)m_Props[671]).Val;}
        set{((SetProp)m_Props[671]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-50-1 -SEG2.
    /// </summary>
    public string Senground50_1{
        // This family uses the prefix Senground with a lower-case g. A case-sensitive search for
        // SenG skips Senground50_1 to Senground50_6. Senground50_K is at 671 + K.
        get{return ((SetProp)m_Props[672]).Val;}
        set{((SetProp)m_Props[672]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-50-2 -SEG2.
    /// </summary>
    public string Senground50_2{
        get{return ((SetProp)m_Props[673]).Val;}
        set{((SetProp)m_Props[673]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-50-3 -SEG2.
    /// </summary>
    public string Senground50_3{
        get{return ((SetProp)m_Props[674]).Val;}
        set{((SetProp)m_Props[674]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-50-4 -SEG2.
    /// </summary>
    public string Senground50_4{
        get{return ((SetProp)m_Props[675]).Val;}
        set{((SetProp)m_Props[675]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-50-5 -SEG2.
    /// </summary>
    public string Senground50_5{
        get{return ((SetProp)m_Props[676]).Val;}
        set{((SetProp)m_Props[676]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-50-6 -SEG2.
    /// </summary>
    public string Senground50_6{
        get{return ((SetProp)m_Props[677]).Val;}
        set{((SetProp)m_Props[677]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-TOC-1 -SEG2.
    /// </summary>
    public string SengroundTOC1{
        // SengroundTOCK is at 677 + K. SengroundTOC6 at 683 ends the last element block.
        get{return ((SetProp)m_Props[678]).Val;}
        set{((SetProp)m_Props[678]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-TOC-2 -SEG2.
    /// </summary>
    public string SengroundTOC2{
        get{return ((SetProp)m_Props[679]).Val;}
        set{((SetProp)m_Props[679]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-TOC-3 -SEG2.
    /// </summary>
    public string SengroundTOC3{
        get{return ((SetProp)m_Props[680]).Val;}
        set{((SetProp)m_Props[680]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-TOC-4 -SEG2.
    /// </summary>
    public string SengroundTOC4{
        get{return ((SetProp)m_Props[681]).Val;}
        set{((SetProp)m_Props[681]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-TOC-5 -SEG2.
    /// </summary>
    public string SengroundTOC5{
        get{return ((SetProp)m_Props[682]).Val;}
        set{((SetProp)m_Props[682]).Val =value;}
        }
    /// <summary>
    /// Sen_Grd-TOC-6 -SEG2.
    /// </summary>
    public string SengroundTOC6{
        get{return ((SetProp)m_Props[683]).Val;}
        set{((SetProp)m_Props[683]).Val =value;}
        }
    /// <summary>
    /// BaseKVGrd.
    /// </summary>
    public string BasekVGrd{
        // The closing block, 684 to 708, holds base and fault values keyed by the suffixes Grd, Ph
        // and SenG: BasekV 684–686, FaultArrow 687–690, TotalAsym 694–697, TotalSym 698–701,
        // UDBasekV 702–704 and UDGroundkA 705–707.
        get{return ((SetProp)m_Props[684]).Val;}
        set{((SetProp)m_Props[684]).Val =value;}
        }
    /// <summary>
    /// BaseKVPh.
    /// </summary>
    public string BasekVPh{
        get{return ((SetProp)m_Props[685]).Val;}
        set{((SetProp)m_Props[685]).Val =value;}
        }
    /// <summary>
    /// BaseKVSenG.
    /// </summary>
    public string BasekVSenG{
        get{return ((SetProp)m_Props[686]).Val;}
        set{((SetProp)m_Props[686]).Val =value;}
        }
    /// <summary>
    /// Fault arrow3Phase -change for 3Phase.
    /// </summary>
    public string FaultArrow3Phase{
        // The FaultArrow and Total families have four members each, 3Phase first and then LG for
        // Grd, Ph and SenG. The BasekV and UD families have three.
        get{return ((SetProp)m_Props[687]).Val;}
        set{((SetProp)m_Props[687]).Val =value;}
        }
    /// <summary>
    /// FaultArrowLGGrd -change for LL.
    /// </summary>
    public string FaultArrowLGGrd{
        get{return ((SetProp)m_Props[688]).Val;}
        set{((SetProp)m_Props[688]).Val =value;}
        }
    /// <summary>
    /// FaultArrowLGPh -change for LLL.
    /// </summary>
    public string FaultArrowLGPh{
        get{return ((SetProp)m_Props[689]).Val;}
        set{((SetProp)m_Props[689]).Val =value;}
        }
    /// <summary>
    /// FaultArrowLGSenG
    /// </summary>
    public string FaultArrowLGSenG{
        get{return ((SetProp)m_Props[690]).Val;}
        set{((SetProp)m_Props[690]).Val =value;}
        }
    /// <summary>
    /// PINSCkA.
    /// </summary>
    public string PinSCkA{
        // PinSCkA, SymRMS and SystemCalculated take one slot each, 691 to 693, between the arrow
        // and total families.
        get{return ((SetProp)m_Props[691]).Val;}
        set{((SetProp)m_Props[691]).Val =value;}
        }
    /// <summary>
    /// SymRMS.
    /// </summary>
    public string SymRMS{
        get{return ((SetProp)m_Props[692]).Val;}
        set{((SetProp)m_Props[692]).Val =value;}
        }
    /// <summary>
    /// SystemCalculated.
    /// </summary>
    public string SystemCalculated{
        get{return ((SetProp)m_Props[693]).Val;}
        set{((SetProp)m_Props[693]).Val =value;}
        }
    /// <summary>
    /// Total_Asym_3_Phase_kA_Ph -change or 3 Phase.
    /// </summary>
    public string TotalAsym3PhasekAPh{
        // Names ending in kA or kV only label the figure. Nothing here converts units or parses
        // the text, so the stored string is exactly what the caller wrote.
        get{return ((SetProp)m_Props[694]).Val;}
        set{((SetProp)m_Props[694]).Val =value;}
        }
    /// <summary>
    /// Total_Asym_LG_kA_Grd--change for LL.
    /// </summary>
    public string TotalAsymLGkAGrd{
        get{return ((SetProp)m_Props[695]).Val;}
        set{((SetProp)m_Props[695]).Val =value;}
        }
    /// <summary>
    /// Total_Asym_LG_kA_Ph--change for LLL.
    /// </summary>
    public string TotalAsymLGkAPh{
        get{return ((SetProp)m_Props[696]).Val;}
        set{((SetProp)m_Props[696]).Val =value;}
        }
    /// <summary>
    /// Total_Asym_LG_kA_SenG.
    /// </summary>
    public string TotalAsymLGkASenG{
        get{return ((SetProp)m_Props[697]).Val;}
        set{((SetProp)m_Props[697]).Val =value;}
        }
    /// <summary>
    /// Total_Sym_3_Phase_kA_Ph--change or 3 Phase.
    /// </summary>
    public string TotalSym3PhasekAPh{
        // TotalSym3PhasekAPh at 698 and TotalAsym3PhasekAPh at 694 are stored independently.
        // Nothing here checks one against the other.
        get{return ((SetProp)m_Props[698]).Val;}
        set{((SetProp)m_Props[698]).Val =value;}
        }
    /// <summary>
    /// Total_Sym_LG_kA_Grd--change for LL.
    /// </summary>
    public string TotalSymLGkAGrd{
        get{return ((SetProp)m_Props[699]).Val;}
        set{((SetProp)m_Props[699]).Val =value;}
        }
    /// <summary>
    /// Total_Sym_LG_kA_Ph--change for LLL.
    /// </summary>
    public string TotalSymLGkAPh{
        get{return ((SetProp)m_Props[700]).Val;}
        set{((SetProp)m_Props[700]).Val =value;}
        }
    /// <summary>
    /// Total_Sym_LG_kA_SenG.
    /// </summary>
    public string TotalSymLGkASenG{
        get{return ((SetProp)m_Props[701]).Val;}
        set{((SetProp)m_Props[701]).Val =value;}
        }
    /// <summary>
    /// UD_Base_kV_Grd.
    /// </summary>
    public string UDBasekVGrd{
        // The UD base values at 702–704 are separate from BasekV at 684–686, and writing one set
        // leaves the other unchanged.
        get{return ((SetProp)m_Props[702]).Val;}
        set{((SetProp)m_Props[702]).Val =value;}
        }
    /// <summary>
    /// UD_Base_kV_Ph.
    /// </summary>
    public string UDBasekVPh{
        get{return ((SetProp)m_Props[703]).Val;}
        set{((SetProp)m_Props[703]).Val =value;}
        }
    /// <summary>
    /// UD_Base_kV_SenG.
    /// </summary>
    public string UDBasekVSenG{
        get{return ((SetProp)m_Props[704]).Val;}
        set{((SetProp)m_Props[704]).Val =value;}
        }
    /// <summary>
    /// UD_Ground_kA_Grd.
    /// </summary>
    public string UDGroundkAGrd{
        get{return ((SetProp)m_Props[705]).Val;}
        set{((SetProp)m_Props[705]).Val =value;}
        }
    /// <summary>
    /// UD_Ground_kA_Ph.
    /// </summary>
    public string UDGroundkAPh{
        get{return ((SetProp)m_Props[706]).Val;}
        set{((SetProp)m_Props[706]).Val =value;}
        }
    /// <summary>
    /// UD_Ground_kA_SenG.
    /// </summary>
    public string UDGroundkASenG{
        get{return ((SetProp)m_Props[707]).Val;}
        set{((SetProp)m_Props[707]).Val =value;}
        }
    /// <summary>
    /// UD_Phase_kA_Ph.
    /// </summary>
    public string UDPhasekAPh{
        // UDPhasekAPh is the single member of its family and holds 708, the highest index in the
        // class.
        get{return ((SetProp)m_Props[708]).Val;}
        set{((SetProp)m_Props[708]).Val =value;}
        }
        ~ETUNIVERSALRELAY()
        {
        }
    }
}
