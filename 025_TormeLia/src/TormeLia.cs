/*
 * Wraps records of several entity kinds, one class per kind, each derived from ETCommonProps. Each
 * constructor passes the entity name to the inherited InitProps, and each property then reads or
 * writes one fixed index of the inherited m_Props. Every accessor indexes m_Props directly, so it
 * relies on InitProps having set up a slot at that index. ETCSDDEVICE, ETCSDDUTYCONTACT,
 * ETCSDNODE, ETCSDSource, ETCSDWIRE and the last two ETDCBUS properties hand out and replace whole
 * RalreVik slots. ETCXFORM, ETCXMOTOR, ETCXNETWORK and the other ETDCBUS properties read and write
 * only the Val string of a slot. Slot numbers are fixed per class, so a field with the same name
 * can sit at different indexes in different classes.
 */
using System;

namespace TormeLia {
    /// <summary>
    /// Provides an interface to the CSDDEVICE entity.
    /// </summary>
    public class ETCSDDEVICE : ETCommonProps {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCSDDEVICE() {
            // Passes "CSDDEVICE" to InitProps. The accessors below use slots 0 to 67, each exactly
            // once, so this call has to leave 68 usable slots in m_Props before any property is
            // touched.
            this.InitProps("CSDDEVICE");
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCSDDEVICE()
        {
        }

