/*
 * Reads protective-device settings from library accessor objects and rebuilds them as records for
 * a relay. Assigning Ocr builds one record per level, from 0 to OCLevelNo-1. For each level it
 * fills the phase, ground, neutral, negative-sequence and sequence-ground quantities from the
 * accessor's delays, instantaneous pickups, time dial and curves, keeping only records whose
 * assignment code fits that quantity. Assigning Olr builds a single record from the accessor's
 * ground, thermal and instantaneous data. The nested LVCB types hold the same kind of
 * range-and-label data for low-voltage breaker trip units, filled by a switch on the trip device
 * type.
 */
using System;
using System.Linq;
using DraleLix;
using System.Collections.Generic;

namespace VelneNia
{
    /// <summary>
    /// Relay library entry holding descriptive strings, the two accessor objects it reads from and
    /// the level lists derived from them. The lists are rebuilt only through the Ocr and Olr
    /// setters. The constructor writes the backing fields directly, so a new instance has default
    /// accessors and empty level lists until one of those setters runs.
    /// </summary>
    [Serializable]
    public class NorriTixLibRelay
    {
        /// <summary>
        /// The constructor starts Mfr, Model and TabType as empty strings rather than null.
        /// </summary>
        public string Mfr;
        public string Model;
        public string TabType;
        /// <summary>
        /// The constructor doesn't assign this list, so it stays null until a caller sets it.
        /// </summary>
        public List<string> Function;

        /// <summary>
        /// Backing field for Ocr. The overcurrent readers use this field directly, while the
        /// level-count properties go through Ocr; both reach the same object.
        /// </summary>
        private CManagedLibAccOCR ocr;
        /// <summary>
        /// Backing field for Olr, read directly by the overload readers GetOLThermal, GetOLInstns
        /// and GetOLGround.
        /// </summary>
        private CManagedLibAccOLR olr;

        /// <summary>
        /// Filled by SetOCLevel with one entry per level, and entry i carries index i.
        /// </summary>
        List<OCLevels> m_RelayOCLevels;
        /// <summary>
        /// Filled by SetOLLevel with a single entry, even though it is a list of the same level
        /// type used for overcurrent.
        /// </summary>
        List<OCLevels> m_RelayOLLevels;

        /// <summary>
        /// This is the number of levels SetOCLevel builds. Taking the larger count means a level
        /// exists whenever either kind of element exists at that index. Example: TOCLevelNo 2 and
        /// IOCLevelNo 3 give 3 levels; levels 0 and 1 get both parts, and level 2 gets only the
        /// instantaneous part.
        /// </summary>
        public short OCLevelNo
        {
            get
            {
                return Math.Max(TOCLevelNo, IOCLevelNo);                
            }
        }

        /// <summary>
        /// Reads the accessor's time-overcurrent level count through Ocr and narrows it to short.
        /// Each reader compares a level's index with this value to decide whether to fill the
        /// overcurrent part.
        /// </summary>
        public short TOCLevelNo
        {
            get
            {
                return (short)Ocr.TOCLevels;
            }
        }

        /// <summary>
        /// Instantaneous level count from the accessor, narrowed to short. Each reader compares a
        /// level's index with it to decide whether to fill the instantaneous part.
        /// </summary>
        public short IOCLevelNo
        {
            get
            {
                return (short)Ocr.IOCLevels;
            }
        }

        /// <summary>
        /// Plain accessor. Assigning here bypasses the Olr setter, so the list assigned need not
        /// match the current overload accessor.
        /// </summary>
        public List<OCLevels> RelayOLLevels
        {
            get { return m_RelayOLLevels; }
            set { m_RelayOLLevels = value; }
        }

        /// <summary>
        /// Plain accessor. Assigning here bypasses the Ocr setter, so the list assigned need not
        /// match the current overcurrent accessor.
        /// </summary>
        public List<OCLevels> RelayOCLevels
        {
            get { return m_RelayOCLevels; }
            set { m_RelayOCLevels = value; }
        }

        /// <summary>
        /// Setting a non-null accessor rebuilds RelayOCLevels from it at once. Setting null stores
        /// null and leaves the previous level list as it was.
        /// </summary>
        public CManagedLibAccOCR Ocr
        {
            get
            {
                return ocr;
            }
            set
            {
                ocr = value;
                // The rebuild is skipped for null because OCLevelNo reads counts from the accessor
                // and would throw a NullReferenceException.
                if (value != null) 
                {
                    SetOCLevel();
                }
            }
        }


        /// <summary>
        /// Setting a non-null accessor rebuilds RelayOLLevels at once. Setting null stores null and
        /// keeps the previous overload list.
        /// </summary>
        public CManagedLibAccOLR Olr
        {
            get
            {
                return olr;
            }
            set
            {
                olr = value;
                // The overload readers dereference olr, so the rebuild only runs when there is an
                // accessor to read.
                if (value != null) 
                {
                    SetOLLevel();                
                }
            }
        }

        /// <summary>
        /// Creates default accessors through the fields rather than the properties, so neither
        /// level list is built here. Both lists stay empty until Ocr or Olr is assigned.
        /// </summary>
        public NorriTixLibRelay()
        {
            Mfr = string.Empty;
            Model = string.Empty;
            TabType = string.Empty;
            m_RelayOCLevels = new List<OCLevels>();
            m_RelayOLLevels = new List<OCLevels>();
            ocr = new CManagedLibAccOCR();
            olr = new CManagedLibAccOLR();
        }

        /// <summary>
        /// Builds one record by running the overload ground, thermal and instantaneous readers on
        /// it in turn, then replaces RelayOLLevels with a one-entry list. The readers write to
        /// separate parts of the record (OLGround, OLThermal, OLInstns), so their order doesn't
        /// change the result. Their return values are ignored because the ref argument already
        /// carries the changes.
        /// </summary>
        private void SetOLLevel()
        {
            List<OCLevels> OLlevel = new List<OCLevels>();
            // Its index is left at its default, since the overload readers don't gate on an index.
            OCLevels ths = new OCLevels();

            GetOLGround(ref ths);
            GetOLThermal(ref ths);
            GetOLInstns(ref ths);
            OLlevel.Add(ths);


            // Assigned only after the record is complete, so the previous list stays in place
            // until the new one is ready.
            RelayOLLevels = OLlevel;
        }

