/*
 * Exposes the settings of the negative-sequence, neutral and phase sub-relays held in
 * m_NegativeSequenceRelay, m_NeutralRelay and m_PhaseRelay as flat, numbered properties of
 * CUniversalRelay. Each getter or setter makes one call with a fixed slot index. A trailing digit
 * N selects slot N-1, so Neu51Pkup3 reads ept(2) and writes a(2, value). No property keeps state
 * of its own, and every value lives in the sub-relay object. Reads and writes often use
 * differently named members, and several setters share a member name whose overload is picked by
 * the value's declared type, so a property's type is part of its routing.
 */
using LorraTix;
using FenbeRex;


namespace LorraTix
{
    public partial class CUniversalRelay : RelayElement
    {
        #region Negseq Members
        /// <summary>
        /// Negative-sequence TOC flag at slot 4. It is read and written through the matching
        /// GetTOC/SetTOC pair with the same index, so both directions address one slot. For
        /// example, NegseqTOC5 = true becomes SetTOC(4, true).
        /// </summary>
        public bool NegseqTOC5
        {
            get
            {
                // GetTOC(4) supplies the value, and the property caches nothing, so each read
                // makes a fresh call on m_NegativeSequenceRelay.
                return m_NegativeSequenceRelay.GetTOC(4);
            }
            set
            {
                m_NegativeSequenceRelay.SetTOC(4, value);
            }
        }
        /// <summary>
        /// Slot 5 is the highest index used by any group here, and each six-member group spans
        /// slots 0 to 5. These properties do no index or range checking of their own before calling
        /// GetTOC and SetTOC.
        /// </summary>
        public bool NegseqTOC6
        {
            get
            {
                return m_NegativeSequenceRelay.GetTOC(5);
            }
            set
            {
                m_NegativeSequenceRelay.SetTOC(5, value);
            }
        }
        /// <summary>
        /// Pickup for the 51 group at slot 0, read through ept(0) and written through a(0, value).
        /// The name a is shared with the setters of Neg50Curve, Neg67Direction and Neg67MaxTqAngle,
        /// and with the one-argument Neg50Curve getter. C# picks among them at compile time from
        /// argument count and types, so this setter reaches the a that best matches a float.
        /// Changing this property's type would rebind its setter to whichever a matches the new
        /// type, with no error.
        /// </summary>
        public float Neg51Pkup1
        {
            get
            {
                return m_NegativeSequenceRelay.ept(0);
            }
            set
            {
                // With Neg51Pkup1 = 0.5f the call is a(0, 0.5f). ept plays no part in the write,
                // so the getter and setter are kept on the same slot only by writing the same
                // index in both.
                m_NegativeSequenceRelay.a(0, value);
            }
        }
        /// <summary>
        /// Pkup2 to Pkup6 repeat the pattern at slots 1 to 5. Each property spells its index twice,
        /// once in the getter and once in the setter, so editing one without the other would read
        /// one slot and write another.
        /// </summary>
        public float Neg51Pkup2
        {
            get
            {
                return m_NegativeSequenceRelay.ept(1);
            }
            set
            {
                m_NegativeSequenceRelay.a(1, value);
            }
        }
        public float Neg51Pkup3
        {
            get
            {
                return m_NegativeSequenceRelay.ept(2);
            }
            set
            {
                m_NegativeSequenceRelay.a(2, value);
            }
        }
        public float Neg51Pkup4
        {
            get
            {
                return m_NegativeSequenceRelay.ept(3);
            }
            set
            {
                m_NegativeSequenceRelay.a(3, value);
            }
        }
        public float Neg51Pkup5
        {
            get
            {
                return m_NegativeSequenceRelay.ept(4);
            }
            set
            {
                m_NegativeSequenceRelay.a(4, value);
            }
        }
        public float Neg51Pkup6
        {
            get
            {
                return m_NegativeSequenceRelay.ept(5);
            }
            set
            {
                m_NegativeSequenceRelay.a(5, value);
            }
        }
        /// <summary>
        /// The 51 time dial uses the matched GetTmDial/SetTmDial pair at slot 0. The 50 time dial
        /// further down reads eqa and writes d instead, so the two dials go through different
        /// members even at the same slot number.
        /// </summary>
        public float Neg51TmDial1
        {
            get
            {
                return m_NegativeSequenceRelay.GetTmDial(0);
            }
            set
            {
                m_NegativeSequenceRelay.SetTmDial(0, value);
            }
        }
        public float Neg51TmDial2
        {
            get
            {
                return m_NegativeSequenceRelay.GetTmDial(1);
            }
            set
            {
                m_NegativeSequenceRelay.SetTmDial(1, value);
            }
        }
        public float Neg51TmDial3
        {
            get
            {
                return m_NegativeSequenceRelay.GetTmDial(2);
            }
            set
            {
                m_NegativeSequenceRelay.SetTmDial(2, value);
            }
        }
        public float Neg51TmDial4
        {
            get
            {
                return m_NegativeSequenceRelay.GetTmDial(3);
            }
            set
            {
                m_NegativeSequenceRelay.SetTmDial(3, value);
            }
        }
        public float Neg51TmDial5
        {
            get
            {
                return m_NegativeSequenceRelay.GetTmDial(4);
            }
            set
            {
                m_NegativeSequenceRelay.SetTmDial(4, value);
            }
        }
        /// <summary>
        /// Slot 5 of the 51 time dial. GetTmDial and SetTmDial receive the float unchanged, with no
        /// scaling or clamping in this class.
        /// </summary>
        public float Neg51TmDial6
        {
            get
            {
                return m_NegativeSequenceRelay.GetTmDial(5);
            }
            set
            {
                m_NegativeSequenceRelay.SetTmDial(5, value);
            }
        }
        /// <summary>
        /// Bool at slot 0 for the 50 group, read through e(0) and written through e(0, value).
        /// Neg50Pkup1 also writes through e at slot 0, but with a float. Overload resolution on the
        /// value's type keeps the two writes apart, so this property's bool type is what sends the
        /// flag to its own e overload.
        /// </summary>
        public bool Negseq50_1
        {
            get
            {
                return m_NegativeSequenceRelay.e(0);
            }
            set
            {
                // Example: Negseq50_1 = true calls e(0, true), whereas Neg50Pkup1 = 2f calls e(0,
                // 2f) on the same object with the same index.
                m_NegativeSequenceRelay.e(0, value);
            }
        }
        public bool Negseq50_2
        {
            get
            {
                return m_NegativeSequenceRelay.e(1);
            }
            set
            {
                m_NegativeSequenceRelay.e(1, value);
            }
        }
        public bool Negseq50_3
        {
            get
            {
                return m_NegativeSequenceRelay.e(2);
            }
            set
            {
                m_NegativeSequenceRelay.e(2, value);
            }
        }
        public bool Negseq50_4
        {
            get
            {
                return m_NegativeSequenceRelay.e(3);
            }
            set
            {
                m_NegativeSequenceRelay.e(3, value);
            }
        }
        public bool Negseq50_5
        {
            get
            {
                return m_NegativeSequenceRelay.e(4);
            }
            set
            {
                m_NegativeSequenceRelay.e(4, value);
            }
        }
        public bool Negseq50_6
        {
            get
            {
                return m_NegativeSequenceRelay.e(5);
            }
            set
            {
                m_NegativeSequenceRelay.e(5, value);
            }
        }
        /// <summary>
        /// Curve string for the 50 group at slot 0. The getter is the one-argument a(0), which
        /// returns a string, and the setter is a(0, value) with a string. The getter is told apart
        /// from the two-argument a setters by argument count, and the setters are told apart from
        /// each other only by value type.
        /// </summary>
        public string Neg50Curve1
        {
            get
            {
                return m_NegativeSequenceRelay.a(0);
            }
            set
            {
                m_NegativeSequenceRelay.a(0, value);
            }
        }
        public string Neg50Curve2
        {
            get
            {
                return m_NegativeSequenceRelay.a(1);
            }
            set
            {
                m_NegativeSequenceRelay.a(1, value);
            }
        }
        public string Neg50Curve3
        {
            get
            {
                return m_NegativeSequenceRelay.a(2);
            }
            set
            {
                m_NegativeSequenceRelay.a(2, value);
            }
        }
        public string Neg50Curve4
        {
            get
            {
                return m_NegativeSequenceRelay.a(3);
            }
            set
            {
                m_NegativeSequenceRelay.a(3, value);
            }
        }
        public string Neg50Curve5
        {
            get
            {
                return m_NegativeSequenceRelay.a(4);
            }
            set
            {
                m_NegativeSequenceRelay.a(4, value);
            }
        }
        /// <summary>
        /// Last 50 curve slot. As with the other curve properties, the string is passed on
        /// unchanged, with no trimming, null check or validation here.
        /// </summary>
        public string Neg50Curve6
        {
            get
            {
                return m_NegativeSequenceRelay.a(5);
            }
            set
            {
                m_NegativeSequenceRelay.a(5, value);
            }
        }
        /// <summary>
        /// Time dial for the 50 group, read through eqa(0) and written through d(0, value) with a
        /// float. d also carries the bool of Neg67Directional and the string of Neg67Polar at the
        /// same slot numbers, so the float type of value is what selects the float overload of d
        /// for this write.
        /// </summary>
        public float Neg50TmDial1
        {
            get
            {
                // Example: reading Neg50TmDial3 calls eqa(2), and writing 1.2f to it calls d(2,
                // 1.2f).
                return m_NegativeSequenceRelay.eqa(0);
            }
            set
            {
                m_NegativeSequenceRelay.d(0, value);
            }
        }
        public float Neg50TmDial2
        {
            get
            {
                return m_NegativeSequenceRelay.eqa(1);
            }
            set
            {
                m_NegativeSequenceRelay.d(1, value);
            }
        }
        public float Neg50TmDial3
        {
            get
            {
                return m_NegativeSequenceRelay.eqa(2);
            }
            set
            {
                m_NegativeSequenceRelay.d(2, value);
            }
        }
        public float Neg50TmDial4
        {
            get
            {
                return m_NegativeSequenceRelay.eqa(3);
            }
            set
            {
                m_NegativeSequenceRelay.d(3, value);
            }
        }
        public float Neg50TmDial5
        {
            get
            {
                return m_NegativeSequenceRelay.eqa(4);
            }
            set
            {
                m_NegativeSequenceRelay.d(4, value);
            }
        }
        public float Neg50TmDial6
        {
            get
            {
                return m_NegativeSequenceRelay.eqa(5);
            }
            set
            {
                m_NegativeSequenceRelay.d(5, value);
            }
        }
        /// <summary>
        /// Pickup for the 50 group, read through eqc(0) and written through e(0, value) with a
        /// float. Tracing a value means following eqc for reads and e for writes. The bool e at
        /// this same slot belongs to Negseq50_1.
        /// </summary>
        public float Neg50Pkup1
        {
            get
            {
                // Example: Neg50Pkup2 = 4f calls e(1, 4f), and reading Neg50Pkup2 calls eqc(1).
                return m_NegativeSequenceRelay.eqc(0);
            }
            set
            {
                m_NegativeSequenceRelay.e(0, value);
            }
        }
        public float Neg50Pkup2
        {
            get
            {
                return m_NegativeSequenceRelay.eqc(1);
            }
            set
            {
                m_NegativeSequenceRelay.e(1, value);
            }
        }
        public float Neg50Pkup3
        {
            get
            {
                return m_NegativeSequenceRelay.eqc(2);
            }
            set
            {
                m_NegativeSequenceRelay.e(2, value);
            }
        }
        public float Neg50Pkup4
        {
            get
            {
                return m_NegativeSequenceRelay.eqc(3);
            }
            set
            {
                m_NegativeSequenceRelay.e(3, value);
            }
        }
        public float Neg50Pkup5
        {
            get
            {
                return m_NegativeSequenceRelay.eqc(4);
            }
            set
            {
                m_NegativeSequenceRelay.e(4, value);
            }
        }
        /// <summary>
        /// Slot 5 pickup. eqc(5) and e(5, value) are the two ends of this property, following the
        /// same N-1 slot rule as the rest of the group.
        /// </summary>
        public float Neg50Pkup6
        {
            get
            {
                return m_NegativeSequenceRelay.eqc(5);
            }
            set
            {
                m_NegativeSequenceRelay.e(5, value);
            }
        }
        /// <summary>
        /// Direction typed as RelayDirectionEnum. epv(0) returns the enum and a(0, value) receives
        /// it, so this class does no conversion or mapping. A cast enum value outside the named
        /// members would pass through these accessors unchanged.
        /// </summary>
        public RelayDirectionEnum Neg67Direction1
        {
            get
            {
                return m_NegativeSequenceRelay.epv(0);
            }
            set
            {
                // Neg67Direction1 = dir becomes a(0, dir). The enum-typed value is what makes the
                // compiler bind this call to the a overload taking RelayDirectionEnum, rather than
                // the float, string or int forms.
                m_NegativeSequenceRelay.a(0, value);
            }
        }
        public RelayDirectionEnum Neg67Direction2
        {
            get
            {
                return m_NegativeSequenceRelay.epv(1);
            }
            set
            {
                m_NegativeSequenceRelay.a(1, value);
            }
        }
        public RelayDirectionEnum Neg67Direction3
        {
            get
            {
                return m_NegativeSequenceRelay.epv(2);
            }
            set
            {
                m_NegativeSequenceRelay.a(2, value);
            }
        }
        public RelayDirectionEnum Neg67Direction4
        {
            get
            {
                return m_NegativeSequenceRelay.epv(3);
            }
            set
            {
                m_NegativeSequenceRelay.a(3, value);
            }
        }
        public RelayDirectionEnum Neg67Direction5
        {
            get
            {
                return m_NegativeSequenceRelay.epv(4);
            }
            set
            {
                m_NegativeSequenceRelay.a(4, value);
            }
        }
        public RelayDirectionEnum Neg67Direction6
        {
            get
            {
                return m_NegativeSequenceRelay.epv(5);
            }
            set
            {
                m_NegativeSequenceRelay.a(5, value);
            }
        }
        /// <summary>
        /// Bool at slot 0, read through d(0) and written through d(0, value). At each slot in this
        /// region, d carries three value types: this bool, the float of Neg50TmDial and the string
        /// of Neg67Polar.
        /// </summary>
        public bool Neg67Directional1
        {
            get
            {
                return m_NegativeSequenceRelay.d(0);
            }
            set
            {
                m_NegativeSequenceRelay.d(0, value);
            }
        }
        public bool Neg67Directional2
        {
            get
            {
                return m_NegativeSequenceRelay.d(1);
            }
            set
            {
                m_NegativeSequenceRelay.d(1, value);
            }
        }
        public bool Neg67Directional3
        {
            get
            {
                return m_NegativeSequenceRelay.d(2);
            }
            set
            {
                m_NegativeSequenceRelay.d(2, value);
            }
        }
        public bool Neg67Directional4
        {
            get
            {
                return m_NegativeSequenceRelay.d(3);
            }
            set
            {
                m_NegativeSequenceRelay.d(3, value);
            }
        }
        public bool Neg67Directional5
        {
            get
            {
                return m_NegativeSequenceRelay.d(4);
            }
            set
            {
                m_NegativeSequenceRelay.d(4, value);
            }
        }
        public bool Neg67Directional6
        {
            get
            {
                return m_NegativeSequenceRelay.d(5);
            }
            set
            {
                m_NegativeSequenceRelay.d(5, value);
            }
        }
        /// <summary>
        /// Write-only int at slot 0. Because there is no getter, any code that reads this property
        /// fails to compile. The value goes to a(0, value), and the a overload used is the best
        /// match for an int, fixed at compile time.
        /// </summary>
        public int Neg67MaxTqAngle1
        {
            set
            {
                m_NegativeSequenceRelay.a(0, value);
            }
        }
        public int Neg67MaxTqAngle2
        {
            set
            {
                m_NegativeSequenceRelay.a(1, value);
            }
        }
        public int Neg67MaxTqAngle3
        {
            set
            {
                m_NegativeSequenceRelay.a(2, value);
            }
        }
        public int Neg67MaxTqAngle4
        {
            set
            {
                m_NegativeSequenceRelay.a(3, value);
            }
        }
        public int Neg67MaxTqAngle5
        {
            set
            {
                m_NegativeSequenceRelay.a(4, value);
            }
        }
        /// <summary>
        /// Slot 5 angle. Like the other five angle properties it has no getter, so this class gives
        /// no way to read the angle back.
        /// </summary>
        public int Neg67MaxTqAngle6
        {
            set
            {
                m_NegativeSequenceRelay.a(5, value);
            }
        }
        /// <summary>
        /// Write-only string at slot 0, passed to d(0, value). The string overload of d is selected
        /// by the value type. The same slot of d also takes the bool of Neg67Directional1 and the
        /// float of Neg50TmDial1.
        /// </summary>
        public string Neg67Polar1
        {
            set
            {
                m_NegativeSequenceRelay.d(0, value);
            }
        }
        public string Neg67Polar2
        {
            set
            {
                m_NegativeSequenceRelay.d(1, value);
            }
        }
        public string Neg67Polar3
        {
            set
            {
                m_NegativeSequenceRelay.d(2, value);
            }
        }
        public string Neg67Polar4
        {
            set
            {
                m_NegativeSequenceRelay.d(3, value);
            }
        }
        public string Neg67Polar5
        {
            set
            {
                m_NegativeSequenceRelay.d(4, value);
            }
        }
        /// <summary>
        /// Slot 5 polar string. Like the others in this group it is write-only and forwards to d
        /// with a string.
        /// </summary>
        public string Neg67Polar6
        {
            set
            {
                m_NegativeSequenceRelay.d(5, value);
            }
        }
        #endregion

