/*
 * Forwards numbered setting properties to the phase and sensitive-ground sub-relays, then
 * implements this element's overrides by walking the sub-relays in m_Relays and the curve points
 * in TripGroups. Each numbered property maps its suffix N to index N-1 on one sub-relay and stores
 * nothing itself. The other methods either send one call to each sub-relay (level names, drawn
 * flags, selection state, settings elements), let the first of the first five sub-relays that
 * passes a check answer for all of them, or scan TripGroups[i].cqs by group and point index.
 * Results go back through caller-supplied lists or as label text with CRLF line ends.
 */
#region Using Directives

using RenvaRex;
using System;
using System.Collections.Generic;

using FenbeRex;

#endregion

namespace LorraTix
{
    public partial class CUniversalRelay : RelayElement
    {
        #region SettingsData - Phase

        /// <summary>
        /// Suffix 3 maps to index 2 on the phase sub-relay. Every numbered property below follows
        /// the same N-1 rule, so renumbering one means changing the index in both of its accessors.
        /// </summary>
        public string Ph51VSetting3
        {
            get { return m_PhaseRelay.GetVRCUnitsString(2); }
            set { m_PhaseRelay.SetVRCUnitsString(2, value); }
        }

        /// <summary>
        /// Index 3. The getter and setter go through the named VRC-units string pair, so a value
        /// written here is read back from the same slot.
        /// </summary>
        public string Ph51VSetting4
        {
            get { return m_PhaseRelay.GetVRCUnitsString(3); }
            set { m_PhaseRelay.SetVRCUnitsString(3, value); }
        }

        /// <summary>
        /// Index 4, same string pair as the properties above.
        /// </summary>
        public string Ph51VSetting5
        {
            get { return m_PhaseRelay.GetVRCUnitsString(4); }
            set { m_PhaseRelay.SetVRCUnitsString(4, value); }
        }

        /// <summary>
        /// Index 5, the highest index any numbered property in this file uses.
        /// </summary>
        public string Ph51VSetting6
        {
            get { return m_PhaseRelay.GetVRCUnitsString(5); }
            set { m_PhaseRelay.SetVRCUnitsString(5, value); }
        }

        #region Phase 67 Direction

        /// <summary>
        /// The getter reads through epv and the setter writes through the RelayDirectionEnum
        /// overload of a. C# picks the overload by the value's type, so changing this property's
        /// type would send writes to a different overload of a.
        /// </summary>
        public RelayDirectionEnum Ph67Direction1
        {
            get { return m_PhaseRelay.epv(0); }
            set { m_PhaseRelay.a(0, value); }
        }

        public RelayDirectionEnum Ph67Direction2
        {
            get { return m_PhaseRelay.epv(1); }
            set { m_PhaseRelay.a(1, value); }
        }

        public RelayDirectionEnum Ph67Direction3
        {
            get { return m_PhaseRelay.epv(2); }
            set { m_PhaseRelay.a(2, value); }
        }

        public RelayDirectionEnum Ph67Direction4
        {
            get { return m_PhaseRelay.epv(3); }
            set { m_PhaseRelay.a(3, value); }
        }

        public RelayDirectionEnum Ph67Direction5
        {
            get { return m_PhaseRelay.epv(4); }
            set { m_PhaseRelay.a(4, value); }
        }

        public RelayDirectionEnum Ph67Direction6
        {
            get { return m_PhaseRelay.epv(5); }
            set { m_PhaseRelay.a(5, value); }
        }

        /// <summary>
        /// The bool overload of d both reads and writes this index. d also has float and string
        /// overloads used by other groups here, so the argument type decides which setting changes.
        /// </summary>
        public bool Ph67Directional1
        {
            get { return m_PhaseRelay.d(0); }
            set { m_PhaseRelay.d(0, value); }
        }

        public bool Ph67Directional2
        {
            get { return m_PhaseRelay.d(1); }
            set { m_PhaseRelay.d(1, value); }
        }

        public bool Ph67Directional3
        {
            get { return m_PhaseRelay.d(2); }
            set { m_PhaseRelay.d(2, value); }
        }

        public bool Ph67Directional4
        {
            get { return m_PhaseRelay.d(3); }
            set { m_PhaseRelay.d(3, value); }
        }

        public bool Ph67Directional5
        {
            get { return m_PhaseRelay.d(4); }
            set { m_PhaseRelay.d(4, value); }
        }

        public bool Ph67Directional6
        {
            get { return m_PhaseRelay.d(5); }
            set { m_PhaseRelay.d(5, value); }
        }

        /// <summary>
        /// No getter. The int goes to the int overload of a at index 0, which is a different
        /// overload from the RelayDirectionEnum form that Ph67Direction1 uses at the same index.
        /// </summary>
        public int Ph67MaxTqAngle1
        {
            set { m_PhaseRelay.a(0, value); }
        }

        public int Ph67MaxTqAngle2
        {
            set { m_PhaseRelay.a(1, value); }
        }

        public int Ph67MaxTqAngle3
        {
            set { m_PhaseRelay.a(2, value); }
        }

        public int Ph67MaxTqAngle4
        {
            set { m_PhaseRelay.a(3, value); }
        }