        /// <summary>
        /// Creates OCLevelNo records, tags each with its index and fills its five quantities. The
        /// readers ask the accessor for no particular level; the index only decides, by comparison
        /// with TOCLevelNo and IOCLevelNo, which parts get filled. So levels with the same enabled
        /// parts are filled from the same accessor calls. A fresh list is built on every run, so
        /// nothing is appended twice.
        /// </summary>
        private void SetOCLevel()
        {
            List<OCLevels> oclevels = new List<OCLevels>();

            // OCLevelNo is recomputed from the accessor on each pass, and nothing in the loop
            // changes it. With both counts zero the loop doesn't run and RelayOCLevels becomes an
            // empty list.
            for (int i = 0; i < OCLevelNo; i++)
            {
                OCLevels ocLevel = new OCLevels();
                // Set before the readers run, because every reader gates its instantaneous and
                // overcurrent parts on this index.
                ocLevel.index = (short)i;
                
                // GetPhase and GetGround update the record only through ref. The next three calls
                // do the same, then assign the returned part back to the field it came from.
                GetPhase(ref ocLevel);
                GetGround(ref ocLevel);
                ocLevel.Neutral = GetNeutral(ref ocLevel);
                ocLevel.NegGround = GetNegSeqGround(ref ocLevel);
                ocLevel.SeqGround = GetSeqGround(ref ocLevel);
                oclevels.Add(ocLevel);
            }

            // Goes through the property and replaces the previous list whole instead of appending
            // to it.
            RelayOCLevels = oclevels;
        }

 
        /// <summary>
        /// Fills the phase quantity. The instantaneous part is filled when the library has function
        /// 50 and the index is below IOCLevelNo. The time-overcurrent part is filled when it has
        /// 51T and the index is below TOCLevelNo. A record can match several quantities, because
        /// the combined assignments such as ASN_50_G are accepted by the phase, ground, neutral and
        /// negative-sequence readers alike. Each match gets its own copy.
        /// </summary>
        public void GetPhase(ref OCLevels oclevel)
        {
            #region Instantaneous
            // Both the library flag and the level index must allow this part. Example: with
            // IOCLevelNo 2, levels 0 and 1 get it, while level 2 doesn't even when fn50 is set.
            if (ocr.fn50 && oclevel.index < IOCLevelNo)
            {
                oclevel.Phase.IsInstantn = true;
                // Each delay record whose code is in the phase set becomes one DelayClass entry,
                // and all other records are dropped. The record's range values are copied field by
                // field into a new Steps.
                IRelayTimeDelayInfoCollection collection = ocr.GetDelays();
                foreach (IRelayTimeDelayInfo item in collection)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();

                    if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                    {
                        Steps steptatb = new Steps();
                        steptatb.min = item.TmDelaysRange.Min;
                        steptatb.max = item.TmDelaysRange.Max;
                        steptatb.step = item.TmDelaysRange.Step;
                        steptatb.rangetext = item.TmDelaysRange.RangeText;
                        pkupRangePkup.PickupRange = steptatb;

                        pkupRangePkup.PikupType = item.TmDelayType;
                        // Labels are copied only for discrete settings. A continuous setting
                        // carries just its range, so this record adds nothing to the Pickup list.
                        if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in item.TmDelaysStrList)
                            {
                                pkupRangePkup.Pickup.Add(str);
                            }
                        }
                        
                        oclevel.Phase.Instantn.DelayClass.Add(pkupRangePkup);
                    }
                }