        #region Neutral Members
        /// <summary>
        /// The neutral region repeats the negative-sequence layout on m_NeutralRelay, with the same
        /// member names per group and the same N-1 slot rule. It also exposes a 51 curve string
        /// through GetCurveString/SetCurveString at slot 0. That curve is separate from the 50
        /// curve, which is reached through a.
        /// </summary>
        public string Neu51Curve1
        {
            get
            {
                return m_NeutralRelay.GetCurveString(0);
            }
            set
            {
                // Neu51Curve1 = "x" becomes SetCurveString(0, "x") on m_NeutralRelay. The string
                // is handed over as is.
                m_NeutralRelay.SetCurveString(0, value);
            }
        }
        public string Neu51Curve2
        {
            get
            {
                return m_NeutralRelay.GetCurveString(1);
            }
            set
            {
                m_NeutralRelay.SetCurveString(1, value);
            }
        }
        public string Neu51Curve3
        {
            get
            {
                return m_NeutralRelay.GetCurveString(2);
            }
            set
            {
                m_NeutralRelay.SetCurveString(2, value);
            }
        }
        public string Neu51Curve4
        {
            get
            {
                return m_NeutralRelay.GetCurveString(3);
            }
            set
            {
                m_NeutralRelay.SetCurveString(3, value);
            }
        }
        public string Neu51Curve5
        {
            get
            {
                return m_NeutralRelay.GetCurveString(4);
            }
            set
            {
                m_NeutralRelay.SetCurveString(4, value);
            }
        }
        public string Neu51Curve6
        {
            get
            {
                return m_NeutralRelay.GetCurveString(5);
            }
            set
            {
                m_NeutralRelay.SetCurveString(5, value);
            }
        }
        /// <summary>
        /// Neutral TOC flags cover slots 0 to 5 through GetTOC/SetTOC, one flag per slot, with the
        /// same index in getter and setter.
        /// </summary>
        public bool NeutralTOC1
        {
            get
            {
                return m_NeutralRelay.GetTOC(0);
            }
            set
            {
                m_NeutralRelay.SetTOC(0, value);
            }
        }
        public bool NeutralTOC2
        {
            get
            {
                return m_NeutralRelay.GetTOC(1);
            }
            set
            {
                m_NeutralRelay.SetTOC(1, value);
            }
        }
        public bool NeutralTOC3
        {
            get
            {
                return m_NeutralRelay.GetTOC(2);
            }
            set
            {
                m_NeutralRelay.SetTOC(2, value);
            }
        }
        public bool NeutralTOC4
        {
            get
            {
                return m_NeutralRelay.GetTOC(3);
            }
            set
            {
                m_NeutralRelay.SetTOC(3, value);
            }
        }
        public bool NeutralTOC5
        {
            get
            {
                return m_NeutralRelay.GetTOC(4);
            }
            set
            {
                m_NeutralRelay.SetTOC(4, value);
            }
        }
        public bool NeutralTOC6
        {
            get
            {
                return m_NeutralRelay.GetTOC(5);
            }
            set
            {
                m_NeutralRelay.SetTOC(5, value);
            }
        }
        /// <summary>
        /// Neutral 51 pickup at slot 0, read by ept(0) and written by a(0, value) with a float. As
        /// in the negative-sequence region, the float type chooses this a overload among those
        /// shared with Neu50Curve, Neu67Direction and Neu67MaxTqAngle.
        /// </summary>
        public float Neu51Pkup1
        {
            get
            {
                return m_NeutralRelay.ept(0);
            }
            set
            {
                m_NeutralRelay.a(0, value);
            }
        }
        public float Neu51Pkup2
        {
            get
            {
                return m_NeutralRelay.ept(1);
            }
            set
            {
                m_NeutralRelay.a(1, value);
            }
        }
        public float Neu51Pkup3
        {
            get
            {
                return m_NeutralRelay.ept(2);
            }
            set
            {
                m_NeutralRelay.a(2, value);
            }
        }
        public float Neu51Pkup4
        {
            get
            {
                return m_NeutralRelay.ept(3);
            }
            set
            {
                m_NeutralRelay.a(3, value);
            }
        }
        public float Neu51Pkup5
        {
            get
            {
                return m_NeutralRelay.ept(4);
            }
            set
            {
                m_NeutralRelay.a(4, value);
            }
        }
        public float Neu51Pkup6
        {
            get
            {
                return m_NeutralRelay.ept(5);
            }
            set
            {
                m_NeutralRelay.a(5, value);
            }
        }
        /// <summary>
        /// Neutral 51 time dial through the matched GetTmDial/SetTmDial pair. For example,
        /// Neu51TmDial1 = 2f becomes SetTmDial(0, 2f) on m_NeutralRelay.
        /// </summary>
        public float Neu51TmDial1
        {
            get
            {
                return m_NeutralRelay.GetTmDial(0);
            }
            set
            {
                m_NeutralRelay.SetTmDial(0, value);
            }
        }
        public float Neu51TmDial2
        {
            get
            {
                return m_NeutralRelay.GetTmDial(1);
            }
            set
            {
                m_NeutralRelay.SetTmDial(1, value);
            }
        }
        public float Neu51TmDial3
        {
            get
            {
                return m_NeutralRelay.GetTmDial(2);
            }
            set
            {
                m_NeutralRelay.SetTmDial(2, value);
            }
        }
        public float Neu51TmDial4
        {
            get
            {
                return m_NeutralRelay.GetTmDial(3);
            }
            set
            {
                m_NeutralRelay.SetTmDial(3, value);
            }
        }
        public float Neu51TmDial5
        {
            get
            {
                return m_NeutralRelay.GetTmDial(4);
            }
            set
            {
                m_NeutralRelay.SetTmDial(4, value);
            }
        }
        public float Neu51TmDial6
        {
            get
            {
                return m_NeutralRelay.GetTmDial(5);
            }
            set
            {
                m_NeutralRelay.SetTmDial(5, value);
            }
        }
        /// <summary>
        /// Neutral 50 flag at slot 0, via e(0) and e(0, value). Neu50Pkup1 writes a float through e
        /// at the same slot, so these two properties share a member name and a slot and differ only
        /// in value type.
        /// </summary>
        public bool Neutral50_1
        {
            get
            {
                return m_NeutralRelay.e(0);
            }
            set
            {
                m_NeutralRelay.e(0, value);
            }
        }
        public bool Neutral50_2
        {
            get
            {
                return m_NeutralRelay.e(1);
            }
            set
            {
                m_NeutralRelay.e(1, value);
            }
        }
        public bool Neutral50_3
        {
            get
            {
                return m_NeutralRelay.e(2);
            }
            set
            {
                m_NeutralRelay.e(2, value);
            }
        }
        public bool Neutral50_4
        {
            get
            {
                return m_NeutralRelay.e(3);
            }
            set
            {
                m_NeutralRelay.e(3, value);
            }
        }
        public bool Neutral50_5
        {
            get
            {
                return m_NeutralRelay.e(4);
            }
            set
            {
                m_NeutralRelay.e(4, value);
            }
        }
        public bool Neutral50_6
        {
            get
            {
                return m_NeutralRelay.e(5);
            }
            set
            {
                m_NeutralRelay.e(5, value);
            }
        }
        /// <summary>
        /// Neutral 50 curve string. The getter is a(0) with one argument, and the setter is a(0,
        /// value) with a string. The setter is distinguished from the float, enum and int setters
        /// of a by argument type alone.
        /// </summary>
        public string Neu50Curve1
        {
            get
            {
                return m_NeutralRelay.a(0);
            }
            set
            {
                m_NeutralRelay.a(0, value);
            }
        }
        public string Neu50Curve2
        {
            get
            {
                return m_NeutralRelay.a(1);
            }
            set
            {
                m_NeutralRelay.a(1, value);
            }
        }
        public string Neu50Curve3
        {
            get
            {
                return m_NeutralRelay.a(2);
            }
            set
            {
                m_NeutralRelay.a(2, value);
            }
        }
        public string Neu50Curve4
        {
            get
            {
                return m_NeutralRelay.a(3);
            }
            set
            {
                m_NeutralRelay.a(3, value);
            }
        }
        public string Neu50Curve5
        {
            get
            {
                return m_NeutralRelay.a(4);
            }
            set
            {
                m_NeutralRelay.a(4, value);
            }
        }
        public string Neu50Curve6
        {
            get
            {
                return m_NeutralRelay.a(5);
            }
            set
            {
                m_NeutralRelay.a(5, value);
            }
        }
        /// <summary>
        /// Neutral 50 time dial, read through eqa and written through d with a float. The read and
        /// write members differ, so a search for one will not find the other.
        /// </summary>
        public float Neu50TmDial1
        {
            get
            {
                return m_NeutralRelay.eqa(0);
            }
            set
            {
                m_NeutralRelay.d(0, value);
            }
        }
        public float Neu50TmDial2
        {
            get
            {
                return m_NeutralRelay.eqa(1);
            }
            set
            {
                m_NeutralRelay.d(1, value);
            }
        }
        public float Neu50TmDial3
        {
            get
            {
                return m_NeutralRelay.eqa(2);
            }
            set
            {
                m_NeutralRelay.d(2, value);
            }
        }
        public float Neu50TmDial4
        {
            get
            {
                return m_NeutralRelay.eqa(3);
            }
            set
            {
                m_NeutralRelay.d(3, value);
            }
        }
        public float Neu50TmDial5
        {
            get
            {
                return m_NeutralRelay.eqa(4);
            }
            set
            {
                m_NeutralRelay.d(4, value);
            }
        }
        public float Neu50TmDial6
        {
            get
            {
                return m_NeutralRelay.eqa(5);
            }
            set
            {
                m_NeutralRelay.d(5, value);
            }
        }
        /// <summary>
        /// Neutral 50 pickup, read through eqc and written through e with a float. Neutral50_1 uses
        /// e at this same slot with a bool.
        /// </summary>
        public float Neu50Pkup1
        {
            get
            {
                return m_NeutralRelay.eqc(0);
            }
            set
            {
                m_NeutralRelay.e(0, value);
            }
        }
        public float Neu50Pkup2
        {
            get
            {
                return m_NeutralRelay.eqc(1);
            }
            set
            {
                m_NeutralRelay.e(1, value);
            }
        }
        public float Neu50Pkup3
        {
            get
            {
                return m_NeutralRelay.eqc(2);
            }
            set
            {
                m_NeutralRelay.e(2, value);
            }
        }
        public float Neu50Pkup4
        {
            get
            {
                return m_NeutralRelay.eqc(3);
            }
            set
            {
                m_NeutralRelay.e(3, value);
            }
        }
        public float Neu50Pkup5
        {
            get
            {
                return m_NeutralRelay.eqc(4);
            }
            set
            {
                m_NeutralRelay.e(4, value);
            }
        }
        public float Neu50Pkup6
        {
            get
            {
                return m_NeutralRelay.eqc(5);
            }
            set
            {
                m_NeutralRelay.e(5, value);
            }
        }
        /// <summary>
        /// Neutral direction passes RelayDirectionEnum straight from epv and into the enum overload
        /// of a, at slots 0 to 5 for Direction1 to Direction6.
        /// </summary>
        public RelayDirectionEnum Neu67Direction1
        {
            get
            {
                return m_NeutralRelay.epv(0);
            }
            set
            {
                m_NeutralRelay.a(0, value);
            }
        }
        public RelayDirectionEnum Neu67Direction2
        {
            get
            {
                return m_NeutralRelay.epv(1);
            }
            set
            {
                m_NeutralRelay.a(1, value);
            }
        }
        public RelayDirectionEnum Neu67Direction3
        {
            get
            {
                return m_NeutralRelay.epv(2);
            }
            set
            {
                m_NeutralRelay.a(2, value);
            }
        }
        public RelayDirectionEnum Neu67Direction4
        {
            get
            {
                return m_NeutralRelay.epv(3);
            }
            set
            {
                m_NeutralRelay.a(3, value);
            }
        }
        public RelayDirectionEnum Neu67Direction5
        {
            get
            {
                return m_NeutralRelay.epv(4);
            }
            set
            {
                m_NeutralRelay.a(4, value);
            }
        }
        public RelayDirectionEnum Neu67Direction6
        {
            get
            {
                return m_NeutralRelay.epv(5);
            }
            set
            {
                m_NeutralRelay.a(5, value);
            }
        }
        /// <summary>
        /// Neutral directional flag via d(0) and d(0, value). d at the same slot also takes the
        /// float of Neu50TmDial1 and the string of Neu67Polar1.
        /// </summary>
        public bool Neu67Directional1
        {
            get
            {
                return m_NeutralRelay.d(0);
            }
            set
            {
                m_NeutralRelay.d(0, value);
            }
        }
        public bool Neu67Directional2
        {
            get
            {
                return m_NeutralRelay.d(1);
            }
            set
            {
                m_NeutralRelay.d(1, value);
            }
        }
        public bool Neu67Directional3
        {
            get
            {
                return m_NeutralRelay.d(2);
            }
            set
            {
                m_NeutralRelay.d(2, value);
            }
        }
        public bool Neu67Directional4
        {
            get
            {
                return m_NeutralRelay.d(3);
            }
            set
            {
                m_NeutralRelay.d(3, value);
            }
        }
        public bool Neu67Directional5
        {
            get
            {
                return m_NeutralRelay.d(4);
            }
            set
            {
                m_NeutralRelay.d(4, value);
            }
        }
        public bool Neu67Directional6
        {
            get
            {
                return m_NeutralRelay.d(5);
            }
            set
            {
                m_NeutralRelay.d(5, value);
            }
        }
        /// <summary>
        /// Write-only neutral angle: a(0, value) with an int and no getter, so the angle cannot be
        /// read through this class.
        /// </summary>
        public int Neu67MaxTqAngle1
        {
            set
            {
                m_NeutralRelay.a(0, value);
            }
        }
        public int Neu67MaxTqAngle2
        {
            set
            {
                m_NeutralRelay.a(1, value);
            }
        }
        public int Neu67MaxTqAngle3
        {
            set
            {
                m_NeutralRelay.a(2, value);
            }
        }
        public int Neu67MaxTqAngle4
        {
            set
            {
                m_NeutralRelay.a(3, value);
            }
        }
        public int Neu67MaxTqAngle5
        {
            set
            {
                m_NeutralRelay.a(4, value);
            }
        }
        public int Neu67MaxTqAngle6
        {
            set
            {
                m_NeutralRelay.a(5, value);
            }
        }
        /// <summary>
        /// Write-only neutral polar string. Polar1 to Polar6 use slots 0 to 5, each calling d with
        /// a string value.
        /// </summary>
        public string Neu67Polar1
        {
            set
            {
                m_NeutralRelay.d(0, value);
            }
        }
        public string Neu67Polar2
        {
            set
            {
                m_NeutralRelay.d(1, value);
            }
        }
        public string Neu67Polar3
        {
            set
            {
                m_NeutralRelay.d(2, value);
            }
        }
        public string Neu67Polar4
        {
            set
            {
                m_NeutralRelay.d(3, value);
            }
        }
        public string Neu67Polar5
        {
            set
            {
                m_NeutralRelay.d(4, value);
            }
        }
        public string Neu67Polar6
        {
            set
            {
                m_NeutralRelay.d(5, value);
            }
        }
        #endregion