        /// <summary>
        /// These accessors give out the RalreVik itself, unlike the string accessors in ETCXFORM
        /// and the classes after it. The setter puts the given RalreVik into slot 0 as it is, with
        /// no check here, rather than changing the existing one's value.
        /// </summary>
        public RalreVik BreakAmp
        {
            // Returns the slot's RalreVik rather than its Val. A caller that wants the text reads
            // Val on the result, which the ETCXFORM accessors do for their callers.
            get
            {
                return m_Props[0];
            }
            set
            {
                // Puts a different value in the slot instead of editing the current one. After
                // this, BreakAmp no longer returns the value slot 0 held before.
                m_Props[0] = value;
            }
        }
        /// <summary>
        /// The index alone picks the field, and the property name plays no part in the lookup.
        /// Renaming a property is harmless, but changing its number points it at another field of
        /// the "CSDDEVICE" layout.
        /// </summary>
        public RalreVik BreakSwitchT
        {
            get
            {
                return m_Props[1];
            }
            set
            {
                m_Props[1] = value;
            }
        }
        public RalreVik BreakVA
        {
            get
            {
                return m_Props[2];
            }
            set
            {
                m_Props[2] = value;
            }
        }
        /// <summary>
        /// Slots 3 to 7 hold the five Burden fields. Each is read and written on its own, and
        /// setting one leaves the other four unchanged, so keeping them consistent is up to the
        /// caller.
        /// </summary>
        public RalreVik BurdenAmp
        {
            get
            {
                return m_Props[3];
            }
            set
            {
                m_Props[3] = value;
            }
        }
        public RalreVik BurdenOhm
        {
            get
            {
                return m_Props[4];
            }
            set
            {
                m_Props[4] = value;
            }
        }
        public RalreVik BurdenPercentPF
        {
            get
            {
                return m_Props[5];
            }
            set
            {
                m_Props[5] = value;
            }
        }
        public RalreVik BurdenPercentTol
        {
            get
            {
                return m_Props[6];
            }
            set
            {
                m_Props[6] = value;
            }
        }
        public RalreVik BurdenW
        {
            get
            {
                return m_Props[7];
            }
            set
            {
                m_Props[7] = value;
            }
        }
        /// <summary>
        /// Slot 8 sits between the Burden group (3 to 7) and the Checker group (9 to 14).
        /// </summary>
        public RalreVik CalcModel
        {
            get
            {
                return m_Props[8];
            }
            set
            {
                m_Props[8] = value;
            }
        }
        /// <summary>
        /// Slots 9 to 14 hold the six Checker fields. Other classes use some of the same names at
        /// other indexes: CheckerRemarksPage is 14 here but 2 in both ETCSDDUTYCONTACT and
        /// ETCSDWIRE.
        /// </summary>
        public RalreVik CheckerPageContact
        {
            get
            {
                return m_Props[9];
            }
            set
            {
                m_Props[9] = value;
            }
        }
        /// <summary>
        /// The duty-cycle field is named CheckerPageDutyCycle and sits at slot 10 here.
        /// ETCSDDUTYCONTACT uses the different name CheckerDutyCyclePage at slot 0.
        /// </summary>
        public RalreVik CheckerPageDutyCycle
        {
            get
            {
                return m_Props[10];
            }
            set
            {
                m_Props[10] = value;
            }
        }
        public RalreVik CheckerPageInfo
        {
            get
            {
                return m_Props[11];
            }
            set
            {
                m_Props[11] = value;
            }
        }
        public RalreVik CheckerPageRating
        {
            get
            {
                return m_Props[12];
            }
            set
            {
                m_Props[12] = value;
            }
        }
        public RalreVik CheckerReliablePage
        {
            get
            {
                return m_Props[13];
            }
            set
            {
                m_Props[13] = value;
            }
        }
        public RalreVik CheckerRemarksPage
        {
            get
            {
                return m_Props[14];
            }
            set
            {
                m_Props[14] = value;
            }
        }
        public RalreVik Contacts
        {
            get
            {
                return m_Props[15];
            }
            set
            {
                m_Props[15] = value;
            }
        }
        /// <summary>
        /// Slot 16. This class declares its own type field, while ETCXFORM keeps a field named Type
        /// at slot 11 as a string.
        /// </summary>
        public RalreVik CSDDeviceType
        {
            get
            {
                return m_Props[16];
            }
            set
            {
                m_Props[16] = value;
            }
        }
        public RalreVik DataType
        {
            get
            {
                return m_Props[17];
            }
            set
            {
                m_Props[17] = value;
            }
        }
        /// <summary>
        /// Description is slot 18 here and returns a RalreVik. ETCXFORM and ETDCBUS also have a
        /// Description, at slots 7 and 10, but there it returns only the Val string.
        /// </summary>
        public RalreVik Description
        {
            get
            {
                return m_Props[18];
            }
            set
            {
                m_Props[18] = value;
            }
        }
        public RalreVik Duty
        {
            get
            {
                return m_Props[19];
            }
            set
            {
                m_Props[19] = value;
            }
        }
        public RalreVik DutyCycle1
        {
            get
            {
                return m_Props[20];
            }
            set
            {
                m_Props[20] = value;
            }
        }
        /// <summary>
        /// EquipmentName is slot 21. ETCSDDUTYCONTACT and ETCSDWIRE call their matching fields
        /// EquipName (slots 6 and 8), so code that copies between classes has to map by name, not
        /// by index.
        /// </summary>
        public RalreVik EquipmentName
        {
            get
            {
                return m_Props[21];
            }
            set
            {
                m_Props[21] = value;
            }
        }
        public RalreVik FailureRate
        {
            get
            {
                return m_Props[22];
            }
            set
            {
                m_Props[22] = value;
            }
        }
        /// <summary>
        /// FDRTag is an example of how indexes shift between classes: it is 23 here, 7 in
        /// ETCSDDUTYCONTACT, 9 in ETCSDWIRE and ETCXFORM, and 12 in ETDCBUS.
        /// </summary>
        public RalreVik FDRTag
        {
            get
            {
                return m_Props[23];
            }
            set
            {
                m_Props[23] = value;
            }
        }
        /// <summary>
        /// FromBus is slot 24, but its partner ToBus is slot 65. The two are not adjacent, so a
        /// loop over neighbouring slots will not pair them.
        /// </summary>
        public RalreVik FromBus
        {
            get
            {
                return m_Props[24];
            }
            set
            {
                m_Props[24] = value;
            }
        }
        /// <summary>
        /// InductAmp, InductSwitchT and InductVA (slots 25 to 27) follow the same three-name
        /// pattern as the Break fields at 0 to 2, shifted by 25. For example, BreakVA is 2 and
        /// InductVA is 27.
        /// </summary>
        public RalreVik InductAmp
        {
            get
            {
                return m_Props[25];
            }
            set
            {
                m_Props[25] = value;
            }
        }
        public RalreVik InductSwitchT
        {
            get
            {
                return m_Props[26];
            }
            set
            {
                m_Props[26] = value;
            }
        }
        public RalreVik InductVA
        {
            get
            {
                return m_Props[27];
            }
            set
            {
                m_Props[27] = value;
            }
        }
        /// <summary>
        /// Slots 28 to 33 hold the six Inrush fields. Unlike the Burden group, this group also has
        /// a Check and a Duration slot (29 and 30) between Amp and Ohm.
        /// </summary>
        public RalreVik InrushAmp
        {
            get
            {
                return m_Props[28];
            }
            set
            {
                m_Props[28] = value;
            }
        }
        public RalreVik InrushCheck
        {
            get
            {
                return m_Props[29];
            }
            set
            {
                m_Props[29] = value;
            }
        }
        public RalreVik InrushDuration
        {
            get
            {
                return m_Props[30];
            }
            set
            {
                m_Props[30] = value;
            }
        }
        public RalreVik InrushOhm
        {
            get
            {
                return m_Props[31];
            }
            set
            {
                m_Props[31] = value;
            }
        }
        public RalreVik InrushPercentPF
        {
            get
            {
                return m_Props[32];
            }
            set
            {
                m_Props[32] = value;
            }
        }
        public RalreVik InrushW
        {
            get
            {
                return m_Props[33];
            }
            set
            {
                m_Props[33] = value;
            }
        }
        /// <summary>
        /// Slots 34 to 39 hold the six Lib fields. ETCSDWIRE has only LibDataAccessed and
        /// LibDataModified, at slots 12 and 13.
        /// </summary>
        public RalreVik LibDataAccessed
        {
            get
            {
                return m_Props[34];
            }
            set
            {
                m_Props[34] = value;
            }
        }
        public RalreVik LibDataModified
        {
            get
            {
                return m_Props[35];
            }
            set
            {
                m_Props[35] = value;
            }
        }
        public RalreVik LibHeaderData
        {
            get
            {
                return m_Props[36];
            }
            set
            {
                m_Props[36] = value;
            }
        }
        public RalreVik LibRating
        {
            get
            {
                return m_Props[37];
            }
            set
            {
                m_Props[37] = value;
            }
        }
        public RalreVik LibSource
        {
            get
            {
                return m_Props[38];
            }
            set
            {
                m_Props[38] = value;
            }
        }
        public RalreVik LibType
        {
            get
            {
                return m_Props[39];
            }
            set
            {
                m_Props[39] = value;
            }
        }
        public RalreVik LoadSector
        {
            get
            {
                return m_Props[40];
            }
            set
            {
                m_Props[40] = value;
            }
        }
        /// <summary>
        /// MaxT comes before MinT, at slots 41 and 42. Reading them as a range needs both getters,
        /// and these accessors do not compare the two.
        /// </summary>
        public RalreVik MaxT
        {
            get
            {
                return m_Props[41];
            }
            set
            {
                m_Props[41] = value;
            }
        }
        public RalreVik MinT
        {
            get
            {
                return m_Props[42];
            }
            set
            {
                m_Props[42] = value;
            }
        }
        public RalreVik MTTR
        {
            get
            {
                return m_Props[43];
            }
            set
            {
                m_Props[43] = value;
            }
        }
        public RalreVik NoOfLoads
        {
            get
            {
                return m_Props[44];
            }
            set
            {
                m_Props[44] = value;
            }
        }
        /// <summary>
        /// Slots 45 to 48 pair a Btn field with a TimeDelay field, first for Off (45, 46) and then
        /// for On (47, 48).
        /// </summary>
        public RalreVik OffDelayBtn
        {
            get
            {
                return m_Props[45];
            }
            set
            {
                m_Props[45] = value;
            }
        }
        public RalreVik OffTimeDelay
        {
            get
            {
                return m_Props[46];
            }
            set
            {
                m_Props[46] = value;
            }
        }
        public RalreVik OnDelayBtn
        {
            get
            {
                return m_Props[47];
            }
            set
            {
                m_Props[47] = value;
            }
        }
        public RalreVik OnTimeDelay
        {
            get
            {
                return m_Props[48];
            }
            set
            {
                m_Props[48] = value;
            }
        }
        /// <summary>
        /// OutageRate and OutageTime (49, 50) are RalreVik here. ETDCBUS exposes fields with the
        /// same names as strings at 20 and 21.
        /// </summary>
        public RalreVik OutageRate
        {
            get
            {
                return m_Props[49];
            }
            set
            {
                m_Props[49] = value;
            }
        }
        public RalreVik OutageTime
        {
            get
            {
                return m_Props[50];
            }
            set
            {
                m_Props[50] = value;
            }
        }
        public RalreVik PermFailureRate
        {
            get
            {
                return m_Props[51];
            }
            set
            {
                m_Props[51] = value;
            }
        }
        public RalreVik Priority
        {
            get
            {
                return m_Props[52];
            }
            set
            {
                m_Props[52] = value;
            }
        }
        /// <summary>
        /// Slot 53, the last slot before the Rating group.
        /// </summary>
        public RalreVik RadioConstant
        {
            get 
            {
                return m_Props[53];
            }
            set 
            {
                m_Props[53] = value;
            }
        }
        /// <summary>
        /// Slots 54 to 61 hold the eight Rating fields: two Amp suffixes, then MaxV and MinV, then
        /// Ohm, then Vdo, Vpu and Vrate.
        /// </summary>
        public RalreVik RatingAmpL
        {
            get
            {
                return m_Props[54];
            }
            set
            {
                m_Props[54] = value;
            }
        }
        public RalreVik RatingAmpR
        {
            get
            {
                return m_Props[55];
            }
            set
            {
                m_Props[55] = value;
            }
        }
        public RalreVik RatingMaxV
        {
            get
            {
                return m_Props[56];
            }
            set
            {
                m_Props[56] = value;
            }
        }
        public RalreVik RatingMinV
        {
            get
            {
                return m_Props[57];
            }
            set
            {
                m_Props[57] = value;
            }
        }
        public RalreVik RatingOhm
        {
            get
            {
                return m_Props[58];
            }
            set
            {
                m_Props[58] = value;
            }
        }
        public RalreVik RatingVdo
        {
            get
            {
                return m_Props[59];
            }
            set
            {
                m_Props[59] = value;
            }
        }
        public RalreVik RatingVpu
        {
            get
            {
                return m_Props[60];
            }
            set
            {
                m_Props[60] = value;
            }
        }
        public RalreVik RatingVrate
        {
            get
            {
                return m_Props[61];
            }
            set
            {
                m_Props[61] = value;
            }
        }
        public RalreVik ReplaceTime
        {
            get
            {
                return m_Props[62];
            }
            set
            {
                m_Props[62] = value;
            }
        }
        public RalreVik SpareAvail
        {
            get
            {
                return m_Props[63];
            }
            set
            {
                m_Props[63] = value;
            }
        }
        public RalreVik SwitchTime
        {
            get
            {
                return m_Props[64];
            }
            set
            {
                m_Props[64] = value;
            }
        }
        /// <summary>
        /// ToBus at slot 65 is far from FromBus at 24, because the two are placed in alphabetical
        /// order.
        /// </summary>
        public RalreVik ToBus
        {
            get
            {
                return m_Props[65];
            }
            set
            {
                m_Props[65] = value;
            }
        }
        public RalreVik UnitLength
        {
            get
            {
                return m_Props[66];
            }
            set
            {
                m_Props[66] = value;
            }
        }
        /// <summary>
        /// CSDGroup is the highest slot in this class, 67. The same name is slot 10 in
        /// ETCSDDUTYCONTACT, 0 in ETCSDNODE and ETCSDSource, 21 in ETCSDWIRE, and 27 in ETDCBUS.
        /// </summary>
        public RalreVik CSDGroup
        {
            get
            {
                return m_Props[67];
            }
            set
            {
                m_Props[67] = value;
            }
        }
    }