                // Pickup records get the same filter and copying as the delays above but land in
                // PickupClass.
                IRelayPickupInfoCollection collectionpkup = ocr.GetIOCPkups();
                // A null pickup collection leaves PickupClass untouched, while IsInstantn stays
                // true from above.
                if (collectionpkup != null)
                {
                    foreach (IRelayPickupInfo item in collectionpkup)
                    {
                        PickupRangePickup pkupRangePkup = new PickupRangePickup();

                        if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                        {
                            Steps steptatb = new Steps();
                            steptatb.min = item.PkupsRange.Min;
                            steptatb.max = item.PkupsRange.Max;
                            steptatb.step = item.PkupsRange.Step;
                            steptatb.rangetext = item.PkupsRange.RangeText;
                            pkupRangePkup.PickupRange = steptatb;
                            pkupRangePkup.PikupType = item.PkupType;
                            if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in item.PkupsStrList)
                                {
                                    pkupRangePkup.Pickup.Add(str);
                                }
                            }

                            oclevel.Phase.Instantn.PickupClass.Add(pkupRangePkup);
                        }    
                    }
                }
            }

            #endregion

            #region Overcurrent
            // Gated like the instantaneous part, but on fn51T and TOCLevelNo. Example: TOCLevelNo
            // 1 with three levels means only level 0 gets curves and a time dial.
            if (ocr.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.Phase.IsOverCurrent = true;
                // The single time-dial record has no assignment check. Every reader copies it
                // unchanged into its own quantity when that quantity's overcurrent part is
                // enabled, so all five quantities of a level carry the same dial settings.
                IRelayTimeDelayInfo timeDial = ocr.GetTmDial();
                if (timeDial != null)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();
                    pkupRangePkup.PikupType = timeDial.TmDelayType;

                    Steps steptatb = new Steps();
                    steptatb.min = timeDial.TmDelaysRange.Min;
                    steptatb.max = timeDial.TmDelaysRange.Max;
                    steptatb.step = timeDial.TmDelaysRange.Step;
                    steptatb.rangetext = timeDial.TmDelaysRange.RangeText;
                    pkupRangePkup.PickupRange = steptatb;
                    if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                    {
                        foreach (string str in timeDial.TmDelaysStrList)
                        {
                            pkupRangePkup.Pickup.Add(str);
                        }
                    }

                    oclevel.Phase.OverCurrent.TimeDial = pkupRangePkup;
                }

                // Each accessor curve yields one CurveType, even when none of its pickups match
                // the phase set; such a curve is kept with an empty PickupClass. So CurveTypeList
                // gets one entry per accessor curve.
                CManagedlibAccOCRCurveCollection curves = ocr.GetCurveCollection();
                if (curves != null)
                {
                    foreach (CManagedLibAccOCRCurve item in curves)
                    {
                        CurveType curve = new CurveType();    //CurveType
                        curve.CurveName = item.curveName;

                        foreach (IRelayPickupOC51Info item1 in item.PickUpOCCurve51)
                        {
                            // Curve pickups are filtered with the 51 codes rather than the 50
                            // codes used for instantaneous records; ASN_P passes in both places.
                            if (item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup pkupRangePkup = new PickupRangePickup();    //PickupClass

                                pkupRangePkup.PikupType = item1.PkupType;

                                Steps steptatb = new Steps();
                                steptatb.max = item1.PkupsRange.Max;
                                steptatb.min = item1.PkupsRange.Min;
                                steptatb.step = item1.PkupsRange.Step;
                                steptatb.rangetext = item1.PkupsRange.RangeText;
                                pkupRangePkup.PickupRange = steptatb;

                                if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in item1.PkupsStrList)
                                    {
                                        pkupRangePkup.Pickup.Add(str);
                                    }
                                }
                                curve.PickupClass.Add(pkupRangePkup);
                            }
                        }
                        oclevel.Phase.OverCurrent.CurveTypeList.Add(curve);
                    }
                }
            #endregion
            }
        }

        /// <summary>
        /// Same structure and gates as GetPhase, but with the ground code set: ASN_G, ASN_G_SG and
        /// the combined 50_G and 51_G codes, without the bare 50 or 51 codes. Example: a record
        /// coded ASN_50 reaches the phase, neutral and negative-sequence quantities but not ground.
        /// Returns the updated Ground part; SetOCLevel ignores the return because the ref argument
        /// already holds the change.
        /// </summary>
        public IRelayGround GetGround(ref OCLevels oclevel)
        {
            #region Instantaneous
            // Same double gate as the phase reader, so ground instantaneous data appears only at
            // levels below IOCLevelNo when fn50 is set.
            if (ocr.fn50 && oclevel.index < IOCLevelNo)
            {
                oclevel.Ground.IsInstantn = true;
                // Each matching delay becomes one DelayClass entry with its own Steps and, for
                // discrete delays, its labels.
                IRelayTimeDelayInfoCollection collectiondelay = ocr.GetDelays();
                foreach (IRelayTimeDelayInfo item in collectiondelay)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();

                    // ASN_G_SG and ASN_50_G_SG are also accepted by GetSeqGround, so such records
                    // are copied into both quantities.
                    if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                    {
                        Steps steptatb = new Steps();
                        steptatb.min = item.TmDelaysRange.Min;
                        steptatb.max = item.TmDelaysRange.Max;
                        steptatb.step = item.TmDelaysRange.Step;
                        steptatb.rangetext = item.TmDelaysRange.RangeText;
                        pkupRangePkup.PickupRange = steptatb;
                        pkupRangePkup.PikupType = item.TmDelayType;
                        if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in item.TmDelaysStrList)
                            {
                                pkupRangePkup.Pickup.Add(str);
                            }
                        }
                        
                        oclevel.Ground.Instantn.DelayClass.Add(pkupRangePkup);
                    }    
                }

                // A null pickup collection skips this loop; any delays already added stay.
                IRelayPickupInfoCollection collectionpkup = ocr.GetIOCPkups();
                if (collectionpkup != null)
                {
                    foreach (IRelayPickupInfo item in collectionpkup)
                    {
                        PickupRangePickup pkupRangePkup = new PickupRangePickup();

                        if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                        {
                            Steps steptatb = new Steps();
                            steptatb.min = item.PkupsRange.Min;
                            steptatb.max = item.PkupsRange.Max;
                            steptatb.step = item.PkupsRange.Step;
                            steptatb.rangetext = item.PkupsRange.RangeText;
                            pkupRangePkup.PickupRange = steptatb;
                            pkupRangePkup.PikupType = item.PkupType;
                            if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in item.PkupsStrList)
                                {
                                    pkupRangePkup.Pickup.Add(str);
                                }
                            }

                            oclevel.Ground.Instantn.PickupClass.Add(pkupRangePkup);
                        }    
                    }
                }
            }
            #endregion

            #region Overcurrent
            // Gated on fn51T and TOCLevelNo, independently of the instantaneous gate above.
            if (ocr.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.Ground.IsOverCurrent = true;
                // Same unfiltered time-dial record as the other readers, copied into
                // Ground.OverCurrent.
                IRelayTimeDelayInfo timeDial = ocr.GetTmDial();
                if (timeDial != null)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();
                    pkupRangePkup.PikupType = timeDial.TmDelayType;

                    Steps steptatb = new Steps();
                    steptatb.min = timeDial.TmDelaysRange.Min;
                    steptatb.max = timeDial.TmDelaysRange.Max;
                    steptatb.step = timeDial.TmDelaysRange.Step;
                    steptatb.rangetext = timeDial.TmDelaysRange.RangeText;
                    pkupRangePkup.PickupRange = steptatb;
                    if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                    {
                        foreach (string str in timeDial.TmDelaysStrList)
                        {
                            pkupRangePkup.Pickup.Add(str);
                        }
                    }

                    oclevel.Ground.OverCurrent.TimeDial = pkupRangePkup;
                }


                // One CurveType per accessor curve, kept even when none of its pickups match the
                // ground set.
                CManagedlibAccOCRCurveCollection curves = ocr.GetCurveCollection();
                if (curves != null)
                {
                    foreach (CManagedLibAccOCRCurve item in curves)
                    {
                        CurveType curve = new CurveType();    //CurveType
                        curve.CurveName = item.curveName;

                        foreach (IRelayPickupOC51Info item1 in item.PickUpOCCurve51)
                        {
                            // ASN_51_G_SG matches here and also in the phase, neutral,
                            // negative-sequence and sequence-ground curve filters, so such a
                            // pickup appears in all five quantities.
                            if (item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup pkupRangePkup = new PickupRangePickup();    //PickupClass

                                Steps steptatb = new Steps();
                                steptatb.max = item1.PkupsRange.Max;
                                steptatb.min = item1.PkupsRange.Min;
                                steptatb.step = item1.PkupsRange.Step;
                                steptatb.rangetext = item1.PkupsRange.RangeText;
                                pkupRangePkup.PickupRange = steptatb;
                                pkupRangePkup.PikupType = item1.PkupType;
                                if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in item1.PkupsStrList)
                                    {
                                        pkupRangePkup.Pickup.Add(str);
                                    }
                                }

                                curve.PickupClass.Add(pkupRangePkup);
                            }
                        }
                        oclevel.Ground.OverCurrent.CurveTypeList.Add(curve);
                    }
                }

            }
            #endregion
            // Returned for callers that use the part directly; the ref argument already carries
            // the same update.
            return oclevel.Ground;
        }

        /// <summary>
        /// Same gates and structure as GetPhase, with the neutral code set: ASN_N plus the bare and
        /// combined 50 and 51 codes. The curve pickups differ: after any discrete labels, each
        /// matched record also appends its PkupRangeText to Pickup. Because of that, a neutral
        /// curve pickup always has at least one label, even when it is continuous.
        /// </summary>
        public IRelayNeutral GetNeutral(ref OCLevels oclevel)
        {
            #region Instantaneous
            // Instantaneous neutral data needs fn50 and an index below IOCLevelNo, as in the other
            // readers.
            if (ocr.fn50 && oclevel.index < IOCLevelNo)
            {
                oclevel.Neutral.IsInstantn = true;
                IRelayTimeDelayInfoCollection collectiondelay = ocr.GetDelays();
                foreach (IRelayTimeDelayInfo item in collectiondelay)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();

                    // The bare ASN_50 code is accepted here, in the phase reader and in the
                    // negative-sequence reader, but not by ground or sequence ground.
                    if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                    {
                        Steps steptatb = new Steps();
                        steptatb.min = item.TmDelaysRange.Min;
                        steptatb.max = item.TmDelaysRange.Max;
                        steptatb.step = item.TmDelaysRange.Step;
                        steptatb.rangetext = item.TmDelaysRange.RangeText;
                        pkupRangePkup.PickupRange = steptatb;
                        pkupRangePkup.PikupType = item.TmDelayType;
                        if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in item.TmDelaysStrList)
                            {
                                pkupRangePkup.Pickup.Add(str);
                            }
                        }
                        
                        oclevel.Neutral.Instantn.DelayClass.Add(pkupRangePkup);
                    }
                }

                // Pickups go through the same neutral filter and copying as the delays above; a
                // null collection adds nothing.
                IRelayPickupInfoCollection collectionpkup = ocr.GetIOCPkups();
                if (collectionpkup != null)
                {
                    foreach (IRelayPickupInfo item in collectionpkup)
                    {
                        PickupRangePickup pkupRangePkup = new PickupRangePickup();

                        if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                        {
                            Steps steptatb = new Steps();
                            steptatb.min = item.PkupsRange.Min;
                            steptatb.max = item.PkupsRange.Max;
                            steptatb.step = item.PkupsRange.Step;
                            steptatb.rangetext = item.PkupsRange.RangeText;
                            pkupRangePkup.PickupRange = steptatb;
                            pkupRangePkup.PikupType = item.PkupType;
                            if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in item.PkupsStrList)
                                {
                                    pkupRangePkup.Pickup.Add(str);
                                }
                            }

                            oclevel.Neutral.Instantn.PickupClass.Add(pkupRangePkup);
                        }

                    }
                }
            }
            #endregion

            #region Overcurrent
            // Overcurrent neutral data needs fn51T and an index below TOCLevelNo.
            if (ocr.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.Neutral.IsOverCurrent = true;
                // The shared time-dial record is copied here without any assignment filter.
                IRelayTimeDelayInfo timeDial = ocr.GetTmDial();
                if (timeDial != null)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();
                    pkupRangePkup.PikupType = timeDial.TmDelayType;

                    Steps steptatb = new Steps();
                    steptatb.min = timeDial.TmDelaysRange.Min;
                    steptatb.max = timeDial.TmDelaysRange.Max;
                    steptatb.step = timeDial.TmDelaysRange.Step;
                    steptatb.rangetext = timeDial.TmDelaysRange.RangeText;
                    pkupRangePkup.PickupRange = steptatb;
                    if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                    {
                        foreach (string str in timeDial.TmDelaysStrList)
                        {
                            pkupRangePkup.Pickup.Add(str);
                        }
                    }

                    oclevel.Neutral.OverCurrent.TimeDial = pkupRangePkup;
                }


                // Each accessor curve becomes one neutral CurveType, whether or not any of its
                // pickups match.
                CManagedlibAccOCRCurveCollection curves = ocr.GetCurveCollection();
                if (curves != null)
                {
                    foreach (CManagedLibAccOCRCurve item in curves)
                    {
                        CurveType curve = new CurveType();    //CurveType
                        curve.CurveName = item.curveName;

                        foreach (IRelayPickupOC51Info item1 in item.PickUpOCCurve51)
                        {
                            // ASN_51 is accepted here, by phase and by negative sequence, but not
                            // by ground or sequence ground.
                            if (item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                            {
                                PickupRangePickup pkupRangePkup = new PickupRangePickup();    //PickupClass
                                pkupRangePkup.PikupType = item1.PkupType;
                                Steps steptatb = new Steps();
                                steptatb.max = item1.PkupsRange.Max;
                                steptatb.min = item1.PkupsRange.Min;
                                steptatb.step = item1.PkupsRange.Step;
                                steptatb.rangetext = item1.PkupsRange.RangeText;
                                pkupRangePkup.PickupRange = steptatb;
                                if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in item1.PkupsStrList)
                                    {
                                        pkupRangePkup.Pickup.Add(str);
                                    }
                                }
                                // Runs for discrete and continuous records alike. Example: a
                                // discrete record with two labels yields three Pickup entries, the
                                // two labels followed by the range text; a continuous record
                                // yields only the range text.
                                pkupRangePkup.Pickup.Add(item1.PkupRangeText);
                                curve.PickupClass.Add(pkupRangePkup);
                            }
                        }
                        oclevel.Neutral.OverCurrent.CurveTypeList.Add(curve);
                    }
                }

            }
            #endregion
            return oclevel.Neutral;
        }

        /// <summary>
        /// Sequence-ground reader that accepts only the three codes carrying SG: the combined
        /// 50_G_SG or 51_G_SG code, ASN_G_SG and ASN_SG. Unlike phase, neutral and negative
        /// sequence it drops ASN_50 and ASN_51, and unlike ground it drops ASN_G and the plain 50_G
        /// and 51_G codes. Gates and structure otherwise match the other readers, and like
        /// GetNeutral it appends PkupRangeText to each matched curve pickup.
        /// </summary>
        public IRelaySeqGround GetSeqGround(ref OCLevels oclevel)
        {
            #region Instantaneous
            // Instantaneous sequence-ground data needs fn50 and an index below IOCLevelNo.
            if (ocr.fn50 && oclevel.index < IOCLevelNo)
            {
                oclevel.SeqGround.IsInstantn = true;
                IRelayTimeDelayInfoCollection collectiondelay = ocr.GetDelays();
                foreach (IRelayTimeDelayInfo item in collectiondelay)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();

                    // ASN_SG is matched only by this reader, so a record with that code appears in
                    // no other quantity.
                    if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG) )
                    {
                        Steps steptatb = new Steps();
                        steptatb.min = item.TmDelaysRange.Min;
                        steptatb.max = item.TmDelaysRange.Max;
                        steptatb.step = item.TmDelaysRange.Step;
                        steptatb.rangetext = item.TmDelaysRange.RangeText;
                        pkupRangePkup.PickupRange = steptatb;
                        pkupRangePkup.PikupType = item.TmDelayType;
                        if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in item.TmDelaysStrList)
                            {
                                pkupRangePkup.Pickup.Add(str);
                            }
                        }

                        oclevel.SeqGround.Instantn.DelayClass.Add(pkupRangePkup);
                    }
                }

                // Pickups use the same three-code filter; a null collection leaves PickupClass
                // unchanged.
                IRelayPickupInfoCollection collectionpkup = ocr.GetIOCPkups();
                if (collectionpkup != null)
                {
                    foreach (IRelayPickupInfo item in collectionpkup)
                    {
                        PickupRangePickup pkupRangePkup = new PickupRangePickup();

                        if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG) )
                        {
                            Steps steptatb = new Steps();
                            steptatb.min = item.PkupsRange.Min;
                            steptatb.max = item.PkupsRange.Max;
                            steptatb.step = item.PkupsRange.Step;
                            steptatb.rangetext = item.PkupsRange.RangeText;
                            pkupRangePkup.PickupRange = steptatb;
                            pkupRangePkup.PikupType = item.PkupType;
                            if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in item.PkupsStrList)
                                {
                                    pkupRangePkup.Pickup.Add(str);
                                }
                            }

                            oclevel.SeqGround.Instantn.PickupClass.Add(pkupRangePkup);
                        }     
                    }
                }
            }
            #endregion

            #region Overcurrent
            // Overcurrent sequence-ground data needs fn51T and an index below TOCLevelNo.
            if (ocr.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.SeqGround.IsOverCurrent = true;
                // The shared time-dial record is copied without filtering, as in the other four
                // readers.
                IRelayTimeDelayInfo timeDial = ocr.GetTmDial();
                if (timeDial != null)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();
                    pkupRangePkup.PikupType = timeDial.TmDelayType;

                    Steps steptatb = new Steps();
                    steptatb.min = timeDial.TmDelaysRange.Min;
                    steptatb.max = timeDial.TmDelaysRange.Max;
                    steptatb.step = timeDial.TmDelaysRange.Step;
                    steptatb.rangetext = timeDial.TmDelaysRange.RangeText;
                    pkupRangePkup.PickupRange = steptatb;
                    if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                    {
                        foreach (string str in timeDial.TmDelaysStrList)
                        {
                            pkupRangePkup.Pickup.Add(str);
                        }
                    }

                    oclevel.SeqGround.OverCurrent.TimeDial = pkupRangePkup;
                }

                // Each accessor curve becomes one sequence-ground CurveType, whether or not any of
                // its pickups pass the filter.
                CManagedlibAccOCRCurveCollection curves = ocr.GetCurveCollection();
                if (curves != null)
                {
                    foreach (CManagedLibAccOCRCurve item in curves)
                    {
                        CurveType curve = new CurveType();    //CurveType
                        curve.CurveName = item.curveName;

                        foreach (IRelayPickupOC51Info item1 in item.PickUpOCCurve51)
                        {
                            // ASN_G_SG appears in both the instantaneous and curve filters here
                            // and in ground's, so the same code selects records in both parts.
                            if (item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG) )
                            {
                                PickupRangePickup pkupRangePkup = new PickupRangePickup();    //PickupClass
                                pkupRangePkup.PikupType = item1.PkupType;
                                Steps steptatb = new Steps();
                                steptatb.max = item1.PkupsRange.Max;
                                steptatb.min = item1.PkupsRange.Min;
                                steptatb.step = item1.PkupsRange.Step;
                                steptatb.rangetext = item1.PkupsRange.RangeText;
                                pkupRangePkup.PickupRange = steptatb;
                                if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in item1.PkupsStrList)
                                    {
                                        pkupRangePkup.Pickup.Add(str);
                                    }
                                }
                                // As in GetNeutral, the range text follows any discrete labels, so
                                // Pickup is never empty for a matched record.
                                pkupRangePkup.Pickup.Add(item1.PkupRangeText);
                                curve.PickupClass.Add(pkupRangePkup);
                            }
                        }
                        oclevel.SeqGround.OverCurrent.CurveTypeList.Add(curve);
                    }
                }

            }

            #endregion
            return oclevel.SeqGround;
        }

        /// <summary>
        /// Negative-sequence reader with code ASN_Q plus the same bare and combined 50 and 51 codes
        /// the neutral reader accepts. Its gates, structure and appended PkupRangeText match
        /// GetNeutral, and SetOCLevel stores its result in NegGround.
        /// </summary>
        public IRelayNegGround GetNegSeqGround(ref OCLevels oclevel)
        {
            #region Instantaneous
            // Instantaneous negative-sequence data needs fn50 and an index below IOCLevelNo.
            if (ocr.fn50 && oclevel.index < IOCLevelNo)
            {
                oclevel.NegGround.IsInstantn = true;
                IRelayTimeDelayInfoCollection collectiondelay = ocr.GetDelays();
                foreach (IRelayTimeDelayInfo item in collectiondelay)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();

                    // ASN_Q is matched only here, so a record with that code reaches no other
                    // quantity.
                    if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                        item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) )
                    {
                        Steps steptatb = new Steps();
                        steptatb.min = item.TmDelaysRange.Min;
                        steptatb.max = item.TmDelaysRange.Max;
                        steptatb.step = item.TmDelaysRange.Step;
                        steptatb.rangetext = item.TmDelaysRange.RangeText;
                        pkupRangePkup.PickupRange = steptatb;
                        pkupRangePkup.PikupType = item.TmDelayType;
                        if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in item.TmDelaysStrList)
                            {
                                pkupRangePkup.Pickup.Add(str);
                            }
                        }

                        oclevel.NegGround.Instantn.DelayClass.Add(pkupRangePkup);
                    }    
                }

                // Pickups use the same negative-sequence filter; a null collection adds nothing.
                IRelayPickupInfoCollection collectionpkup = ocr.GetIOCPkups();
                if (collectionpkup != null)
                {
                    foreach (IRelayPickupInfo item in collectionpkup)
                    {
                        PickupRangePickup pkupRangePkup = new PickupRangePickup();
                        
                        if (item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) ||
                            item.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps steptatb = new Steps();
                            steptatb.min = item.PkupsRange.Min;
                            steptatb.max = item.PkupsRange.Max;
                            steptatb.step = item.PkupsRange.Step;
                            steptatb.rangetext = item.PkupsRange.RangeText;
                            pkupRangePkup.PickupRange = steptatb;
                            pkupRangePkup.PikupType = item.PkupType;
                            if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in item.PkupsStrList)
                                {
                                    pkupRangePkup.Pickup.Add(str);
                                }
                            }

                            oclevel.NegGround.Instantn.PickupClass.Add(pkupRangePkup);
                        }    
                    }
                }
            }
            #endregion

            #region Overcurrent
            // Overcurrent negative-sequence data needs fn51T and an index below TOCLevelNo.
            if (ocr.fn51T && oclevel.index < TOCLevelNo)
            {
                oclevel.NegGround.IsOverCurrent = true;
                // Same shared time-dial record as the other readers, with no assignment check.
                IRelayTimeDelayInfo timeDial = ocr.GetTmDial();
                if (timeDial != null)
                {
                    PickupRangePickup pkupRangePkup = new PickupRangePickup();
                    pkupRangePkup.PikupType = timeDial.TmDelayType;

                    Steps steptatb = new Steps();
                    steptatb.min = timeDial.TmDelaysRange.Min;
                    steptatb.max = timeDial.TmDelaysRange.Max;
                    steptatb.step = timeDial.TmDelaysRange.Step;
                    steptatb.rangetext = timeDial.TmDelaysRange.RangeText;
                    pkupRangePkup.PickupRange = steptatb;
                    if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                    {
                        foreach (string str in timeDial.TmDelaysStrList)
                        {
                            pkupRangePkup.Pickup.Add(str);
                        }
                    }

                    oclevel.NegGround.OverCurrent.TimeDial = pkupRangePkup;
                }


                // Each accessor curve becomes one negative-sequence CurveType, including curves
                // with no matching pickups.
                CManagedlibAccOCRCurveCollection curves = ocr.GetCurveCollection();
                if (curves != null)
                {
                    foreach (CManagedLibAccOCRCurve item in curves)
                    {
                        CurveType curve = new CurveType();    //CurveType
                        curve.CurveName = item.curveName;

                        foreach (IRelayPickupOC51Info item1 in item.PickUpOCCurve51)
                        {
                            if (item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) ||
                            item1.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG) )
                            {
                                PickupRangePickup pkupRangePkup = new PickupRangePickup();    //PickupClass
                                pkupRangePkup.PikupType = item1.PkupType;
                                Steps steptatb = new Steps();
                                steptatb.max = item1.PkupsRange.Max;
                                steptatb.min = item1.PkupsRange.Min;
                                steptatb.step = item1.PkupsRange.Step;
                                steptatb.rangetext = item1.PkupsRange.RangeText;
                                pkupRangePkup.PickupRange = steptatb;
                                if (pkupRangePkup.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in item1.PkupsStrList)
                                    {
                                        pkupRangePkup.Pickup.Add(str);
                                    }
                                }
                                // Appended after any discrete labels, for continuous records too,
                                // as in the neutral and sequence-ground readers.
                                pkupRangePkup.Pickup.Add(item1.PkupRangeText);
                                curve.PickupClass.Add(pkupRangePkup);
                            }
                        }
                        oclevel.NegGround.OverCurrent.CurveTypeList.Add(curve);
                    }
                }
            }
            #endregion
            return oclevel.NegGround;
        }
 
        public void GetOLR()
        {
        }

        /// <summary>
        /// Fills the overload thermal part when fnThermal is set. There is no level gate, since
        /// SetOLLevel builds only one record. Each accessor curve becomes one OLCurveType with one
        /// entry per curve pickup record. Only the range is carried over; PikupType and label
        /// strings are not set on these entries.
        /// </summary>
        public IRelayOLThermal GetOLThermal(ref OCLevels oclevel)
        {
            #region Thermal
            if (olr.fnThermal)
            {
                oclevel.OLThermal.IsThermal = true;
                CManagedLibAccOLRCurveCollection curves = olr.GetCurveCollection();
                IRelayOLCurvePickupInfoCollection pickupInfoCollection = olr.GetCurveParameter();

                
                foreach (CManagedLibAccOLRCurve item in curves)
                {
                    IOLCurveType curve = new OLCurveType();    //CurveType
                    curve.CurveName = item.CurveName;

                    IRelayOLCurvePickupInfoCollection collectionOCPkups = item.PickUpOLCurve;
                    foreach (IRelayOLCurvePickupInfo item1 in collectionOCPkups)
                    {
                        IOLPickupRangePickup pkupRangePkup = new OLPickupRangePickup(); 
                        
                        // The range object is assigned as it is, not copied field by field into a
                        // new Steps as the overcurrent readers do.
                        pkupRangePkup.PickupRange = item1.PkupsRange;
                        curve.PickupClass.Add(pkupRangePkup);
                    }

                    oclevel.OLThermal.Thermal.CurveTypeList.Add(curve);
                }
            }
            #endregion
            return oclevel.OLThermal;
        }

        /// <summary>
        /// Fills the overload instantaneous part when fnInst is set: pickups go to PickupClass and
        /// delays to DelayClass. Unlike the overcurrent readers there is no assignment filter, and
        /// labels are taken from every record, discrete or continuous.
        /// </summary>
        public IRelayOLInstns GetOLInstns(ref OCLevels oclevel)
        {
            #region Instantaneous
            if (olr.fnInst)
            {
                oclevel.OLInstns.IsInstantn = true;
                IRelayPickupInfoCollection collection = olr.GetInstantaneous();
                
                foreach (IRelayPickupInfo item in collection)
                {
                    IOLPickupRangePickup pkupRangePkup = new OLPickupRangePickup();

                    pkupRangePkup.PickupRange = item.PkupsRange;
                    // OfType<string> keeps only the non-null string elements, and ToList builds a
                    // new list, so each entry gets its own label list; an empty source gives an
                    // empty list.
                    pkupRangePkup.Pickup = item.PkupsStrList.OfType<string>().ToList();
                    pkupRangePkup.PikupType = item.PkupType;

                    oclevel.OLInstns.Instantn.PickupClass.Add(pkupRangePkup);
                }
                
                // Delay records take range, type and labels the same way as the pickups above, but
                // land in DelayClass.
                IRelayTimeDelayInfoCollection collectionInstDelay = olr.GetInstDelay();
                foreach (IRelayTimeDelayInfo item in collectionInstDelay)
                {
                    IOLPickupRangePickup pkupRangePkup = new OLPickupRangePickup();
                    pkupRangePkup.PickupRange = item.TmDelaysRange;
                    pkupRangePkup.PikupType = item.TmDelayType;
                    pkupRangePkup.Pickup = item.TmDelaysStrList.OfType<string>().ToList();

                    oclevel.OLInstns.Instantn.DelayClass.Add(pkupRangePkup);
                }
            }
            #endregion
            return oclevel.OLInstns;
        }

        /// <summary>
        /// Same shape as GetOLInstns but reads the accessor's ground pickups and ground delays. The
        /// results go into the instantaneous slot of OLGround, and IsInstantn is the flag set to
        /// mark ground data as present.
        /// </summary>
        public IRelayOLGround GetOLGround(ref OCLevels oclevel)
        {
            #region Ground
            if (olr.fnGrd)
            {
                oclevel.OLGround.IsInstantn = true;
                IRelayPickupInfoCollection collection = olr.GetGround();

                // Every ground pickup record is taken; there is no assignment filter on the
                // overload side.
                foreach (IRelayPickupInfo item in collection)
                {
                    IOLPickupRangePickup pkupRangePkup = new OLPickupRangePickup();
                  
                    pkupRangePkup.PickupRange = item.PkupsRange;
                    pkupRangePkup.Pickup = item.PkupsStrList.OfType<string>().ToList();
                    pkupRangePkup.PikupType = item.PkupType;
                    
                    oclevel.OLGround.Instantn.PickupClass.Add(pkupRangePkup);
                }

                // Ground delays become DelayClass entries with range, type and labels, whatever
                // the delay type.
                IRelayTimeDelayInfoCollection collectionInstDelay = olr.GetGrdDelay();

                foreach (IRelayTimeDelayInfo item in collectionInstDelay)
                {
                    IOLPickupRangePickup pkupRangePkup = new OLPickupRangePickup();
                    pkupRangePkup.PickupRange = item.TmDelaysRange;
                    pkupRangePkup.PikupType = item.TmDelayType;
                    pkupRangePkup.Pickup = item.TmDelaysStrList.OfType<string>().ToList();

                    oclevel.OLGround.Instantn.DelayClass.Add(pkupRangePkup);
                }
            }
            #endregion
            return oclevel.OLGround;
        }
    

        #region LVCB
        /// <summary>
        /// Phase settings of a low-voltage trip unit: long-time pickup and band, short-time pickup
        /// and band, an I2t flag and the instantaneous pickup. Each Is flag records whether that
        /// element is available. The constructor creates every holder so the trip reader can write
        /// into them without null checks, and all flags start false.
        /// </summary>
        public class LVCBPhase : ILVCBPhase
        {
            public bool IsLTPickup { get; set; }
            //Pick up
            public IPickupRangePickup LTPickup { get; set; }

            //Band
            public IPickupRangePickup LTBand { get; set; }

            //ST
            public bool IsSTPickup { get; set; }

            public IPickupRangePickup STPickup { get; set; }

            public IPickupRangePickup STBand { get; set; }
            
            //Lxt
            public bool IsLxt { get; set; }
            /// <summary>
            /// The trip reader sets IsLxt from the device's I2t flag but adds nothing to this list,
            /// so it stays empty there.
            /// </summary>
            public List<string> Lxt { get; set;}
            public bool IsINSTPickup { get;set;}
            public IPickupRangePickup InstnsPickup { get; set; }

            public LVCBPhase()
            {
                InstnsPickup = new PickupRangePickup();
                LTBand = new PickupRangePickup();
                LTPickup = new PickupRangePickup();
                Lxt = new List<string>();
                STBand = new PickupRangePickup();
                STPickup = new PickupRangePickup();
            }
        }

        /// <summary>
        /// Ground settings of a trip unit, with a pickup, a band and an I2t flag. The trip reader
        /// sets IsGroundPickup and IsLxt but not IsGroundBand, and it fills GroundBand's range,
        /// type and labels regardless of that flag.
        /// </summary>
        public class LVCBGround : ILVCBGround
        {
            public bool IsGroundPickup{get;set;}
            public IPickupRangePickup GroundPickup { get; set;}
            public bool IsGroundBand { get;set;}
            public IPickupRangePickup GroundBand { get; set;}
            public bool IsLxt { get; set;}
            public List<string> Lxt {get;set;}

            /// <summary>
            /// Creates both holders and the list up front so the trip reader can write through them
            /// directly.
            /// </summary>
            public LVCBGround()
            {
                 GroundBand = new PickupRangePickup();
                GroundPickup = new PickupRangePickup();
                Lxt = new List<string>();
            }
        }

        /// <summary>
        /// Pairs a phase holder with a ground holder. NorritixLVCBTrip uses one instance for
        /// solid-state devices and another for electromechanical ones; the electromechanical case
        /// fills only the phase half.
        /// </summary>
        public class LVCBSST
        {
            public ILVCBPhase SSTPhase;
            public ILVCBGround SSTGround;

            public LVCBSST()
            {
                SSTPhase = new LVCBPhase();
                SSTGround = new LVCBGround();

            }
        }
        
        /// <summary>
        /// Magnetic-only trip holder with a single availability flag and one pickup; IsMCP starts
        /// false until the trip reader copies the device's flag.
        /// </summary>
        public class LVCBMCP
        {
            public bool IsMCP;
            public IPickupRangePickup MagPickup;
            public LVCBMCP()
            {
                IsMCP = false;
                MagPickup = new PickupRangePickup();
            }
        }

        /// <summary>
        /// Thermal-magnetic holder. IsAvail is not set by the constructor, so it starts false; the
        /// trip reader fills only ThermalPickup's labels.
        /// </summary>
        public class LVCBTM
        {
            public bool IsAvail;
            public IPickupRangePickup ThermalPickup;
            public IPickupRangePickup MagneticPickup;

            public LVCBTM()
            {
                ThermalPickup = new PickupRangePickup();
                MagneticPickup = new PickupRangePickup();
            }
        }

        /// <summary>
        /// Holds one accessor per trip device kind and one result holder per kind. TripDevType
        /// selects which accessor GetTripFunction reads and which holder it fills; the other
        /// holders keep their constructor defaults.
        /// </summary>
        public class NorritixLVCBTrip
        {
            public LVCBTripDevType TripDevType;
            public LVCBSST LvcbSst;
            public LVCBSST LvcbEM;
            public LVCBMCP LvcbMcp;
            public LVCBTM LvcbTm;

            public CManagedLibAccTripSS TripSS;
            public CManagedLibAccTripMCP TripMCP;
            public CManagedLibAccTripTM TripTM;
            public CManagedLibAccTripEM TripEM;
        

            public NorritixLVCBTrip()
            {
                // NONE matches no case in GetTripFunction, so nothing is filled until the type is
                // changed.
                TripDevType = LVCBTripDevType.NONE;
                LvcbSst = new LVCBSST();
                LvcbMcp = new LVCBMCP();
                LvcbEM = new LVCBSST();
                LvcbTm = new LVCBTM();
                TripSS = new CManagedLibAccTripSS();
                TripEM = new CManagedLibAccTripEM();
                TripMCP = new CManagedLibAccTripMCP();
                TripTM = new CManagedLibAccTripTM();
            }

            /// <summary>
            /// Copies availability, range, type and labels from the selected accessor into the
            /// matching holder. Labels are appended with Add rather than replacing the list, so a
            /// second run on the same instance adds the same labels again after the first set.
            /// </summary>
            private void GetTripFunction()
            {
                switch (this.TripDevType)
                {
                    // Solid-state devices fill the long-time, short-time and instantaneous phase
                    // elements plus the ground element. Each gets a pickup and, where the device
                    // has one, a band, and both take labels only when discrete.
                    case LVCBTripDevType.LTD_SolidState:
                        {
                            ISSTLTM SStLongTime = TripSS.LongTime;
                            LvcbSst.SSTPhase.IsLTPickup = SStLongTime.Avail;
                            LvcbSst.SSTPhase.LTPickup.PickupRange = SStLongTime.PkupsRange;
                            LvcbSst.SSTPhase.LTPickup.PikupType = SStLongTime.PkupType;
                            if (SStLongTime.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SStLongTime.PkupsLabelList)
                                {
                                    LvcbSst.SSTPhase.LTPickup.Pickup.Add(str);
                                }
                            }

                            // The long-time band gets its own range and type, and its labels are
                            // added only when the band is discrete.
                            LvcbSst.SSTPhase.LTBand.PickupRange = SStLongTime.BandsRange;
                            LvcbSst.SSTPhase.LTBand.PikupType = SStLongTime.BandType;
                            if (SStLongTime.BandType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SStLongTime.BandsLabelList)
                                {
                                    LvcbSst.SSTPhase.LTBand.Pickup.Add(str);
                                }
                            }

                            // Short time and ground share the ISSTSTMGRD interface, which is why
                            // both carry a band, a pickup and an I2t flag.
                            ISSTSTMGRD SStShortTime = TripSS.ShortTime;
                            LvcbSst.SSTPhase.IsSTPickup = SStShortTime.Avail;
                            LvcbSst.SSTPhase.STBand.PickupRange = SStShortTime.BandsRange;
                            LvcbSst.SSTPhase.STBand.PikupType = SStShortTime.BandType;
                            if (SStShortTime.BandType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SStShortTime.BandsLabelList)
                                {
                                    LvcbSst.SSTPhase.STBand.Pickup.Add(str);
                                }
                            }

                            LvcbSst.SSTPhase.STPickup.PickupRange = SStShortTime.PkupsRange;
                            LvcbSst.SSTPhase.STPickup.PikupType = SStShortTime.PkupType;
                            if (SStShortTime.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SStShortTime.PkupsLabelList)
                                {
                                    LvcbSst.SSTPhase.STPickup.Pickup.Add(str);
                                }
                            }
                            // Only the I2t flag is copied; the phase Lxt list gets no entries.
                            LvcbSst.SSTPhase.IsLxt = SStShortTime.I2t;

                            // The instantaneous element has a pickup but no band.
                            ISSTINSTN SstInstn = TripSS.Instantaneous;
                            LvcbSst.SSTPhase.IsINSTPickup = SstInstn.Avail;
                            LvcbSst.SSTPhase.InstnsPickup.PickupRange = SstInstn.PkupsRange;
                            LvcbSst.SSTPhase.InstnsPickup.PikupType = SstInstn.PkupType;
                            if (SstInstn.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SstInstn.PkupsLabelList)
                                {
                                    LvcbSst.SSTPhase.InstnsPickup.Pickup.Add(str);
                                }
                            }

                            // The ground element writes into SSTGround through ILVCBGround, using
                            // the same pickup and band pattern as short time.
                            ISSTSTMGRD SstGround = TripSS.Ground;
                            LvcbSst.SSTGround.IsGroundPickup = SstGround.Avail;
                            LvcbSst.SSTGround.GroundPickup.PickupRange = SstGround.PkupsRange;
                            LvcbSst.SSTGround.GroundPickup.PikupType = SstGround.PkupType;
                            if (SstGround.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SstGround.PkupsLabelList)
                                {
                                    LvcbSst.SSTGround.GroundPickup.Pickup.Add(str);
                                }
                            }

                            LvcbSst.SSTGround.GroundBand.PickupRange = SstGround.BandsRange;
                            LvcbSst.SSTGround.GroundBand.PikupType = SstGround.BandType;
                            if (SstGround.BandType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in SstGround.BandsLabelList)
                                {
                                    LvcbSst.SSTGround.GroundBand.Pickup.Add(str);
                                }
                            }

                            // As with phase, only the flag is copied from I2t, and the ground Lxt
                            // list is left empty.
                            LvcbSst.SSTGround.IsLxt = SstGround.I2t;
                        } 
                        break;

                    // Electromechanical devices write into LvcbEM, which reuses the solid-state
                    // holder type; no ground data is read for this kind. Short-time and
                    // instantaneous follow the solid-state pattern.
                    case LVCBTripDevType.LTD_ElectroMechanical:
                        {
                            IEMLTM EmLongTime = TripEM.LongTime;
                            LvcbEM.SSTPhase.IsLTPickup = EmLongTime.Avail;
                            LvcbEM.SSTPhase.LTPickup.PickupRange = EmLongTime.PkupsRange;
                            LvcbEM.SSTPhase.LTPickup.PikupType = EmLongTime.PkupType;
                            if (EmLongTime.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in EmLongTime.PkupsLabelList)
                                {
                                    LvcbEM.SSTPhase.LTPickup.Pickup.Add(str);
                                }
                            }

                            // Long-time band labels are appended whatever the band type, and this
                            // case sets no range or type on the band holder.
                            foreach (string str in EmLongTime.BandsLabelList)
                            {
                                LvcbEM.SSTPhase.LTBand.Pickup.Add(str);
                            }

                            // Short time here has no I2t flag to copy, so IsLxt keeps its default.
                            IEMSTM EmShortTime = TripEM.ShortTime;
                            LvcbEM.SSTPhase.IsSTPickup = EmShortTime.Avail;
                            LvcbEM.SSTPhase.STBand.PickupRange = EmShortTime.BandsRange;
                            LvcbEM.SSTPhase.STBand.PikupType = EmShortTime.BandType;
                            if (EmShortTime.BandType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in EmShortTime.BandsLabelList)
                                {
                                    LvcbEM.SSTPhase.STBand.Pickup.Add(str);
                                }
                            }

                            LvcbEM.SSTPhase.STPickup.PickupRange = EmShortTime.PkupsRange;
                            LvcbEM.SSTPhase.STPickup.PikupType = EmShortTime.PkupType;
                            if (EmShortTime.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in EmShortTime.PkupsLabelList)
                                {
                                    LvcbEM.SSTPhase.STPickup.Pickup.Add(str);
                                }
                            }

                            // Instantaneous pickup with labels only when discrete, the same as the
                            // solid-state case.
                            IEMINSTN EmInstn = TripEM.Instantaneous;
                            LvcbEM.SSTPhase.IsINSTPickup = EmInstn.Avail;
                            LvcbEM.SSTPhase.InstnsPickup.PickupRange = EmInstn.PkupsRange;
                            LvcbEM.SSTPhase.InstnsPickup.PikupType = EmInstn.PkupType;
                            if (EmInstn.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in EmInstn.PkupsLabelList)
                                {
                                    LvcbEM.SSTPhase.InstnsPickup.Pickup.Add(str);
                                }
                            }
                        }
                        break;


                    // Fills the single magnetic pickup, and IsMCP mirrors the device's
                    // availability flag.
                    case LVCBTripDevType.LTD_MCP:
                        {
                            IMCPINSTN mcpInstn = TripMCP.Instantaneous;
                            LvcbMcp.MagPickup.PikupType = mcpInstn.PkupType;
                            LvcbMcp.IsMCP = mcpInstn.Avail;
                            LvcbMcp.MagPickup.PickupRange = mcpInstn.PkupsRange;
                            if (mcpInstn.PkupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in mcpInstn.PkupsLabelList)
                                {
                                    LvcbMcp.MagPickup.Pickup.Add(str);
                                }
                            }
                        }
                        break;

                    case LVCBTripDevType.LTD_ThermalMagnetic:
                        {
                            ITMThermal TMThermal = TripTM.Thermal;
                            // For thermal-magnetic devices, only the thermal trip strings are
                            // read, and they are appended to ThermalPickup. IsAvail and
                            // MagneticPickup keep their defaults.
                            foreach (string str in TMThermal.TripsStrList)
                            {
                                LvcbTm.ThermalPickup.Pickup.Add(str);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Contract for the ground holder. LVCBSST exposes its ground half only through this
        /// interface, so new ground fields must be added here to be reachable from the trip reader.
        /// </summary>
        public interface ILVCBGround
        {
            bool IsGroundPickup { get; set; }
            IPickupRangePickup GroundPickup { get; set; }
            bool IsGroundBand { get; set; }
            IPickupRangePickup GroundBand { get; set; }
            bool IsLxt { get; set; }
            List<string> Lxt { get; set; }
        }
        /// <summary>
        /// Contract for the phase holder. Solid-state and electromechanical results are both
        /// written through this interface via LVCBSST.SSTPhase.
        /// </summary>
        public interface ILVCBPhase
        {
            bool IsLTPickup { get; set; }
            IPickupRangePickup LTPickup { get; set; }
            IPickupRangePickup LTBand { get; set; }
            bool IsSTPickup { get; set; }
            IPickupRangePickup STPickup { get; set; }
            IPickupRangePickup STBand { get; set; }
            bool IsLxt { get; set; }
            List<string> Lxt { get; set; }
            bool IsINSTPickup { get; set; }
            IPickupRangePickup InstnsPickup { get; set; }
        }        
        #endregion          

    }
}