        public int Ph67MaxTqAngle5
        {
            set { m_PhaseRelay.a(4, value); }
        }

        public int Ph67MaxTqAngle6
        {
            set { m_PhaseRelay.a(5, value); }
        }

        /// <summary>
        /// Setter only, routed to the string overload of d. At the same index, the bool overload
        /// backs Ph67Directional1 and the float overload backs Ph50TmDial1.
        /// </summary>
        public string Ph67Polar1
        {
            set { m_PhaseRelay.d(0, value); }
        }

        public string Ph67Polar2
        {
            set { m_PhaseRelay.d(1, value); }
        }

        public string Ph67Polar3
        {
            set { m_PhaseRelay.d(2, value); }
        }

        public string Ph67Polar4
        {
            set { m_PhaseRelay.d(3, value); }
        }

        public string Ph67Polar5
        {
            set { m_PhaseRelay.d(4, value); }
        }

        public string Ph67Polar6
        {
            set { m_PhaseRelay.d(5, value); }
        }
               
        #endregion

        #region Phase 50

        /// <summary>
        /// Reads and writes through the bool overloads of e at index 0. Ph50Pkup1 writes the float
        /// overload of e at that same index.
        /// </summary>
        public bool Phase50_1
        {
            get { return m_PhaseRelay.e(0); }
            set { m_PhaseRelay.e(0, value); }
        }

        public bool Phase50_2
        {
            get { return m_PhaseRelay.e(1); }
            set { m_PhaseRelay.e(1, value); }
        }

        public bool Phase50_3
        {
            get { return m_PhaseRelay.e(2); }
            set { m_PhaseRelay.e(2, value); }
        }

        public bool Phase50_4
        {
            get { return m_PhaseRelay.e(3); }
            set { m_PhaseRelay.e(3, value); }
        }

        public bool Phase50_5
        {
            get { return m_PhaseRelay.e(4); }
            set { m_PhaseRelay.e(4, value); }
        }

        public bool Phase50_6
        {
            get { return m_PhaseRelay.e(5); }
            set { m_PhaseRelay.e(5, value); }
        }

        /// <summary>
        /// Uses the string overload of a for both the read and the write. Unlike the setting
        /// properties above, it has a matching getter.
        /// </summary>
        public string Ph50Curve1
        {
            get { return m_PhaseRelay.a(0); }
            set { m_PhaseRelay.a(0, value); }
        }

        public string Ph50Curve2
        {
            get { return m_PhaseRelay.a(1); }
            set { m_PhaseRelay.a(1, value); }
        }

        public string Ph50Curve3
        {
            get { return m_PhaseRelay.a(2); }
            set { m_PhaseRelay.a(2, value); }
        }

        public string Ph50Curve4
        {
            get { return m_PhaseRelay.a(3); }
            set { m_PhaseRelay.a(3, value); }
        }

        public string Ph50Curve5
        {
            get { return m_PhaseRelay.a(4); }
            set { m_PhaseRelay.a(4, value); }
        }

        public string Ph50Curve6
        {
            get { return m_PhaseRelay.a(5); }
            set { m_PhaseRelay.a(5, value); }
        }

        /// <summary>
        /// Reads through eqa and writes through the float overload of d, both at index 0, so get
        /// and set go through different members.
        /// </summary>
        public float Ph50TmDial1
        {
            get { return m_PhaseRelay.eqa(0); }
            set { m_PhaseRelay.d(0, value); }
        }

        public float Ph50TmDial2
        {
            get { return m_PhaseRelay.eqa(1); }
            set { m_PhaseRelay.d(1, value); }
        }

        public float Ph50TmDial3
        {
            get { return m_PhaseRelay.eqa(2); }
            set { m_PhaseRelay.d(2, value); }
        }

        public float Ph50TmDial4
        {
            get { return m_PhaseRelay.eqa(3); }
            set { m_PhaseRelay.d(3, value); }
        }

        public float Ph50TmDial5
        {
            get { return m_PhaseRelay.eqa(4); }
            set { m_PhaseRelay.d(4, value); }
        }

        public float Ph50TmDial6
        {
            get { return m_PhaseRelay.eqa(5); }
            set { m_PhaseRelay.d(5, value); }
        }

        /// <summary>
        /// Reads through eqc and writes through the float overload of e at index 0.
        /// </summary>
        public float Ph50Pkup1
        {
            get { return m_PhaseRelay.eqc(0); }
            set { m_PhaseRelay.e(0, value); }
        }

        public float Ph50Pkup2
        {
            get { return m_PhaseRelay.eqc(1); }
            set { m_PhaseRelay.e(1, value); }
        }

        public float Ph50Pkup3
        {
            get { return m_PhaseRelay.eqc(2); }
            set { m_PhaseRelay.e(2, value); }
        }

        public float Ph50Pkup4
        {
            get { return m_PhaseRelay.eqc(3); }
            set { m_PhaseRelay.e(3, value); }
        }

        public float Ph50Pkup5
        {
            get { return m_PhaseRelay.eqc(4); }
            set { m_PhaseRelay.e(4, value); }
        }