        #region Phase Members
        /// <summary>
        /// This region follows the same slot rule against m_PhaseRelay: Ph51Curve1 is slot 0. It
        /// also carries the Volt, VC, VR and VSetting groups.
        /// </summary>
        public string Ph51Curve1
        {
            // The curve travels as a string in both directions. This property neither parses nor
            // checks it before calling GetCurveString or SetCurveString.
            get
            {
                return m_PhaseRelay.GetCurveString(0);
            }
            set
            {
                m_PhaseRelay.SetCurveString(0, value);
            }
        }
        public string Ph51Curve2
        {
            get
            {
                return m_PhaseRelay.GetCurveString(1);
            }
            set
            {
                m_PhaseRelay.SetCurveString(1, value);
            }
        }
        public string Ph51Curve3
        {
            get
            {
                return m_PhaseRelay.GetCurveString(2);
            }
            set
            {
                m_PhaseRelay.SetCurveString(2, value);
            }
        }
        public string Ph51Curve4
        {
            get
            {
                return m_PhaseRelay.GetCurveString(3);
            }
            set
            {
                m_PhaseRelay.SetCurveString(3, value);
            }
        }
        public string Ph51Curve5
        {
            get
            {
                return m_PhaseRelay.GetCurveString(4);
            }
            set
            {
                m_PhaseRelay.SetCurveString(4, value);
            }
        }
        public string Ph51Curve6
        {
            get
            {
                return m_PhaseRelay.GetCurveString(5);
            }
            set
            {
                m_PhaseRelay.SetCurveString(5, value);
            }
        }
        /// <summary>
        /// Phase TOC flags, slots 0 to 5, through GetTOC/SetTOC with the same index in getter and
        /// setter.
        /// </summary>
        public bool PhaseTOC1
        {
            get
            {
                return m_PhaseRelay.GetTOC(0);
            }
            set
            {
                m_PhaseRelay.SetTOC(0, value);
            }
        }
        public bool PhaseTOC2
        {
            get
            {
                return m_PhaseRelay.GetTOC(1);
            }
            set
            {
                m_PhaseRelay.SetTOC(1, value);
            }
        }
        public bool PhaseTOC3
        {
            get
            {
                return m_PhaseRelay.GetTOC(2);
            }
            set
            {
                m_PhaseRelay.SetTOC(2, value);
            }
        }
        public bool PhaseTOC4
        {
            get
            {
                return m_PhaseRelay.GetTOC(3);
            }
            set
            {
                m_PhaseRelay.SetTOC(3, value);
            }
        }
        public bool PhaseTOC5
        {
            get
            {
                return m_PhaseRelay.GetTOC(4);
            }
            set
            {
                m_PhaseRelay.SetTOC(4, value);
            }
        }
        public bool PhaseTOC6
        {
            get
            {
                return m_PhaseRelay.GetTOC(5);
            }
            set
            {
                m_PhaseRelay.SetTOC(5, value);
            }
        }
        /// <summary>
        /// Phase 51 pickup through ept and a, in the same shape as the negative-sequence and
        /// neutral pickups. Ph51Pkup4 = 3f becomes a(3, 3f) on m_PhaseRelay, and the getter reads
        /// ept(3).
        /// </summary>
        public float Ph51Pkup1
        {
            get
            {
                return m_PhaseRelay.ept(0);
            }
            set
            {
                m_PhaseRelay.a(0, value);
            }
        }
        public float Ph51Pkup2
        {
            get
            {
                return m_PhaseRelay.ept(1);
            }
            set
            {
                m_PhaseRelay.a(1, value);
            }
        }
        public float Ph51Pkup3
        {
            get
            {
                return m_PhaseRelay.ept(2);
            }
            set
            {
                m_PhaseRelay.a(2, value);
            }
        }
        public float Ph51Pkup4
        {
            get
            {
                return m_PhaseRelay.ept(3);
            }
            set
            {
                m_PhaseRelay.a(3, value);
            }
        }
        public float Ph51Pkup5
        {
            get
            {
                return m_PhaseRelay.ept(4);
            }
            set
            {
                m_PhaseRelay.a(4, value);
            }
        }
        public float Ph51Pkup6
        {
            get
            {
                return m_PhaseRelay.ept(5);
            }
            set
            {
                m_PhaseRelay.a(5, value);
            }
        }
        /// <summary>
        /// Phase 51 time dial through the matched GetTmDial/SetTmDial pair, with the float passed
        /// unchanged.
        /// </summary>
        public float Ph51TmDial1
        {
            get
            {
                return m_PhaseRelay.GetTmDial(0);
            }
            set
            {
                m_PhaseRelay.SetTmDial(0, value);
            }
        }
        public float Ph51TmDial2
        {
            get
            {
                return m_PhaseRelay.GetTmDial(1);
            }
            set
            {
                m_PhaseRelay.SetTmDial(1, value);
            }
        }
        public float Ph51TmDial3
        {
            get
            {
                return m_PhaseRelay.GetTmDial(2);
            }
            set
            {
                m_PhaseRelay.SetTmDial(2, value);
            }
        }
        public float Ph51TmDial4
        {
            get
            {
                return m_PhaseRelay.GetTmDial(3);
            }
            set
            {
                m_PhaseRelay.SetTmDial(3, value);
            }
        }
        public float Ph51TmDial5
        {
            get
            {
                return m_PhaseRelay.GetTmDial(4);
            }
            set
            {
                m_PhaseRelay.SetTmDial(4, value);
            }
        }
        public float Ph51TmDial6
        {
            get
            {
                return m_PhaseRelay.GetTmDial(5);
            }
            set
            {
                m_PhaseRelay.SetTmDial(5, value);
            }
        }
        /// <summary>
        /// This is read through GetShow51Volt and written through SetShow51Volt.
        /// </summary>
        public bool Ph51Volt1
        {
            // The Volt, VC and VR flags at one slot are three separate calls, and this class
            // imposes no order between them. Setting Ph51Volt1 makes no call for Ph51VC1 or
            // Ph51VR1.
            get
            {
                return m_PhaseRelay.GetShow51Volt(0);
            }
            set
            {
                m_PhaseRelay.SetShow51Volt(0, value);
            }
        }
        public bool Ph51Volt2
        {
            get
            {
                return m_PhaseRelay.GetShow51Volt(1);
            }
            set
            {
                m_PhaseRelay.SetShow51Volt(1, value);
            }
        }
        public bool Ph51Volt3
        {
            get
            {
                return m_PhaseRelay.GetShow51Volt(2);
            }
            set
            {
                m_PhaseRelay.SetShow51Volt(2, value);
            }
        }
        public bool Ph51Volt4
        {
            get
            {
                return m_PhaseRelay.GetShow51Volt(3);
            }
            set
            {
                m_PhaseRelay.SetShow51Volt(3, value);
            }
        }
        public bool Ph51Volt5
        {
            get
            {
                return m_PhaseRelay.GetShow51Volt(4);
            }
            set
            {
                m_PhaseRelay.SetShow51Volt(4, value);
            }
        }
        public bool Ph51Volt6
        {
            get
            {
                return m_PhaseRelay.GetShow51Volt(5);
            }
            set
            {
                m_PhaseRelay.SetShow51Volt(5, value);
            }
        }
        /// <summary>
        /// This is read through GetShow51VC and written through SetShow51VC. Ph51VCPkup at the
        /// same slot uses SetRelay51VCPickup.
        /// </summary>
        public bool Ph51VC1
        {
            // Setting the VC flag makes no call for the VC pickup at the same slot, so the flag
            // and Ph51VCPkup are written separately by whoever sets them.
            get
            {
                return m_PhaseRelay.GetShow51VC(0);
            }
            set
            {
                m_PhaseRelay.SetShow51VC(0, value);
            }
        }
        public bool Ph51VC2
        {
            get
            {
                return m_PhaseRelay.GetShow51VC(1);
            }
            set
            {
                m_PhaseRelay.SetShow51VC(1, value);
            }
        }
        public bool Ph51VC3
        {
            get
            {
                return m_PhaseRelay.GetShow51VC(2);
            }
            set
            {
                m_PhaseRelay.SetShow51VC(2, value);
            }
        }
        public bool Ph51VC4
        {
            get
            {
                return m_PhaseRelay.GetShow51VC(3);
            }
            set
            {
                m_PhaseRelay.SetShow51VC(3, value);
            }
        }
        public bool Ph51VC5
        {
            get
            {
                return m_PhaseRelay.GetShow51VC(4);
            }
            set
            {
                m_PhaseRelay.SetShow51VC(4, value);
            }
        }
        public bool Ph51VC6
        {
            get
            {
                return m_PhaseRelay.GetShow51VC(5);
            }
            set
            {
                m_PhaseRelay.SetShow51VC(5, value);
            }
        }
        /// <summary>
        /// This is read through GetRelay51VCPickup and written through SetRelay51VCPickup.
        /// </summary>
        public float Ph51VCPkup1
        {
            // VC pickup as a float, one per slot from 0 to 5. It is forwarded without checking
            // whether the matching VC flag is set. For example, Ph51VCPkup1 = 1.5f calls
            // SetRelay51VCPickup(0, 1.5f).
            get
            {
                return m_PhaseRelay.GetRelay51VCPickup(0);
            }
            set
            {
                m_PhaseRelay.SetRelay51VCPickup(0, value);
            }
        }
        public float Ph51VCPkup2
        {
            get
            {
                return m_PhaseRelay.GetRelay51VCPickup(1);
            }
            set
            {
                m_PhaseRelay.SetRelay51VCPickup(1, value);
            }
        }
        public float Ph51VCPkup3
        {
            get
            {
                return m_PhaseRelay.GetRelay51VCPickup(2);
            }
            set
            {
                m_PhaseRelay.SetRelay51VCPickup(2, value);
            }
        }
        public float Ph51VCPkup4
        {
            get
            {
                return m_PhaseRelay.GetRelay51VCPickup(3);
            }
            set
            {
                m_PhaseRelay.SetRelay51VCPickup(3, value);
            }
        }
        public float Ph51VCPkup5
        {
            get
            {
                return m_PhaseRelay.GetRelay51VCPickup(4);
            }
            set
            {
                m_PhaseRelay.SetRelay51VCPickup(4, value);
            }
        }
        public float Ph51VCPkup6
        {
            get
            {
                return m_PhaseRelay.GetRelay51VCPickup(5);
            }
            set
            {
                m_PhaseRelay.SetRelay51VCPickup(5, value);
            }
        }
        /// <summary>
        /// VR flag for slot 0. In this class it is independent of the VR pickup and VSetting calls,
        /// and each of the three is written by its own property.
        /// </summary>
        public bool Ph51VR1
        {
            get
            {
                return m_PhaseRelay.GetShow51VR(0);
            }
            set
            {
                m_PhaseRelay.SetShow51VR(0, value);
            }
        }
        public bool Ph51VR2
        {
            get
            {
                return m_PhaseRelay.GetShow51VR(1);
            }
            set
            {
                m_PhaseRelay.SetShow51VR(1, value);
            }
        }
        public bool Ph51VR3
        {
            get
            {
                return m_PhaseRelay.GetShow51VR(2);
            }
            set
            {
                m_PhaseRelay.SetShow51VR(2, value);
            }
        }
        public bool Ph51VR4
        {
            get
            {
                return m_PhaseRelay.GetShow51VR(3);
            }
            set
            {
                m_PhaseRelay.SetShow51VR(3, value);
            }
        }
        public bool Ph51VR5
        {
            get
            {
                return m_PhaseRelay.GetShow51VR(4);
            }
            set
            {
                m_PhaseRelay.SetShow51VR(4, value);
            }
        }
        public bool Ph51VR6
        {
            get
            {
                return m_PhaseRelay.GetShow51VR(5);
            }
            set
            {
                m_PhaseRelay.SetShow51VR(5, value);
            }
        }
        /// <summary>
        /// This is read through GetRelay51VRPickup and written through SetRelay51VRPickup. For example,
        /// Ph51VRPkup1 writes slot 0. Ph51VR1 and Ph51VSetting1 use SetShow51VR and
        /// SetVRCUnitsString at the same slot.
        /// </summary>
        public float Ph51VRPkup1
        {
            // The VR pickup float goes straight through. Nothing here ties its value to the
            // VSetting string or the VR flag at the same slot.
            get
            {
                return m_PhaseRelay.GetRelay51VRPickup(0);
            }
            set
            {
                m_PhaseRelay.SetRelay51VRPickup(0, value);
            }
        }
        public float Ph51VRPkup2
        {
            get
            {
                return m_PhaseRelay.GetRelay51VRPickup(1);
            }
            set
            {
                m_PhaseRelay.SetRelay51VRPickup(1, value);
            }
        }
        public float Ph51VRPkup3
        {
            get
            {
                return m_PhaseRelay.GetRelay51VRPickup(2);
            }
            set
            {
                m_PhaseRelay.SetRelay51VRPickup(2, value);
            }
        }
        public float Ph51VRPkup4
        {
            get
            {
                return m_PhaseRelay.GetRelay51VRPickup(3);
            }
            set
            {
                m_PhaseRelay.SetRelay51VRPickup(3, value);
            }
        }
        public float Ph51VRPkup5
        {
            get
            {
                return m_PhaseRelay.GetRelay51VRPickup(4);
            }
            set
            {
                m_PhaseRelay.SetRelay51VRPickup(4, value);
            }
        }
        public float Ph51VRPkup6
        {
            get
            {
                return m_PhaseRelay.GetRelay51VRPickup(5);
            }
            set
            {
                m_PhaseRelay.SetRelay51VRPickup(5, value);
            }
        }
        /// <summary>
        /// This is read through GetVRCUnitsString and written through SetVRCUnitsString.
        /// Ph51VSetting2 maps to slot 1.
        /// </summary>
        public string Ph51VSetting1
        {
            // This group has two members, at slots 0 and 1, where the other phase groups have six.
            // Under the same N-1 rule, a third member would use slot 2.
            get
            {
                return m_PhaseRelay.GetVRCUnitsString(0);
            }
            set
            {
                m_PhaseRelay.SetVRCUnitsString(0, value);
            }
        }
        public string Ph51VSetting2
        {
            get
            {
                return m_PhaseRelay.GetVRCUnitsString(1);
            }
            set
            {
                // The string is passed unchanged to SetVRCUnitsString, and this class applies no
                // validation to it.
                m_PhaseRelay.SetVRCUnitsString(1, value);
            }
        }

        #endregion
    }
}
