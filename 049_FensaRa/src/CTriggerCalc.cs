/*
 * Ties a fixed set of plant tags to the shared calculation state and works out how much load each
 * of three triggers would need to shed. The constructor binds three trigger status tags, twelve
 * breaker meter and status pairs, and three source meter tags to fixed database IDs, and lists the
 * meter tags in arrays inherited from the base class. SetEngineCallbacks then passes the engine
 * callbacks to every one of those tags. Reset copies meter readings into the _m_CBs and _m_Sources
 * slots, and ResetCBs copies breaker status and subsystem into the same _m_CBs slots. UserCode
 * runs after that and turns the base-class totals for triggers 1, 2 and 3 into spin reserve and
 * load to shed, never below zero.
 */
using System.Linq;
using System.Windows.Forms;

namespace FensaRa
{
    /// <summary>
    /// The members used here but not declared here (_m_CBs, _m_Sources, _m_Callbacks,
    /// _m_LoadMWTags, _m_SourceMWTags and the Total functions) are inherited. This class adds only
    /// the site's tag bindings and the per-trigger arithmetic.
    /// </summary>
    public class CTriggerCalc : BaseTriggerCalc, ITriggerCalcInterface
    {
        //
        // BEWARE: Any additions or deletions have to be reflected in BOTH CtriggerCalc and CTriggerCalcData.
        //         Failure to make the corresponding changes in CTriggerCalcData will result in truly bizarre behaviour.

        private OFloat                       m_Utility_LoadToShedMW                    = new OFloat();
        /// <summary>
        /// All nine result holders are created here rather than left null. This lets Reset call
        /// Reset on each of them before UserCode has ever assigned a value.
        /// </summary>
        private OFloat                       m_Utility_SpinReserve                     = new OFloat();
        private OFloat                       m_Utility_ContingencySpinReserve          = new OFloat();

        private OFloat                       m_GenA_LoadToShedMW                       = new OFloat();
        private OFloat                       m_GenA_SpinReserve                        = new OFloat();
        private OFloat                       m_GenA_ContingencySpinReserve             = new OFloat();

        private OFloat                       m_GenB_LoadToShedMW                       = new OFloat();
        private OFloat                       m_GenB_SpinReserve                        = new OFloat();
        private OFloat                       m_GenB_ContingencySpinReserve             = new OFloat();

        // These tags are actually only copied from the first 'Init' tag
        private IntTagSupport                m_Trigger1Status;  // Comes from Trigger_InitBlk_Tags - tag 1
        private IntTagSupport                m_Trigger2Status;  // Comes from Trigger_InitBlk_Tags - tag 2
        private IntTagSupport                m_Trigger3Status;  // Comes from Trigger_InitBlk_Tags - tag 3

        // these tags come from CB_Trigger_3_Init_Tags, CB_Trigger_W_Init_Tags, and CB_Trigger_5_Init_Tags blocks
        private FloatTagSupport        m_CBLoad1;
        /// <summary>
        /// Each load tag is paired with the status tag of the same number, and both feed the same
        /// _m_CBs slot, whose index is that number minus one. For example, m_CBLoad1 and
        /// m_CBStatus1 both end up in _m_CBs[0].
        /// </summary>
        private IntTagSupport          m_CBStatus1;
        
        private FloatTagSupport        m_CBLoad2;
        private IntTagSupport          m_CBStatus2;

        private FloatTagSupport        m_CBLoad3;
        private IntTagSupport          m_CBStatus3;

        private FloatTagSupport        m_CBLoad4;
        private IntTagSupport          m_CBStatus4;

        private FloatTagSupport        m_CBLoad5;
        private IntTagSupport          m_CBStatus5;

        private FloatTagSupport        m_CBLoad6;
        private IntTagSupport          m_CBStatus6;

        private FloatTagSupport        m_CBLoad7;
        private IntTagSupport          m_CBStatus7;

        private FloatTagSupport        m_CBLoad8;
        private IntTagSupport          m_CBStatus8;

        private FloatTagSupport        m_CBLoad9;
        private IntTagSupport          m_CBStatus9;

        private FloatTagSupport        m_CBLoad10;
        private IntTagSupport          m_CBStatus10;

        private FloatTagSupport        m_CBLoad11;
        private IntTagSupport          m_CBStatus11;

        private FloatTagSupport        m_CBLoad12;
        private IntTagSupport          m_CBStatus12;

        // these tags come from the Gen_Trigger_Init_Tags block
        private FloatTagSupport        m_Source1OperMW;