        public float Ph50Pkup6
        {
            get { return m_PhaseRelay.eqc(5); }
            set { m_PhaseRelay.e(5, value); }
        }


        #endregion

        #endregion

        #region SettingsData - Ground

        /// <summary>
        /// Sensitive-ground settings keep the N-1 index rule but target m_SensitiveGroundRelay.
        /// This group uses the named curve-string accessors rather than an overloaded short-named
        /// member.
        /// </summary>
        public string SenG51Curve1
        {
            get { return m_SensitiveGroundRelay.GetCurveString(0); }
            set { m_SensitiveGroundRelay.SetCurveString(0, value); }
        }

        public string SenG51Curve2
        {
            get { return m_SensitiveGroundRelay.GetCurveString(1); }
            set { m_SensitiveGroundRelay.SetCurveString(1, value); }
        }

        public string SenG51Curve3
        {
            get { return m_SensitiveGroundRelay.GetCurveString(2); }
            set { m_SensitiveGroundRelay.SetCurveString(2, value); }
        }

        public string SenG51Curve4
        {
            get { return m_SensitiveGroundRelay.GetCurveString(3); }
            set { m_SensitiveGroundRelay.SetCurveString(3, value); }
        }

        public string SenG51Curve5
        {
            get { return m_SensitiveGroundRelay.GetCurveString(4); }
            set { m_SensitiveGroundRelay.SetCurveString(4, value); }
        }

        public string SenG51Curve6
        {
            get { return m_SensitiveGroundRelay.GetCurveString(5); }
            set { m_SensitiveGroundRelay.SetCurveString(5, value); }
        }

        /// <summary>
        /// A named get/set pair at index 0, like the curve strings above.
        /// </summary>
        public bool SengroundTOC1
        {
            get { return m_SensitiveGroundRelay.GetTOC(0); }
            set { m_SensitiveGroundRelay.SetTOC(0, value); }
        }

        public bool SengroundTOC2
        {
            get { return m_SensitiveGroundRelay.GetTOC(1); }
            set { m_SensitiveGroundRelay.SetTOC(1, value); }
        }

        public bool SengroundTOC3
        {
            get { return m_SensitiveGroundRelay.GetTOC(2); }
            set { m_SensitiveGroundRelay.SetTOC(2, value); }
        }

        public bool SengroundTOC4
        {
            get { return m_SensitiveGroundRelay.GetTOC(3); }
            set { m_SensitiveGroundRelay.SetTOC(3, value); }
        }

        public bool SengroundTOC5
        {
            get { return m_SensitiveGroundRelay.GetTOC(4); }
            set { m_SensitiveGroundRelay.SetTOC(4, value); }
        }

        public bool SengroundTOC6
        {
            get { return m_SensitiveGroundRelay.GetTOC(5); }
            set { m_SensitiveGroundRelay.SetTOC(5, value); }
        }

        /// <summary>
        /// Reads through ept and writes through the float overload of a. That is one more overload
        /// of a, besides the string, int and RelayDirectionEnum forms used by other
        /// sensitive-ground groups at the same indexes.
        /// </summary>
        public float SenG51Pkup1
        {
            get { return m_SensitiveGroundRelay.ept(0); }
            set { m_SensitiveGroundRelay.a(0, value); }
        }

        public float SenG51Pkup2
        {
            get { return m_SensitiveGroundRelay.ept(1); }
            set { m_SensitiveGroundRelay.a(1, value); }
        }

        public float SenG51Pkup3
        {
            get { return m_SensitiveGroundRelay.ept(2); }
            set { m_SensitiveGroundRelay.a(2, value); }
        }

        public float SenG51Pkup4
        {
            get { return m_SensitiveGroundRelay.ept(3); }
            set { m_SensitiveGroundRelay.a(3, value); }
        }

        public float SenG51Pkup5
        {
            get { return m_SensitiveGroundRelay.ept(4); }
            set { m_SensitiveGroundRelay.a(4, value); }
        }

        public float SenG51Pkup6
        {
            get { return m_SensitiveGroundRelay.ept(5); }
            set { m_SensitiveGroundRelay.a(5, value); }
        }

        /// <summary>
        /// Uses the named TmDial accessors, whereas SenG50TmDial1 reads through eqa and writes
        /// through d.
        /// </summary>
        public float SenG51TmDial1
        {
            get { return m_SensitiveGroundRelay.GetTmDial(0); }
            set { m_SensitiveGroundRelay.SetTmDial(0, value); }
        }

        public float SenG51TmDial2
        {
            get { return m_SensitiveGroundRelay.GetTmDial(1); }
            set { m_SensitiveGroundRelay.SetTmDial(1, value); }
        }

        public float SenG51TmDial3
        {
            get { return m_SensitiveGroundRelay.GetTmDial(2); }
            set { m_SensitiveGroundRelay.SetTmDial(2, value); }
        }

        public float SenG51TmDial4
        {
            get { return m_SensitiveGroundRelay.GetTmDial(3); }
            set { m_SensitiveGroundRelay.SetTmDial(3, value); }
        }