    /// <summary>
    /// Wraps one CSDDUTYCONTACT record. Every accessor hands out, or replaces, the RalreVik in one
    /// fixed slot of m_Props.
    /// </summary>
    public class ETCSDDUTYCONTACT : ETCommonProps
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCSDDUTYCONTACT()
        {
            // Passes "CSDDUTYCONTACT" to InitProps. The accessors below use slots 0 to 10, so 11
            // slots must be available.
            InitProps("CSDDUTYCONTACT");
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCSDDUTYCONTACT()
        {
        }

        /// <summary>
        /// The three Checker fields come first here (0 to 2). In ETCSDDEVICE they sit in the middle
        /// (9 to 14).
        /// </summary>
        public RalreVik CheckerDutyCyclePage
        {
            get
            {
                return m_Props[0];
            }
            set
            {
                m_Props[0] = value;
            }
        }
        public RalreVik CheckerPageInfo
        {
            get
            {
                return m_Props[1];
            }
            set
            {
                m_Props[1] = value;
            }
        }
        public RalreVik CheckerRemarksPage
        {
            get
            {
                return m_Props[2];
            }
            set
            {
                m_Props[2] = value;
            }
        }
        /// <summary>
        /// Normal (3) and OperatedTime (4) are this class's own fields. They share no name with the
        /// other classes in this namespace.
        /// </summary>
        public RalreVik Normal
        {
            get
            {
                return m_Props[3];
            }
            set
            {
                m_Props[3] = value;
            }
        }
        public RalreVik OperatedTime
        {
            get
            {
                return m_Props[4];
            }
            set
            {
                m_Props[4] = value;
            }
        }
        /// <summary>
        /// EquipDesc and EquipName sit at 5 and 6. They correspond by name to Description (18) and
        /// EquipmentName (21) in ETCSDDEVICE, not by index.
        /// </summary>
        public RalreVik EquipDesc
        {
            get
            {
                return m_Props[5];
            }
            set
            {
                m_Props[5] = value;
            }
        }
        public RalreVik EquipName
        {
            get
            {
                return m_Props[6];
            }
            set
            {
                m_Props[6] = value;
            }
        }
        public RalreVik FDRTag
        {
            get
            {
                return m_Props[7];
            }
            set
            {
                m_Props[7] = value;
            }
        }
        /// <summary>
        /// FromElement and ToElement are adjacent (8, 9), unlike FromBus and ToBus in ETCSDDEVICE.
        /// </summary>
        public RalreVik FromElement
        {
            get
            {
                return m_Props[8];
            }
            set
            {
                m_Props[8] = value;
            }
        }
        public RalreVik ToElement
        {
            get
            {
                return m_Props[9];
            }
            set
            {
                m_Props[9] = value;
            }
        }
        /// <summary>
        /// CSDGroup is the last slot in this class, 10.
        /// </summary>
        public RalreVik CSDGroup
        {
            get
            {
                return m_Props[10];
            }
            set
            {
                m_Props[10] = value;
            }
        }
    }