        /// <summary>
        /// The three source meter tags feed _m_Sources[0], [1] and [2], in numeric order.
        /// </summary>
        private FloatTagSupport        m_Source2OperMW;

        private FloatTagSupport        m_Source3OperMW;


        // To set up the translation between numbered triggers and trigger names, we need
        // an LordelinDBID that the Scenario Editor can use to get to the tag.  In Triggering Tags
        // folder of the loadshed section of Scenario Manager, there are 3 tags:
        //
        //        Tag Name          Database ID
        //        --------          -----------
        //     1. Utility_trip      2952790017:1
        //     2. GenA_trip         2952790017:2
        //     3. GenB_trip         2952790017:3
        //
        // The code in my constructor is a a C#-safe way of saying '2952790017L:1L' and '2952790017L:2L' and '2952790017L:3L'.

        #region Constructor

        public CTriggerCalc()
        {
            // The second part of each ID (1, 2, 3) gives the same order that UserCode uses when it
            // passes 1 for Utility, 2 for GenA and 3 for GenB to the Total functions.
            m_Trigger1Status = new IntTagSupport("Utility_trip", new LordelinDBID(2952790017u, 1u), "status");
            m_Trigger2Status = new IntTagSupport("GenA_trip",    new LordelinDBID(2952790017u, 2u), "status");
            m_Trigger3Status = new IntTagSupport("GenB_trip",    new LordelinDBID(2952790017u, 3u), "status");

            // The pairing on these lines, not the tag names, decides which meter goes with which
            // breaker. Here MM4 goes with CB12 in slot 0, and MM9 goes with CB13 in slot 1. Every
            // meter tag shares one first ID part and every status tag shares another.
            m_CBLoad1 = new FloatTagSupport("MM4",        new LordelinDBID(2183266305u, 180128u), "MW");
            m_CBStatus1 = new IntTagSupport("CB12",       new LordelinDBID(2181627905u, 179904u), "status");

            m_CBLoad2 = new FloatTagSupport("MM9",        new LordelinDBID(2183266305u, 180144u), "MW");
            m_CBStatus2 = new IntTagSupport("CB13",       new LordelinDBID(2181627905u, 179936u), "status");

            m_CBLoad3 = new FloatTagSupport("MM13",       new LordelinDBID(2183266305u, 180512u), "MW");
            m_CBStatus3 = new IntTagSupport("CB10",       new LordelinDBID(2181627905u, 179840u), "status");

            m_CBLoad4 = new FloatTagSupport("MM12",       new LordelinDBID(2183266305u, 180480u), "MW");
            m_CBStatus4 = new IntTagSupport("CB11",       new LordelinDBID(2181627905u, 179872u), "status");

            m_CBLoad5 = new FloatTagSupport("MM20",       new LordelinDBID(2183266305u, 181152u), "MW");
            m_CBStatus5 = new IntTagSupport("CB14",       new LordelinDBID(2181627905u, 179968u), "status");

            m_CBLoad6 = new FloatTagSupport("MM21",       new LordelinDBID(2183266305u, 181216u), "MW");
            m_CBStatus6 = new IntTagSupport("CB15",       new LordelinDBID(2181627905u, 180000u), "status");

            m_CBLoad7 = new FloatTagSupport("MM18",       new LordelinDBID(2183266305u, 180976u), "MW");
            m_CBStatus7 = new IntTagSupport("CB17",       new LordelinDBID(2181627905u, 180064u), "status");

            m_CBLoad8 = new FloatTagSupport("MM19",       new LordelinDBID(2183266305u, 181008u), "MW");
            m_CBStatus8 = new IntTagSupport("CB16",       new LordelinDBID(2181627905u, 180032u), "status");

            m_CBLoad9 = new FloatTagSupport("MM15",       new LordelinDBID(2183266305u, 180816u), "MW");
            m_CBStatus9 = new IntTagSupport("CB5",        new LordelinDBID(2181627905u, 175440u), "status");

            m_CBLoad10 = new FloatTagSupport("MM14",       new LordelinDBID(2183266305u, 180784u), "MW");
            m_CBStatus10 = new IntTagSupport("CB8",        new LordelinDBID(2181627905u, 175632u), "status");

            m_CBLoad11 = new FloatTagSupport("MM23",       new LordelinDBID(2183266305u, 181360u), "MW");
            m_CBStatus11 = new IntTagSupport("2C-2",       new LordelinDBID(2181627905u, 159152u), "status");

            m_CBLoad12 = new FloatTagSupport("MM22",       new LordelinDBID(2183266305u, 181344u), "MW");
            m_CBStatus12 = new IntTagSupport("2C-3",       new LordelinDBID(2181627905u, 175152u), "status");

            // These tags are read only in Reset, where each one's value becomes the OperatingMW of
            // the matching _m_Sources slot.
            m_Source1OperMW = new FloatTagSupport("MM7",   new LordelinDBID(2183266305u, 150464u), "MW");

            m_Source2OperMW = new FloatTagSupport("MM10",  new LordelinDBID(2183266305u, 151120u), "MW");

            m_Source3OperMW = new FloatTagSupport("UTILMM", new LordelinDBID(2183266305u, 181536u), "MW");

            // Element k of this array must be the same tag that Reset reads into _m_CBs[k]. If the
            // order changes here but not in Reset and ResetCBs, the base class would pair a meter
            // with the wrong slot.
            _m_LoadMWTags = new FloatTagSupport[] 
                            {
                                m_CBLoad1,  m_CBLoad2,  m_CBLoad3,  m_CBLoad4,
                                m_CBLoad5,  m_CBLoad6,  m_CBLoad7,  m_CBLoad8,
                                m_CBLoad9,  m_CBLoad10, m_CBLoad11, m_CBLoad12
                            };

            // The order must match the _m_Sources indices written in Reset: Source1 goes to 0,
            // Source2 to 1 and Source3 to 2.
            _m_SourceMWTags = new FloatTagSupport[]
                            {
                                m_Source1OperMW, m_Source2OperMW, m_Source3OperMW
                            };

        }