        public float SenG51TmDial5
        {
            get { return m_SensitiveGroundRelay.GetTmDial(4); }
            set { m_SensitiveGroundRelay.SetTmDial(4, value); }
        }

        public float SenG51TmDial6
        {
            get { return m_SensitiveGroundRelay.GetTmDial(5); }
            set { m_SensitiveGroundRelay.SetTmDial(5, value); }
        }

        /// <summary>
        /// Same accessor pattern as Phase50_1, applied to the sensitive-ground sub-relay.
        /// </summary>
        public bool Senground50_1
        {
            get { return m_SensitiveGroundRelay.e(0); }
            set { m_SensitiveGroundRelay.e(0, value); }
        }

        public bool Senground50_2
        {
            get { return m_SensitiveGroundRelay.e(1); }
            set { m_SensitiveGroundRelay.e(1, value); }
        }

        public bool Senground50_3
        {
            get { return m_SensitiveGroundRelay.e(2); }
            set { m_SensitiveGroundRelay.e(2, value); }
        }

        public bool Senground50_4
        {
            get { return m_SensitiveGroundRelay.e(3); }
            set { m_SensitiveGroundRelay.e(3, value); }
        }

        public bool Senground50_5
        {
            get { return m_SensitiveGroundRelay.e(4); }
            set { m_SensitiveGroundRelay.e(4, value); }
        }

        public bool Senground50_6
        {
            get { return m_SensitiveGroundRelay.e(5); }
            set { m_SensitiveGroundRelay.e(5, value); }
        }

        /// <summary>
        /// String overload of a. SenG51Pkup1 writes the float overload of a at the same index.
        /// </summary>
        public string SenG50Curve1
        {
            get { return m_SensitiveGroundRelay.a(0); }
            set { m_SensitiveGroundRelay.a(0, value); }
        }

        public string SenG50Curve2
        {
            get { return m_SensitiveGroundRelay.a(1); }
            set { m_SensitiveGroundRelay.a(1, value); }
        }

        public string SenG50Curve3
        {
            get { return m_SensitiveGroundRelay.a(2); }
            set { m_SensitiveGroundRelay.a(2, value); }
        }

        public string SenG50Curve4
        {
            get { return m_SensitiveGroundRelay.a(3); }
            set { m_SensitiveGroundRelay.a(3, value); }
        }

        public string SenG50Curve5
        {
            get { return m_SensitiveGroundRelay.a(4); }
            set { m_SensitiveGroundRelay.a(4, value); }
        }

        public string SenG50Curve6
        {
            get { return m_SensitiveGroundRelay.a(5); }
            set { m_SensitiveGroundRelay.a(5, value); }
        }

        /// <summary>
        /// Reads through eqa and writes through the float overload of d, as Ph50TmDial1 does on the
        /// phase sub-relay.
        /// </summary>
        public float SenG50TmDial1
        {
            get { return m_SensitiveGroundRelay.eqa(0); }
            set { m_SensitiveGroundRelay.d(0, value); }
        }

        public float SenG50TmDial2
        {
            get { return m_SensitiveGroundRelay.eqa(1); }
            set { m_SensitiveGroundRelay.d(1, value); }
        }

        public float SenG50TmDial3
        {
            get { return m_SensitiveGroundRelay.eqa(2); }
            set { m_SensitiveGroundRelay.d(2, value); }
        }

        public float SenG50TmDial4
        {
            get { return m_SensitiveGroundRelay.eqa(3); }
            set { m_SensitiveGroundRelay.d(3, value); }
        }

        public float SenG50TmDial5
        {
            get { return m_SensitiveGroundRelay.eqa(4); }
            set { m_SensitiveGroundRelay.d(4, value); }
        }

        public float SenG50TmDial6
        {
            get { return m_SensitiveGroundRelay.eqa(5); }
            set { m_SensitiveGroundRelay.d(5, value); }
        }

        /// <summary>
        /// Reads through eqc and writes through the float overload of e.
        /// </summary>
        public float SenG50Pkup1
        {
            get { return m_SensitiveGroundRelay.eqc(0); }
            set { m_SensitiveGroundRelay.e(0, value); }
        }

        public float SenG50Pkup2
        {
            get { return m_SensitiveGroundRelay.eqc(1); }
            set { m_SensitiveGroundRelay.e(1, value); }
        }

        public float SenG50Pkup3
        {
            get { return m_SensitiveGroundRelay.eqc(2); }
            set { m_SensitiveGroundRelay.e(2, value); }
        }

        public float SenG50Pkup4
        {
            get { return m_SensitiveGroundRelay.eqc(3); }
            set { m_SensitiveGroundRelay.e(3, value); }
        }

        public float SenG50Pkup5
        {
            get { return m_SensitiveGroundRelay.eqc(4); }
            set { m_SensitiveGroundRelay.e(4, value); }
        }

        public float SenG50Pkup6
        {
            get { return m_SensitiveGroundRelay.eqc(5); }
            set { m_SensitiveGroundRelay.e(5, value); }
        }

        /// <summary>
        /// Reads through epv and writes through the RelayDirectionEnum overload of a.
        /// </summary>
        public RelayDirectionEnum SenG67Direction1
        {
            get { return m_SensitiveGroundRelay.epv(0); }
            set { m_SensitiveGroundRelay.a(0, value); }
        }