    /// <summary>
    /// Wraps one record made with the entity name "CSDNODE". Its seven RalreVik slots hold CSDGroup
    /// at 0, then a GID, IID and Pin for the From side (1 to 3) and again for the To side (4 to 6).
    /// </summary>
    public class ETCSDNODE : ETCommonProps
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCSDNODE()
        {
            // Passes "CSDNODE" to InitProps. The accessors below use slots 0 to 6.
            InitProps("CSDNODE");
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCSDNODE()
        {
        }

        /// <summary>
        /// CSDGroup is slot 0 here, as in ETCSDSource, while most other classes put it at or near
        /// their highest index.
        /// </summary>
        public RalreVik CSDGroup
        {
            get
            {
                return m_Props[0];
            }
            set
            {
                m_Props[0] = value;
            }
        }
        /// <summary>
        /// Each From field sits 3 below its To counterpart: FromGID 1 and ToGID 4, FromIID 2 and
        /// ToIID 5, FromPin 3 and ToPin 6.
        /// </summary>
        public RalreVik FromGID
        {
            get
            {
                return m_Props[1];
            }
            set
            {
                m_Props[1] = value;
            }
        }
        public RalreVik FromIID
        {
            get
            {
                return m_Props[2];
            }
            set
            {
                m_Props[2] = value;
            }
        }
        public RalreVik FromPin
        {
            get
            {
                return m_Props[3];
            }
            set
            {
                m_Props[3] = value;
            }
        }
        public RalreVik ToGID
        {
            get
            {
                return m_Props[4];
            }
            set
            {
                m_Props[4] = value;
            }
        }
        /// <summary>
        /// Slot 5, the IID of the To side. As with every setter here, assigning it does not change
        /// ToGID or ToPin.
        /// </summary>
        public RalreVik ToIID
        {
            get
            {
                return m_Props[5];
            }
            set
            {
                m_Props[5] = value;
            }
        }
        public RalreVik ToPin
        {
            get
            {
                return m_Props[6];
            }
            set
            {
                m_Props[6] = value;
            }
        }
    }