        #endregion

        #region ISettableCalcInterface Members

        /// <summary>
        /// Every tag created in the constructor has to be listed here. A tag that is added there
        /// but not here never receives the engine callbacks.
        /// </summary>
        public override void SetEngineCallbacks(IEngineCallbacks Callbacks)
        {
            // The base call comes first, and each tag is then handed the base's _m_Callbacks field
            // instead of the Callbacks argument itself.
            base.SetEngineCallbacks(Callbacks);

            m_Trigger1Status.SetCallbacks(_m_Callbacks);
            m_Trigger2Status.SetCallbacks(_m_Callbacks);
            m_Trigger3Status.SetCallbacks(_m_Callbacks);

            m_CBLoad1.SetCallbacks(_m_Callbacks);
            m_CBStatus1.SetCallbacks(_m_Callbacks);

            m_CBLoad2.SetCallbacks(_m_Callbacks);
            m_CBStatus2.SetCallbacks(_m_Callbacks);

            m_CBLoad3.SetCallbacks(_m_Callbacks);
            m_CBStatus3.SetCallbacks(_m_Callbacks);

            m_CBLoad4.SetCallbacks(_m_Callbacks);
            m_CBStatus4.SetCallbacks(_m_Callbacks);

            m_CBLoad5.SetCallbacks(_m_Callbacks);
            m_CBStatus5.SetCallbacks(_m_Callbacks);

            m_CBLoad6.SetCallbacks(_m_Callbacks);
            m_CBStatus6.SetCallbacks(_m_Callbacks);

            m_CBLoad7.SetCallbacks(_m_Callbacks);
            m_CBStatus7.SetCallbacks(_m_Callbacks);

            m_CBLoad8.SetCallbacks(_m_Callbacks);
            m_CBStatus8.SetCallbacks(_m_Callbacks);

            m_CBLoad9.SetCallbacks(_m_Callbacks);
            m_CBStatus9.SetCallbacks(_m_Callbacks);

            m_CBLoad10.SetCallbacks(_m_Callbacks);
            m_CBStatus10.SetCallbacks(_m_Callbacks);

            m_CBLoad11.SetCallbacks(_m_Callbacks);
            m_CBStatus11.SetCallbacks(_m_Callbacks);

            m_CBLoad12.SetCallbacks(_m_Callbacks);
            m_CBStatus12.SetCallbacks(_m_Callbacks);

            m_Source1OperMW.SetCallbacks(_m_Callbacks);

            m_Source2OperMW.SetCallbacks(_m_Callbacks);

            m_Source3OperMW.SetCallbacks(_m_Callbacks);
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The setters replace the stored OFloat outright rather than updating it in place. A
        /// caller that still holds the object returned by an earlier get keeps the old object and
        /// will not see the new value.
        /// </summary>
        public OFloat Utility_LoadToShedMW
        {
            get { return m_Utility_LoadToShedMW; }
            set { m_Utility_LoadToShedMW = value; }
        }

        public OFloat Utility_SpinReserve
        {
            get { return m_Utility_SpinReserve; }
            set { m_Utility_SpinReserve = value; }
        }

        public OFloat Utility_ContingencySpinReserve
        {
            get { return m_Utility_ContingencySpinReserve; }
            set { m_Utility_ContingencySpinReserve = value; }
        }

        public OFloat GenA_LoadToShedMW
        {
            get { return m_GenA_LoadToShedMW; }
            set { m_GenA_LoadToShedMW = value; }
        }

        public OFloat GenA_SpinReserve
        {
            get { return m_GenA_SpinReserve; }
            set { m_GenA_SpinReserve = value; }
        }

        public OFloat GenA_ContingencySpinReserve
        {
            get { return m_GenA_ContingencySpinReserve; }
            set { m_GenA_ContingencySpinReserve = value; }
        }

        public OFloat GenB_LoadToShedMW
        {
            get { return m_GenB_LoadToShedMW; }
            set { m_GenB_LoadToShedMW = value; }
        }

        public OFloat GenB_SpinReserve
        {
            get { return m_GenB_SpinReserve; }
            set { m_GenB_SpinReserve = value; }
        }

        public OFloat GenB_ContingencySpinReserve
        {
            get { return m_GenB_ContingencySpinReserve; }
            set { m_GenB_ContingencySpinReserve = value; }
        }

        #endregion

        #region Public functions

        //
        // BEWARE: Any additions or deletions have to be reflected in BOTH this function and CTriggerCalcData.
        //         Failure to make the corresponding changes in CTriggerCalcData will result in truly bizarre behaviour.

        public override unsafe void Reset()
        {
            // Reset the state of the calculation object.

            m_Utility_LoadToShedMW.Reset();
            // Some of these lines go through the properties and others through the fields. Both
            // reach the same objects, because each getter returns its field unchanged.
            Utility_SpinReserve.Reset();
            Utility_ContingencySpinReserve.Reset();

            m_GenA_LoadToShedMW.Reset();
            m_GenA_SpinReserve.Reset();
            GenA_ContingencySpinReserve.Reset();

            m_GenB_LoadToShedMW.Reset();
            m_GenB_SpinReserve.Reset();
            GenB_ContingencySpinReserve.Reset();

            // In the chained assignment, the meter reading is cast to float, stored in TagLoadMW,
            // and then the same value is stored in SheddableLoadMW. Each Reset therefore starts
            // both at the current reading. For example, a reading of 2.5 on MM4 puts 2.5 in both
            // fields of slot 0.
            _m_CBs[0].SheddableLoadMW    = _m_CBs[0].TagLoadMW    = (float)m_CBLoad1.GetValue();
            _m_CBs[1].SheddableLoadMW    = _m_CBs[1].TagLoadMW    = (float)m_CBLoad2.GetValue();
            _m_CBs[2].SheddableLoadMW    = _m_CBs[2].TagLoadMW    = (float)m_CBLoad3.GetValue();
            _m_CBs[3].SheddableLoadMW    = _m_CBs[3].TagLoadMW    = (float)m_CBLoad4.GetValue();

            _m_CBs[4].SheddableLoadMW    = _m_CBs[4].TagLoadMW    = (float)m_CBLoad5.GetValue();
            _m_CBs[5].SheddableLoadMW    = _m_CBs[5].TagLoadMW    = (float)m_CBLoad6.GetValue();
            _m_CBs[6].SheddableLoadMW    = _m_CBs[6].TagLoadMW    = (float)m_CBLoad7.GetValue();
            _m_CBs[7].SheddableLoadMW    = _m_CBs[7].TagLoadMW    = (float)m_CBLoad8.GetValue();

            _m_CBs[8].SheddableLoadMW    = _m_CBs[8].TagLoadMW    = (float)m_CBLoad9.GetValue();
            _m_CBs[9].SheddableLoadMW    = _m_CBs[9].TagLoadMW    = (float)m_CBLoad10.GetValue();
            _m_CBs[10].SheddableLoadMW   = _m_CBs[10].TagLoadMW   = (float)m_CBLoad11.GetValue();
            _m_CBs[11].SheddableLoadMW   = _m_CBs[11].TagLoadMW   = (float)m_CBLoad12.GetValue();

            // Source operating MW is refreshed here along with the loads. Breaker status and
            // subsystem are left to ResetCBs.
            _m_Sources[0].OperatingMW    = (float)m_Source1OperMW.GetValue();
            _m_Sources[1].OperatingMW    = (float)m_Source2OperMW.GetValue();
            _m_Sources[2].OperatingMW    = (float)m_Source3OperMW.GetValue();
        }

        /// <summary>
        /// Refreshes only the breaker-side data of the twelve slots. Loads and sources set by Reset
        /// are not touched, so either method can be called without undoing the other.
        /// </summary>
        public unsafe override void ResetCBs()
        {
            // The status is narrowed to a byte. Under the default unchecked context, an integral
            // status above 255 keeps only its low eight bits, so 257 would be stored as 1.
            _m_CBs[0].CB_Status = (byte)m_CBStatus1.GetValue();
            // The subsystem is worked out from both tags of the pair, so the load tag and status
            // tag passed here must be the same pair that feeds this slot.
            _m_CBs[0].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad1, m_CBStatus1);

            _m_CBs[1].CB_Status = (byte)m_CBStatus2.GetValue();
            _m_CBs[1].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad2, m_CBStatus2);