        public RelayDirectionEnum SenG67Direction2
        {
            get { return m_SensitiveGroundRelay.epv(1); }
            set { m_SensitiveGroundRelay.a(1, value); }
        }

        public RelayDirectionEnum SenG67Direction3
        {
            get { return m_SensitiveGroundRelay.epv(2); }
            set { m_SensitiveGroundRelay.a(2, value); }
        }

        public RelayDirectionEnum SenG67Direction4
        {
            get { return m_SensitiveGroundRelay.epv(3); }
            set { m_SensitiveGroundRelay.a(3, value); }
        }

        public RelayDirectionEnum SenG67Direction5
        {
            get { return m_SensitiveGroundRelay.epv(4); }
            set { m_SensitiveGroundRelay.a(4, value); }
        }

        public RelayDirectionEnum SenG67Direction6
        {
            get { return m_SensitiveGroundRelay.epv(5); }
            set { m_SensitiveGroundRelay.a(5, value); }
        }

        /// <summary>
        /// Bool overload of d for both the read and the write.
        /// </summary>
        public bool SenG67Directional1
        {
            get { return m_SensitiveGroundRelay.d(0); }
            set { m_SensitiveGroundRelay.d(0, value); }
        }

        public bool SenG67Directional2
        {
            get { return m_SensitiveGroundRelay.d(1); }
            set { m_SensitiveGroundRelay.d(1, value); }
        }

        public bool SenG67Directional3
        {
            get { return m_SensitiveGroundRelay.d(2); }
            set { m_SensitiveGroundRelay.d(2, value); }
        }

        public bool SenG67Directional4
        {
            get { return m_SensitiveGroundRelay.d(3); }
            set { m_SensitiveGroundRelay.d(3, value); }
        }

        public bool SenG67Directional5
        {
            get { return m_SensitiveGroundRelay.d(4); }
            set { m_SensitiveGroundRelay.d(4, value); }
        }

        public bool SenG67Directional6
        {
            get { return m_SensitiveGroundRelay.d(5); }
            set { m_SensitiveGroundRelay.d(5, value); }
        }

        /// <summary>
        /// Setter only, through the int overload of a.
        /// </summary>
        public int SenG67MaxTqAngle1
        {
            set { m_SensitiveGroundRelay.a(0, value); }
        }

        public int SenG67MaxTqAngle2
        {
            set { m_SensitiveGroundRelay.a(1, value); }
        }

        public int SenG67MaxTqAngle3
        {
            set { m_SensitiveGroundRelay.a(2, value); }
        }

        public int SenG67MaxTqAngle4
        {
            set { m_SensitiveGroundRelay.a(3, value); }
        }

        public int SenG67MaxTqAngle5
        {
            set { m_SensitiveGroundRelay.a(4, value); }
        }

        public int SenG67MaxTqAngle6
        {
            set { m_SensitiveGroundRelay.a(5, value); }
        }

        /// <summary>
        /// Setter only, through the string overload of d.
        /// </summary>
        public string SenG67Polar1
        {
            set { m_SensitiveGroundRelay.d(0, value); }
        }

        public string SenG67Polar2
        {
            set { m_SensitiveGroundRelay.d(1, value); }
        }

        public string SenG67Polar3
        {
            set { m_SensitiveGroundRelay.d(2, value); }
        }

        public string SenG67Polar4
        {
            set { m_SensitiveGroundRelay.d(3, value); }
        }

        public string SenG67Polar5
        {
            set { m_SensitiveGroundRelay.d(4, value); }
        }

        public string SenG67Polar6
        {
            set { m_SensitiveGroundRelay.d(5, value); }
        }
        #endregion

        #region Output

        /// <summary>
        /// Computed on every read by GetEffectivePhasekA. There is no setter and no stored value
        /// here.
        /// </summary>
        public float PhasekAmps { get { return GetEffectivePhasekA(); } }

        #endregion

        /// <summary>
        /// Overwrites every slot of m_DifferentialCTs with a new DBID built from i and 0u,
        /// discarding any ids set earlier. A null array leaves nothing to do. Example: with length
        /// 3 and i = 7, the result is three DBID(7, 0) entries.
        /// </summary>
        internal void SetDifferentialCTs(uint i)
        {
            if (m_DifferentialCTs != null)
            {
                for (int j = 0; j < m_DifferentialCTs.Length; j++)
                {
                    m_DifferentialCTs[j] = new DBID(i, 0u);
                }
            }
        }

        /// <summary>
        /// Changes only the iid part of slot i and keeps the other part that SetDifferentialCTs
        /// wrote. Nothing happens when the array is null or i is at or past its length. Only the
        /// upper bound is tested, so callers must pass i &gt;= 0.
        /// </summary>
        internal void SetDifferentialCTId(int i, uint j)
        {
            if (m_DifferentialCTs != null)
            {
                if (m_DifferentialCTs.Length > i)
                {
                    m_DifferentialCTs[i].iid = j;
                }
            }
        }