    /// <summary>
    /// Wraps one record made with the entity name "CSDSOURCE". A group and a parent GID and IID are
    /// followed by two To connections. The To fields are grouped by kind, not by connection.
    /// </summary>
    public class ETCSDSource : ETCommonProps
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCSDSource()
        {
            // Passes "CSDSOURCE" to InitProps. The accessors below use slots 0 to 8.
            InitProps("CSDSOURCE");
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCSDSource()
        {
        }

        public RalreVik CSDGroup
        {
            get
            {
                return m_Props[0];
            }
            set
            {
                m_Props[0] = value;
            }
        }
        /// <summary>
        /// The parent is identified by a GID and an IID (1, 2) only, with no Pin slot. ETCSDNODE
        /// gives each side a Pin as well.
        /// </summary>
        public RalreVik ParentGID
        {
            get
            {
                return m_Props[1];
            }
            set
            {
                m_Props[1] = value;
            }
        }
        public RalreVik ParentIID
        {
            get
            {
                return m_Props[2];
            }
            set
            {
                m_Props[2] = value;
            }
        }
        /// <summary>
        /// Connection 0 uses slots 3, 5 and 7 (ToGID0, ToIID0, ToPin0), and connection 1 uses 4, 6
        /// and 8. Moving one connection means touching three slots two apart, not three adjacent
        /// ones.
        /// </summary>
        public RalreVik ToGID0
        {
            get
            {
                return m_Props[3];
            }
            set
            {
                m_Props[3] = value;
            }
        }
        public RalreVik ToGID1
        {
            get
            {
                return m_Props[4];
            }
            set
            {
                m_Props[4] = value;
            }
        }
        public RalreVik ToIID0
        {
            get
            {
                return m_Props[5];
            }
            set
            {
                m_Props[5] = value;
            }
        }
        public RalreVik ToIID1
        {
            get
            {
                return m_Props[6];
            }
            set
            {
                m_Props[6] = value;
            }
        }
        /// <summary>
        /// ToPin0 is slot 7, the pin of connection 0, which pairs with ToGID0 at 3 and ToIID0 at 5.
        /// </summary>
        public RalreVik ToPin0
        {
            get
            {
                return m_Props[7];
            }
            set
            {
                m_Props[7] = value;
            }
        }
        public RalreVik ToPin1
        {
            get
            {
                return m_Props[8];
            }
            set
            {
                m_Props[8] = value;
            }
        }
    }

