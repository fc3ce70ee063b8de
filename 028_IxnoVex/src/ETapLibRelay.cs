/*
 * Turns the settings ranges that relay library objects report into per-level records that the rest
 * of the program can read. Assigning a non-null Ocr rebuilds RelayOCLevels with one OCLevels entry
 * per level, up to the larger of the time and instantaneous level counts. Each entry is filled by
 * five readers: phase, ground, neutral, negative-sequence and sequence ground. Assigning a
 * non-null Olr rebuilds RelayOLLevels as a single entry, filled by the overload ground, thermal
 * and instantaneous readers. Every reader copies a range, a type and, for discrete settings, the
 * allowed values, keeping only library entries whose assignment code belongs to its group. The
 * nested LVCB types hold the same kind of pickup and band data for low-voltage breaker trip units,
 * taken from one of four trip-device objects chosen by TripDevType.
 */
namespace IxnoVex
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DraleLix;

    /// <summary>
    /// Marked for runtime serialization, which takes in every field of the record, the library
    /// objects held in _OC and _OL included.
    /// </summary>
    [Serializable]
    public class ETapLibRelay
    {
        /// <summary>
        /// Per-level overcurrent records, indexed from 0 upward. SetOCLevel replaces the whole list
        /// each time a non-null Ocr is assigned.
        /// </summary>
        private List<OCLevels> _OCLevels;
        /// <summary>
        /// Overload records. SetOLLevel always stores a list with exactly one entry here.
        /// </summary>
        private List<OCLevels> _OLRelay;
        public string Mfr;
        public string Model;
        public string TabType;
        /// <summary>
        /// The constructor does not set Function, so it stays null until a caller assigns a list.
        /// </summary>
        public List<string> Function;
        /// <summary>
        /// Overcurrent source object. Both level counts and all five OC readers read from it, so it
        /// must be non-null whenever they run.
        /// </summary>
        private CManagedLibAccOCR _OC;
        /// <summary>
        /// Overload source object, read by GetOLThermal, GetOLInstns and GetOLGround.
        /// </summary>
        private CManagedLibAccOLR _OL;

        /// <summary>
        /// The setter stores the given list reference as is; nothing is rebuilt or checked against
        /// Olr.
        /// </summary>
        public List<OCLevels> RelayOLLevels {
            get { return _OLRelay; }
            set { _OLRelay = value; }
        }

        /// <summary>
        /// Assigning here replaces the per-level list directly and skips SetOCLevel, so the list no
        /// longer has to agree with Ocr.
        /// </summary>
        public List<OCLevels> RelayOCLevels {
            get { return _OCLevels; }
            set { _OCLevels = value; }
        }

        /// <summary>
        /// Number of levels built is the larger of the two counts. With TOCLevels 2 and IOCLevels
        /// 3, three entries are built: indices 0 and 1 carry both parts, and index 2 carries only
        /// the instantaneous part, because 2 &lt; 2 fails the time test.
        /// </summary>
        public short OCLevelNo {

            get {
                return Math.Max(this.TOCLevelNo, this.IOCLevelNo);
            }
        }
        public short TOCLevelNo {

            get {
                // Read from the library object and converted to short on every access; nothing is
                // cached, so a changed count shows up at once.
                return (short)this._OC.TOCLevels;
            }
        }

        public short IOCLevelNo {

            get {
                return (short)this._OC.IOCLevels;
            }
        }

        public CManagedLibAccOCR Ocr {
            get { return _OC; }
            // A non-null value rebuilds RelayOCLevels from it at once. Assigning null stores null
            // and leaves the previous lists in place, and the level-count properties then have no
            // object to read.
            set {
                _OC = value;
                if (value != null)
                {
                    this.SetOCLevel();
                }
            }
        }

        public CManagedLibAccOLR Olr {
            get { return _OL; }
            // A non-null value rebuilds RelayOLLevels from it at once. Null is stored without
            // touching the existing list.
            set {
                _OL = value;
                if (value != null)
                {
                    this.SetOLLevel();
                }
            }
        }

        /// <summary>
        /// Starts with empty strings, empty lists and fresh library objects. It does not run
        /// SetOCLevel or SetOLLevel, so RelayOCLevels and RelayOLLevels stay empty until Ocr or Olr
        /// is assigned through its property.
        /// </summary>
        public ETapLibRelay() {
            this.Mfr = string.Empty;
            this.Model = string.Empty;
            this.TabType = string.Empty;
            this._OCLevels = new List<OCLevels>();
            this._OLRelay = new List<OCLevels>();
            this._OC = new CManagedLibAccOCR();
            this._OL = new CManagedLibAccOLR();
        }

        /// <summary>
        /// All overload data goes into a single OCLevels record. The three readers each write to a
        /// different member of it (OLGround, OLThermal, OLInstns), so the order of the calls does
        /// not change what is stored.
        /// </summary>
        private void SetOLLevel() {
            List<OCLevels> lstOLLevel = new List<OCLevels>();
            OCLevels OLlevel = new OCLevels();

            this.GetOLGround(ref OLlevel);
            this.GetOLThermal(ref OLlevel);
            this.GetOLInstns(ref OLlevel);

            lstOLLevel.Add(OLlevel);
            // Goes through the property and replaces any earlier list rather than appending to it.
            this.RelayOLLevels = lstOLLevel;
        }

        /// <summary>
        /// Builds a fresh list, so levels from an earlier Ocr never mix with those of the new one.
        /// Each record is created new, so its lists start empty for every level.
        /// </summary>
        private void SetOCLevel() {
            List<OCLevels> lstOCLevels = new List<OCLevels>();

            // OCLevelNo is evaluated on each loop test and reads _OC each time. When both counts
            // are zero, the body never runs and an empty list is stored.
            for (int level = 0; level < this.OCLevelNo; level++) {
                OCLevels OClevel = new OCLevels();
                // The index must be set before the readers run, because each one compares it with
                // IOCLevelNo and TOCLevelNo. GetPhase and GetGround work only through the ref
                // parameter. The other three readers return the sub-object they just filled, and
                // it is assigned back to that same member.
                OClevel.index = (short)level;

                //Phase
                this.GetPhase(ref OClevel);

                //Ground
                this.GetGround(ref OClevel);

                //Neutral
                OClevel.Neutral = this.GetNeutral(ref OClevel);

                //negative
                OClevel.NegGround = this.GetNegSeqGround(ref OClevel);

                //sequence
                OClevel.SeqGround = this.GetSeqGround(ref OClevel);

                lstOCLevels.Add(OClevel);
            }
            // Replaces the previous list through the property setter once every level is complete.
            this.RelayOCLevels = lstOCLevels;
        }

        /// <summary>
        /// Fills oclevel.Phase from _OC in two independent parts. The first part copies
        /// instantaneous delays and pickups when fn50 is set and the index is within the
        /// instantaneous count. The second copies the time dial and curve pickups when fn51T is set
        /// and the index is within the time count. None of the library calls receives the level
        /// index, so every level that passes a test gets the same copied data.
        /// </summary>
        public void GetPhase(ref OCLevels oclevel)
        {
            #region Instantaneous

            // Instantaneous data is taken only when the relay has the 50 function and this level
            // index is within IOCLevelNo. The index runs from zero, so it must stay below
            // IOCLevelNo.
            if (this._OC.fn50 && oclevel.index < this.IOCLevelNo)
            {
                // The flag is set even if no delay or pickup matches, so IsInstantn means the part
                // applies, not that its lists hold entries.
                oclevel.Phase.IsInstantn = true;

                IRelayTimeDelayInfoCollection Delays = this._OC.GetDelays();
                // The collection from GetDelays is enumerated without a null test, so it must be
                // non-null whenever this branch runs.
                foreach (IRelayTimeDelayInfo Delay in Delays)
                {
                    PickupRangePickup Pickup = new PickupRangePickup();
                    // The non-short-circuit | runs all four comparisons and gives the same result
                    // as ||. The phase group accepts ASN_P, ASN_50, ASN_50_G and ASN_50_G_SG. For
                    // example, a delay assigned ASN_50_G also lands in Ground, Neutral and
                    // NegGround, but not in SeqGround.
                    if (Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                    {
                        // Min, max, step and range text are copied into a new Steps object, so the
                        // record holds its own Steps rather than the library's range object.
                        Steps steps = new Steps();
                        steps.min = Delay.TmDelaysRange.Min;
                        steps.max = Delay.TmDelaysRange.Max;
                        steps.step = Delay.TmDelaysRange.Step;
                        steps.rangetext = Delay.TmDelaysRange.RangeText;
                        Pickup.PickupRange = steps;
                        Pickup.PikupType = Delay.TmDelayType;

                        // Allowed values are copied only for discrete settings. For a continuous
                        // setting, the Pickup list stays as constructed, and min, max and step in
                        // PickupRange describe the choices instead.
                        if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in Delay.TmDelaysStrList) {
                                Pickup.Pickup.Add(val);
                            }
                        }
                        // Each matching delay adds one entry, so a relay with two phase-assigned
                        // delays yields two DelayClass items on every qualifying level.
                        oclevel.Phase.Instantn.DelayClass.Add(Pickup);
                    }
                }

                // Unlike the delay collection, this pickup collection is tested for null. A null
                // result leaves PickupClass empty while IsInstantn stays true.
                IRelayPickupInfoCollection Pickups = this._OC.GetIOCPkups();
                if (Pickups != null)
                {
                    foreach (IRelayPickupInfo Pkup in Pickups)
                    {
                        IPickupRangePickup Pickup = new PickupRangePickup();
                        // Same phase code set as for the delays, applied to the instantaneous
                        // pickups.
                        if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps steps = new Steps();
                            steps.min = Pkup.PkupsRange.Min;
                            steps.max = Pkup.PkupsRange.Max;
                            steps.step = Pkup.PkupsRange.Step;
                            steps.rangetext = Pkup.PkupsRange.RangeText;
                            Pickup.PickupRange = steps;
                            Pickup.PikupType = Pkup.PkupType;

                            if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                            {
                                foreach (string val in Pkup.PkupsStrList) {
                                    Pickup.Pickup.Add(val);
                                }
                            }
                            oclevel.Phase.Instantn.PickupClass.Add(Pickup);
                        }
                    }
                }
            }
            #endregion Instantaneous

            #region Over Current
            // The time-overcurrent part has its own test, independent of the instantaneous part
            // above. A level may therefore carry one part, both parts or neither.
            if (_OC.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.Phase.IsOverCurrent = true;
                // One time dial per relay. When the library returns null, the TimeDial member is
                // not assigned and keeps the value the record was built with.
                IRelayTimeDelayInfo TimeDial = _OC.GetTmDial();
                if (TimeDial != null)
                {
                    IPickupRangePickup Pickup = new PickupRangePickup();
                    Pickup.PikupType = TimeDial.TmDelayType;
                    Steps step = new Steps();
                    step.min = TimeDial.TmDelaysRange.Min;
                    step.max = TimeDial.TmDelaysRange.Max;
                    step.step = TimeDial.TmDelaysRange.Step;
                    step.rangetext = TimeDial.TmDelaysRange.RangeText;
                    Pickup.PickupRange = step;
                    if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                    {
                        foreach (string val in TimeDial.TmDelaysStrList) {
                            Pickup.Pickup.Add(val);
                        }
                    }
                    // The five readers each write these same dial settings to Phase, Ground,
                    // Neutral, NegGround and SeqGround, each as a separate PickupRangePickup.
                    oclevel.Phase.OverCurrent.TimeDial = Pickup;
                }
                // A null curve collection skips the curves, while IsOverCurrent stays true.
                CManagedlibAccOCRCurveCollection Curve51 = _OC.GetCurveCollection();
                if (Curve51 != null)
                {
                    foreach (CManagedLibAccOCRCurve curve in Curve51)
                    {
                        // A CurveType is added for every library curve, in the library's order,
                        // even when none of its pickups has a phase code. CurveTypeList therefore
                        // has one entry per curve, and a PickupClass may be empty.
                        CurveType CurveInfo = new CurveType();
                        CurveInfo.CurveName = curve.curveName;
                        foreach (IRelayPickupOC51Info Pkup in curve.PickUpOCCurve51)
                        {
                            // Curve pickups use the time-overcurrent codes ASN_P, ASN_51, ASN_51_G
                            // and ASN_51_G_SG, not the instantaneous ones.
                            if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) |
                            Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) |
                            Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) |
                            Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup Pickup = new PickupRangePickup();
                                Pickup.PikupType = Pkup.PkupType;
                                Steps step = new Steps();
                                step.max = Pkup.PkupsRange.Max;
                                step.min = Pkup.PkupsRange.Min;
                                step.step = Pkup.PkupsRange.Step;
                                step.rangetext = Pkup.PkupsRange.RangeText;
                                Pickup.PickupRange = step;
                                if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                                {
                                    foreach (string val in Pkup.PkupsStrList) {
                                        Pickup.Pickup.Add(val);
                                    }
                                }
                                CurveInfo.PickupClass.Add(Pickup);
                            }
                        }
                        oclevel.Phase.OverCurrent.CurveTypeList.Add(CurveInfo);
                    }
                }
            }
            #endregion Over Current
        }

        /// <summary>
        /// Uses the same two-part scheme as GetPhase but writes into oclevel.Ground. Instantaneous
        /// entries must carry ASN_G, ASN_G_SG, ASN_50_G or ASN_50_G_SG. Curve pickups must carry
        /// ASN_G, ASN_G_SG, ASN_51_G or ASN_51_G_SG. ASN_P and the plain ASN_50 and ASN_51 codes
        /// are not accepted here. The record is filled through the ref parameter, and
        /// oclevel.Ground is also returned.
        /// </summary>
        public IRelayGround GetGround(ref OCLevels oclevel)
        {
            #region Instantaneous

            if (this._OC.fn50 && oclevel.index < this.IOCLevelNo)
            {
                // Set once the gate passes, whether or not any entry matches below.
                oclevel.Ground.IsInstantn = true;
                IRelayTimeDelayInfoCollection Delays = this._OC.GetDelays();
                foreach (IRelayTimeDelayInfo Delay in Delays)
                {
                    PickupRangePickup Pickup = new PickupRangePickup();

                    // ASN_G is matched by this reader alone. ASN_G_SG is shared with GetSeqGround,
                    // and the 50_G codes with the phase, neutral and negative readers.
                    if (Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                    {
                        Steps steps = new Steps();
                        steps.min = Delay.TmDelaysRange.Min;
                        steps.max = Delay.TmDelaysRange.Max;
                        steps.step = Delay.TmDelaysRange.Step;
                        steps.rangetext = Delay.TmDelaysRange.RangeText;
                        Pickup.PickupRange = steps;
                        Pickup.PikupType = Delay.TmDelayType;
                        if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in Delay.TmDelaysStrList) {
                                Pickup.Pickup.Add(val);
                            }
                        }
                        oclevel.Ground.Instantn.DelayClass.Add(Pickup);
                    }
                }
                // This is the same pickup collection GetPhase reads; the ground filter only takes
                // a different subset of it.
                IRelayPickupInfoCollection Pickups = this._OC.GetIOCPkups();
                if (Pickups != null)
                {
                    foreach (IRelayPickupInfo Pkup in Pickups)
                    {
                        PickupRangePickup Pickup = new PickupRangePickup();
                        // A pickup assigned ASN_G_SG lands both here and in SeqGround, so changing
                        // one code set can move entries between groups.
                        if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps steps = new Steps();
                            steps.min = Pkup.PkupsRange.Min;
                            steps.max = Pkup.PkupsRange.Max;
                            steps.step = Pkup.PkupsRange.Step;
                            steps.rangetext = Pkup.PkupsRange.RangeText;
                            Pickup.PickupRange = steps;
                            Pickup.PikupType = Pkup.PkupType;
                            if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                            {
                                foreach (string val in Pkup.PkupsStrList) {
                                    Pickup.Pickup.Add(val);
                                }
                            }
                            oclevel.Ground.Instantn.PickupClass.Add(Pickup);
                        }
                    }
                }
            }

            #endregion Instantaneous

            #region Over Current
            if (_OC.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.Ground.IsOverCurrent = true;
                // Reads the same time dial as the phase part, so Phase and Ground on a level end
                // up with identical dial data.
                IRelayTimeDelayInfo TimeDial = _OC.GetTmDial();
                if (TimeDial != null)
                {
                    IPickupRangePickup Pickup = new PickupRangePickup();
                    Pickup.PikupType = TimeDial.TmDelayType;
                    Steps step = new Steps();
                    step.min = TimeDial.TmDelaysRange.Min;
                    step.max = TimeDial.TmDelaysRange.Max;
                    step.step = TimeDial.TmDelaysRange.Step;
                    step.rangetext = TimeDial.TmDelaysRange.RangeText;
                    Pickup.PickupRange = step;
                    if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                    {
                        foreach (string val in TimeDial.TmDelaysStrList) {
                            Pickup.Pickup.Add(val);
                        }
                    }
                    oclevel.Ground.OverCurrent.TimeDial = Pickup;
                }
                CManagedlibAccOCRCurveCollection Curve51 = _OC.GetCurveCollection();
                if (Curve51 != null)
                {
                    foreach (CManagedLibAccOCRCurve curve in Curve51)
                    {
                        // Every library curve gets an entry here too. Ground and Phase thus list
                        // the same curve names in the same order and differ only in which pickups
                        // each kept.
                        CurveType CurveInfo = new CurveType();
                        CurveInfo.CurveName = curve.curveName;
                        foreach (IRelayPickupOC51Info Pkup in curve.PickUpOCCurve51)
                        {
                            if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) |
                            Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) |
                            Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) |
                            Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup Pickup = new PickupRangePickup();
                                Steps step = new Steps();
                                step.max = Pkup.PkupsRange.Max;
                                step.min = Pkup.PkupsRange.Min;
                                step.step = Pkup.PkupsRange.Step;
                                step.rangetext = Pkup.PkupsRange.RangeText;
                                Pickup.PickupRange = step;
                                Pickup.PikupType = Pkup.PkupType;
                                if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                                {
                                    foreach (string val in Pkup.PkupsStrList) {
                                        Pickup.Pickup.Add(val);
                                    }
                                }
                                CurveInfo.PickupClass.Add(Pickup);
                            }
                        }
                        oclevel.Ground.OverCurrent.CurveTypeList.Add(CurveInfo);
                    }
                }
            }
            #endregion Over Current

            // Returned for symmetry with the other readers; SetOCLevel does not use this value.
            return oclevel.Ground;
        }

        /// <summary>
        /// Uses the two-part scheme for oclevel.Neutral, with the codes ASN_N, ASN_50, ASN_50_G and
        /// ASN_50_G_SG for instantaneous entries and ASN_N, ASN_51, ASN_51_G and ASN_51_G_SG for
        /// curve pickups. Its curve pickups differ from those of GetPhase and GetGround in one way:
        /// the pickup's range text is appended to their value lists.
        /// </summary>
        public IRelayNeutral GetNeutral(ref OCLevels oclevel)
        {
            #region Instantaneous

            if (this._OC.fn50 && oclevel.index < this.IOCLevelNo)
            {
                oclevel.Neutral.IsInstantn = true;
                IRelayTimeDelayInfoCollection Delays = this._OC.GetDelays();
                foreach (IRelayTimeDelayInfo Delay in Delays)
                {
                    PickupRangePickup Pickup = new PickupRangePickup();
                    // ASN_N is matched only by this reader. The plain ASN_50 code is accepted
                    // here, as in GetPhase and GetNegSeqGround, so an ASN_50 entry appears in all
                    // three groups.
                    if (Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) | Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                    {
                        Steps steps = new Steps();
                        steps.min = Delay.TmDelaysRange.Min;
                        steps.max = Delay.TmDelaysRange.Max;
                        steps.step = Delay.TmDelaysRange.Step;
                        steps.rangetext = Delay.TmDelaysRange.RangeText;
                        Pickup.PickupRange = steps;
                        Pickup.PikupType = Delay.TmDelayType;
                        if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in Delay.TmDelaysStrList) {
                                Pickup.Pickup.Add(val);
                            }
                        }
                        oclevel.Neutral.Instantn.DelayClass.Add(Pickup);
                    }
                }

                IRelayPickupInfoCollection Pickups = this._OC.GetIOCPkups();
                if (Pickups != null)
                {
                    foreach (IRelayPickupInfo Pkup in Pickups)
                    {
                        PickupRangePickup Pickup = new PickupRangePickup();
                        if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps steps = new Steps();
                            steps.min = Pkup.PkupsRange.Min;
                            steps.max = Pkup.PkupsRange.Max;
                            steps.step = Pkup.PkupsRange.Step;
                            steps.rangetext = Pkup.PkupsRange.RangeText;
                            Pickup.PickupRange = steps;
                            Pickup.PikupType = Pkup.PkupType;
                            if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                            {
                                foreach (string val in Pkup.PkupsStrList) {
                                    Pickup.Pickup.Add(val);
                                }
                            }
                            oclevel.Neutral.Instantn.PickupClass.Add(Pickup);
                        }
                    }
                }
            }
            #endregion Instantaneous

            #region Over Current
            if (_OC.fn51T && oclevel.index < TOCLevelNo)
            {
                // The time part follows the same gate as the other readers, so Neutral carries
                // time data exactly when Phase does.
                oclevel.Neutral.IsOverCurrent = true;
                IRelayTimeDelayInfo TimeDial = _OC.GetTmDial();
                if (TimeDial != null)
                {
                    IPickupRangePickup Pickup = new PickupRangePickup();
                    Pickup.PikupType = TimeDial.TmDelayType;
                    Steps step = new Steps();
                    step.min = TimeDial.TmDelaysRange.Min;
                    step.max = TimeDial.TmDelaysRange.Max;
                    step.step = TimeDial.TmDelaysRange.Step;
                    step.rangetext = TimeDial.TmDelaysRange.RangeText;
                    Pickup.PickupRange = step;
                    if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                    {
                        foreach (string val in TimeDial.TmDelaysStrList) {
                            Pickup.Pickup.Add(val);
                        }
                    }
                    oclevel.Neutral.OverCurrent.TimeDial = Pickup;
                }
                CManagedlibAccOCRCurveCollection Curve51 = _OC.GetCurveCollection();
                if (Curve51 != null)
                {
                    foreach (CManagedLibAccOCRCurve curve in Curve51)
                    {
                        CurveType CurveInfo = new CurveType();
                        CurveInfo.CurveName = curve.curveName;
                        foreach (IRelayPickupOC51Info Pkup in curve.PickUpOCCurve51)
                        {
                            if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup Pickup = new PickupRangePickup();
                                Pickup.PikupType = Pkup.PkupType;
                                Steps step = new Steps();
                                step.max = Pkup.PkupsRange.Max;
                                step.min = Pkup.PkupsRange.Min;
                                step.step = Pkup.PkupsRange.Step;
                                step.rangetext = Pkup.PkupsRange.RangeText;
                                Pickup.PickupRange = step;
                                if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                                {
                                    foreach (string val in Pkup.PkupsStrList) {
                                        Pickup.Pickup.Add(val);
                                    }
                                }
                                // After any discrete values, PkupRangeText is appended. A
                                // continuous curve pickup therefore ends with a one-item list
                                // holding that text. A discrete one with values "1", "2" and "3"
                                // ends with four items, the range text last.
                                Pickup.Pickup.Add(Pkup.PkupRangeText);
                                CurveInfo.PickupClass.Add(Pickup);
                            }
                        }
                        oclevel.Neutral.OverCurrent.CurveTypeList.Add(CurveInfo);
                    }
                }
            }
            #endregion Over Current

            // SetOCLevel stores this return value back into oclevel.Neutral.
            return oclevel.Neutral;
        }

        /// <summary>
        /// Fills oclevel.SeqGround with the two-part scheme but a narrower code set. ASN_50_G_SG,
        /// ASN_G_SG and ASN_SG are accepted for instantaneous entries, and ASN_51_G_SG, ASN_G_SG
        /// and ASN_SG for curve pickups. The plain ASN_50 and ASN_51 codes are not accepted. Curve
        /// pickups get the range text appended, as in GetNeutral.
        /// </summary>
        public IRelaySeqGround GetSeqGround(ref OCLevels oclevel)
        {

            #region Instantaneous

            if (this._OC.fn50 && oclevel.index < this.IOCLevelNo)
            {
                oclevel.SeqGround.IsInstantn = true;
                IRelayTimeDelayInfoCollection Delays = this._OC.GetDelays();
                foreach (IRelayTimeDelayInfo Delay in Delays)
                {
                    PickupRangePickup Pickup = new PickupRangePickup();
                    // Only three codes match here. An entry assigned ASN_SG appears in SeqGround
                    // and in no other group.
                    if (Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) | Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) | Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG))
                    {
                        Steps steps = new Steps();
                        steps.min = Delay.TmDelaysRange.Min;
                        steps.max = Delay.TmDelaysRange.Max;
                        steps.step = Delay.TmDelaysRange.Step;
                        steps.rangetext = Delay.TmDelaysRange.RangeText;
                        Pickup.PickupRange = steps;
                        Pickup.PikupType = Delay.TmDelayType;
                        if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in Delay.TmDelaysStrList) {
                                Pickup.Pickup.Add(val);
                            }
                        }
                        oclevel.SeqGround.Instantn.DelayClass.Add(Pickup);
                    }
                }

                IRelayPickupInfoCollection Pickups = this._OC.GetIOCPkups();
                if (Pickups != null)
                {
                    foreach (IRelayPickupInfo Pkup in Pickups)
                    {
                        PickupRangePickup Pickup = new PickupRangePickup();
                        // Same three-code filter as for the delays, applied to the instantaneous
                        // pickups.
                        if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG))
                        {
                            Steps steps = new Steps();
                            steps.min = Pkup.PkupsRange.Min;
                            steps.max = Pkup.PkupsRange.Max;
                            steps.step = Pkup.PkupsRange.Step;
                            steps.rangetext = Pkup.PkupsRange.RangeText;
                            Pickup.PickupRange = steps;
                            Pickup.PikupType = Pkup.PkupType;
                            if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                            {
                                foreach (string val in Pkup.PkupsStrList) {
                                    Pickup.Pickup.Add(val);
                                }
                            }
                            oclevel.SeqGround.Instantn.PickupClass.Add(Pickup);
                        }
                    }
                }
            }
            #endregion Instantaneous

            #region Over Current
            if (_OC.fn51T && oclevel.index < TOCLevelNo)
            {
                // The time test uses TOCLevelNo alone, so a level beyond the time count gets no
                // sequence-ground curves even when instantaneous data is present.
                oclevel.SeqGround.IsOverCurrent = true;
                IRelayTimeDelayInfo TimeDial = _OC.GetTmDial();
                if (TimeDial != null)
                {
                    IPickupRangePickup Pickup = new PickupRangePickup();
                    Pickup.PikupType = TimeDial.TmDelayType;
                    Steps step = new Steps();
                    step.min = TimeDial.TmDelaysRange.Min;
                    step.max = TimeDial.TmDelaysRange.Max;
                    step.step = TimeDial.TmDelaysRange.Step;
                    step.rangetext = TimeDial.TmDelaysRange.RangeText;
                    Pickup.PickupRange = step;
                    if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                    {
                        foreach (string val in TimeDial.TmDelaysStrList) {
                            Pickup.Pickup.Add(val);
                        }
                    }
                    oclevel.SeqGround.OverCurrent.TimeDial = Pickup;
                }
                CManagedlibAccOCRCurveCollection Curve51 = _OC.GetCurveCollection();
                if (Curve51 != null)
                {
                    foreach (CManagedLibAccOCRCurve curve in Curve51)
                    {
                        CurveType CurveInfo = new CurveType();
                        CurveInfo.CurveName = curve.curveName;
                        foreach (IRelayPickupOC51Info Pkup in curve.PickUpOCCurve51)
                        {
                            // The curve filter mirrors the instantaneous one, with ASN_51_G_SG in
                            // place of ASN_50_G_SG.
                            if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG))
                            {
                                PickupRangePickup Pickup = new PickupRangePickup();
                                Pickup.PikupType = Pkup.PkupType;
                                Steps step = new Steps();
                                step.max = Pkup.PkupsRange.Max;
                                step.min = Pkup.PkupsRange.Min;
                                step.step = Pkup.PkupsRange.Step;
                                step.rangetext = Pkup.PkupsRange.RangeText;
                                Pickup.PickupRange = step;
                                if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                                {
                                    foreach (string val in Pkup.PkupsStrList) {
                                        Pickup.Pickup.Add(val);
                                    }
                                }
                                // Appended after any discrete values, as in GetNeutral and
                                // GetNegSeqGround.
                                Pickup.Pickup.Add(Pkup.PkupRangeText);
                                CurveInfo.PickupClass.Add(Pickup);
                            }
                        }
                        oclevel.SeqGround.OverCurrent.CurveTypeList.Add(CurveInfo);
                    }
                }
            }
            #endregion Over Current

            // SetOCLevel stores this return value back into oclevel.SeqGround.
            return oclevel.SeqGround;
        }

        /// <summary>
        /// Fills oclevel.NegGround with the two-part scheme. ASN_Q, ASN_50, ASN_50_G and
        /// ASN_50_G_SG are accepted for instantaneous entries, and ASN_Q, ASN_51, ASN_51_G and
        /// ASN_51_G_SG for curve pickups. SetOCLevel calls it before GetSeqGround. The two write to
        /// different members, so their order does not affect the result.
        /// </summary>
        public IRelayNegGround GetNegSeqGround(ref OCLevels oclevel)
        {
            #region Instantaneous

            if (this._OC.fn50 && oclevel.index < this.IOCLevelNo)
            {
                oclevel.NegGround.IsInstantn = true;

                IRelayTimeDelayInfoCollection Delays = this._OC.GetDelays();
                foreach (IRelayTimeDelayInfo Delay in Delays)
                {
                    PickupRangePickup Pickup = new PickupRangePickup();
                    // ASN_Q is matched by this reader alone. The other three codes are shared with
                    // the phase and neutral groups.
                    if (Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Delay.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                    {
                        Steps steps = new Steps();
                        steps.min = Delay.TmDelaysRange.Min;
                        steps.max = Delay.TmDelaysRange.Max;
                        steps.step = Delay.TmDelaysRange.Step;
                        steps.rangetext = Delay.TmDelaysRange.RangeText;
                        Pickup.PickupRange = steps;
                        Pickup.PikupType = Delay.TmDelayType;
                        if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in Delay.TmDelaysStrList) {
                                Pickup.Pickup.Add(val);
                            }
                        }
                        oclevel.NegGround.Instantn.DelayClass.Add(Pickup);
                    }
                }

                IRelayPickupInfoCollection Pickups = this._OC.GetIOCPkups();
                if (Pickups != null)
                {
                    foreach (IRelayPickupInfo Pkup in Pickups)
                    {
                        PickupRangePickup Pickup = new PickupRangePickup();

                        if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps steps = new Steps();
                            steps.min = Pkup.PkupsRange.Min;
                            steps.max = Pkup.PkupsRange.Max;
                            steps.step = Pkup.PkupsRange.Step;
                            steps.rangetext = Pkup.PkupsRange.RangeText;
                            Pickup.PickupRange = steps;
                            Pickup.PikupType = Pkup.PkupType;
                            if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                            {
                                foreach (string val in Pkup.PkupsStrList) {
                                    Pickup.Pickup.Add(val);
                                }
                            }
                            oclevel.NegGround.Instantn.PickupClass.Add(Pickup);
                        }
                    }
                }
            }
            #endregion Instantaneous

            #region Over Current
            if (_OC.fn51T && oclevel.index < TOCLevelNo)
            {
                // Set as soon as the time gate passes, before the dial and curves are read.
                oclevel.NegGround.IsOverCurrent = true;
                IRelayTimeDelayInfo TimeDial = _OC.GetTmDial();
                if (TimeDial != null)
                {
                    IPickupRangePickup Pickup = new PickupRangePickup();
                    Pickup.PikupType = TimeDial.TmDelayType;
                    Steps step = new Steps();
                    step.min = TimeDial.TmDelaysRange.Min;
                    step.max = TimeDial.TmDelaysRange.Max;
                    step.step = TimeDial.TmDelaysRange.Step;
                    step.rangetext = TimeDial.TmDelaysRange.RangeText;
                    Pickup.PickupRange = step;
                    if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                    {
                        foreach (string val in TimeDial.TmDelaysStrList) {
                            Pickup.Pickup.Add(val);
                        }
                    }
                    oclevel.NegGround.OverCurrent.TimeDial = Pickup;
                }
                CManagedlibAccOCRCurveCollection Curve51 = _OC.GetCurveCollection();
                if (Curve51 != null)
                {
                    foreach (CManagedLibAccOCRCurve curve in Curve51)
                    {
                        CurveType CurveInfo = new CurveType();
                        CurveInfo.CurveName = curve.curveName;
                        foreach (IRelayPickupOC51Info Pkup in curve.PickUpOCCurve51)
                        {
                            // Uses the same time-overcurrent codes as the phase curves, with ASN_Q
                            // in place of ASN_P.
                            if (Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) |
                        Pkup.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup Pickup = new PickupRangePickup();
                                Pickup.PikupType = Pkup.PkupType;
                                Steps step = new Steps();
                                step.max = Pkup.PkupsRange.Max;
                                step.min = Pkup.PkupsRange.Min;
                                step.step = Pkup.PkupsRange.Step;
                                step.rangetext = Pkup.PkupsRange.RangeText;
                                Pickup.PickupRange = step;
                                if (Pickup.PikupType == DiscreteContinuous.DiscreteNumber)
                                {
                                    foreach (string val in Pkup.PkupsStrList) {
                                        Pickup.Pickup.Add(val);
                                    }
                                }
                                // Appended after any discrete values, so a continuous pickup's
                                // list holds only its range text.
                                Pickup.Pickup.Add(Pkup.PkupRangeText);
                                CurveInfo.PickupClass.Add(Pickup);
                            }
                        }
                        oclevel.NegGround.OverCurrent.CurveTypeList.Add(CurveInfo);
                    }
                }
            }
            #endregion Over Current

            // SetOCLevel stores this return value back into oclevel.NegGround.
            return oclevel.NegGround;
        }

        public void GetOLR()
        {
        }

        /// <summary>
        /// When fnThermal is set, adds one OLCurveType per _OL curve, with one pickup entry per
        /// curve pickup. Only the range is taken over, assigned straight from PkupsRange rather
        /// than rebuilt as Steps, and the pickup type and value list are left as constructed. With
        /// fnThermal clear, the record is returned unchanged.
        /// </summary>
        public IRelayOLThermal GetOLThermal(ref OCLevels oclevel)
        {

            if (this._OL.fnThermal)
            {
                // Set before the curves are read, so it stays true even if the collection holds no
                // curves.
                oclevel.OLThermal.IsThermal = true;
                CManagedLibAccOLRCurveCollection Thermals = _OL.GetCurveCollection();
                // The curve collection and each curve's pickup collection are enumerated without
                // null tests, so both must be non-null when fnThermal is set.
                foreach (CManagedLibAccOLRCurve curve in Thermals)
                {
                    IOLCurveType ThermalInfo = new OLCurveType();
                    ThermalInfo.CurveName = curve.CurveName;
                    IRelayOLCurvePickupInfoCollection CurvePickups = curve.PickUpOLCurve;
                    foreach (IRelayOLCurvePickupInfo Pkups in CurvePickups)
                    {
                        IOLPickupRangePickup Pickup = new OLPickupRangePickup();
                        Pickup.PickupRange = Pkups.PkupsRange;

                        ThermalInfo.PickupClass.Add(Pickup);
                    }

                    oclevel.OLThermal.Thermal.CurveTypeList.Add(ThermalInfo);
                }
            }
            return oclevel.OLThermal;
        }
        /// <summary>
        /// When fnInst is set, copies each instantaneous pickup and each instantaneous delay from
        /// _OL into OLInstns.Instantn. Unlike the OC readers, it keeps every entry without an
        /// assignment filter, assigns the range directly, copies the type, and fills the value list
        /// whatever the type.
        /// </summary>
        public IRelayOLInstns GetOLInstns(ref OCLevels oclevel)
        {
            if (this._OL.fnInst)
            {
                oclevel.OLInstns.IsInstantn = true;
                IRelayPickupInfoCollection Pkups = this._OL.GetInstantaneous();
                foreach (IRelayPickupInfo Pkup in Pkups)
                {
                    IOLPickupRangePickup PickupInfo = new OLPickupRangePickup();
                    PickupInfo.PickupRange = Pkup.PkupsRange;
                    // OfType<string>() keeps only elements that are non-null strings, and ToList
                    // gives the record its own list. For example, a list holding "1", null and "2"
                    // becomes a two-item list of "1" and "2".
                    PickupInfo.Pickup = Pkup.PkupsStrList.OfType<string>().ToList();
                    PickupInfo.PikupType = Pkup.PkupType;
                    oclevel.OLInstns.Instantn.PickupClass.Add(PickupInfo);
                }
                // The delay collection is enumerated without a null test, as are the pickups
                // above.
                IRelayTimeDelayInfoCollection TimeDelays = this._OL.GetInstDelay();
                foreach (IRelayTimeDelayInfo TimeDelay in TimeDelays)
                {
                    IOLPickupRangePickup PickupInfo = new OLPickupRangePickup();
                    PickupInfo.PickupRange = TimeDelay.TmDelaysRange;
                    PickupInfo.PikupType = TimeDelay.TmDelayType;
                    PickupInfo.Pickup = TimeDelay.TmDelaysStrList.OfType<string>().ToList();
                    oclevel.OLInstns.Instantn.DelayClass.Add(PickupInfo);
                }
            }
            return oclevel.OLInstns;
        }
        /// <summary>
        /// Follows the same pattern as GetOLInstns but reads GetGround and GetGrdDelay when fnGrd
        /// is set. SetOLLevel runs it first, though the result does not depend on order.
        /// </summary>
        public IRelayOLGround GetOLGround(ref OCLevels oclevel)
        {
            if (this._OL.fnGrd)
            {
                // IsInstantn on OLGround is what marks the ground part as present for this record.
                oclevel.OLGround.IsInstantn = true;
                IRelayPickupInfoCollection Pkups = this._OL.GetGround();
                foreach (IRelayPickupInfo Pkup in Pkups)
                {
                    IOLPickupRangePickup PickupInfo = new OLPickupRangePickup();
                    PickupInfo.PickupRange = Pkup.PkupsRange;
                    PickupInfo.Pickup = Pkup.PkupsStrList.OfType<string>().ToList();
                    PickupInfo.PikupType = Pkup.PkupType;
                    oclevel.OLGround.Instantn.PickupClass.Add(PickupInfo);
                }
                IRelayTimeDelayInfoCollection TimeDelays = this._OL.GetGrdDelay();
                foreach (IRelayTimeDelayInfo TimeDelay in TimeDelays)
                {
                    IOLPickupRangePickup PickupInfo = new OLPickupRangePickup();
                    PickupInfo.PickupRange = TimeDelay.TmDelaysRange;
                    PickupInfo.PikupType = TimeDelay.TmDelayType;
                    PickupInfo.Pickup = TimeDelay.TmDelaysStrList.OfType<string>().ToList();
                    oclevel.OLGround.Instantn.DelayClass.Add(PickupInfo);
                }
            }

            return oclevel.OLGround;
        }

        #region Nested type: LVCBGround

        /// <summary>
        /// Holds ground-fault pickup and band settings of a breaker trip unit. The constructor
        /// creates both pickup objects and the Lxt list, so GetTripFunction can set their members
        /// without null checks.
        /// </summary>
        public class LVCBGround : ILVCBGround
        {
            public bool IsGroundPickup {
                get;
                set;
            }

            public bool IsGroundBand {
                get;
                set;
            }

            /// <summary>
            /// GetTripFunction sets this from the trip unit's I2t flag; it does not fill Lxt.
            /// </summary>
            public bool IsLxt {
                get;
                set;
            }

            public IPickupRangePickup GroundPickup {
                get;
                set;
            }

            public IPickupRangePickup GroundBand {
                get;
                set;
            }

            public List<string> Lxt {
                get;
                set;
            }

            public LVCBGround() {
                this.GroundBand = new PickupRangePickup();
                this.GroundPickup = new PickupRangePickup();
                this.Lxt = new List<string>();
            }
        }

        #endregion Nested type: LVCBGround

        #region Nested type: LVCBPhase

        /// <summary>
        /// Phase settings for the long-time, short-time and instantaneous trip elements. Each
        /// element has an availability flag plus PickupRangePickup objects, and the constructor
        /// creates all six of them along with the list.
        /// </summary>
        public class LVCBPhase : ILVCBPhase
        {
            public bool IsLTPickup {
                get;
                set;
            }

            public bool IsSTPickup {
                get;
                set;
            }

            public bool IsLxt {
                get;
                set;
            }

            public bool IsINSTPickup {
                get;
                set;
            }

            public IPickupRangePickup LTPickup {
                get;
                set;
            }

            public IPickupRangePickup LTBand {
                get;
                set;
            }

            public IPickupRangePickup STPickup {
                get;
                set;
            }

            public IPickupRangePickup STBand {
                get;
                set;
            }

            public List<string> Lxt {
                get;
                set;
            }

            public IPickupRangePickup InstnsPickup {
                get;
                set;
            }

            public LVCBPhase() {
                this.InstnsPickup = new PickupRangePickup();
                this.LTBand = new PickupRangePickup();
                this.LTPickup = new PickupRangePickup();
                this.Lxt = new List<string>();
                this.STBand = new PickupRangePickup();
                this.STPickup = new PickupRangePickup();
            }
        }

        #endregion Nested type: LVCBPhase

        #region Nested type: LVCBSST

        /// <summary>
        /// Pairs one phase and one ground settings object. EtapLVCBTrip uses this type for both
        /// solid-state and electromechanical units.
        /// </summary>
        public class LVCBSST
        {
            public ILVCBPhase SSTPhase;
            public ILVCBGround SSTGround;

            public LVCBSST() {
                this.SSTPhase = new LVCBPhase();
                this.SSTGround = new LVCBGround();
            }
        }

        #endregion Nested type: LVCBSST

        #region Nested type: LVCBMCP

        /// <summary>
        /// IsMCP starts false and MagPickup starts empty until the MCP case of GetTripFunction
        /// fills them.
        /// </summary>
        public class LVCBMCP
        {
            public bool IsMCP;
            public IPickupRangePickup MagPickup;

            public LVCBMCP() {
                this.IsMCP = false;
                this.MagPickup = new PickupRangePickup();
            }
        }

        #endregion Nested type: LVCBMCP

        #region Nested type: TM

        /// <summary>
        /// The thermal-magnetic case of GetTripFunction fills only ThermalPickup's value list.
        /// IsAvail keeps its default false.
        /// </summary>
        public class LVCBTM
        {
            public bool IsAvail;
            public IPickupRangePickup ThermalPickup;
            public IPickupRangePickup MagneticPickup;

            public LVCBTM() {
                this.ThermalPickup = new PickupRangePickup();
                this.MagneticPickup = new PickupRangePickup();
            }
        }

        #endregion Nested type: TM

        #region Nested type: LVCBTrip

        /// <summary>
        /// Holds one library source object and one result object for each of the four trip-device
        /// kinds. TripDevType decides which pair GetTripFunction uses. The constructor creates all
        /// of them, so the switch reads them without null checks.
        /// </summary>
        public class EtapLVCBTrip
        {
            public LVCBTripDevType TripDevType;
            /// <summary>
            /// LvcbSst and LvcbEM share the LVCBSST type. The solid-state case writes to the first,
            /// and the electromechanical case to the second.
            /// </summary>
            public LVCBSST LvcbSst;
            public LVCBSST LvcbEM;
            public LVCBMCP LvcbMcp;
            public LVCBTM LvcbTm;
            public CManagedLibAccTripSS TripSS;
            public CManagedLibAccTripMCP TripMCP;
            public CManagedLibAccTripTM TripTM;
            public CManagedLibAccTripEM TripEM;

            public EtapLVCBTrip() {
                // NONE matches no case in GetTripFunction, so until TripDevType is changed that
                // method fills nothing.
                this.TripDevType = LVCBTripDevType.NONE;
                this.LvcbSst = new LVCBSST();
                this.LvcbMcp = new LVCBMCP();
                this.LvcbEM = new LVCBSST();
                this.LvcbTm = new LVCBTM();
                this.TripSS = new CManagedLibAccTripSS();
                this.TripEM = new CManagedLibAccTripEM();
                this.TripMCP = new CManagedLibAccTripMCP();
                this.TripTM = new CManagedLibAccTripTM();
            }

            /// <summary>
            /// Copies the settings of the trip device chosen by TripDevType into the matching
            /// result object. Each setting follows the rule the relay readers use: the range and
            /// type are always copied, and labels only when the type is DiscreteNumber. Labels are
            /// appended, not replaced, so running it twice on the same object lists each label
            /// twice.
            /// </summary>
            private void GetTripFunction() {
                switch (this.TripDevType)
                {
                    // Fills LvcbSst. Long time, short time and instantaneous go into SSTPhase, and
                    // ground goes into SSTGround.
                    case LVCBTripDevType.LTD_SolidState:
                        //Long Time
                        ISSTLTM SSTLT = this.TripSS.LongTime;
                        this.LvcbSst.SSTPhase.IsLTPickup = SSTLT.Avail;
                        this.LvcbSst.SSTPhase.LTPickup.PickupRange = SSTLT.PkupsRange;
                        this.LvcbSst.SSTPhase.LTPickup.PikupType = SSTLT.PkupType;
                        if (SSTLT.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTLT.PkupsLabelList) {
                                this.LvcbSst.SSTPhase.LTPickup.Pickup.Add(val);
                            }
                        }
                        this.LvcbSst.SSTPhase.LTBand.PickupRange = SSTLT.BandsRange;
                        this.LvcbSst.SSTPhase.LTBand.PikupType = SSTLT.BandType;
                        if (SSTLT.BandType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTLT.BandsLabelList) {
                                this.LvcbSst.SSTPhase.LTBand.Pickup.Add(val);
                            }
                        }
                        //Short Time
                        ISSTSTMGRD SSTST = this.TripSS.ShortTime;
                        this.LvcbSst.SSTPhase.IsSTPickup = SSTST.Avail;
                        this.LvcbSst.SSTPhase.STBand.PickupRange = SSTST.BandsRange;
                        this.LvcbSst.SSTPhase.STBand.PikupType = SSTST.BandType;
                        if (SSTST.BandType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTST.BandsLabelList) {
                                this.LvcbSst.SSTPhase.STBand.Pickup.Add(val);
                            }
                        }
                        this.LvcbSst.SSTPhase.STPickup.PickupRange = SSTST.PkupsRange;
                        this.LvcbSst.SSTPhase.STPickup.PikupType = SSTST.PkupType;
                        if (SSTST.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTST.PkupsLabelList) {
                                this.LvcbSst.SSTPhase.STPickup.Pickup.Add(val);
                            }
                        }
                        // The short-time source's I2t flag decides IsLxt on the phase object.
                        this.LvcbSst.SSTPhase.IsLxt = SSTST.I2t;
                        // Instantaneous
                        ISSTINSTN SSTI = this.TripSS.Instantaneous;
                        this.LvcbSst.SSTPhase.IsINSTPickup = SSTI.Avail;
                        this.LvcbSst.SSTPhase.InstnsPickup.PickupRange = SSTI.PkupsRange;
                        this.LvcbSst.SSTPhase.InstnsPickup.PikupType = SSTI.PkupType;
                        if (SSTI.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTI.PkupsLabelList) {
                                this.LvcbSst.SSTPhase.InstnsPickup.Pickup.Add(val);
                            }
                        }
                        // Ground
                        ISSTSTMGRD SSTGST = this.TripSS.Ground;
                        // The ground source's availability goes to IsGroundPickup.
                        this.LvcbSst.SSTGround.IsGroundPickup = SSTGST.Avail;
                        this.LvcbSst.SSTGround.GroundPickup.PickupRange = SSTGST.PkupsRange;
                        this.LvcbSst.SSTGround.GroundPickup.PikupType = SSTGST.PkupType;
                        if (SSTGST.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTGST.PkupsLabelList) {
                                this.LvcbSst.SSTGround.GroundPickup.Pickup.Add(val);
                            }
                        }
                        this.LvcbSst.SSTGround.GroundBand.PickupRange = SSTGST.BandsRange;
                        this.LvcbSst.SSTGround.GroundBand.PikupType = SSTGST.BandType;
                        if (SSTGST.BandType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in SSTGST.BandsLabelList) {
                                this.LvcbSst.SSTGround.GroundBand.Pickup.Add(val);
                            }
                        }
                        // The ground I2t flag is kept apart from the phase one set above.
                        this.LvcbSst.SSTGround.IsLxt = SSTGST.I2t;
                        break;
                    // Electromechanical units fill only LvcbEM.SSTPhase, with long time, short
                    // time and instantaneous; no ground or I2t data is read.
                    case LVCBTripDevType.LTD_ElectroMechanical:
                        IEMLTM EMLT = this.TripEM.LongTime;
                        this.LvcbEM.SSTPhase.IsLTPickup = EMLT.Avail;
                        this.LvcbEM.SSTPhase.LTPickup.PickupRange = EMLT.PkupsRange;
                        this.LvcbEM.SSTPhase.LTPickup.PikupType = EMLT.PkupType;
                        if (EMLT.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in EMLT.PkupsLabelList) {
                                this.LvcbEM.SSTPhase.LTPickup.Pickup.Add(val);
                            }
                        }
                        // Band labels are copied whatever the band type, and LTBand's range and
                        // type keep their constructed values.
                        foreach (string val in EMLT.BandsLabelList) {
                            this.LvcbEM.SSTPhase.LTBand.Pickup.Add(val);
                        }
                        IEMSTM EMST = this.TripEM.ShortTime;
                        this.LvcbEM.SSTPhase.IsSTPickup = EMST.Avail;
                        this.LvcbEM.SSTPhase.STBand.PickupRange = EMST.BandsRange;
                        this.LvcbEM.SSTPhase.STBand.PikupType = EMST.BandType;
                        if (EMST.BandType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in EMST.BandsLabelList) {
                                this.LvcbEM.SSTPhase.STBand.Pickup.Add(val);
                            }
                        }
                        this.LvcbEM.SSTPhase.STPickup.PickupRange = EMST.PkupsRange;
                        this.LvcbEM.SSTPhase.STPickup.PikupType = EMST.PkupType;
                        if (EMST.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in EMST.PkupsLabelList) {
                                this.LvcbEM.SSTPhase.STPickup.Pickup.Add(val);
                            }
                        }
                        IEMINSTN EMI = this.TripEM.Instantaneous;
                        this.LvcbEM.SSTPhase.IsINSTPickup = EMI.Avail;
                        this.LvcbEM.SSTPhase.InstnsPickup.PickupRange = EMI.PkupsRange;
                        this.LvcbEM.SSTPhase.InstnsPickup.PikupType = EMI.PkupType;
                        if (EMI.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in EMI.PkupsLabelList) {
                                this.LvcbEM.SSTPhase.InstnsPickup.Pickup.Add(val);
                            }
                        }
                        break;

                    case LVCBTripDevType.LTD_MCP:
                        // Only the instantaneous magnetic element is read for an MCP, and its
                        // availability goes to IsMCP.
                        IMCPINSTN MI = this.TripMCP.Instantaneous;
                        //Magnetic Pickup
                        this.LvcbMcp.MagPickup.PikupType = MI.PkupType;
                        this.LvcbMcp.IsMCP = MI.Avail;
                        this.LvcbMcp.MagPickup.PickupRange = MI.PkupsRange;
                        if (MI.PkupType == DiscreteContinuous.DiscreteNumber)
                        {
                            foreach (string val in MI.PkupsLabelList) {
                                this.LvcbMcp.MagPickup.Pickup.Add(val);
                            }
                        }
                        break;

                    // Only the thermal trip labels are copied, and always, not just for discrete
                    // types. MagneticPickup and IsAvail are left untouched.
                    case LVCBTripDevType.LTD_ThermalMagnetic:
                        ITMThermal TMT = this.TripTM.Thermal;

                        foreach (string val in TMT.TripsStrList) {
                            this.LvcbTm.ThermalPickup.Pickup.Add(val);
                        }
                        break;
                }
            }
        }

        #endregion Nested type: LVCBTrip

        #region Nested type: ILVCBGround

        /// <summary>
        /// Contract for the ground settings of a trip unit. LVCBGround implements it, and LVCBSST
        /// holds it as SSTGround.
        /// </summary>
        public interface ILVCBGround
        {
            bool IsGroundPickup {
                get;
                set;
            }

            IPickupRangePickup GroundPickup {
                get;
                set;
            }

            bool IsGroundBand {
                get;
                set;
            }

            IPickupRangePickup GroundBand {
                get;
                set;
            }

            bool IsLxt {
                get;
                set;
            }

            List<string> Lxt {
                get;
                set;
            }
        }

        #endregion Nested type: ILVCBGround

        #region Nested type: ILVCBPhase

        /// <summary>
        /// Contract for the phase settings of a trip unit, implemented by LVCBPhase. The Is flags
        /// say whether each element exists, and the PickupRangePickup members carry its ranges and
        /// labels.
        /// </summary>
        public interface ILVCBPhase
        {
            bool IsLTPickup {
                get;
                set;
            }

            IPickupRangePickup LTPickup {
                get;
                set;
            }

            IPickupRangePickup LTBand {
                get;
                set;
            }

            bool IsSTPickup {
                get;
                set;
            }

            IPickupRangePickup STPickup {
                get;
                set;
            }

            IPickupRangePickup STBand {
                get;
                set;
            }

            bool IsLxt {
                get;
                set;
            }

            List<string> Lxt {
                get;
                set;
            }

            bool IsINSTPickup {
                get;
                set;
            }

            IPickupRangePickup InstnsPickup {
                get;
                set;
            }
        }

        #endregion Nested type: ILVCBPhase
    }
}