        /// <summary>
        /// Sends the same level name to all five sub-relays, so whichever one GetRelaySetting later
        /// picks reports it.
        /// </summary>
        internal void SetSettingString(int i, string j)
        {
            m_GroundRelay.SetLevelName(i, j);
            m_PhaseRelay.SetLevelName(i, j);
            m_SensitiveGroundRelay.SetLevelName(i, j);
            m_NeutralRelay.SetLevelName(i, j);
            m_NegativeSequenceRelay.SetLevelName(i, j);
        }

        /// <summary>
        /// Answers from the first of m_Relays[0..4] that is Available, cast to CCompositeRelay;
        /// later relays are not consulted. Example: if index 0 is unavailable and index 1 is
        /// available, index 1's name for level i is returned. Returns an empty string when none of
        /// the five is available.
        /// </summary>
        internal string GetRelaySetting(int i)
        {
            for (int k = 0; k < 5; k++)
            {
                if (m_Relays[k].Available)
                {
                    return ((CCompositeRelay)m_Relays[k]).OCLevelName(i);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the cqp of point Index2 in trip group Index1. If either index is out of range,
        /// it returns 0 rather than throwing. Example: Index1 equal to TripGroups.Count fails the
        /// first test and returns 0.
        /// </summary>
        internal override float GetOperatingTime(int Index1, int Index2)
        {
            if (0 <= Index1 && Index1 < TripGroups.Count)
            {
                List<LorraTix.CurvePoint> _lstCurves = TripGroups[Index1].cqs;
                if (0 <= Index2 && Index2 < _lstCurves.Count)
                {
                    return _lstCurves[Index2].cqp;
                }
            }

            return 0;
        }

        /// <summary>
        /// The enum value doubles as the index into m_Relays, so the numeric values of
        /// URSubFunctionEnum and the order of the array must stay in step.
        /// </summary>
        internal RelayElement GetSubFunctionRelay(URSubFunctionEnum i)
        {
            // Undefined values, such as a cast from an out-of-range int, return null without
            // reading m_Relays.
            if (Enum.IsDefined(typeof(URSubFunctionEnum), i))
            {
                RelayElement rl = m_Relays[(int)i];
                switch (i)
                {
                    case URSubFunctionEnum.Phase:
                        // The phase sub-relay is returned only when its CT fault type is Phase.
                        // Otherwise the caller gets null.
                        if (rl != null && CoordinationFaultEnum.Phase != rl.CTFaultType)
                            rl = null;
                        break;
                    case URSubFunctionEnum.Ground:
                        // When the phase sub-relay at index 0 is set to the Ground CT fault type,
                        // it answers for the ground sub-function in place of the m_Relays slot for
                        // Ground.
                        RelayElement phaseRelay = m_Relays[0]; //Ph
                        if (phaseRelay != null && CoordinationFaultEnum.Ground == phaseRelay.CTFaultType)
                            rl = phaseRelay;
                        break;
                }
                // Any other defined value returns its m_Relays slot unchanged.
                return rl;
            }
            return null;
        }

        /// <summary>
        /// Each sub-relay appends to the same caller list, in m_Relays order.
        /// </summary>
        internal override void GetSettingsElements(System.Collections.ArrayList List)
        {
            for (int i = 0; i < m_Relays.Length; i++)
            {
                m_Relays[i].GetSettingsElements(List);
            }
        }

        /// <summary>
        /// Returns the curve point's own DBID only when that DBID is explicit and its cqo is not 2.
        /// Every other case, including out-of-range indexes, falls back to the base class.
        /// </summary>
        internal override DBID GetTripDBID(int Index1, int Index2)
        {
            if (0 <= Index1 && TripGroups.Count > Index1)
            {
                List<LorraTix.CurvePoint> _lstCurves = TripGroups[Index1].cqs;
                if (0 <= Index2 && _lstCurves.Count > Index2)
                {
                    if (_lstCurves[Index2].a.IsExplicit() && 2 != _lstCurves[Index2].cqo)
                    {
                        return _lstCurves[Index2].a;
                    }
                }
            }
            return base.GetTripDBID(Index1, Index2);
        }

        /// <summary>
        /// Adds to Dbids the DBID of each qualifying curve point whose trip elements involve
        /// Element. A null Dbids or TripGroups returns without adding anything.
        /// </summary>
        internal override void GetInterlockedDBIDs(System.Collections.ArrayList Dbids, CGraphElement Element)
        {
            if (Dbids == null || TripGroups == null)
            {
                return;
            }
            for (int i = 0; i < this.TripGroups.Count; i++)
            {
                List<LorraTix.CurvePoint> _lstCurves = this.TripGroups[i].cqs;
                for (int j = 0; j < _lstCurves.Count; j++)
                {
                    LorraTix.CurvePoint _curveRef = _lstCurves[j];
                    // Same qualifying test as GetTripDBID: an explicit DBID and a cqo other than
                    // 2.
                    if (2 != _curveRef.cqo && _curveRef.a.IsExplicit())
                    {
                        // Passing null gives GetTripElements no CT DBID, unlike GetSfaResults,
                        // which passes on the one it receives.
                        System.Collections.ArrayList list = this.GetTripElements(i, j, null);
                        foreach (CGraphElement element in list)
                        {
                            // A match is Element itself, its Top or its CurveTop. The break stops
                            // one curve point from adding its DBID more than once.
                            if (element == Element.Top || element == Element || element == Element.CurveTop)
                            {
                                Dbids.Add(_curveRef.a);
                                break;
                            }
                            else
                            {
                                // Otherwise, copies this trip element's sub-elements into a list
                                // and checks whether Element is among them.
                                var elementList = new System.Collections.ArrayList();
                                elementList.AddRange(element.GetSubElements());
                                if (elementList.Contains(Element))
                                {
                                    Dbids.Add(_curveRef.a);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each curve point, gets the trip elements for ctdbid and formats a result for each
        /// enabled element. LastResults is handed to every FormatSequenceResult call, so state kept
        /// there between calls is the caller's to manage.
        /// </summary>
        public override void GetSfaResults(DBID ctdbid, float ElapsedTime, float IPhase, float IGround, float INegSeq, System.Collections.ArrayList Results, System.Collections.Hashtable LastResults)
        {
            for (int i = 0; i < this.TripGroups.Count; i++)
            {
                List<LorraTix.CurvePoint> _lstCurves = this.TripGroups[i].cqs;
                for (int j = 0; j < _lstCurves.Count; j++)
                {
                    System.Collections.ArrayList list = this.GetTripElements(i, j, ctdbid);
                    foreach (CGraphElement element in list)
                    {
                        if (element.Enabled)
                        {
                            // Stays -1 for any device fault type other than phase, ground or
                            // negative sequence. Example: a Ground element with IGround 1200 gets
                            // fault 1200.
                            float fault = -1;
                            switch (element.GetDeviceFaultType())
                            {
                                case FaultTypeEnum.Phase:
                                    fault = IPhase;
                                    break;
                                case FaultTypeEnum.Ground:
                                    fault = IGround;
                                    break;
                                case FaultTypeEnum.NegativeSequence:
                                    fault = INegSeq;
                                    break;
                            }
                            // FormatSequenceResult may return null, and only non-null strings are
                            // added to Results.
                            var str = Owner.FormatSequenceResult(ElapsedTime, element, i, j, fault, LastResults);
                            if (str != null)
                            {
                                Results.Add(str);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true for every pair of arguments.
        /// </summary>
        internal override bool SelectedNotOriginal(int nSelected, int nOriginal)
        {
            return true;
        }

        /// <summary>
        /// Sets the selected state of the fault arrows that belong to a sub-function. Sub-functions
        /// not listed change no arrow.
        /// </summary>
        internal override void SelectFaultArrows(URSubFunctionEnum SubFunction, bool Value)
        {
            switch (SubFunction)
            {
                // These phase-current sub-functions share the three-phase and line-to-ground phase
                // arrows, each with its Min counterpart, so four arrows change together.
                case URSubFunctionEnum.Phase:
                case URSubFunctionEnum.Neutral:
                case URSubFunctionEnum.NegativeSequence:
                case URSubFunctionEnum.OverloadAcceleration:
                case URSubFunctionEnum.OverloadPhase:
                case URSubFunctionEnum.Jam:
                    m_FaultArrow3Phase.SetSelected(Value);
                    m_FaultArrowLGPh.SetSelected(Value);
                    m_FaultArrow3PhaseMin.SetSelected(Value);
                    m_FaultArrowLGPhMin.SetSelected(Value);
                    break;
                // Ground and overload ground drive only the two ground arrows.
                case URSubFunctionEnum.Ground:
                case URSubFunctionEnum.OverloadGround:
                    m_FaultArrowLGGrd.SetSelected(Value);
                    m_FaultArrowLGGrdMin.SetSelected(Value);
                    break;
                // Sensitive ground has its own pair of arrows, separate from the ground ones.
                case URSubFunctionEnum.SensitiveGround:
                    m_FaultArrowLGSenG.SetSelected(Value);
                    m_FaultArrowLGSenGMin.SetSelected(Value);
                    break;
            }
        }

        /// <summary>
        /// Setter only. It pushes the state to every sub-relay and every fault arrow before setting
        /// this element's own state through base.
        /// </summary>
        internal override SelectionState SelectionDrawState
        {
            set
            {
                for (int i = 0; i < m_Relays.Length; i++)
                {
                    m_Relays[i].SelectionDrawState = value;
                }

                for (int j = 0; j < m_FaultArrows.Length; j++)
                {
                    m_FaultArrows[j].SelectionDrawState = value;
                }

                base.SelectionDrawState = value;
            }
        }

        /// <summary>
        /// Sets one level's drawn flag on all five sub-relays. This keeps them consistent for
        /// IsLevelActive, which reads only one of them.
        /// </summary>
        protected void SetActiveCurve(int level, bool Value)
        {
            m_GroundRelay.SetLevelDrawn(level, Value);
            m_PhaseRelay.SetLevelDrawn(level, Value);
            m_SensitiveGroundRelay.SetLevelDrawn(level, Value);
            m_NeutralRelay.SetLevelDrawn(level, Value);
            m_NegativeSequenceRelay.SetLevelDrawn(level, Value);
        }

        /// <summary>
        /// The first of m_Relays[0..4] whose BaseEnabledIgnoreShow is true decides the answer.
        /// Returns false when none of the five qualifies.
        /// </summary>
        internal bool IsLevelActive(int i)
        {
            for (int j = 0; j < 5; j++)
            {
                RelayElement relay = m_Relays[j];
                if (relay.BaseEnabledIgnoreShow())
                {
                    return ((CCompositeRelay)relay).IsLevelDrawn(i);
                }
            }
            return false;
        }

        /// <summary>
        /// Gathers only from in-service sub-relays. This overload does not test
        /// IncludeForCoordination, while the ArrayList overload below does.
        /// </summary>
        internal override void GetAutoStarTripElements(List<IAutoStarPdCurve> List)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].IsInService)
                {
                    this.m_Relays[i].GetAutoStarTripElements(List);
                }
            }
        }

        /// <summary>
        /// A sub-relay contributes only when it is both in service and included for coordination.
        /// </summary>
        internal override void GetAutoStarTripElements(System.Collections.ArrayList List)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].IsInService && m_Relays[i].IncludeForCoordination())
                {
                    this.m_Relays[i].GetAutoStarTripElements(List);
                }
            }
        }

        /// <summary>
        /// Builds the label text for level i across the first five sub-relays. Each qualifying
        /// relay adds a line with RelayID followed by RelayIDSuffix, then one line per display
        /// string. Example: ID "51" with suffix "P" and display strings "A" and "B" gives
        /// "51P\r\nA\r\nB\r\n". Returns an empty string when no relay qualifies.
        /// </summary>
        internal string GetOvercurrentLabels(int i)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int j = 0; j < 5; j++)
            {
                CCompositeRelay rly = this.m_Relays[j] as CCompositeRelay;
                if (rly != null && rly.Available)
                {
                    // a() holds the per-level elements indexed by i, and the as cast skips any
                    // entry that is not a CRelay.
                    CRelay rl = rly.a()[i] as CRelay;
                    // The unbraced if on the next line is the body of this one. A relay must be
                    // available and enabled and show at least one of overcurrent, instantaneous or
                    // short time.
                    if (rl != null && rl.Available && rl.m_Enabled)
                    if (rl.ShowOvercurrent || rl.ShowInstantaneous || rl.ShowShortTime)
                    {
                        sb.AppendFormat("{0}{1}\r\n", rl.RelayID, rl.RelayIDSuffix);
                        if (rl.Label != null)
                        {
                            // A null Label or a null DisplayStrings array still leaves the relay's
                            // ID line in the output.
                            string[] l = rl.Label.DisplayStrings;
                            if (l != null)
                            {
                                for (int k = 0; k < l.Length; k++)
                                {
                                    sb.AppendFormat("{0}\r\n", l[k]);
                                }
                            }
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Same text layout as GetOvercurrentLabels, but it lists the 51 element of each level
        /// relay, and only for relays with IndependentCurves set. The level relay's own m_Enabled
        /// is not tested; only the 51 element's is.
        /// </summary>
        internal string GetRelay51Labels(int i)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int j = 0; j < 5; j++)
            {
                CCompositeRelay rly = this.m_Relays[j] as CCompositeRelay;
                if (rly != null && rly.Available)
                {
                    CRelay rl = rly.a()[i] as CRelay;
                    if (rl != null && rl.Available && rl.IndependentCurves)
                    {
                        CRelay51 rl51 = rl.Relay51;
                        if (rl51 != null && rl51.Available && rl51.m_Enabled)
                        {
                            // The ID line comes from the 51 element's RelayID and suffix, not from
                            // the level relay that holds it.
                            sb.AppendFormat("{0}{1}\r\n", rl51.RelayID, rl51.RelayIDSuffix);
                            if (rl51.Label != null)
                            {
                                string[] l = rl51.Label.DisplayStrings;
                                if (l != null)
                                {
                                    for (int k = 0; k < l.Length; k++)
                                    {
                                        sb.AppendFormat("{0}\r\n", l[k]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Mirrors GetRelay51Labels, using the Relay50 element instead of Relay51.
        /// </summary>
        internal string GetRelay50Labels(int i)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int j = 0; j < 5; j++)
            {
                CCompositeRelay rly = this.m_Relays[j] as CCompositeRelay;
                if (rly != null && rly.Available)
                {
                    CRelay rl = rly.a()[i] as CRelay;
                    if (rl != null && rl.Available && rl.IndependentCurves)
                    {
                        CRelay50 rl50 = rl.Relay50;
                        if (rl50 != null && rl50.Available && rl50.m_Enabled)
                        {
                            // The ID line comes from the 50 element's RelayID and suffix.
                            sb.AppendFormat("{0}{1}\r\n", rl50.RelayID, rl50.RelayIDSuffix);
                            if (rl50.Label != null)
                            {
                                string[] l = rl50.Label.DisplayStrings;
                                if (l != null)
                                {
                                    for (int k = 0; k < l.Length; k++)
                                    {
                                        sb.AppendFormat("{0}\r\n", l[k]);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return sb.ToString();
        }

    }
}