    /// <summary>
    /// Wraps one CSDWIRE record. Every accessor hands out, or replaces, the RalreVik in one fixed
    /// slot.
    /// </summary>
    public class ETCSDWIRE : ETCommonProps
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCSDWIRE()
        {
            // Passes "CSDWIRE" to InitProps. The accessors below use slots 0 to 24, so 25 slots
            // are needed.
            InitProps("CSDWIRE");
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCSDWIRE()
        {
        }

        /// <summary>
        /// Slots 0 to 2 hold the Checker fields. Only CheckerRemarksPage shares its name with
        /// ETCSDDEVICE and ETCSDDUTYCONTACT, where it is slot 14 and slot 2.
        /// </summary>
        public RalreVik CheckerImped
        {
            get
            {
                return m_Props[0];
            }
            set
            {
                m_Props[0] = value;
            }
        }
        public RalreVik CheckerInfo
        {
            get
            {
                return m_Props[1];
            }
            set
            {
                m_Props[1] = value;
            }
        }
        public RalreVik CheckerRemarksPage
        {
            get
            {
                return m_Props[2];
            }
            set
            {
                m_Props[2] = value;
            }
        }
        /// <summary>
        /// Slot 3 starts the fields that follow the Checker group, in alphabetical order up to
        /// XPosValue at 20.
        /// </summary>
        public RalreVik BaseTemp
        {
            get
            {
                return m_Props[3];
            }
            set
            {
                m_Props[3] = value;
            }
        }
        public RalreVik CableAccess
        {
            get
            {
                return m_Props[4];
            }
            set
            {
                m_Props[4] = value;
            }
        }
        /// <summary>
        /// A length is split into a unit (5) and a value (11). Reading a usable length needs both
        /// getters, since neither slot carries the other.
        /// </summary>
        public RalreVik CableLengthUnit
        {
            get
            {
                return m_Props[5];
            }
            set
            {
                m_Props[5] = value;
            }
        }
        public RalreVik CabSize
        {
            get
            {
                return m_Props[6];
            }
            set
            {
                m_Props[6] = value;
            }
        }
        public RalreVik EquipDesc
        {
            get
            {
                return m_Props[7];
            }
            set
            {
                m_Props[7] = value;
            }
        }
        public RalreVik EquipName
        {
            get
            {
                return m_Props[8];
            }
            set
            {
                m_Props[8] = value;
            }
        }
        public RalreVik FDRTag
        {
            get
            {
                return m_Props[9];
            }
            set
            {
                m_Props[9] = value;
            }
        }
        /// <summary>
        /// ImpedanceUnits (10) is separate from the per-length pair OhmsPerLengthUnit and
        /// OhmsPerLengthValue (16, 17). Each setter changes only its own slot.
        /// </summary>
        public RalreVik ImpedanceUnits
        {
            get
            {
                return m_Props[10];
            }
            set
            {
                m_Props[10] = value;
            }
        }
        public RalreVik LengthValue
        {
            get
            {
                return m_Props[11];
            }
            set
            {
                m_Props[11] = value;
            }
        }
        public RalreVik LibDataAccessed
        {
            get
            {
                return m_Props[12];
            }
            set
            {
                m_Props[12] = value;
            }
        }
        public RalreVik LibDataModified
        {
            get
            {
                return m_Props[13];
            }
            set
            {
                m_Props[13] = value;
            }
        }
        /// <summary>
        /// MaxTempValue comes before MinTempValue (14, 15). As in ETCSDDEVICE, these accessors do
        /// not check how the two relate.
        /// </summary>
        public RalreVik MaxTempValue
        {
            get
            {
                return m_Props[14];
            }
            set
            {
                m_Props[14] = value;
            }
        }
        public RalreVik MinTempValue
        {
            get
            {
                return m_Props[15];
            }
            set
            {
                m_Props[15] = value;
            }
        }
        public RalreVik OhmsPerLengthUnit
        {
            get
            {
                return m_Props[16];
            }
            set
            {
                m_Props[16] = value;
            }
        }
        public RalreVik OhmsPerLengthValue
        {
            get
            {
                return m_Props[17];
            }
            set
            {
                m_Props[17] = value;
            }
        }
        /// <summary>
        /// RPosValue (18) and XPosValue (20) have Tolerance (19) between them, because the fields
        /// are placed alphabetically and not grouped by meaning.
        /// </summary>
        public RalreVik RPosValue
        {
            get
            {
                return m_Props[18];
            }
            set
            {
                m_Props[18] = value;
            }
        }
        public RalreVik Tolerance
        {
            get
            {
                return m_Props[19];
            }
            set
            {
                m_Props[19] = value;
            }
        }
        public RalreVik XPosValue
        {
            get
            {
                return m_Props[20];
            }
            set
            {
                m_Props[20] = value;
            }
        }
        /// <summary>
        /// CSDGroup is slot 21 here. Three more fields, 22 to 24, follow it, while in ETCSDDEVICE
        /// and ETCSDDUTYCONTACT it is the last slot.
        /// </summary>
        public RalreVik CSDGroup
        {
            get
            {
                return m_Props[21];
            }
            set
            {
                m_Props[21] = value;
            }
        }
        /// <summary>
        /// ControlCableGID and ControlCableIID (22, 23) identify another record by a GID and IID
        /// pair, as the ETCSDNODE and ETCSDSource fields do, with no Pin.
        /// </summary>
        public RalreVik ControlCableGID
        {
            get
            {
                return m_Props[22];
            }
            set
            {
                m_Props[22] = value;
            }
        }
        public RalreVik ControlCableIID
        {
            get
            {
                return m_Props[23];
            }
            set
            {
                m_Props[23] = value;
            }
        }
        /// <summary>
        /// NoOfWires is the highest slot in this class, 24.
        /// </summary>
        public RalreVik NoOfWires
        {
            get
            {
                return m_Props[24];
            }
            set
            {
                m_Props[24] = value;
            }
        }
    }

    /// <summary>
    /// Provides an interface to the CXFORM entity.
    /// </summary>
    public class ETCXFORM : ETCommonProps {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCXFORM() {
            // Passes "CXFORM" to InitProps. The accessors below use slots 0 to 14, and all of them
            // go through Val.
            this.InitProps("CXFORM");
        }