            _m_CBs[2].CB_Status = (byte)m_CBStatus3.GetValue();
            _m_CBs[2].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad3, m_CBStatus3);

            _m_CBs[3].CB_Status = (byte)m_CBStatus4.GetValue();
            _m_CBs[3].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad4, m_CBStatus4);

            _m_CBs[4].CB_Status = (byte)m_CBStatus5.GetValue();
            _m_CBs[4].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad5, m_CBStatus5);

            _m_CBs[5].CB_Status = (byte)m_CBStatus6.GetValue();
            _m_CBs[5].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad6, m_CBStatus6);

            _m_CBs[6].CB_Status = (byte)m_CBStatus7.GetValue();
            _m_CBs[6].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad7, m_CBStatus7);

            _m_CBs[7].CB_Status = (byte)m_CBStatus8.GetValue();
            _m_CBs[7].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad8, m_CBStatus8);

            _m_CBs[8].CB_Status = (byte)m_CBStatus9.GetValue();
            _m_CBs[8].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad9, m_CBStatus9);

            _m_CBs[9].CB_Status = (byte)m_CBStatus10.GetValue();
            _m_CBs[9].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad10, m_CBStatus10);

            _m_CBs[10].CB_Status = (byte)m_CBStatus11.GetValue();
            _m_CBs[10].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad11, m_CBStatus11);

            _m_CBs[11].CB_Status = (byte)m_CBStatus12.GetValue();
            _m_CBs[11].Subsystem    = ETAPDataSupport.GetSubsystem(m_CBLoad12, m_CBStatus12);
        }


        /// <summary>
        /// Runs once per pass and computes the results for triggers 1, 2 and 3 in turn. Each result
        /// depends only on the base-class totals for its own trigger number. The contingency
        /// reserve holders are not assigned here.
        /// </summary>
        public override void UserCode()
        {
            // Utility_SpinReserve is recomputed here before the subtraction, so this line uses
            // the reserve from this pass.
            Utility_SpinReserve   = TotalAdjustedSpinReserve(1);
            // Worked example: available 100 MW, load 80 MW and reserve 10 MW give 100 - 80 - 10 =
            // 10 MW. With a reserve of 30 MW the result would be -10 MW, which the next test
            // clamps to 0.
            Utility_LoadToShedMW  = TotalAvailableMW(1) - TotalLoadMW(1) - Utility_SpinReserve;
            // A negative difference is clamped to zero, so the stored load to shed is never
            // negative.
            if (0 > Utility_LoadToShedMW)
            {
                Utility_LoadToShedMW = 0;
            }

            // Trigger 2 belongs to GenA and follows the same steps as the Utility block: reserve
            // first, then the difference, then the clamp at zero.
            GenA_SpinReserve      = TotalAdjustedSpinReserve(2);
            GenA_LoadToShedMW     = TotalAvailableMW(2) - TotalLoadMW(2) - GenA_SpinReserve;
            if (0 > GenA_LoadToShedMW)
            {
                GenA_LoadToShedMW = 0.0f;
            }

            // Trigger 3 belongs to GenB and follows the same steps again. Adding a fourth trigger
            // would need its own fields, properties, Reset lines and block here.
            GenB_SpinReserve      = TotalAdjustedSpinReserve(3);
            GenB_LoadToShedMW     = TotalAvailableMW(3) - TotalLoadMW(3) - GenB_SpinReserve;
            if (0 > GenB_LoadToShedMW)
            {
                GenB_LoadToShedMW = 0.0f;
            }

        }

        #endregion
    }

}
