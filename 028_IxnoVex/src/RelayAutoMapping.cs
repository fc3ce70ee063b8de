/*
 * Reads relay setting ranges from the library data in EtapLibData and turns them into default
 * settings on the relay cast from protDev. It also flattens those settings into string keys.
 * SetDefaultRelayProperty drives the work: it empties the work lists, checks that the relay's
 * function is one the library lists for its manufacturer and model, and branches to the
 * overcurrent or overload path. Assigning Ocr or Olr rebuilds RelayOCLevels or RelayOLLevels from
 * the library object. SetOCInst or SetOLInst then replaces the relay's level-property rows and
 * fills them through the per-field setters. The Get and Set accessors address those rows by level
 * index and function key, and ExportToDictionary turns this instance's own level lists into
 * name/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using TalviRix;
using TormeLia;
using DraleLix;
using System.IO;

namespace IxnoVex
{
    /// <summary>
    /// Holds the relay being mapped, the library accessor objects for its overcurrent and overload
    /// data, and the level data derived from them. Most of this state is rebuilt by
    /// SetDefaultRelayProperty. Most accessors work on the relay's own rows, while
    /// ExportToDictionary and the instantaneous delay-type pair use the RelayOCLevelProperty and
    /// RelayOLLevelProperty lists held by this instance.
    /// </summary>
    public class RelayAutoMapping : AutoMapping
    {

        /// <summary>
        /// Casts protDev on every read, so it follows each later assignment to protDev, including
        /// those made by SetRelayAndLib and by the relay-taking overload of
        /// SetDefaultRelayProperty. A null protDev gives null, and an object of any other type
        /// makes the explicit cast throw InvalidCastException.
        /// </summary>
        public EZUNIVERSALRELAY ezRelay
        {
            get
            {
                return (EZUNIVERSALRELAY)protDev;
            }
        }

        /// <summary>
        /// Overcurrent functions the library reports for the current relay, added by
        /// SetOverCurrentValues in the order Phase, Ground, Neutral, SenGround, NegSeq. SetOCInst
        /// creates one dictionary key per entry on every level and then writes default settings for
        /// each entry.
        /// </summary>
        public List<OCRFunction> FunctionsOCR;
        /// <summary>
        /// Overload functions found by SetOverLoadValues, in the order Ground, Instant, Jam,
        /// Thermal. SetOLInst makes a key in the relay's single OL row for each entry, but only
        /// Thermal, Instant and Ground get values written afterwards.
        /// </summary>
        public List<OLRFunction> FunctionsOLR;

        /// <summary>
        /// Short prefixes that begin every overcurrent export key made by GetOCCurve,
        /// GetOCPickupRange and the other key builders; for example, Ground gives keys starting
        /// with Grd51 or Grd50. Indexing a function missing from these five entries throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<OCRFunction, string> OCRFunctionToStr = new Dictionary<OCRFunction, string>()
        {
            {OCRFunction.Phase,"Ph"},
            {OCRFunction.Ground,"Grd"},
            {OCRFunction.Neutral,"Neu"},
            {OCRFunction.NegSeq,"Neg"},
            {OCRFunction.SenGround,"SenG"},
        };

        /// <summary>
        /// Leaves the function lists and both level-property lists null. They exist only after
        /// SetDefaultRelayProperty runs DictRemoveValue, so on this path SetRelayAndLib followed by
        /// SetDefaultRelayProperty is the order the other methods need.
        /// </summary>
        public RelayAutoMapping()
            : base()
        {
        }

        /// <summary>
        /// Creates the four lists and then runs the default setup at once. That setup reads ezRelay
        /// and EtapLibData, so both must be available once the base constructor has run. The
        /// relay's manufacturer, model and TypeFunction decide which path fills the rows.
        /// </summary>
        public RelayAutoMapping(EZUNIVERSALRELAY ezRelay, NORRITIXData etapData)
            : base(ezRelay, etapData)
        {
            FunctionsOCR = new List<OCRFunction>();
            FunctionsOLR = new List<OLRFunction>();
            RelayOCLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();
            RelayOLLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>();
            SetDefaultRelayProperty();
        }

        /// <summary>
        /// Rebinds the library data and the relay without rebuilding anything. Neither ref
        /// parameter is assigned, so the caller's variables keep their values. Call
        /// SetDefaultRelayProperty afterwards to derive the level data and the relay rows for the
        /// new pair.
        /// </summary>
        public void SetRelayAndLib(ref EZUNIVERSALRELAY m_ezRelay, ref NORRITIXData etapData)
        {
            EtapLibData = etapData;
            protDev = m_ezRelay;

        }
        /// <summary>
        /// Replaces the four work lists with new empty ones rather than clearing them. Any list
        /// handed out earlier through the properties therefore keeps its old contents and is no
        /// longer linked to this instance.
        /// </summary>
        private void DictRemoveValue()
        {
            FunctionsOCR = new List<OCRFunction>();
            FunctionsOLR = new List<OLRFunction>();
            RelayOCLevelProperty = new List<Dictionary<OCRFunction, RelayOCProperty>>();
            RelayOLLevelProperty = new List<Dictionary<OLRFunction, RelayOLProperty>>(); 
        }

        #region  Auto Mapping Relay
        /// <summary>
        /// Maps the relay's SKM manufacturer ID to a library manufacturer name through
        /// Helper.SKMToETAPRelayMfrExcel_Dict. If that name is among the library's manufacturers,
        /// the relay's manufacturer is set to it and its model to STypeID. An unknown ID, or a name
        /// the library does not list, leaves the relay unchanged.
        /// </summary>
        public void AutoMapping()
        {
            // The check comes first because indexing the dictionary with an unknown key would
            // throw KeyNotFoundException.
            if (Helper.SKMToETAPRelayMfrExcel_Dict.ContainsKey(ezRelay.SMfrID))
            {
                string value = Helper.SKMToETAPRelayMfrExcel_Dict[ezRelay.SMfrID];
                StringCollection mfr_list = GetMfrRelay();
                // StringCollection.Contains compares strings exactly, so a name that differs only
                // in letter case does not match and nothing is written.
                if (GetMfrRelay().Contains(value))
                {
                    // The model takes STypeID as it stands; it only matches a library model if
                    // both use the same text.
                    ezRelay.etUniversalRelay.Manufacturer = value;
                    ezRelay.etUniversalRelay.Model = ezRelay.STypeID;
                }
            }
        }

        #endregion

#region OCRelay Level Number
        /// <summary>
        /// Number of levels that SetOCLevel builds: the larger of the time and instantaneous
        /// counts. For example, 3 time levels and 1 instantaneous level give 3 levels, and only
        /// level 0 carries instantaneous data. This reads Ocr, so Ocr must not be null.
        /// </summary>
        public short OCLevelNo
        {
            get
            {
                return Math.Max(TOCLevelNo, IOCLevelNo);
            }
        }

        /// <summary>
        /// Time-overcurrent level count of the current library object, narrowed to short by a plain
        /// cast. GetPhase and the other readers compare each level index with it.
        /// </summary>
        public short TOCLevelNo
        {
            get
            {
                return (short)Ocr.TOCLevels;
            }
        }

        /// <summary>
        /// Instantaneous level count of the current library object, narrowed to short. A level gets
        /// instantaneous data only when its index is below this value.
        /// </summary>
        public short IOCLevelNo
        {
            get
            {
                return (short)Ocr.IOCLevels;
            }
        }

#endregion

#region Relay OC Manager
        /// <summary>
        /// One dictionary per overcurrent level, keyed by function. ExportToDictionary,
        /// SetInstnDelayType and GetInstnDelayType use this instance's list, and SetRelayDict
        /// copies it onto the relay. The other OC accessors work on the relay's own list instead.
        /// </summary>
        public List<Dictionary<OCRFunction, RelayOCProperty>> RelayOCLevelProperty { set; get; }

        /// <summary>
        /// Overload counterpart, with one dictionary per level. ExportToDictionary reads only index
        /// 0, and SetRelayDict copies the list onto the relay.
        /// </summary>
        public List<Dictionary<OLRFunction, RelayOLProperty>> RelayOLLevelProperty { set; get; }

        private CManagedLibAccOCR ocr;
        /// <summary>
        /// A non-null value is stored first, and then SetOCLevel rebuilds RelayOCLevels. SetOCLevel
        /// reads Ocr and both level counts, so storing first is what lets those reads see the new
        /// object. Assigning null stores null and leaves RelayOCLevels as it was.
        /// </summary>
        public CManagedLibAccOCR Ocr
        {
            get { return ocr; }
            set
            {
                ocr = value;
                if (value != null)
                {
                    SetOCLevel();
                }
            }
        }

        private CManagedLibAccOLR olr;
        /// <summary>
        /// Same pattern as Ocr. The field is stored before SetOLLevel runs because GetOLGround,
        /// GetOLThermal and GetOLInstns read the olr field directly. A null value skips the rebuild
        /// and keeps the previous RelayOLLevels.
        /// </summary>
        public CManagedLibAccOLR Olr
        {
            get { return olr; }
            set
            {
                olr = value;
                if (value != null)
                {
                    SetOLLevel();
                }
            }
        }

        /// <summary>
        /// Copies the library's manufacturer names into a StringCollection, keeping their order and
        /// any repeated names.
        /// </summary>
        public StringCollection GetMfrRelay()
        {
            StringCollection MfrList = new StringCollection();
            List<string> mfrlist_str = EtapLibData.GetMfrRelay();
            foreach (string mfr in mfrlist_str)
            {
                MfrList.Add(mfr);
            }
            return MfrList;
        }

        /// <summary>
        /// Copies the library's model names for the given manufacturer into a StringCollection, in
        /// the order the library returns them.
        /// </summary>
        public StringCollection GetModelRelay(string mfr)
        {
            StringCollection T50 = new StringCollection();
            List<string> model_list_str = EtapLibData.GetModelRelay(mfr);
            foreach (string model in model_list_str)
            {
                T50.Add(model);
            }
            return T50;
        }

        /// <summary>
        /// Returns the list from the library call for the manufacturer and model without copying
        /// it. The StringCollection and NORRITIXData built here do not affect the result.
        /// </summary>
        public List<string> GetFunctionRelay(string mfr, string model)
        {
            StringCollection str_func = new StringCollection();
            NORRITIXData _lib = new NORRITIXData();
            List<string> list_func = EtapLibData.GetFunctionRelay(mfr, model);
            return list_func;
        }

        /// <summary>
        /// Passes through the library's overcurrent level count for the manufacturer, model and
        /// function. SetDefaultRelayProperty stores the same query's result in the relay's
        /// OCLevelInt.
        /// </summary>
        public int GetOCLevel(string mfr, string model, string func)
        {
            int oclevel = EtapLibData.GetOCLevelRelay(mfr, model, func);
            return oclevel;
        }

        private List<OCLevels> m_RelayOLLevels;

        /// <summary>
        /// Overload level list. SetOLLevel fills it with exactly one entry, and SetOLInst reads
        /// only entry 0 after checking that the list is not empty.
        /// </summary>
        public List<OCLevels> RelayOLLevels
        {
            get
            {
                return m_RelayOLLevels;
            }
            set { m_RelayOLLevels = value; }
        }

        private List<OCLevels> m_RelayOCLevels;

        /// <summary>
        /// One entry per level built by SetOCLevel, each with index equal to its position.
        /// SetOCInst creates one relay row per entry and passes each entry to the per-function
        /// writer.
        /// </summary>
        public List<OCLevels> RelayOCLevels
        {
            get
            {
                return m_RelayOCLevels;
            }
            set { m_RelayOCLevels = value; }
        }

        /// <summary>
        /// Builds one label per overcurrent level by casting each zero-based index to OCLevel and
        /// looking it up in Helper.OCLevel_Dict. For example, a count of 2 gives the labels for
        /// OCLevel 0 and OCLevel 1. A count of 0 or less gives an empty list, and an index without
        /// a label throws KeyNotFoundException.
        /// </summary>
        private List<string> OCChoiceList(string mfr, string model, string typefunc)
        {
            StringCollection ChoiceList = new StringCollection();
            int oclevel = EtapLibData.GetOCLevelRelay(mfr, model, typefunc);
            for (int i = 0; i < oclevel; i++)
            {
                ChoiceList.Add(Helper.OCLevel_Dict[(OCLevel)i]);
            }
            // OfType<string> turns the non-generic StringCollection into a List<string>, keeping
            // the order of the labels.
            return ChoiceList.OfType<string>().ToList();
        }

        /// <summary>
        /// Builds the single overload level by letting the ground, thermal and instantaneous
        /// readers fill the same OCLevels object, then replaces RelayOLLevels with a one-entry
        /// list. The readers' return values are not needed because each one fills ocolLevel in
        /// place.
        /// </summary>
        private void SetOLLevel()
        {
            List<OCLevels> rOLLevels = new List<OCLevels>();
            OCLevels ocolLevel = new OCLevels();
            IRelayOLGround ioLGround = GetOLGround(ref ocolLevel);
            IRelayOLThermal ioThermal = GetOLThermal(ref ocolLevel);
            IRelayOLInstns ioInst = GetOLInstns(ref ocolLevel);
            rOLLevels.Add(ocolLevel);
            RelayOLLevels = rOLLevels;
        }

        /// <summary>
        /// Builds OCLevelNo levels, giving each the loop position as its index, and lets every
        /// function reader fill its part of that level. The readers compare index with IOCLevelNo
        /// and TOCLevelNo, so a level only gets the parts whose count reaches past it. The finished
        /// list replaces RelayOCLevels in one assignment.
        /// </summary>
        private void SetOCLevel()
        {
            List<OCLevels> rOCLevels = new List<OCLevels>();
            // For example, with TOCLevelNo 2 and IOCLevelNo 1 the loop runs for index 0 and 1.
            // GetPhase adds instantaneous data only to index 0 and time data to both.
            for (int i = 0; i < OCLevelNo; i++)
            {
                OCLevels onOCLevels = new OCLevels();
                // The readers test this index against the two counts, and SetOCInst later uses it
                // as the relay row number, so it must be set before any reader runs.
                onOCLevels.index = (short)i;
                GetPhase(ref onOCLevels);
                GetGround(ref onOCLevels);
                onOCLevels.Neutral = GetNeutral(ref onOCLevels);
                onOCLevels.NegGround = GetNegSeqGround(ref onOCLevels);
                onOCLevels.SeqGround = GetSeqGround(ref onOCLevels);

                rOCLevels.Add(onOCLevels);
            }
            RelayOCLevels = rOCLevels;
        }

        #endregion

        #region Set Default Value For Relay ezLibrarian Imp

        /// <summary>
        /// This rebinds the relay and then reruns the same default setup as the parameterless
        /// overload. The default rows replace the rows in the relay's level-property lists.
        /// </summary>
        public void SetDefaultRelayProperty(EZUNIVERSALRELAY relay)
        {
            // The work lists are emptied before protDev changes, so nothing derived from the
            // previous relay survives into the setup of the new one.
            DictRemoveValue();
            protDev = relay;
            List<string> mfrlist_str = EtapLibData.GetMfrRelay();
            List<string> modellist_str = EtapLibData.GetModelRelay(ezRelay.etUniversalRelay.Manufacturer);
            List<string> fn_list_str = EtapLibData.GetFunctionRelay(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model);
            // Only a function that the library lists for this manufacturer and model is set up.
            // Otherwise the work lists stay empty and the relay's rows are not touched.
            if (fn_list_str.Contains(ezRelay.TypeFunction))
            {
                // FindKeyFromValue maps the function name back to its RelayFunctionType, and that
                // type decides whether the overcurrent or the overload path runs.
                if (Helper.RelayFunctionType_Dict.FindKeyFromValue(ezRelay.TypeFunction) == RelayFunctionType.OVERCURRENT)
                {
                    // The relay's level count is stored before the overcurrent path runs; that
                    // path sizes its own levels from OCLevelNo of the library object.
                    ezRelay.OCLevelInt = EtapLibData.GetOCLevelRelay(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model, ezRelay.TypeFunction);
                    SetOverCurrentValues(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model, ezRelay.TypeFunction);
                }
                // Both overload types take the same path. A function whose type matches none of
                // the three branches leaves the relay's rows as they were.
                if ((Helper.RelayFunctionType_Dict.FindKeyFromValue(ezRelay.TypeFunction) == RelayFunctionType.OVERLOAD) || (Helper.RelayFunctionType_Dict.FindKeyFromValue(ezRelay.TypeFunction) == RelayFunctionType.OVERLOADINLINE))
                {
                    SetOverLoadValues(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model, ezRelay.TypeFunction);
                }
            }
        }

        /// <summary>
        /// Runs the default setup for the relay already held in protDev. The work lists are reset
        /// first, then the library is queried with the relay's manufacturer, model and
        /// TypeFunction, and the overcurrent or overload path fills the relay's rows.
        /// </summary>
        public void SetDefaultRelayProperty()
        {
            // Because of this reset, a relay whose function is missing from the library list ends
            // with empty work lists, while its own level-property rows keep whatever they held.
            DictRemoveValue();
            List<string> mfrlist_str = EtapLibData.GetMfrRelay();
            List<string> modellist_str = EtapLibData.GetModelRelay(ezRelay.etUniversalRelay.Manufacturer);
            List<string> fn_list_str = EtapLibData.GetFunctionRelay(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model);
            // List.Contains compares the function name exactly, so a name differing only in letter
            // case skips both paths.
            if (fn_list_str.Contains(ezRelay.TypeFunction))
            {
                 
                if (Helper.RelayFunctionType_Dict.FindKeyFromValue(ezRelay.TypeFunction) == RelayFunctionType.OVERCURRENT)
                {
                    // OCLevelInt comes from the same library query as GetOCLevel.
                    // SetOverCurrentValues then builds levels from OCLevelNo, which is taken from
                    // the library object.
                    ezRelay.OCLevelInt = EtapLibData.GetOCLevelRelay(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model, ezRelay.TypeFunction);
                    SetOverCurrentValues(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model, ezRelay.TypeFunction);
                }
                if ((Helper.RelayFunctionType_Dict.FindKeyFromValue(ezRelay.TypeFunction) == RelayFunctionType.OVERLOAD) || (Helper.RelayFunctionType_Dict.FindKeyFromValue(ezRelay.TypeFunction) == RelayFunctionType.OVERLOADINLINE))
                {
                    SetOverLoadValues(ezRelay.etUniversalRelay.Manufacturer, ezRelay.etUniversalRelay.Model, ezRelay.TypeFunction);
                }
            }
        }

        #endregion

        #region Get OLInst

        /// <summary>
        /// Fills the instantaneous part of the overload level when the library object reports that
        /// function. It adds one pickup entry per library pickup and one delay entry per library
        /// delay, each keeping the range, the discrete or continuous type and the listed values.
        /// Without the function nothing is added and the part is returned as it was.
        /// </summary>
        public IRelayOLInstns GetOLInstns(ref OCLevels oclevel)
        {
            // Reads the olr field directly, so Olr must already hold a library object; the Olr
            // setter is what calls this.
            if (olr.fnInst)
            {
                // SetOLInst tests this flag before writing Instant values, so it marks the part as
                // present.
                oclevel.OLInstns.IsInstantn = true;
                IRelayPickupInfoCollection pkupInfoCollection = olr.GetInstantaneous();
                foreach (IRelayPickupInfo pickupinfo in pkupInfoCollection)
                {
                    IOLPickupRangePickup pickpuprange = new OLPickupRangePickup();
                    pickpuprange.PickupRange = pickupinfo.PkupsRange;
                    // OfType<string> copies the library's string list into a new List<string> and
                    // drops any null entries.
                    pickpuprange.Pickup = pickupinfo.PkupsStrList.OfType<string>().ToList();

                    pickpuprange.PikupType = pickupinfo.PkupType;
                    oclevel.OLInstns.Instantn.PickupClass.Add(pickpuprange);

                }

                //Instantn Delay
                IRelayTimeDelayInfoCollection delaycollection = olr.GetInstDelay();
                foreach (IRelayTimeDelayInfo delay in delaycollection)
                {
                    IOLPickupRangePickup pickpuprange = new OLPickupRangePickup();
                    pickpuprange.PickupRange = delay.TmDelaysRange;
                    pickpuprange.PikupType = delay.TmDelayType;
                    pickpuprange.Pickup = delay.TmDelaysStrList.OfType<string>().ToList();
                    oclevel.OLInstns.Instantn.DelayClass.Add(pickpuprange);

                }
            }
            return oclevel.OLInstns;
        }

        #endregion

        #region Get OLThermal
        /// <summary>
        /// Fills the thermal part of the overload level. Each library curve becomes a curve type
        /// that has the curve's name and one entry per pickup range. These entries carry only the
        /// range, with no type and no listed values, so SetOLInst reads only their range text.
        /// </summary>
        public IRelayOLThermal GetOLThermal(ref OCLevels oclevel)
        {
            if (olr.fnThermal)
            {
                // SetOLInst tests IsThermal on the chosen part before writing thermal values, so
                // this flag is what enables them.
                oclevel.OLThermal.IsThermal = true;
                CManagedLibAccOLRCurveCollection olRCurveCollection = olr.GetCurveCollection();
                IRelayOLCurvePickupInfoCollection pickupcurvecollection = olr.GetCurveParameter();
                //OC Curve List
                foreach (CManagedLibAccOLRCurve ezcurve in olRCurveCollection)
                {
                    IOLCurveType eztype = new OLCurveType();
                    eztype.CurveName = ezcurve.CurveName;
                    IRelayOLCurvePickupInfoCollection picupinfos = ezcurve.PickUpOLCurve;
                    // The pickups come from each curve's own collection, so curves with different
                    // ranges keep them apart.
                    foreach (IRelayOLCurvePickupInfo curveinfo in picupinfos)
                    {
                        IOLPickupRangePickup pkupRangepkup = new OLPickupRangePickup();
                        IRange ezrang = curveinfo.PkupsRange;
                        pkupRangepkup.PickupRange = curveinfo.PkupsRange;
                        eztype.PickupClass.Add(pkupRangepkup);
                    }
                    oclevel.OLThermal.Thermal.CurveTypeList.Add(eztype);
                    //Pickup Range
                    foreach (IRelayOLCurvePickupInfo curvepickupinfo in pickupcurvecollection)
                    {
                        IRange range = curvepickupinfo.PkupsRange;
                    }
                }
            }
            return oclevel.OLThermal;
        }
        #endregion

        #region OverLoad Parameter
        /// <summary>
        /// Runs the overload path. Assigning Olr rebuilds RelayOLLevels from the library object,
        /// the function list is rebuilt from that object's flags, and SetOLInst writes the relay's
        /// single row. Olr must be assigned before SetOLInst, which reads RelayOLLevels[0].
        /// </summary>
        public void SetOverLoadValues(string mfr, string model, string typefunc)
        {
            CManagedLibAccOLR OLR = EtapLibData.GetOLR(mfr, model, typefunc);
            Olr = OLR;
            // Rebuilding the list here means a repeated call does not add the same function twice,
            // even without DictRemoveValue running first.
            FunctionsOLR = new List<OLRFunction>();
            if (OLR.fnGrd)
            {
                FunctionsOLR.Add(OLRFunction.Ground);
            }
            if (OLR.fnInst)
            {
                FunctionsOLR.Add(OLRFunction.Instant);
            }
            if (OLR.fnJam)
            {
                FunctionsOLR.Add(OLRFunction.Jam);
            }
            if (OLR.fnThermal)
            {
                FunctionsOLR.Add(OLRFunction.Thermal);
            }
            if (FunctionsOLR.Count > 0)
            {
                Helper.OLRFunction_Dict.ContainsKey(FunctionsOLR.FirstOrDefault());
            }

            // SetOLInst builds the row's keys from FunctionsOLR, so the list must be complete
            // before this call.
            SetOLInst();
        }

        /// <summary>
        /// The relay's rows are replaced by one dictionary per call, and only row 0 is read or
        /// written afterwards.
        /// </summary>
        public void SetOLInst()
        {


            List<OCLevels> ocOLevels = RelayOLLevels;
            Dictionary<OLRFunction, RelayOLProperty> olDict = new Dictionary<OLRFunction, RelayOLProperty>();
            // Every listed function gets a new default property, Jam included, although only
            // Thermal, Instant and Ground receive values afterwards.
            foreach (OLRFunction olfunc in FunctionsOLR)
            {
                RelayOLProperty olp = new RelayOLProperty();
                olDict.Add(olfunc, olp);
            }
            // The relay's OL list is cleared and given this one row, so the OL setters, which work
            // on row 0, now find exactly these keys.
            ezRelay.RelayOLLevelProperty.Clear();
            ezRelay.RelayOLLevelProperty.Add(olDict);

            // The row must exist before these calls because the setters they use do nothing when
            // row 0 or the key is missing.
            foreach (OLRFunction olfunc in FunctionsOLR)
            {
                SetOLInst(olfunc);
            }
        }

        /// <summary>
        /// Replaces the relay's two level-property lists with the results of DeepClone applied to
        /// this instance's lists. A null relay is skipped and nothing changes.
        /// </summary>
        public void SetRelayDict()
        {
            if (ezRelay != null)
            {
                ezRelay.RelayOCLevelProperty = this.DeepClone(this.RelayOCLevelProperty);
                ezRelay.RelayOLLevelProperty = this.DeepClone(this.RelayOLLevelProperty);
            }
        }

        /// <summary>
        /// Writes the default values of one overload function into row 0 of the relay, taking them
        /// from RelayOLLevels[0]. Thermal writes its flag, the first curve name and that curve's
        /// first pickup range. Ground and Instant write their flag and their first instantaneous
        /// pickup range. Jam has no case, so nothing is written for it.
        /// </summary>
        public void SetOLInst(OLRFunction olrfunc)
        {
            IList<string> PkupsStr = new List<string>();
            IList<string> InstnStr = new List<string>();

            IOLCurveType curvetype = null;
            IOLRFunction olRFunction = null;
            // With no overload level there is nothing to copy, so the method returns before
            // touching the relay.
            if (RelayOLLevels.Count == 0)
            {
                return;
            }
            // All three parts come from entry 0, the only entry SetOLLevel creates.
            switch (olrfunc)
            {
                case OLRFunction.Thermal:
                    IRelayOLThermal rThermal = RelayOLLevels[0].OLThermal;
                    olRFunction = rThermal;
                    break;
                case OLRFunction.Instant:
                    IRelayOLInstns rInstns = RelayOLLevels[0].OLInstns;
                    olRFunction = rInstns;
                    break;
                case OLRFunction.Ground:
                    IRelayOLGround rGround = RelayOLLevels[0].OLGround;
                    olRFunction = rGround;
                    break;
            }
            if (olRFunction != null)
            {
                // The test uses the chosen part's thermal flag, not olrfunc, and the values always
                // go to the Thermal key.
                if (olRFunction.IsThermal)
                {
                    SetOLThermalBool(OLRFunction.Thermal, olRFunction.IsThermal);
                    // Only the first library curve supplies the default curve name and pickup
                    // range; an empty curve list writes only the flag.
                    curvetype = olRFunction.Thermal.CurveTypeList.FirstOrDefault();
                    if (curvetype != null)
                    {
                        SetOLThermalCurveType(OLRFunction.Thermal, curvetype.CurveName);
                        foreach (var picCur in curvetype.PickupClass)
                        {
                            PkupsStr.Add(picCur.PickupRange.RangeText);
                            string str = PkupsStr.FirstOrDefault();
                        }

                        // The first pickup entry of that curve gives the range text; a curve
                        // without pickups leaves the range unset.
                        var theormalpickuprange = curvetype.PickupClass.FirstOrDefault();
                        if (theormalpickuprange != null)
                        {
                            IRange range = theormalpickuprange.PickupRange;
                            SetOLThermalPickupRange(OLRFunction.Thermal, range.RangeText);
                            DiscreteContinuous pkuptype = theormalpickuprange.PikupType;
                        }


                    }
                }

                string tmpstr = string.Empty;

                // Ground and Instant share the instantaneous shape, so olrfunc decides which key
                // and which setter family receive the first pickup range.
                if (olrfunc == OLRFunction.Ground && olRFunction.IsInstantn)
                {
                    SetOLGroundBool(OLRFunction.Ground, olRFunction.IsInstantn);
                    var pick = olRFunction.Instantn.PickupClass.FirstOrDefault();
                    if (pick != null)
                    {

                        SetOLGroundPickupRange(OLRFunction.Ground, pick.PickupRange.RangeText);
                        DiscreteContinuous pikup = pick.PikupType;
                    }
                }
                // Only the pickup range and flag are written here; the instantaneous pickup and
                // delay are left for callers of SetOLInstnsPickup and SetOLInstnsDelay.
                if (olrfunc == OLRFunction.Instant && olRFunction.IsInstantn)
                {
                    SetOLInstantBool(OLRFunction.Instant, olRFunction.IsInstantn);
                    var pick = olRFunction.Instantn.PickupClass.FirstOrDefault();

                    if (pick != null)
                    {
                        SetOLInstnsPickupRange(OLRFunction.Instant, pick.PickupRange.RangeText);
                        DiscreteContinuous pikup = pick.PikupType;
                    }

                }
            }

        }

        #region OLThermal Value
        /// <summary>
        /// Sets the thermal on/off flag of a function in row 0 of the relay's OL list; when the
        /// relay, row 0 or the key is missing, nothing changes. The flag is stored in the
        /// IsOverCurrent field of ThermalOLRelay, which GetOLThermalBool and the export read back.
        /// </summary>
        public void SetOLThermalBool(OLRFunction func, bool isValue)
        {

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].ThermalOLRelay.IsOverCurrent = isValue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the thermal flag stored in row 0 under the function, or false when the relay,
        /// the row or the key is missing.
        /// </summary>
        public bool GetOLThermalBool(OLRFunction func)
        {
            bool ibool = false;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty[0].ContainsKey(func))
                {
                    // The key is checked before it is read.
                    ibool = ezRelay.RelayOLLevelProperty[0][func].ThermalOLRelay.IsOverCurrent;
                }
            }
            return ibool; ;
        }

        /// <summary>
        /// Stores the thermal curve name under the function in row 0; SetOLInst passes the first
        /// library curve's name. Missing rows or keys leave everything unchanged.
        /// </summary>
        public void SetOLThermalCurveType(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].ThermalOLRelay.CurveType = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored thermal curve name, or an empty string when row 0 or the key is
        /// missing.
        /// </summary>
        public string GetOLThermalCurveTye(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].ThermalOLRelay.CurveType;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Stores the thermal pickup range text under the function in row 0. The export writes this
        /// field as ThermalTripRange.
        /// </summary>
        public void SetOLThermalPickupRange(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].ThermalOLRelay.OCPickupRange = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the thermal pickup range text from row 0, or an empty string when the row or the
        /// key is missing.
        /// </summary>
        public string GetOLThermalPickupRange(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].ThermalOLRelay.OCPickupRange;
                    }
                }
            }
            return str; ;
        }

        /// <summary>
        /// Stores the chosen thermal pickup, which the export writes as ThermalTrip. SetOLInst does
        /// not call this, so the field keeps the value the new RelayOLProperty started with until a
        /// caller sets it.
        /// </summary>
        public void SetOLThermalPickup(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].ThermalOLRelay.OCPickup = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the thermal pickup from row 0 when that row exists. The key is read through the
        /// indexer, so the function must be a key of row 0, or KeyNotFoundException is thrown.
        /// </summary>
        public string GetOLThermalPickup(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    str = ezRelay.RelayOLLevelProperty[0][func].ThermalOLRelay.OCPickup;
                }
            }
            return str;
        }
        #endregion

        #region OLGround

        /// <summary>
        /// Stores the ground instantaneous pickup range text under the function in row 0; the
        /// export writes it as GroundTripRange.
        /// </summary>
        public void SetOLGroundPickupRange(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].GroundOLRelay.InsPickupRange = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ground pickup range text from row 0, or an empty string when the row or the
        /// key is missing.
        /// </summary>
        public string GetOLGroundPickupRange(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty[0].ContainsKey(func))
                {
                    str = ezRelay.RelayOLLevelProperty[0][func].GroundOLRelay.InsPickupRange;
                }
            }
            return str;
        }

        /// <summary>
        /// Stores the chosen ground pickup, which the export writes as GroundTrip. The default
        /// setup does not call this.
        /// </summary>
        public void SetOLGroundPickup(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].GroundOLRelay.InstPickUp = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ground pickup from row 0, or an empty string when the row or the key is
        /// missing.
        /// </summary>
        public string GetOLGroundPickup(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty[0].ContainsKey(func))
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].GroundOLRelay.InstPickUp;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Stores the ground time delay, which the export writes as GroundTimeDelay. Nothing in the
        /// default setup writes this field.
        /// </summary>
        public void SetOLGroundDelay(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].GroundOLRelay.InstDelay = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ground time delay from row 0, or an empty string when the row or the key is
        /// missing.
        /// </summary>
        public string GetOLGroundDelay(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty[0].ContainsKey(func))
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].GroundOLRelay.InstDelay;
                    }
                }
            }
            return str; ;
        }

        #endregion

        #region OLINST
        /// <summary>
        /// Stores the instantaneous pickup range text for a function in row 0; for Instant, the
        /// export writes it as InstantaneousTripRange.
        /// </summary>
        public void SetOLInstnsPickupRange(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].InstantOLRelay.InsPickupRange = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the instantaneous pickup range text from row 0, or an empty string when the row
        /// or the key is missing.
        /// </summary>
        public string GetOLInstnsPickupRange(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].InstantOLRelay.InsPickupRange;
                    }
                }
            }
            return str; ;
        }

        /// <summary>
        /// Stores the chosen instantaneous pickup, which the export writes as InstantaneousTrip.
        /// The default setup leaves it unset.
        /// </summary>
        public void SetOLInstnsPickup(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].InstantOLRelay.InstPickUp = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the instantaneous pickup from row 0, or an empty string when the row or the key
        /// is missing.
        /// </summary>
        public string GetOLInstnsPickup(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].InstantOLRelay.InstPickUp;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Stores the instantaneous time delay, which the export writes as InstantaneousTimeDelay.
        /// The default setup leaves it unset.
        /// </summary>
        public void SetOLInstnsDelay(OLRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].InstantOLRelay.InstDelay = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the instantaneous time delay from row 0, or an empty string when the row or the
        /// key is missing.
        /// </summary>
        public string GetOLInstnsDelay(OLRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOLLevelProperty[0][func].InstantOLRelay.InstDelay;
                    }
                }
            }
            return str; ;
        }

        /// <summary>
        /// Stores the ground on/off flag in GroundOLRelay.IsInstantaneous; the export writes it
        /// under Ground as 1 or 0.
        /// </summary>
        public void SetOLGroundBool(OLRFunction func, bool isValue)
        {

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].GroundOLRelay.IsInstantaneous = isValue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ground flag from row 0, or false when the relay, the row or the key is
        /// missing.
        /// </summary>
        public bool GetOLGroundBool(OLRFunction func)
        {
            bool ibool = false;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        ibool = ezRelay.RelayOLLevelProperty[0][func].GroundOLRelay.IsInstantaneous;
                    }
                }

            }
            return ibool;
        }

        /// <summary>
        /// Stores the instantaneous on/off flag in InstantOLRelay.IsInstantaneous; the export
        /// writes it under Instantaneous as 1 or 0.
        /// </summary>
        public void SetOLInstantBool(OLRFunction func, bool isValue)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0 && ezRelay.RelayOLLevelProperty.Count >= 1)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        olDict[func].InstantOLRelay.IsInstantaneous = isValue;
                    }
                }

            }
        }

        /// <summary>
        /// Returns the instantaneous flag from row 0, or false when the relay, the row or the key
        /// is missing.
        /// </summary>
        public bool GetOLInstantBool(OLRFunction func)
        {
            bool ibool = false;

            if ((ezRelay != null) && (ezRelay.RelayOLLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOLLevelProperty.Count != 0)
                {
                    Dictionary<OLRFunction, RelayOLProperty> olDict = ezRelay.RelayOLLevelProperty[0];
                    if (olDict.ContainsKey(func))
                    {
                        ibool = ezRelay.RelayOLLevelProperty[0][func].InstantOLRelay.IsInstantaneous;
                    }
                }
            }
            return ibool;
        }
        #endregion

        #endregion


        #region OCR

        /// <summary>
        /// Runs the overcurrent path. It fetches the library object for the manufacturer, model and
        /// function, assigns it to Ocr, records which functions it supports, and hands over to
        /// SetOCInst. Functions are appended, so FunctionsOCR must be empty beforehand, as
        /// DictRemoveValue leaves it. Otherwise duplicate keys reach Dictionary.Add in SetOCInst,
        /// which throws ArgumentException.
        /// </summary>
        private void SetOverCurrentValues(string mfr, string model, string typefunc)
        {
            //Get Ocr litable
            CManagedLibAccOCR OCR = EtapLibData.GetOCR(mfr, model, typefunc);
            // Assigning Ocr rebuilds RelayOCLevels, which SetOCInst needs, so this line must stay
            // ahead of SetOCInst.
            Ocr = OCR;

            // Any one of these four flags marks Phase as present. GetPhase, however, adds time
            // data only under fn51T and instantaneous data only under fn50.
            if (OCR.fn51T || OCR.fn51VC || OCR.fn51VR || OCR.fn50)
            {
                FunctionsOCR.Add(OCRFunction.Phase);
            }
            if (OCR.fnG)
            {
                FunctionsOCR.Add(OCRFunction.Ground);
            }
            if (OCR.fnN)
            {
                FunctionsOCR.Add(OCRFunction.Neutral);
            }
            if (OCR.fnSG)
            {
                FunctionsOCR.Add(OCRFunction.SenGround);
            }
            if (OCR.fnNgS)
            {
                FunctionsOCR.Add(OCRFunction.NegSeq);
            }
            if (FunctionsOCR.Count > 0)
            {
                Helper.OCRFunction_Dict.ContainsKey(FunctionsOCR.FirstOrDefault());
            }
            // SetOCInst reads FunctionsOCR and RelayOCLevels, and both are complete at this point.
            SetOCInst();
        }

        /// <summary>
        /// Replaces the relay's rows with one dictionary per level, keyed by each present function,
        /// before any value is written. The setters find a row only when it was created here.
        /// </summary>
        public void SetOCInst()
        {

            List<OCLevels> ocOLevels = RelayOCLevels;
            // The relay's OC rows are cleared before rebuilding, so relay row i matches
            // RelayOCLevels[i] and level index i.
            ezRelay.RelayOCLevelProperty.Clear();
            // Every row gets the same keys, one per present function, even on levels where that
            // function has no time or instantaneous part.
            for (int i = 0; i < ocOLevels.Count; i++)
            {
                Dictionary<OCRFunction, RelayOCProperty> ocrDict = new Dictionary<OCRFunction, RelayOCProperty>();
                foreach (OCRFunction ocRFunc in FunctionsOCR)
                {
                    RelayOCProperty otp = new RelayOCProperty();
                    ocrDict.Add(ocRFunc, otp);
                }
                ezRelay.RelayOCLevelProperty.Add(ocrDict);
            }

            // Values are written only after all rows exist, since the setters skip a level whose
            // row is missing. For example, 3 levels and the functions Phase and Ground give 6
            // calls, each writing into row oclevel.index.
            for (int i = 0; i < ocOLevels.Count; i++)
            {
                OCLevels ocoLevel = ocOLevels[i];
                foreach (OCRFunction olfunc in FunctionsOCR)
                {
                    SetOCInst(ocoLevel, olfunc);
                }
            }
        }

        /// <summary>
        /// Writes the default settings of one function on one level into relay row oclevel.index.
        /// The overcurrent flag is written first. When that flag is set, the first curve's name,
        /// its first pickup range and pickup, and the time dial follow. When the instantaneous flag
        /// is set, the first instantaneous pickup range, pickup and delay follow.
        /// </summary>
        public void SetOCInst(OCLevels oclevel, OCRFunction ocrfunc)
        {

            List<OCLevels> ocOLevels = RelayOCLevels;
            IList<string> PkupsStr = new List<string>();
            IList<string> InstnStr = new List<string>();

            ICurveType curvetype = null;
            IOCRFunction ocRFunction = null;
            // The five cases map each function to its part of the level; SenGround reads the
            // SeqGround part and NegSeq reads the NegGround part.
            switch (ocrfunc)
            {
                case OCRFunction.Phase:
                    IRelayPhase rPhase = oclevel.Phase;
                    ocRFunction = rPhase;
                    break;
                case OCRFunction.Ground:
                    IRelayGround rGround = oclevel.Ground;
                    ocRFunction = rGround;
                    break;
                case OCRFunction.NegSeq:
                    IRelayNegGround rNegground = oclevel.NegGround;
                    ocRFunction = rNegground;
                    break;
                case OCRFunction.Neutral:
                    IRelayNeutral rNeutral = oclevel.Neutral;
                    ocRFunction = rNeutral;
                    break;
                case OCRFunction.SenGround:
                    IRelaySeqGround rSeqground = oclevel.SeqGround;
                    ocRFunction = rSeqground;
                    break;
            }
            if (ocRFunction != null)
            {
                // The flag is written even when false, so a function with no time data on this
                // level is stored as off rather than left at the row's default.
                SetOverCurrentBool(oclevel.index, ocrfunc, ocRFunction.IsOverCurrent);

                if (ocRFunction.IsOverCurrent)
                {
                    string tmpstr = string.Empty;
                    // The default curve is the first one this function's reader added, and its
                    // first pickup entry supplies the pickup range and pickup.
                    curvetype = ocRFunction.OverCurrent.CurveTypeList.FirstOrDefault();
                    if (curvetype != null)
                    {
                        SetOCCurveType(oclevel.index, ocrfunc, curvetype.CurveName);
                        foreach (var picCur in curvetype.PickupClass)
                        {
                            PkupsStr.Add(picCur.PickupRange.RangeText);
                            string str = PkupsStr.FirstOrDefault();
                        }
                    }

                    // When there is no curve, pick is null and the pickup steps are skipped, but
                    // the time dial below is still written.
                    IPickupRangePickup pick = curvetype != null ? curvetype.PickupClass.FirstOrDefault() : null;

                    if (pick != null)
                    {

                        SetOCPickupRange(oclevel.index, ocrfunc, pick.PickupRange.RangeText);
                        // A continuous pickup defaults to the string form of its range minimum,
                        // for example 0.5 for a range starting at 0.5. A discrete pickup defaults
                        // to its first listed value, and nothing is written when that list is
                        // empty.
                        if (pick.PikupType == DiscreteContinuous.CONTINUOUS)
                        {

                            // The pickup type is stored only inside the continuous and discrete
                            // branches, so a pickup of any other type leaves it unset.
                            SetOCPickup(oclevel.index, ocrfunc, pick.PickupRange.Min.ToString());
                            SetOCPickupType(oclevel.index, ocrfunc, (short)pick.PikupType);
                            decimal sitmp = -1;
                            decimal.TryParse(tmpstr, out sitmp);
                            if (sitmp != -1)
                            {

                            }
                        }
                        else if (pick.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            string str = pick.Pickup.FirstOrDefault();
                            if (str != null)
                            {
                                SetOCPickup(oclevel.index, ocrfunc, str);
                            }

                            SetOCPickupType(oclevel.index, ocrfunc, (short)pick.PikupType);
                        }
                    }
                    // The dial type is stored before its value. A continuous dial defaults to its
                    // range minimum and a discrete dial to its first listed value.
                    SetOCTimeDialType(oclevel.index, ocrfunc, (short)ocRFunction.OverCurrent.TimeDial.PikupType);
                    if (ocRFunction.OverCurrent.TimeDial.PikupType == DiscreteContinuous.CONTINUOUS)
                    {
                        SetOCTimeDial(oclevel.index, ocrfunc, ocRFunction.OverCurrent.TimeDial.PickupRange.Min.ToString());
                    }
                    else if (ocRFunction.OverCurrent.TimeDial.PikupType == DiscreteContinuous.DISCRETE)
                    {
                        string str = ocRFunction.OverCurrent.TimeDial.Pickup.FirstOrDefault();
                        if (str != null)
                        {
                            SetOCTimeDial(oclevel.index, ocrfunc, str);
                        }
                    }
                }

                // Unlike the overcurrent flag, the instantaneous flag is written only when set, so
                // a level without instantaneous data keeps the value the new RelayOCProperty
                // started with.
                if (ocRFunction.IsInstantn)
                {
                    SetInstnBool(oclevel.index, ocrfunc, ocRFunction.IsInstantn);
                    string tmpstr = string.Empty;
                    IPickupRangePickup pick = ocRFunction.Instantn.PickupClass.FirstOrDefault();
                    if (pick != null)
                    {

                        SetInstnPickupRange(oclevel.index, ocrfunc, pick.PickupRange.RangeText);
                        // Here the pickup type is stored before the branch, for every pickup type,
                        // while the time pickup stores it only inside its two branches.
                        SetInstnPickupType(oclevel.index, ocrfunc, (short)pick.PikupType);
                        if (pick.PikupType == DiscreteContinuous.CONTINUOUS)
                        {
                            SetInstnPickup(oclevel.index, ocrfunc, pick.PickupRange.Min.ToString());
                        }
                        else if (pick.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            string str = pick.Pickup.FirstOrDefault();
                            if (str != null)
                            {
                                SetInstnPickup(oclevel.index, ocrfunc, str);
                            }
                        }
                    }

                    // Only the first delay entry is used. Its range text is stored, and the delay
                    // value follows the same rule as the pickup: the minimum for continuous and
                    // the first listed value for discrete.
                    if (ocRFunction.Instantn.DelayClass.FirstOrDefault() != null)
                    {
                        SetInstnDelayRange(oclevel.index, ocrfunc, ocRFunction.Instantn.DelayClass.FirstOrDefault().PickupRange.RangeText);
                        IPickupRangePickup delay = ocRFunction.Instantn.DelayClass.FirstOrDefault();

                        if (delay != null)
                        {
                            if (delay.PikupType == DiscreteContinuous.CONTINUOUS)
                            {
                                SetInstnDelay(oclevel.index, ocrfunc, delay.PickupRange.Min.ToString());
                            }
                            else if (delay.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                string str = delay.Pickup.FirstOrDefault();
                                if (str != null)
                                {
                                    SetInstnDelay(oclevel.index, ocrfunc, str);
                                }

                            }
                        }
                    }
                }

            }
        }

        #region SetInstn Set OCInstn From Workspace
        /// <summary>
        /// Stores the instantaneous delay of a function on a level of the relay's OC rows. It
        /// writes only when the list is not empty, the level is not negative and the level's row
        /// holds the function; otherwise nothing changes. The field is the one exported under keys
        /// such as Ph50TmDial1.
        /// </summary>
        public void SetInstnDelay(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].InstantRelay.InstDelay = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same guard as SetInstnDelay. It stores the instantaneous delay range text, the field
        /// exported under keys such as Ph50TmDialRange1.
        /// </summary>
        public void SetInstnDelayRange(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].InstantRelay.InstDelayRange = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same guard. It stores the instantaneous pickup range text, the field exported under keys
        /// such as Grd50PkupRange1.
        /// </summary>
        public void SetInstnPickupRange(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].InstantRelay.InsPickupRange = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same guard. It stores the instantaneous pickup type as the short value of
        /// DiscreteContinuous, as passed by SetOCInst.
        /// </summary>
        public void SetInstnPickupType(int oclevel, OCRFunction func, short value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].InstantRelay.InstPickupType = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same guard. It stores the instantaneous on/off flag, which the export turns into 1 or 0
        /// under keys such as Phase50_1.
        /// </summary>
        public void SetInstnBool(int oclevels, OCRFunction func, bool isValue)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay != null && ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].InstantRelay.IsInstantaneous = isValue;
                    }
                }

            }
        }

        #endregion

        #region SetOC
        /// <summary>
        /// Same guard. It stores the time dial text, the field exported under keys such as
        /// Neu51TmDial1.
        /// </summary>
        public void SetOCTimeDial(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.OCTimeDial = value;
                    }
                }

            }
        }

        /// <summary>
        /// Same guard. It stores the time dial type as the short value of DiscreteContinuous.
        /// </summary>
        public void SetOCTimeDialType(int oclevel, OCRFunction func, short value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.OCTimeDialType = value;
                    }
                }

            }
        }

        /// <summary>
        /// Same guard. It stores the time pickup type as the short value of DiscreteContinuous.
        /// </summary>
        public void SetOCPickupType(int oclevel, OCRFunction func, short value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.OCPickupType = value;
                    }
                }

            }
        }

        /// <summary>
        /// Same guard. It stores the time pickup range text, the field exported under keys such as
        /// Ph51PkupRange1.
        /// </summary>
        public void SetOCPickupRange(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.OCPickupRange = value;
                    }
                }

            }
        }

        /// <summary>
        /// Same guard. It stores the time pickup, the field exported under keys such as Ph51Pkup1.
        /// </summary>
        public void SetOCPickup(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.OCPickup = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same guard. It stores the curve name, the field exported under keys such as Ph51Curve1.
        /// </summary>
        public void SetOCCurveType(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.CurveType = value;
                    }
                }
            }

        }

        /// <summary>
        /// Same guard. It stores the overcurrent flag, which the export turns into 1 or 0 under
        /// keys such as PhTOC1.
        /// </summary>
        public void SetOverCurrentBool(int oclevels, OCRFunction func, bool isValue)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOLLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].OverCurRelay.IsOverCurrent = isValue;
                    }
                }
            }
        }

        #endregion

        #region GetOLRelayData

        #region OLInstn From Tco File

        /// <summary>
        /// Fills the ground part of the overload level from the library's ground pickups and ground
        /// delays, in the same shape GetOLInstns uses. Without the ground function the part is
        /// returned untouched.
        /// </summary>
        public IRelayOLGround GetOLGround(ref OCLevels oclevel)
        {
            if (olr.fnGrd)
            {
                // SetOLInst writes Ground values only when this flag is set, so it marks the
                // ground part as present.
                oclevel.OLGround.IsInstantn = true;
                IRelayPickupInfoCollection pkupInfoCollection = olr.GetGround();
                foreach (IRelayPickupInfo pickupinfo in pkupInfoCollection)
                {
                    IOLPickupRangePickup pickpuprange = new OLPickupRangePickup();
                    pickpuprange.PickupRange = pickupinfo.PkupsRange;
                    pickpuprange.Pickup = pickupinfo.PkupsStrList.OfType<string>().ToList();

                    pickpuprange.PikupType = pickupinfo.PkupType;
                    oclevel.OLGround.Instantn.PickupClass.Add(pickpuprange);

                }

                //Instantn Delay
                IRelayTimeDelayInfoCollection delaycollection = olr.GetGrdDelay();
                foreach (IRelayTimeDelayInfo delay in delaycollection)
                {
                    IOLPickupRangePickup pickpuprange = new OLPickupRangePickup();
                    pickpuprange.PickupRange = delay.TmDelaysRange;
                    pickpuprange.PikupType = delay.TmDelayType;
                    pickpuprange.Pickup = delay.TmDelaysStrList.OfType<string>().ToList();
                    oclevel.OLGround.Instantn.DelayClass.Add(pickpuprange);
                }
            }
            return oclevel.OLGround;
        }
        #endregion

        #region OC3Ph

        /// <summary>
        /// Fills the phase part of one overcurrent level from Ocr. Instantaneous data is added when
        /// the library object has fn50 and the level is below IOCLevelNo, and time data when it has
        /// fn51T and the level is below TOCLevelNo. Each library entry is kept only when its Assign
        /// value is one of the phase assignments, and is then copied into a Steps range with its
        /// type and, for discrete entries, its listed values.
        /// </summary>
        public void GetPhase(ref OCLevels oclevel)
        {
            //3PH
            if (Ocr.fn50)
            {


                // The index is zero-based and is compared with < against a count, e.g. with 1 IOC
                // level only index 0 passes.
                if (oclevel.index < IOCLevelNo)
                {
                    oclevel.Phase.IsInstantn = true;


                    //Instd Delay
                    IRelayTimeDelayInfoCollection inststr = Ocr.GetDelays();
                    // The delay and pickup collections are requested without a level, so every
                    // level below the count receives the same entries.
                    if (inststr != null)
                    {
                        foreach (IRelayTimeDelayInfo curve in inststr)
                        {
                            PickupRangePickup pickpuprange = new PickupRangePickup();
                            // Phase accepts the P and 50 assignments and the combined ones. An
                            // entry assigned ASN_50_G is therefore copied into the phase, ground,
                            // neutral and negative-sequence parts alike.
                            if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                            {
                                Steps ezstep = new Steps();
                                ezstep.min = curve.TmDelaysRange.Min;
                                ezstep.max = curve.TmDelaysRange.Max;
                                ezstep.step = curve.TmDelaysRange.Step;
                                ezstep.rangetext = curve.TmDelaysRange.RangeText;
                                pickpuprange.PickupRange = ezstep;
                                pickpuprange.PikupType = curve.TmDelayType;
                                // Continuous entries keep only the range; the listed values are
                                // copied only for discrete ones.
                                if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in curve.TmDelaysStrList)
                                    {
                                        pickpuprange.Pickup.Add(str);
                                    }
                                }

                                oclevel.Phase.Instantn.DelayClass.Add(pickpuprange);
                            }
                        }
                    }



                    // Pickups use the same four assignments as the delays, so a level's pickup and
                    // delay lists come from matching library entries.
                    IRelayPickupInfoCollection colletion = Ocr.GetIOCPkups();


                    if (colletion != null)
                    {
                        foreach (IRelayPickupInfo curve in colletion)
                        {
                            PickupRangePickup pickpuprange = new PickupRangePickup();

                            if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                            {
                                Steps ezstep = new Steps();
                                ezstep.min = curve.PkupsRange.Min;
                                ezstep.max = curve.PkupsRange.Max;
                                ezstep.step = curve.PkupsRange.Step;
                                ezstep.rangetext = curve.PkupsRange.RangeText;
                                pickpuprange.PickupRange = ezstep;
                                pickpuprange.PikupType = curve.PkupType;
                                if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in curve.PkupsStrList)
                                    {
                                        pickpuprange.Pickup.Add(str);
                                    }
                                }
                                oclevel.Phase.Instantn.PickupClass.Add(pickpuprange);
                            }
                        }
                    }

                }
            }

            //50T,No MultiPickup Class
            //Inst Pickup


            //Overcurrent Pickup Class List
            //3Ph
            {
                // Time data depends only on fn51T. The fn51VC and fn51VR flags that
                // SetOverCurrentValues also counts for Phase add nothing here.
                if (Ocr.fn51T)
                {

                    if (oclevel.index < TOCLevelNo)
                    {
                        oclevel.Phase.IsOverCurrent = true;

                        // The time dial comes from one call without a level, so each level gets a
                        // new object holding the same values.
                        IRelayTimeDelayInfo infodial = Ocr.GetTmDial();
                        if (infodial != null)
                        {
                            IPickupRangePickup instdial = new PickupRangePickup();

                            instdial.PikupType = infodial.TmDelayType;
                            Steps ezstep = new Steps();
                            ezstep.min = infodial.TmDelaysRange.Min;
                            ezstep.max = infodial.TmDelaysRange.Max;
                            ezstep.step = infodial.TmDelaysRange.Step;
                            ezstep.rangetext = infodial.TmDelaysRange.RangeText;
                            instdial.PickupRange = ezstep;

                            if (instdial.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in infodial.TmDelaysStrList)
                                {
                                    instdial.Pickup.Add(str);
                                }
                            }

                            oclevel.Phase.OverCurrent.TimeDial = instdial;
                        }

                        //OC pickup
                        CManagedlibAccOCRCurveCollection ezcrvs = Ocr.GetCurveCollection();

                        // Every library curve is added as a curve type, even when none of its
                        // pickups carries a phase assignment; in that case nothing is added to its
                        // PickupClass.
                        if (ezcrvs != null)
                        {
                            //OC Curve List
                            foreach (CManagedLibAccOCRCurve ezcurve in ezcrvs)
                            {
                                CurveType eztype = new CurveType();
                                eztype.CurveName = ezcurve.curveName;
                                foreach (IRelayPickupOC51Info cucurve in ezcurve.PickUpOCCurve51)
                                {
                                    // Time pickups accept the P and 51 assignments and the
                                    // combined 51 ones.
                                    if (cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_P) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                                    {
                                        PickupRangePickup pkupRangepkup = new PickupRangePickup();
                                        pkupRangepkup.PikupType = cucurve.PkupType;
                                        Steps step = new Steps();
                                        step.max = cucurve.PkupsRange.Max;
                                        step.min = cucurve.PkupsRange.Min;
                                        step.step = cucurve.PkupsRange.Step;
                                        step.rangetext = cucurve.PkupsRange.RangeText;

                                        pkupRangepkup.PickupRange = step;

                                        if (pkupRangepkup.PikupType == DiscreteContinuous.DISCRETE)
                                        {
                                            foreach (string Str in cucurve.PkupsStrList)
                                            {
                                                pkupRangepkup.Pickup.Add(Str);
                                            }
                                        }
                                        eztype.PickupClass.Add(pkupRangepkup);
                                    }
                                }
                                oclevel.Phase.OverCurrent.CurveTypeList.Add(eztype);
                            }
                        }

                    }



                }
            }
        }
        #endregion

        #region OC Ground
        /// <summary>
        /// Same structure as GetPhase, for the ground part. Instantaneous entries need ASN_G,
        /// ASN_G_SG or a combined 50 assignment, and time entries need ASN_G, ASN_G_SG or a
        /// combined 51 assignment.
        /// </summary>
        public IRelayGround GetGround(ref OCLevels oclevel)
        {
            //Instantn Delay Range
            //Instantn Pickup Range
            if (Ocr.fn50)
            {


                if (oclevel.index < IOCLevelNo)
                {
                    oclevel.Ground.IsInstantn = true;
                    // This collection is enumerated only when present, like the pickup
                    // collection that follows.
                    IRelayTimeDelayInfoCollection inststr = Ocr.GetDelays();

                    if (inststr != null)
                    foreach (IRelayTimeDelayInfo curve in inststr)
                    {
                        PickupRangePickup pickpuprange = new PickupRangePickup();
                        // ASN_G_SG is accepted here and in GetSeqGround, so such entries appear in
                        // both parts.
                        if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps ezstep = new Steps();
                            ezstep.min = curve.TmDelaysRange.Min;
                            ezstep.max = curve.TmDelaysRange.Max;
                            ezstep.step = curve.TmDelaysRange.Step;
                            ezstep.rangetext = curve.TmDelaysRange.RangeText;

                            pickpuprange.PickupRange = ezstep;
                            pickpuprange.PikupType = curve.TmDelayType;
                            if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in curve.TmDelaysStrList)
                                {
                                    pickpuprange.Pickup.Add(str);
                                }
                            }
                            oclevel.Ground.Instantn.DelayClass.Add(pickpuprange);
                        }

                    }
                    IRelayPickupInfoCollection colletion = Ocr.GetIOCPkups();
                    if (colletion != null)
                    {
                        foreach (IRelayPickupInfo curve in colletion)
                        {
                            PickupRangePickup pickpuprange = new PickupRangePickup();

                            if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                            {
                                Steps ezstep = new Steps();
                                ezstep.min = curve.PkupsRange.Min;
                                ezstep.max = curve.PkupsRange.Max;
                                ezstep.step = curve.PkupsRange.Step;
                                ezstep.rangetext = curve.PkupsRange.RangeText;
                                pickpuprange.PickupRange = ezstep;
                                pickpuprange.PikupType = curve.PkupType;
                                if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in curve.PkupsStrList)
                                    {
                                        pickpuprange.Pickup.Add(str);
                                    }
                                }
                                oclevel.Ground.Instantn.PickupClass.Add(pickpuprange);
                            }

                        }
                    }
                }
            }
            //50G
            //CurveType,PickupRange
            //Inst Pickup Range,Only Discrete or Continuous
            if (Ocr.fn51T)
            {


                // Like the other readers, this gives every level below TOCLevelNo the same dial
                // and curves.
                if (oclevel.index < TOCLevelNo)
                {
                    oclevel.Ground.IsOverCurrent = true;

                    IRelayTimeDelayInfo infodial = Ocr.GetTmDial();
                    if (infodial != null)
                    {
                        IPickupRangePickup instdial = new PickupRangePickup();

                        instdial.PikupType = infodial.TmDelayType;
                        Steps ezstep = new Steps();
                        ezstep.min = infodial.TmDelaysRange.Min;
                        ezstep.max = infodial.TmDelaysRange.Max;
                        ezstep.step = infodial.TmDelaysRange.Step;
                        ezstep.rangetext = infodial.TmDelaysRange.RangeText;
                        instdial.PickupRange = ezstep;
                        if (instdial.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in infodial.TmDelaysStrList)
                            {
                                instdial.Pickup.Add(str);
                            }
                        }

                        oclevel.Ground.OverCurrent.TimeDial = instdial;
                    }

                    /*Get the curve,*/
                    CManagedlibAccOCRCurveCollection ezcrvs = Ocr.GetCurveCollection();

                    if (ezcrvs != null)
                    {
                        //OC Curve List
                        foreach (CManagedLibAccOCRCurve ezcurve in ezcrvs)
                        {
                            CurveType eztype = new CurveType();
                            eztype.CurveName = ezcurve.curveName;
                            foreach (IRelayPickupOC51Info cucurve in ezcurve.PickUpOCCurve51)
                            {
                                // Ground, unlike phase, accepts no plain 51 assignment; it needs a
                                // ground-specific or combined one.
                                if (cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                                {
                                    PickupRangePickup pkupRangepkup = new PickupRangePickup();
                                    Steps step = new Steps();
                                    step.max = cucurve.PkupsRange.Max;
                                    step.min = cucurve.PkupsRange.Min;
                                    step.step = cucurve.PkupsRange.Step;
                                    step.rangetext = cucurve.PkupsRange.RangeText;
                                    pkupRangepkup.PickupRange = step;
                                    pkupRangepkup.PikupType = cucurve.PkupType;
                                    if (pkupRangepkup.PikupType == DiscreteContinuous.DISCRETE)
                                    {
                                        foreach (string Str in cucurve.PkupsStrList)
                                        {
                                            pkupRangepkup.Pickup.Add(Str);
                                        }
                                    }
                                    eztype.PickupClass.Add(pkupRangepkup);
                                }
                            }
                            oclevel.Ground.OverCurrent.CurveTypeList.Add(eztype);
                        }
                    }
                }
            }

            return oclevel.Ground;
        }
        #endregion

        #region OC Neutral 
        /// <summary>
        /// Same structure for the neutral part. Instantaneous entries need ASN_N, ASN_50 or a
        /// combined 50 assignment, and time entries need ASN_N, ASN_51 or a combined 51 assignment.
        /// </summary>
        public IRelayNeutral GetNeutral(ref OCLevels oclevel)
        {
            //Instant Delay Range
            //Instant Pickup Range

            if (Ocr.fn50)
            {




                if (oclevel.index < IOCLevelNo)
                {
                    oclevel.Neutral.IsInstantn = true;
                    IRelayTimeDelayInfoCollection inststr = Ocr.GetDelays();
                    if (inststr != null)
                    foreach (IRelayTimeDelayInfo curve in inststr)
                    {
                        PickupRangePickup pickpuprange = new PickupRangePickup();
                        // Plain ASN_50 entries go to neutral as well as phase and negative
                        // sequence.
                        if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps ezstep = new Steps();
                            ezstep.min = curve.TmDelaysRange.Min;
                            ezstep.max = curve.TmDelaysRange.Max;
                            ezstep.step = curve.TmDelaysRange.Step;
                            ezstep.rangetext = curve.TmDelaysRange.RangeText;
                            pickpuprange.PickupRange = ezstep;
                            pickpuprange.PikupType = curve.TmDelayType;
                            if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in curve.TmDelaysStrList)
                                {
                                    pickpuprange.Pickup.Add(str);
                                }
                            }
                            oclevel.Neutral.Instantn.DelayClass.Add(pickpuprange);
                        }

                    }


                    IRelayPickupInfoCollection colletion = Ocr.GetIOCPkups();
                    if (colletion != null)
                    {
                        foreach (IRelayPickupInfo curve in colletion)
                        {
                            PickupRangePickup pickpuprange = new PickupRangePickup();

                            if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                            {
                                Steps ezstep = new Steps();
                                ezstep.min = curve.PkupsRange.Min;
                                ezstep.max = curve.PkupsRange.Max;
                                ezstep.step = curve.PkupsRange.Step;
                                ezstep.rangetext = curve.PkupsRange.RangeText;

                                pickpuprange.PickupRange = ezstep;
                                pickpuprange.PikupType = curve.PkupType;
                                if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in curve.PkupsStrList)
                                    {
                                        pickpuprange.Pickup.Add(str);
                                    }
                                }
                                oclevel.Neutral.Instantn.PickupClass.Add(pickpuprange);
                            }
                        }

                    }
                }
            }




            //Over current Delay Range
            //Over current Curve

            if (Ocr.fn51T)
            {




                if (oclevel.index < TOCLevelNo)
                {
                    oclevel.Neutral.IsOverCurrent = true;
                    IRelayTimeDelayInfo infodial = Ocr.GetTmDial();
                    if (infodial != null)
                    {
                        IPickupRangePickup instdial = new PickupRangePickup();

                        instdial.PikupType = infodial.TmDelayType;
                        Steps ezstep = new Steps();
                        ezstep.min = infodial.TmDelaysRange.Min;
                        ezstep.max = infodial.TmDelaysRange.Max;
                        ezstep.step = infodial.TmDelaysRange.Step;
                        ezstep.rangetext = infodial.TmDelaysRange.RangeText;
                        instdial.PickupRange = ezstep;
                        if (instdial.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in infodial.TmDelaysStrList)
                            {
                                instdial.Pickup.Add(str);
                            }
                        }

                        oclevel.Neutral.OverCurrent.TimeDial = instdial;
                    }


                    /*Get the curve, discrete,pickup from step*/
                    CManagedlibAccOCRCurveCollection ezcrvs = Ocr.GetCurveCollection();

                    if (ezcrvs != null)
                    {
                        //OC Curve List
                        foreach (CManagedLibAccOCRCurve ezcurve in ezcrvs)
                        {
                            CurveType eztype = new CurveType();
                            eztype.CurveName = ezcurve.curveName;
                            foreach (IRelayPickupOC51Info cucurve in ezcurve.PickUpOCCurve51)
                            {
                                if (cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_N) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                                {
                                    PickupRangePickup pkupRangepkup = new PickupRangePickup();
                                    pkupRangepkup.PikupType = cucurve.PkupType;
                                    Steps step = new Steps();
                                    step.max = cucurve.PkupsRange.Max;
                                    step.min = cucurve.PkupsRange.Min;
                                    step.step = cucurve.PkupsRange.Step;
                                    step.rangetext = cucurve.PkupsRange.RangeText;

                                    pkupRangepkup.PickupRange = step;
                                    if (pkupRangepkup.PikupType == DiscreteContinuous.DISCRETE)
                                    {
                                        foreach (string Str in cucurve.PkupsStrList)
                                        {
                                            pkupRangepkup.Pickup.Add(Str);
                                        }
                                    }
                                    // Unlike the phase and ground readers, this appends the
                                    // curve's range text after the discrete values. SetOCInst
                                    // takes the first listed value for discrete entries, so the
                                    // range text is chosen only when nothing comes before it.
                                    pkupRangepkup.Pickup.Add(cucurve.PkupRangeText);
                                    eztype.PickupClass.Add(pkupRangepkup);
                                }
                            }
                            oclevel.Neutral.OverCurrent.CurveTypeList.Add(eztype);
                        }
                    }
                }
            }

            return oclevel.Neutral;
        }

        #endregion

        #region OC Sequence Ground
        /// <summary>
        /// Same structure for the SeqGround part, which SetOCInst uses for the SenGround function.
        /// Its filters accept only three assignments: ASN_SG, ASN_G_SG and the combined one with 50
        /// or 51.
        /// </summary>
        public IRelaySeqGround GetSeqGround(ref OCLevels oclevel)
        {
            //Instant Delay Range
            //Instant Pickup Range

            if (Ocr.fn50)
            {




                if (oclevel.index < IOCLevelNo)
                {
                    oclevel.SeqGround.IsInstantn = true;
                    IRelayTimeDelayInfoCollection inststr = Ocr.GetDelays();
                    if (inststr != null)
                    foreach (IRelayTimeDelayInfo curve in inststr)
                    {
                        PickupRangePickup pickpuprange = new PickupRangePickup();
                        // Neither plain ASN_50 nor ASN_50_G is accepted here; only the fully
                        // combined assignment brings 50 entries in.
                        if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG))
                        {
                            Steps ezstep = new Steps();
                            ezstep.min = curve.TmDelaysRange.Min;
                            ezstep.max = curve.TmDelaysRange.Max;
                            ezstep.step = curve.TmDelaysRange.Step;
                            ezstep.rangetext = curve.TmDelaysRange.RangeText;
                            pickpuprange.PickupRange = ezstep;
                            pickpuprange.PikupType = curve.TmDelayType;
                            if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in curve.TmDelaysStrList)
                                {
                                    pickpuprange.Pickup.Add(str);
                                }
                            }
                            oclevel.SeqGround.Instantn.DelayClass.Add(pickpuprange);
                        }

                    }

                    IRelayPickupInfoCollection colletion = Ocr.GetIOCPkups();
                    if (colletion != null)
                    {
                        foreach (IRelayPickupInfo curve in colletion)
                        {
                            PickupRangePickup pickpuprange = new PickupRangePickup();

                            if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG))
                            {
                                Steps ezstep = new Steps();
                                ezstep.min = curve.PkupsRange.Min;
                                ezstep.max = curve.PkupsRange.Max;
                                ezstep.step = curve.PkupsRange.Step;
                                ezstep.rangetext = curve.PkupsRange.RangeText;

                                pickpuprange.PickupRange = ezstep;
                                pickpuprange.PikupType = curve.PkupType;
                                if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in curve.PkupsStrList)
                                    {
                                        pickpuprange.Pickup.Add(str);
                                    }
                                }
                                oclevel.SeqGround.Instantn.PickupClass.Add(pickpuprange);
                            }

                        }
                    }
                }
            }

            //Delay Range
            //Pickup Range

            if (Ocr.fn51T)
            {

                if (oclevel.index < TOCLevelNo)
                {
                    oclevel.SeqGround.IsOverCurrent = true;
                    IRelayTimeDelayInfo infodial = Ocr.GetTmDial();
                    if (infodial != null)
                    {
                        IPickupRangePickup instdial = new PickupRangePickup();

                        instdial.PikupType = infodial.TmDelayType;
                        Steps ezstep = new Steps();
                        ezstep.min = infodial.TmDelaysRange.Min;
                        ezstep.max = infodial.TmDelaysRange.Max;
                        ezstep.step = infodial.TmDelaysRange.Step;
                        ezstep.rangetext = infodial.TmDelaysRange.RangeText;
                        instdial.PickupRange = ezstep;
                        if (instdial.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in infodial.TmDelaysStrList)
                            {
                                instdial.Pickup.Add(str);
                            }
                        }

                        oclevel.SeqGround.OverCurrent.TimeDial = instdial;
                    }

                    /*Get the curve, discrete,pickup from step*/
                    CManagedlibAccOCRCurveCollection ezcrvs = Ocr.GetCurveCollection();

                    if (ezcrvs != null)
                    {
                        //OC Curve List
                        foreach (CManagedLibAccOCRCurve ezcurve in ezcrvs)
                        {
                            CurveType eztype = new CurveType();
                            eztype.CurveName = ezcurve.curveName;
                            foreach (IRelayPickupOC51Info cucurve in ezcurve.PickUpOCCurve51)
                            {
                                // The time filter follows the same pattern, with ASN_51_G_SG as
                                // its only combined assignment.
                                if (cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_G_SG) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_SG))
                                {
                                    PickupRangePickup pkupRangepkup = new PickupRangePickup();
                                    pkupRangepkup.PikupType = cucurve.PkupType;
                                    Steps step = new Steps();
                                    step.max = cucurve.PkupsRange.Max;
                                    step.min = cucurve.PkupsRange.Min;
                                    step.step = cucurve.PkupsRange.Step;
                                    step.rangetext = cucurve.PkupsRange.RangeText;

                                    pkupRangepkup.PickupRange = step;
                                    if (pkupRangepkup.PikupType == DiscreteContinuous.DISCRETE)
                                    {
                                        foreach (string Str in cucurve.PkupsStrList)
                                        {
                                            pkupRangepkup.Pickup.Add(Str);
                                        }
                                    }
                                    // As in GetNeutral, the range text is appended after any
                                    // discrete values.
                                    pkupRangepkup.Pickup.Add(cucurve.PkupRangeText);
                                    eztype.PickupClass.Add(pkupRangepkup);
                                }
                            }
                            oclevel.SeqGround.OverCurrent.CurveTypeList.Add(eztype);
                        }
                    }
                }
            }

            return oclevel.SeqGround;
        }
        #endregion

        #region OC Negative Ground
        /// <summary>
        /// Same structure for the NegGround part, which SetOCInst uses for the NegSeq function.
        /// Entries need ASN_Q, the plain 50 or 51 assignment, or a combined one.
        /// </summary>
        public IRelayNegGround GetNegSeqGround(ref OCLevels oclevel)
        {
            //Inst Delay Range
            //Inst Pickup Range

            if (Ocr.fn50)
            {

                if (oclevel.index < IOCLevelNo)
                {
                    oclevel.NegGround.IsInstantn = true;
                    IRelayTimeDelayInfoCollection inststr = Ocr.GetDelays();
                    if (inststr != null)
                    foreach (IRelayTimeDelayInfo curve in inststr)
                    {
                        PickupRangePickup pickpuprange = new PickupRangePickup();
                        // ASN_Q is the only assignment specific to this part; the others are
                        // shared with phase and neutral.
                        if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                        {
                            Steps ezstep = new Steps();
                            ezstep.min = curve.TmDelaysRange.Min;
                            ezstep.max = curve.TmDelaysRange.Max;
                            ezstep.step = curve.TmDelaysRange.Step;
                            ezstep.rangetext = curve.TmDelaysRange.RangeText;

                            pickpuprange.PickupRange = ezstep;
                            pickpuprange.PikupType = curve.TmDelayType;
                            if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                            {
                                foreach (string str in curve.TmDelaysStrList)
                                {
                                    pickpuprange.Pickup.Add(str);
                                }
                            }
                            oclevel.NegGround.Instantn.DelayClass.Add(pickpuprange);
                        }

                    }

                    IRelayPickupInfoCollection colletion = Ocr.GetIOCPkups();
                    if (colletion != null)
                    {
                        foreach (IRelayPickupInfo curve in colletion)
                        {
                            PickupRangePickup pickpuprange = new PickupRangePickup();

                            if (curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G) || curve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_50_G_SG))
                            {
                                Steps ezstep = new Steps();
                                ezstep.min = curve.PkupsRange.Min;
                                ezstep.max = curve.PkupsRange.Max;
                                ezstep.step = curve.PkupsRange.Step;
                                ezstep.rangetext = curve.PkupsRange.RangeText;

                                pickpuprange.PickupRange = ezstep;
                                pickpuprange.PikupType = curve.PkupType;
                                if (pickpuprange.PikupType == DiscreteContinuous.DISCRETE)
                                {
                                    foreach (string str in curve.PkupsStrList)
                                    {
                                        pickpuprange.Pickup.Add(str);
                                    }
                                }
                                oclevel.NegGround.Instantn.PickupClass.Add(pickpuprange);
                            }
                        }
                    }
                }
            }


            //Delay Range Class
            //Pickup Range

            if (Ocr.fn51T)
            {


                if (oclevel.index < TOCLevelNo)
                {
                    oclevel.NegGround.IsOverCurrent = true;
                    IRelayTimeDelayInfo infodial = Ocr.GetTmDial();
                    if (infodial != null)
                    {
                        IPickupRangePickup instdial = new PickupRangePickup();

                        instdial.PikupType = infodial.TmDelayType;
                        Steps ezstep = new Steps();
                        ezstep.min = infodial.TmDelaysRange.Min;
                        ezstep.max = infodial.TmDelaysRange.Max;
                        ezstep.step = infodial.TmDelaysRange.Step;
                        ezstep.rangetext = infodial.TmDelaysRange.RangeText;
                        instdial.PickupRange = ezstep;
                        if (instdial.PikupType == DiscreteContinuous.DISCRETE)
                        {
                            foreach (string str in infodial.TmDelaysStrList)
                            {
                                instdial.Pickup.Add(str);
                            }
                        }

                        oclevel.NegGround.OverCurrent.TimeDial = instdial;
                    }

                    CManagedlibAccOCRCurveCollection ezcrvs = Ocr.GetCurveCollection();

                    if (ezcrvs != null)
                    {
                        //OC Curve List
                        foreach (CManagedLibAccOCRCurve ezcurve in ezcrvs)
                        {
                            CurveType eztype = new CurveType();
                            eztype.CurveName = ezcurve.curveName;
                            foreach (IRelayPickupOC51Info cucurve in ezcurve.PickUpOCCurve51)
                            {
                                if (cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_Q) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G) || cucurve.Assign == Helper.GetAssignFunc(AssignFunc.ASN_51_G_SG))
                                {
                                    PickupRangePickup pkupRangepkup = new PickupRangePickup();
                                    pkupRangepkup.PikupType = cucurve.PkupType;
                                    Steps step = new Steps();
                                    step.max = cucurve.PkupsRange.Max;
                                    step.min = cucurve.PkupsRange.Min;
                                    step.step = cucurve.PkupsRange.Step;
                                    step.rangetext = cucurve.PkupsRange.RangeText;

                                    pkupRangepkup.PickupRange = step;
                                    if (pkupRangepkup.PikupType == DiscreteContinuous.DISCRETE)
                                    {
                                        foreach (string Str in cucurve.PkupsStrList)
                                        {
                                            pkupRangepkup.Pickup.Add(Str);
                                        }
                                    }

                                    // As in GetNeutral, the range text follows the discrete values
                                    // in the pickup list.
                                    pkupRangepkup.Pickup.Add(cucurve.PkupRangeText);
                                    eztype.PickupClass.Add(pkupRangepkup);
                                }
                            }
                            oclevel.NegGround.OverCurrent.CurveTypeList.Add(eztype);
                        }
                    }
                }
            }

            return oclevel.NegGround;
        }
        #endregion

        /// <summary>
        /// Returns the overcurrent flag of a function on a level of the relay's OC rows, or false
        /// when the relay, the list, the row or the key is missing.
        /// </summary>
        public bool GetOverCurrentBool(int oclevels, OCRFunction func)
        {
            bool ibool = false;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        ibool = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.IsOverCurrent;
                        return ibool;
                    }
                }
            }
            return ibool;
        }

        /// <summary>
        /// Returns the stored curve name under the same guard, or an empty string when nothing is
        /// found.
        /// </summary>
        public string GetOCCurveType(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.CurveType;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the time pickup range text under the same guard, or an empty string when nothing
        /// is found.
        /// </summary>
        public string GetOCPickupRange(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.OCPickupRange;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the time pickup under the same guard, or an empty string when nothing is found.
        /// </summary>
        public string GetOCPickup(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.OCPickup;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the time pickup type as stored by SetOCPickupType, or 0 when nothing is found.
        /// </summary>
        public short GetOCPickupType(int oclevels, OCRFunction func)
        {
            short str = 0;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.OCPickupType;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the time dial type as stored by SetOCTimeDialType, or 0 when nothing is found.
        /// </summary>
        public short GetOCTimeDialType(int oclevels, OCRFunction func)
        {
            short str = 0;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.OCTimeDialType;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the time dial text, or an empty string when nothing is found.
        /// </summary>
        public string GetOCTimeDial(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].OverCurRelay.OCTimeDial;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the instantaneous flag of a function on a level, or false when the relay, the
        /// list, the row or the key is missing.
        /// </summary>
        public bool GetInstnBool(int oclevels, OCRFunction func)
        {
            bool ibool = false;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay != null && ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        ibool = ezRelay.RelayOCLevelProperty[oclevels][func].InstantRelay.IsInstantaneous;
                        return ibool;
                    }
                }
            }
            return ibool;
        }

        /// <summary>
        /// Returns the instantaneous pickup range text, or an empty string when nothing is found.
        /// </summary>
        public string GetInstnPickupRange(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].InstantRelay.InsPickupRange;
                        return str;
                    }
                }

            }
            return str;
        }

        /// <summary>
        /// Stores the instantaneous pickup under the same guard as the other OC setters; the field
        /// is exported under keys such as Ph50Pkup1.
        /// </summary>
        public void SetInstnPickup(int oclevel, OCRFunction func, string value)
        {
            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevel >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevel)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevel];
                    if (ocrDict.ContainsKey(func))
                    {
                        ocrDict[func].InstantRelay.InstPickUp = value;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the instantaneous pickup, or an empty string when nothing is found.
        /// </summary>
        public string GetInstnPickup(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].InstantRelay.InstPickUp;
                        return str;
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// This reads the relay's RelayOCLevelProperty, like the setter, and has no null check,
        /// so that list must already exist.
        /// </summary>
        public short GetInstnPickupType(int oclevels, OCRFunction func)
        {
            short str = 0;

            if ((ezRelay.RelayOCLevelProperty.Count != 0) &&
                (oclevels >= 0) && (ezRelay.RelayOCLevelProperty.Count >= oclevels))
            {
                Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                if (ocrDict.ContainsKey(func))
                {
                    str = ezRelay.RelayOCLevelProperty[oclevels][func].InstantRelay.InstPickupType;
                    return str;
                }
            }
            return str;
        }

        /// <summary>
        /// Unlike the other OC setters, this writes into this instance's RelayOCLevelProperty,
        /// which ExportToDictionary reads, and not into the relay's rows. SetOCInst does not call
        /// it.
        /// </summary>
        public void SetInstnDelayType(int oclevel, OCRFunction func, short value)
        {
            if (RelayOCLevelProperty.Count != 0 && oclevel >= 0 && RelayOCLevelProperty.Count >= oclevel)
            {
                Dictionary<OCRFunction, RelayOCProperty> ocrDict = RelayOCLevelProperty[oclevel];
                if (ocrDict.ContainsKey(func))
                {
                    ocrDict[func].InstantRelay.InstDelayType = value;
                }
            }
        }

        /// <summary>
        /// Reads the instantaneous delay type from this instance's list, not from the relay's rows,
        /// and returns 0 when nothing is found.
        /// </summary>
        public short GetInstnDelayType(int oclevels, OCRFunction func)
        {
            short str = 0;

            if (RelayOCLevelProperty.Count != 0 && oclevels > 0 && RelayOCLevelProperty.Count >= oclevels)
            {
                Dictionary<OCRFunction, RelayOCProperty> ocrDict = RelayOCLevelProperty[oclevels];
                if (ocrDict.ContainsKey(func))
                {
                    str = RelayOCLevelProperty[oclevels][func].InstantRelay.InstDelayType;
                    return str;
                }
            }
            return str;
        }

        /// <summary>
        /// Reads the relay's rows without the null tests the other getters make, so the relay and
        /// its OC list must exist. Returns an empty string when the row or the key is missing.
        /// </summary>
        public string GetInstnDelay(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
            {
                Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                if (ocrDict.ContainsKey(func))
                {
                    str = ezRelay.RelayOCLevelProperty[oclevels][func].InstantRelay.InstDelay;
                    return str;
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the instantaneous delay range text from the relay's rows, or an empty string
        /// when nothing is found.
        /// </summary>
        public string GetInstnDelayRange(int oclevels, OCRFunction func)
        {
            string str = string.Empty;

            if ((ezRelay != null) && (ezRelay.RelayOCLevelProperty != null) && (ezRelay.RelayOCLevelProperty != null))
            {
                if (ezRelay.RelayOCLevelProperty.Count != 0 && oclevels >= 0 && ezRelay.RelayOCLevelProperty.Count >= oclevels)
                {
                    Dictionary<OCRFunction, RelayOCProperty> ocrDict = ezRelay.RelayOCLevelProperty[oclevels];
                    if (ocrDict.ContainsKey(func))
                    {
                        str = ezRelay.RelayOCLevelProperty[oclevels][func].InstantRelay.InstDelayRange;
                        return str;
                    }
                }
            }
            return str;
        }


        /// <summary>
        /// Normalises a boolean's text to "1" or "0". Null or empty gives "0", "1" is returned as
        /// is, any casing of "true" gives "1", and anything else gives "0". For example,
        /// true.ToString() is "True", which lowercases to "true" and becomes "1", while "False"
        /// becomes "0".
        /// </summary>
        private string GetBoolValueFromStr(string boolstring)
        {
            string boolvalue = "0";
            if (string.IsNullOrEmpty(boolstring))
            {
                return boolvalue;
            }
            else
            {
                if (boolstring.ToLower().Equals("1"))
                {
                    return boolstring;
                }
                else if (boolstring.ToLower().Equals("true"))
                {
                    return "1";
                }
                else
                {
                    return boolvalue;
                }
            }
        }

        /// <summary>
        /// Builds the curve key from the function prefix, 51, the word Curve and the level. For
        /// example, Phase on level 1 gives Ph51Curve1.
        /// </summary>
        private string GetOCCurve(OCRFunction func, int oclevel)
        {
            string start = "Curve";
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}51", str);
            str = string.Format("{0}{1}{2}", str, start, oclevel.ToString());
            return str;
        }

        /// <summary>
        /// Builds the time pickup range key. For example, Ground on level 2 gives Grd51PkupRange2.
        /// </summary>
        private string GetOCPickupRange(OCRFunction func, int oclevel)
        {
            string start = "PkupRange";
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}51{1}{2}", str, start, oclevel);
            return str;
        }

        /// <summary>
        /// Builds the time pickup key. For example, Neutral on level 1 gives Neu51Pkup1.
        /// </summary>
        private string GetOCPickup(OCRFunction func, int oclevel)
        {
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}51Pkup{1}", str, oclevel.ToString());
            return str;
        }

        /// <summary>
        /// Builds the instantaneous delay key with 50TmDial. For example, Phase on level 1 gives
        /// Ph50TmDial1, which differs from the time dial key only in 50 versus 51.
        /// </summary>
        private string GetInstDelay(OCRFunction func, int oclevel)
        {
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}50TmDial{1}", str, oclevel.ToString());
            return str;
        }

        /// <summary>
        /// Builds the time dial key. For example, NegSeq on level 3 gives Neg51TmDial3.
        /// </summary>
        private string GetOCTimeDial(OCRFunction func, int oclevel)
        {
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}51TmDial{1}", str, oclevel.ToString());
            return str;
        }

        /// <summary>
        /// Builds the instantaneous pickup range key. For example, SenGround on level 1 gives
        /// SenG50PkupRange1.
        /// </summary>
        private string GetInstPickupRange(OCRFunction func, int oclevel)
        {
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}50PkupRange{1}", str, oclevel.ToString());
            return str;
        }

        /// <summary>
        /// Builds the instantaneous pickup key. For example, Phase on level 2 gives Ph50Pkup2.
        /// </summary>
        private string GetInstPickup(OCRFunction func, int oclevel)
        {
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}50Pkup{1}", str, oclevel.ToString());
            return str;
        }

        /// <summary>
        /// Builds the instantaneous delay range key. For example, Ground on level 1 gives
        /// Grd50TmDialRange1.
        /// </summary>
        private string GetInstDelayRange(OCRFunction func, int oclevel)
        {
            string str = OCRFunctionToStr[func];
            str = string.Format("{0}50TmDialRange{1}", str, oclevel.ToString());
            return str;
        }

        public void GetXMLDictionary()
        {
            Dictionary<string, string> eleDict = ExportToDictionary();
            foreach (KeyValuePair<string, string> singleStr in eleDict)
            {
            }
        }


        /// <summary>
        /// Flattens this instance's level-property lists into name/value pairs. Each OC row adds a
        /// level marker, then two flags as 1 or 0 and eight text fields for every function key,
        /// with keys built from the function prefix and the one-based level. Only OL row 0 is
        /// exported, under fixed names per function. With both lists empty the result is empty.
        /// </summary>
        public Dictionary<string, string> ExportToDictionary()
        {
            Dictionary<string, string> eleDict = new Dictionary<string, string>();
            for (int i = 0; i < RelayOCLevelProperty.Count; i++)
            {
                Dictionary<OCRFunction, RelayOCProperty> ocrPro = RelayOCLevelProperty[i];
                // Keys use one-based levels, so row 0 is exported as level 1 and row 2 as level 3.
                int oclevel = i + 1;
                string eleKey = string.Format("OCLevel{0}", oclevel.ToString());
                string eleValue = string.Format("OC{0}", oclevel.ToString());
                // Add suits this key because each row index is visited once, giving OCLevel1
                // mapped to OC1, OCLevel2 mapped to OC2, and so on.
                eleDict.Add(eleKey, eleValue);
                //OC TOC
                foreach (KeyValuePair<OCRFunction, RelayOCProperty> ocrp in ocrPro)
                {
                    OCRFunction ocrfun = ocrp.Key;
                    RelayOCProperty ocrv = ocrp.Value;
                    // For example, Phase on row 0 with IsOverCurrent true gives the key PhTOC1 and
                    // the value "1" after GetBoolValueFromStr normalises "True".
                    string ococ = GetRelayOCCheckbox(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ococ))
                    {
                        eleDict.Add(ococ, GetBoolValueFromStr(ocrv.OverCurRelay.IsOverCurrent.ToString()));
                    }
                    string ocinst = GetRelayInstantCheckbox(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocinst))
                    {
                        eleDict.Add(ocinst, GetBoolValueFromStr(ocrv.InstantRelay.IsInstantaneous.ToString()));
                    }
                    //CurveType
                    string ivalue = GetOCCurve(ocrfun, i + 1);
                    // Each text field is added if absent and overwritten otherwise. Every key
                    // carries both the function prefix and the level, so each one is reached once
                    // per call.
                    if (!eleDict.ContainsKey(ivalue))
                    {
                        eleDict.Add(ivalue, ocrv.OverCurRelay.CurveType);
                    }
                    else
                    {
                        eleDict[ivalue] = ocrv.OverCurRelay.CurveType;
                    }
                    //OCPickuprange

                    string ocvPkupRange = GetOCPickupRange(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvPkupRange))
                    {
                        eleDict.Add(ocvPkupRange, ocrv.OverCurRelay.OCPickupRange);
                    }
                    else
                    {
                        eleDict[ocvPkupRange] = ocrv.OverCurRelay.OCPickupRange;
                    }

                    //OCPickup
                    string ocvPickup = GetOCPickup(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvPickup))
                    {
                        eleDict.Add(ocvPickup, ocrv.OverCurRelay.OCPickup);
                    }
                    else
                    {
                        eleDict[ocvPickup] = ocrv.OverCurRelay.OCPickup;
                    }
                    //OCTimeDial
                    string ocvOCTimeDial = GetOCTimeDial(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvOCTimeDial))
                    {
                        eleDict.Add(ocvOCTimeDial, ocrv.OverCurRelay.OCTimeDial);
                    }
                    else
                    {
                        eleDict[ocvOCTimeDial] = ocrv.OverCurRelay.OCTimeDial;
                    }
                    //InstnPickupRange
                    string ocvInstPickupRange = GetInstPickupRange(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvInstPickupRange))
                    {
                        eleDict.Add(ocvInstPickupRange, ocrv.InstantRelay.InsPickupRange);
                    }
                    else
                    {
                        eleDict[ocvInstPickupRange] = ocrv.InstantRelay.InsPickupRange;
                    }
                    //InstnPickup
                    string ocvInstPickup = GetInstPickup(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvInstPickup))
                    {
                        eleDict.Add(ocvInstPickup, ocrv.InstantRelay.InstPickUp);
                    }
                    else
                    {
                        eleDict[ocvInstPickup] = ocrv.InstantRelay.InstPickUp;
                    }

                    string ocvInstDelayRange = GetInstDelayRange(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvInstDelayRange))
                    {
                        eleDict.Add(ocvInstDelayRange, ocrv.InstantRelay.InstDelayRange);
                    }
                    else
                    {
                        eleDict[ocvInstDelayRange] = ocrv.InstantRelay.InstDelayRange;
                    }
                    //InstDelay
                    string ocvInstDelay = GetInstDelay(ocrfun, i + 1);
                    if (!eleDict.ContainsKey(ocvInstDelay))
                    {
                        eleDict.Add(ocvInstDelay, ocrv.InstantRelay.InstDelay);
                    }
                    else
                    {
                        eleDict[ocvInstDelay] = ocrv.InstantRelay.InstDelay;
                    }
                }
            }
            {
                // The OL export reads row 0 only. Each OL function has its own fixed key names, so
                // Add meets no duplicate within one row.
                if (RelayOLLevelProperty.Count > 0)
                {
                    for (int i = 0; i < 1; i++)
                    {
                        Dictionary<OLRFunction, RelayOLProperty> olPro = RelayOLLevelProperty[i];
                        foreach (KeyValuePair<OLRFunction, RelayOLProperty> olr in olPro)
                        {

                            if (olr.Key == OLRFunction.Thermal)
                            {
                                // The thermal flag is stored in IsOverCurrent; for example, true
                                // is exported as Thermal = 1.
                                string eckeyValue = olr.Value.ThermalOLRelay.IsOverCurrent ? "1" : "0";
                                eleDict.Add("Thermal", eckeyValue);
                                eleDict.Add("ThermalTrip", olr.Value.ThermalOLRelay.OCPickup);
                                eleDict.Add("ThermalTripRange", olr.Value.ThermalOLRelay.OCPickupRange);
                                eleDict.Add("ThermalType", olr.Value.ThermalOLRelay.CurveType.ToString());
                            }
                            if (olr.Key == OLRFunction.Ground)
                            {

                                // The ground flag comes from IsInstantaneous, the field
                                // SetOLGroundBool writes.
                                string eckeyValue = olr.Value.GroundOLRelay.IsInstantaneous ? "1" : "0";
                                eleDict.Add("Ground", eckeyValue);
                                eleDict.Add("GroundTripRange", olr.Value.GroundOLRelay.InsPickupRange);
                                eleDict.Add("GroundTrip", olr.Value.GroundOLRelay.InstPickUp.ToString());
                                eleDict.Add("GroundTimeDelay", olr.Value.GroundOLRelay.InstDelay.ToString());
                            }
                            if (olr.Key == OLRFunction.Instant)
                            {
                                string eckeyValue = olr.Value.InstantOLRelay.IsInstantaneous ? "1" : "0";
                                eleDict.Add("Instantaneous", eckeyValue);
                                eleDict.Add("InstantaneousTripRange", olr.Value.InstantOLRelay.InsPickupRange);
                                eleDict.Add("InstantaneousTrip", olr.Value.InstantOLRelay.InstPickUp.ToString());
                                eleDict.Add("InstantaneousTimeDelay", olr.Value.InstantOLRelay.InstDelay.ToString());
                            }
                             
                        }
                    }
                }
                return eleDict;
            }
        }

        /// <summary>
        /// Builds the overcurrent flag key from the function prefix, TOC and the level. For
        /// example, Ground on level 2 gives GrdTOC2. A function outside the five cases gives an
        /// empty string, which ExportToDictionary would then use as a key.
        /// </summary>
        private string GetRelayOCCheckbox(OCRFunction func, int oclevel)
        {
            StringBuilder sb = new StringBuilder();
            string funcStr;
            switch (func)
            {
                case OCRFunction.Phase:
                    funcStr = OCRFunctionToStr[OCRFunction.Phase];
                    sb.Append(string.Format("{0}TOC{1}", funcStr, oclevel));
                    break;

                case OCRFunction.Ground:
                    funcStr = OCRFunctionToStr[OCRFunction.Ground];
                    sb.Append(string.Format("{0}TOC{1}", funcStr, oclevel));
                    break;

                case OCRFunction.Neutral:
                    funcStr = OCRFunctionToStr[OCRFunction.Neutral];
                    sb.Append(string.Format("{0}TOC{1}", funcStr, oclevel));
                    break;

                case OCRFunction.NegSeq:
                    funcStr = OCRFunctionToStr[OCRFunction.NegSeq];
                    sb.Append(string.Format("{0}TOC{1}", funcStr, oclevel));
                    break;

                case OCRFunction.SenGround:
                    funcStr = OCRFunctionToStr[OCRFunction.SenGround];
                    sb.Append(string.Format("{0}TOC{1}", funcStr, oclevel));
                    break;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the instantaneous flag key from a full word instead of the prefix table. For
        /// example, NegSeq on level 1 gives Negseq50_1 and SenGround gives Senground50_1; a
        /// function outside the five cases gives an empty string.
        /// </summary>
        private string GetRelayInstantCheckbox(OCRFunction func, int oclevel)
        {
            StringBuilder sb = new StringBuilder();
            switch (func)
            {
                case OCRFunction.Phase:
                    sb.Append(string.Format("Phase50_{0}", oclevel));
                    break;

                case OCRFunction.Ground:
                    sb.Append(string.Format("Ground50_{0}", oclevel));
                    break;

                case OCRFunction.Neutral:
                    sb.Append(string.Format("Neutral50_{0}", oclevel));
                    break;

                case OCRFunction.NegSeq:
                    sb.Append(string.Format("Negseq50_{0}", oclevel));
                    break;

                case OCRFunction.SenGround:
                    sb.Append(string.Format("Senground50_{0}", oclevel));
                    break;
            }
            return sb.ToString();
        }
        #endregion
        #endregion
    }
}