        /// <summary>
        /// String style: the getter reads Val of the RalreVik at the slot, and the setter assigns
        /// to that Val. The slot is never given a new RalreVik, so text set here is seen by
        /// anything reading the same slot's Val.
        /// </summary>
        public String CheckerPageInfo {
            get {
                // Callers get only the text. This class offers no way to read or replace the
                // RalreVik in a slot.
                return m_Props[0].Val;
            }
            set {
                // These accessors add no parsing or checking of their own. An empty string or any
                // other text is handed to Val exactly as given.
                m_Props[0].Val = value;
            }
        }
        public String CheckerRemarksPage {
            get {
                return m_Props[1].Val;
            }
            set {
                m_Props[1].Val = value;
            }
        }
        /// <summary>
        /// FromBus is slot 2 and ToBus is slot 6 here. The same names are slots 24 and 65 in
        /// ETCSDDEVICE.
        /// </summary>
        public String FromBus {
            get {
                return m_Props[2].Val;
            }
            set {
                m_Props[2].Val = value;
            }
        }
        /// <summary>
        /// Prim (3) and Sec (5) have RCSCCurrent (4) between them, so they are not adjacent.
        /// </summary>
        public String Prim {
            get {
                return m_Props[3].Val;
            }
            set {
                m_Props[3].Val = value;
            }
        }
        public String RCSCCurrent {
            get {
                return m_Props[4].Val;
            }
            set {
                m_Props[4].Val = value;
            }
        }
        public String Sec {
            get {
                return m_Props[5].Val;
            }
            set {
                m_Props[5].Val = value;
            }
        }
        public String ToBus {
            get {
                return m_Props[6].Val;
            }
            set {
                m_Props[6].Val = value;
            }
        }
        public String Description {
            get {
                return m_Props[7].Val;
            }
            set {
                m_Props[7].Val = value;
            }
        }
        public String EquipmentName {
            get {
                return m_Props[8].Val;
            }
            set {
                m_Props[8].Val = value;
            }
        }
        public String FDRTag {
            get {
                return m_Props[9].Val;
            }
            set {
                m_Props[9].Val = value;
            }
        }
        /// <summary>
        /// Standard and Type (10, 11) are plain strings. Code that needs them as numbers or choices
        /// has to convert them itself.
        /// </summary>
        public String Standard {
            get {
                return m_Props[10].Val;
            }
            set {
                m_Props[10].Val = value;
            }
        }
        public String Type {
            get {
                return m_Props[11].Val;
            }
            set {
                m_Props[11].Val = value;
            }
        }
        /// <summary>
        /// Slots 12 to 14 hold three Burden strings. ETCSDDEVICE holds its five Burden fields as
        /// RalreVik at 3 to 7, with no shared indexes.
        /// </summary>
        public String Burden {
            get {
                return m_Props[12].Val;
            }
            set {
                m_Props[12].Val = value;
            }
        }
        public String BurdenDesignation {
            get {
                return m_Props[13].Val;
            }
            set {
                m_Props[13].Val = value;
            }
        }
        public String BurdenUnit {
            get {
                return m_Props[14].Val;
            }
            set {
                m_Props[14].Val = value;
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCXFORM() { }
    }
    /// <summary>
    /// Provides an interface to the CXMOTOR entity.
    /// </summary>
    public class ETCXMOTOR : ETCommonProps {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCXMOTOR() {
            // Passes "CXMOTOR" to InitProps. The accessors below use slots 0 to 3.
            this.InitProps("CXMOTOR");
        }

        /// <summary>
        /// Slot 0. Like the other CXMOTOR fields, it is read and written as text through Val.
        /// </summary>
        public String DC {
            get {
                return m_Props[0].Val;
            }
            set {
                m_Props[0].Val = value;
            }
        }
        /// <summary>
        /// Checker is slot 1 here but slot 0 in ETCXNETWORK, so the index cannot be shared between
        /// the two classes.
        /// </summary>
        public String Checker {
            get {
                return m_Props[1].Val;
            }
            set {
                m_Props[1].Val = value;
            }
        }
        /// <summary>
        /// Name (2) and Phase (3) are the last two slots. In ETCXNETWORK, Name is slot 1.
        /// </summary>
        public String Name {
            get {
                return m_Props[2].Val;
            }
            set {
                m_Props[2].Val = value;
            }
        }
        public String Phase {
            get {
                return m_Props[3].Val;
            }
            set {
                m_Props[3].Val = value;
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCXMOTOR() { }
    }
    /// <summary>
    /// Provides an interface to the CXNETWORK entity.
    /// </summary>
    public class ETCXNETWORK : ETCommonProps {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETCXNETWORK() {
            // Passes "CXNETWORK" to InitProps. Only slots 0 and 1 are used.
            this.InitProps("CXNETWORK");
        }

        /// <summary>
        /// Slot 0. ETCXMOTOR has a field with the same name at slot 1.
        /// </summary>
        public String Checker {
            get {
                return m_Props[0].Val;
            }
            set {
                m_Props[0].Val = value;
            }
        }
        /// <summary>
        /// Slot 1, the last of the two slots this class reads.
        /// </summary>
        public String Name {
            get {
                return m_Props[1].Val;
            }
            set {
                m_Props[1].Val = value;
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETCXNETWORK() { }
    }
    /// <summary>
    /// Provides an interface to the DCBUS entity.
    /// </summary>
    public class ETDCBUS : ETCommonProps {
        /// <summary>
        /// Constructor
        /// </summary>
        public ETDCBUS() {
            // 29 slots, 0 to 28, for "DCBUS". Slots 0 to 26 are strings read through Val, and the
            // last two are RalreVik (see CSDGroup).
            this.InitProps("DCBUS");
        }

        /// <summary>
        /// Len (0) and Node (1) come before the Checker fields, which start at 2 here rather than
        /// at 0 as in ETCXFORM.
        /// </summary>
        public String Len {
            get {
                return m_Props[0].Val;
            }
            set {
                m_Props[0].Val = value;
            }
        }
        public String Node {
            get {
                return m_Props[1].Val;
            }
            set {
                m_Props[1].Val = value;
            }
        }
        public String CheckerPageInfo {
            get {
                return m_Props[2].Val;
            }
            set {
                m_Props[2].Val = value;
            }
        }
        public String CheckerPageLoading {
            get {
                return m_Props[3].Val;
            }
            set {
                m_Props[3].Val = value;
            }
        }
        public String CheckerPageReliable {
            get {
                return m_Props[4].Val;
            }
            set {
                m_Props[4].Val = value;
            }
        }
        /// <summary>
        /// The name keeps its underscores. The slot is 5, right after CheckerPageReliable at 4.
        /// </summary>
        public String Checker_Page_Remarks {
            get {
                return m_Props[5].Val;
            }
            set {
                m_Props[5].Val = value;
            }
        }
        /// <summary>
        /// InitialVPercent is stored and returned as text. Any percent handling is left to the
        /// caller.
        /// </summary>
        public String InitialVPercent {
            get {
                return m_Props[6].Val;
            }
            set {
                m_Props[6].Val = value;
            }
        }
        /// <summary>
        /// MaxLoadFactor (7) comes before MinLoadFactor (8), and the two strings are set
        /// independently.
        /// </summary>
        public String MaxLoadFactor {
            get {
                return m_Props[7].Val;
            }
            set {
                m_Props[7].Val = value;
            }
        }
        public String MinLoadFactor {
            get {
                return m_Props[8].Val;
            }
            set {
                m_Props[8].Val = value;
            }
        }
        /// <summary>
        /// NominalV is slot 9, right before Description at 10.
        /// </summary>
        public String NominalV {
            get {
                return m_Props[9].Val;
            }
            set {
                m_Props[9].Val = value;
            }
        }
        public String Description {
            get {
                return m_Props[10].Val;
            }
            set {
                m_Props[10].Val = value;
            }
        }
        public String EquipmentName {
            get {
                return m_Props[11].Val;
            }
            set {
                m_Props[11].Val = value;
            }
        }
        /// <summary>
        /// FDRTag is slot 12 here, compared with 23 in ETCSDDEVICE and 9 in ETCXFORM.
        /// </summary>
        public String FDRTag {
            get {
                return m_Props[12].Val;
            }
            set {
                m_Props[12].Val = value;
            }
        }
        /// <summary>
        /// Slots 13 to 25 reuse many ETCSDDEVICE names as strings. For example, FailureRate is 22
        /// there but 13 here, and MTTR is 43 there but 18 here.
        /// </summary>
        public String FailureRate {
            get {
                return m_Props[13].Val;
            }
            set {
                m_Props[13].Val = value;
            }
        }
        public String LibRating {
            get {
                return m_Props[14].Val;
            }
            set {
                m_Props[14].Val = value;
            }
        }
        public String LibSource {
            get {
                return m_Props[15].Val;
            }
            set {
                m_Props[15].Val = value;
            }
        }
        public String LibType {
            get {
                return m_Props[16].Val;
            }
            set {
                m_Props[16].Val = value;
            }
        }
        public String LoadSector {
            get {
                return m_Props[17].Val;
            }
            set {
                m_Props[17].Val = value;
            }
        }
        public String MTTR {
            get {
                return m_Props[18].Val;
            }
            set {
                m_Props[18].Val = value;
            }
        }
        /// <summary>
        /// NoOfLoads is slot 19 and returns a string, while in ETCSDDEVICE it is slot 44 and
        /// returns a RalreVik.
        /// </summary>
        public String NoOfLoads {
            get {
                return m_Props[19].Val;
            }
            set {
                m_Props[19].Val = value;
            }
        }
        public String OutageRate {
            get {
                return m_Props[20].Val;
            }
            set {
                m_Props[20].Val = value;
            }
        }
        public String OutageTime {
            get {
                return m_Props[21].Val;
            }
            set {
                m_Props[21].Val = value;
            }
        }
        public String PermFailureRate {
            get {
                return m_Props[22].Val;
            }
            set {
                m_Props[22].Val = value;
            }
        }
        public String ReplaceTime {
            get {
                return m_Props[23].Val;
            }
            set {
                m_Props[23].Val = value;
            }
        }
        public String SpareAvail {
            get {
                return m_Props[24].Val;
            }
            set {
                m_Props[24].Val = value;
            }
        }
        public String SwitchTime {
            get {
                return m_Props[25].Val;
            }
            set {
                m_Props[25].Val = value;
            }
        }
        /// <summary>
        /// UnitLength is slot 26, the last slot read through Val. Slots 27 and 28 below return the
        /// RalreVik itself.
        /// </summary>
        public String UnitLength {
            get {
                return m_Props[26].Val;
            }
            set {
                m_Props[26].Val = value;
            }
        }
        /// <summary>
        /// CSDGroup and Polarity hand out the whole RalreVik in slots 27 and 28, unlike the
        /// accessors for slots 0 to 26, which go through Val. Assigning here replaces what the slot
        /// holds. Assigning a string to one of the accessors above changes only Val and leaves the
        /// slot in place.
        /// </summary>
        public RalreVik CSDGroup {
            // Returns the RalreVik at slot 27, not its text. Callers read Val on the result
            // themselves.
            get {
                return m_Props[27];
            }
            set {
                // Replaces what slot 27 holds. This is the only way, besides Polarity, to change
                // the object in a slot of this class.
                m_Props[27] = value;
            }
        }
        /// <summary>
        /// Polarity is slot 28, the highest index any ETDCBUS accessor uses.
        /// </summary>
        public RalreVik Polarity {
           get {
               return m_Props[28];
           }
           set {
               m_Props[28] = value;
           }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~ETDCBUS() { }
    }
}
