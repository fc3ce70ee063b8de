using System;
using System.Collections.Specialized;
using System.Globalization;

namespace DraleLix
{
    /// <summary>
    /// The pick lists of the library accessors: each list is the next key of the library entries whose earlier keys
    /// match the choices made so far (manufacturer, then model, then …), in library order; the choice is kept.
    /// </summary>
    internal static class LibLists
    {
        public static StringCollection Keys(string kind, int index, params string[] chosen)
        {
            var list = new StringCollection();
            foreach (LibAccEntry e in NativeLib.Entries(kind))
            {
                if (e.Keys.Length <= index || !Matches(e, chosen)) continue;
                string key = e.Keys[index].Trim();
                if (!Contains(list, key)) list.Add(key);
            }
            return list;
        }

        /// <summary>The first entry of the kind whose keys start with the given ones.</summary>
        public static LibAccEntry First(string kind, params string[] chosen)
        {
            foreach (LibAccEntry e in NativeLib.Entries(kind))
                if (Matches(e, chosen)) return e;
            return null;
        }

        /// <summary>The values of a list field over the entries whose keys start with the given ones.</summary>
        public static StringCollection Values(string kind, string field, params string[] chosen)
        {
            var list = new StringCollection();
            foreach (LibAccEntry e in NativeLib.Entries(kind))
                if (Matches(e, chosen))
                    foreach (string v in e.List(field))
                        if (!Contains(list, v)) list.Add(v);
            return list;
        }

        static bool Matches(LibAccEntry e, string[] chosen)
        {
            if (e.Keys.Length < chosen.Length) return false;
            for (int i = 0; i < chosen.Length; i++)
                if (!string.Equals(e.Keys[i].Trim(), (chosen[i] ?? "").Trim(), StringComparison.OrdinalIgnoreCase)) return false;
            return true;
        }

        static bool Contains(StringCollection list, string value)
        {
            foreach (string s in list)
                if (string.Equals(s, value, StringComparison.OrdinalIgnoreCase)) return true;
            return false;
        }

        /// <summary>The trip-device kind of a trip type name (solid state, thermal magnetic, electro-mechanical, MCP).</summary>
        public static string TripKind(string tripType)
        {
            string t = (tripType ?? "").ToUpperInvariant();
            if (t.Contains("MCP") || t.Contains("MOTOR")) return "TripMCP";
            if (t.Contains("TM") || t.Contains("THERMAL")) return "TripTM";
            if (t.Contains("EM") || t.Contains("ELECTRO")) return "TripEM";
            return "TripSS";
        }
    }

    public partial class CManagedLibAccTripSS
    {
        public StringCollection GetMfrList() { return LibLists.Keys("TripSS", 0); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("TripSS", 1, mfr); }
        public StringCollection GetSizeList(string model) { m_model = model; return LibLists.Keys("TripSS", 2, m_mfr, model); }
        /// <summary>The plug ratings of a sensor.</summary>
        public StringCollection GetRatingList(string tripID)
        {
            SensorID = tripID;
            return ApplyLibData() == LibAccResult.Succeeded && m_plugsStr != null ? m_plugsStr : new StringCollection();
        }
        public ISSTLTM GetLongTime(string tripID) { SensorID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_longTime : null; }
        public ISSTSTMGRD GetShortTime(string tripID) { SensorID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_shortTime : null; }
    }

    public partial class CManagedLibAccTripTM
    {
        public StringCollection GetMfrList() { return LibLists.Keys("TripTM", 0); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("TripTM", 1, mfr); }
        public StringCollection GetSizeList(string model) { m_model = model; return LibLists.Keys("TripTM", 2, m_mfr, model); }
        public ITMThermal GetThermal(string tripID) { m_tripID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_thermal : null; }
        public ITMMagnetic GetMagnetic(string tripID) { m_tripID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_magnetic : null; }
    }

    public partial class CManagedLibAccTripEM
    {
        public StringCollection GetMfrList() { return LibLists.Keys("TripEM", 0); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("TripEM", 1, mfr); }
        public StringCollection GetSizeList(string model) { m_model = model; return LibLists.Keys("TripEM", 2, m_mfr, model); }
        public IEMLTM GetLongTime(string tripID) { m_tripID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_longTime : null; }
        public IEMSTM GetShortTime(string tripID) { m_tripID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_shortTime : null; }
        public IEMINSTN GetInstantaneous(string tripID) { m_tripID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_instantaneous : null; }
    }

    public partial class CManagedLibAccTripMCP
    {
        public StringCollection GetMfrList() { return LibLists.Keys("TripMCP", 0); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("TripMCP", 1, mfr); }
        public StringCollection GetSizeList(string model) { m_model = model; return LibLists.Keys("TripMCP", 2, m_mfr, model); }
        public IMCPINSTN GetInstantaneous(string tripID) { m_tripID = tripID; return ApplyLibData() == LibAccResult.Succeeded ? m_instantaneous : null; }
    }

    public partial class CManagedLibAccFuseSizeData
    {
        public string TccMeltingStr = "";
        public string TccClearingStr = "";
    }

    public partial class CManagedLibAccFuse
    {
        string[] Chosen(int count)
        {
            string[] all = { StandardKey(m_standard), m_acdc.ToString(), m_mfr, m_model, m_maxv, m_speed, m_size };
            string[] c = new string[count];
            Array.Copy(all, c, count);
            return c;
        }

        public StringCollection GetMfrList(Standard std, ACDC acdc) { m_standard = std; m_acdc = acdc; return LibLists.Keys("Fuse", 2, Chosen(2)); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("Fuse", 3, Chosen(3)); }
        public StringCollection GetModelList(Standard std, ACDC acdc, string mfr) { m_standard = std; m_acdc = acdc; return GetModelList(mfr); }
        public StringCollection GetMaxKVList(string model) { m_model = model; return LibLists.Keys("Fuse", 4, Chosen(4)); }
        public StringCollection GetSpeedList(string maxkv) { m_maxv = maxkv; return LibLists.Keys("Fuse", 5, Chosen(5)); }
        public StringCollection GetSizeList(string speed) { m_speed = speed; return LibLists.Keys("Fuse", 6, Chosen(6)); }

        /// <summary>The size data of the chosen size at this speed (TCC IDs included).</summary>
        public CManagedLibAccFuseSizeData GetFuseSizeData(string speed)
        {
            m_speed = speed;
            if (ApplyLibData() != LibAccResult.Succeeded) return new CManagedLibAccFuseSizeData();
            LibAccEntry e = LibLists.First("Fuse", Chosen(7));
            m_sizeData.TccMeltingStr = e == null ? "" : e.Get("tccmelt");
            m_sizeData.TccClearingStr = e == null ? "" : e.Get("tccclr");
            return m_sizeData;
        }

        /// <summary>The size data of every size at this speed.</summary>
        public CManagedLibAccFuseSizeDataCollection GetFuseSizeDataList(string speed)
        {
            var list = new CManagedLibAccFuseSizeDataCollection();
            string keep = m_size;
            foreach (string size in GetSizeList(speed))
            {
                m_size = size;
                list.Add(GetFuseSizeData(speed));
            }
            m_size = keep;
            return list;
        }

        public StringCollection GetIntpKA(string size) { m_size = size; return LibLists.Values("Fuse", "interruptingka", Chosen(7)); }
        public StringCollection GetTCCIDMelt(string size) { m_size = size; return LibLists.Values("Fuse", "tccmelt", Chosen(7)); }
        public StringCollection GetTCCIDClr(string size) { m_size = size; return LibLists.Values("Fuse", "tccclr", Chosen(7)); }
    }

    public partial class CManagedLibAccLVCBR
    {
        private string m_tripKind = "TripSS";
        private string m_tripMfr = "";
        private string m_tripModel = "";

        string[] Chosen(int count)
        {
            string[] all = { StandardKey(m_standard), m_acdc.ToString(), m_type.ToString(), m_mfr, m_model, m_maxkv, m_pole, m_size };
            string[] c = new string[count];
            Array.Copy(all, c, count);
            return c;
        }

        public StringCollection GetMfrList(Standard std, ACDC acdc, LVCBType type) { m_standard = std; m_acdc = acdc; m_type = type; return LibLists.Keys("LVCBR", 3, Chosen(3)); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("LVCBR", 4, Chosen(4)); }
        public StringCollection GetKVList(string model) { m_model = model; return LibLists.Keys("LVCBR", 5, Chosen(5)); }
        public StringCollection GetPolesList(string maxkv) { m_maxkv = maxkv; return LibLists.Keys("LVCBR", 6, Chosen(6)); }
        public StringCollection GetSizeList(string pole) { m_pole = pole; return LibLists.Keys("LVCBR", 7, Chosen(7)); }
        public StringCollection GetInterruptingList(string pole) { m_pole = pole; return LibLists.Values("LVCBR", "interrupting", Chosen(7)); }
        /// <summary>The trip-device types the chosen breaker size takes.</summary>
        public StringCollection GetTripTypeList(string size) { m_size = size; return LibLists.Values("LVCBR", "triptypes", Chosen(8)); }

        public StringCollection GetLVCBTripMfrList(string tripType) { m_tripKind = LibLists.TripKind(tripType); return LibLists.Keys(m_tripKind, 0); }
        public StringCollection GetTripModelList(string tripMfr) { m_tripMfr = tripMfr; return LibLists.Keys(m_tripKind, 1, tripMfr); }
        public StringCollection GetTripIDList(string tripModel) { m_tripModel = tripModel; return LibLists.Keys(m_tripKind, 2, m_tripMfr, tripModel); }

        LibAccEntry Trip(string tripID) { return LibLists.First(m_tripKind, m_tripMfr, m_tripModel, tripID); }
        StringCollection TripLabels(string tripID, string prefix)
        {
            LibAccEntry e = Trip(tripID);
            return e == null ? new StringCollection() : Labels(e, prefix + "labels", prefix + "values");
        }
        StringCollection TripBands(string tripID, string prefix)
        {
            LibAccEntry e = Trip(tripID);
            return e == null ? new StringCollection() : Labels(e, prefix + "bandlabels", prefix + "bands");
        }
        bool TripHas(string tripID, string prefix)
        {
            LibAccEntry e = Trip(tripID);
            return e != null && HasPrefix(e, prefix);
        }

        public StringCollection GetTripRatingPlug(string tripID) { LibAccEntry e = Trip(tripID); return e == null ? new StringCollection() : Labels(e, "pluglabels", "plugs"); }
        public bool GetLTBool(string tripID) { return TripHas(tripID, "lt."); }
        public bool GetSTBool(string tripID) { return TripHas(tripID, "st."); }
        public bool GetINSBool(string tripID) { return TripHas(tripID, "inst."); }
        public bool GetSSTGroundFunc(string tripID) { return TripHas(tripID, "gnd."); }
        public bool GetTripDevTMMag(string tripID) { return TripHas(tripID, "magnetic."); }
        public StringCollection GetLTPickup(string tripID) { return TripLabels(tripID, "lt."); }
        public StringCollection GetLTBand(string tripID) { return TripBands(tripID, "lt."); }
        public StringCollection GetSTPickup(string tripID) { return TripLabels(tripID, "st."); }
        public StringCollection GetSTBand(string tripID) { return TripBands(tripID, "st."); }
        public StringCollection GetINSTPickup(string tripID) { return TripLabels(tripID, "inst."); }
        public StringCollection GetGroundPickup(string tripID) { return TripLabels(tripID, "gnd."); }
        public StringCollection GetGroundBand(string tripID) { return TripBands(tripID, "gnd."); }
        public StringCollection GetSSTLxT(string tripID) { LibAccEntry e = Trip(tripID); return e == null ? new StringCollection() : Labels(e, "lt.i2tlabels", "lt.i2ttype"); }
        public StringCollection GetTCCIDList(string tripID) { LibAccEntry e = Trip(tripID); return e == null ? new StringCollection() : Labels(e, "tccids", "tccids"); }
        public StringCollection GetTMThermalTrip(string tripID) { return TripLabels(tripID, "thermal."); }
        public StringCollection GetTMMagTrip(string tripID) { LibAccEntry e = Trip(tripID); return e == null ? new StringCollection() : Labels(e, "magnetic.labels", "magnetic.values"); }

        public CManagedLibAccTripSS GetTripDevSS(string tripID)
        {
            var t = new CManagedLibAccTripSS { mfr = m_tripMfr, model = m_tripModel, SensorID = tripID };
            t.ApplyLibData();
            return t;
        }
        public CManagedLibAccTripMCP GetTripDevMCP(string tripID)
        {
            var t = new CManagedLibAccTripMCP { mfr = m_tripMfr, model = m_tripModel, m_tripID = tripID };
            t.ApplyLibData();
            return t;
        }
        public CManagedLibAccTripTM GetTripDevTM_gcnew(string tripID)
        {
            var t = new CManagedLibAccTripTM { mfr = m_tripMfr, model = m_tripModel, m_tripID = tripID };
            t.ApplyLibData();
            return t;
        }
        public CManagedLibAccTripEM GetTripDevEM(string tripID)
        {
            var t = new CManagedLibAccTripEM { mfr = m_tripMfr, model = m_tripModel, m_tripID = tripID };
            t.ApplyLibData();
            return t;
        }
    }
}

namespace DraleLix
{
    public partial class CManagedLibAccOLR
    {
        /// <summary>The thermal curves of the relay (curve names from the entry's thermalcurves list).</summary>
        public CManagedLibAccOLRCurveCollection GetCurveCollection()
        {
            var list = new CManagedLibAccOLRCurveCollection();
            LibAccEntry e = LibLists.First("Relay", m_mfr, m_model);
            if (e == null) return list;
            foreach (string name in e.List("thermalcurves"))
                list.Add(new CManagedLibAccOLRCurve { CurveName = name, CurveType = name });
            return list;
        }
    }

    /// <summary>
    /// Relay pick lists. The function types are "OC" (overcurrent functions listed) and "OL" (overload pickups given);
    /// a function path is "manufacturer|model|function type".
    /// </summary>
    public partial class CManagedLibAccRelay
    {
        public StringCollection GetMfrList() { return LibLists.Keys("Relay", 0); }
        public StringCollection GetModelList(string mfr) { m_mfr = mfr; return LibLists.Keys("Relay", 1, mfr); }

        public StringCollection GetFunction(string mfr, string model)
        {
            var list = new StringCollection();
            LibAccEntry e = LibLists.First("Relay", mfr, model);
            if (e == null) return list;
            if (e.List("functions").Length > 0) list.Add("OC");
            if (HasPrefix(e, "thermal.") || HasPrefix(e, "inst.") || HasPrefix(e, "jam.") || HasPrefix(e, "ground.")) list.Add("OL");
            return list;
        }

        /// <summary>The functions of a function type: the OC functions, or the overload elements the relay has.</summary>
        public StringCollection GetFuncFuncList(string mfr, string model, string func)
        {
            LibAccEntry e = LibLists.First("Relay", mfr, model);
            var list = new StringCollection();
            if (e == null) return list;
            if (string.Equals(func, "OC", StringComparison.OrdinalIgnoreCase))
                return Labels(e, "functions", "functions");
            if (HasPrefix(e, "thermal.")) list.Add("Thermal");
            if (HasPrefix(e, "inst.")) list.Add("Instantaneous");
            if (HasPrefix(e, "jam.")) list.Add("Jam");
            if (HasPrefix(e, "ground.")) list.Add("Ground");
            return list;
        }

        public int GetOCLevel(string mfr, string model, string func)
        {
            LibAccEntry e = LibLists.First("Relay", mfr, model);
            return e == null ? 0 : (int)e.Num("toclevels", Pickups(e, "toc").Count);
        }

        public CManagedLibAccOCR GetOCR(string mfr, string model, string func)
        {
            var ocr = new CManagedLibAccOCR { mfr = mfr, model = model };
            ocr.ApplyLibData();
            return ocr;
        }

        public CManagedLibAccOLR GetOLR(string mfr, string model, string func)
        {
            var olr = new CManagedLibAccOLR { mfr = mfr, model = model };
            olr.ApplyLibData();
            return olr;
        }

        public StringCollection GetCurveType(string mfr, string model, string func)
        {
            var list = new StringCollection();
            LibAccEntry e = LibLists.First("Relay", mfr, model);
            if (e == null) return list;
            for (int i = 1; HasPrefix(e, "curve." + i + "."); i++) list.Add(e.Get("curve." + i + ".name"));
            return list;
        }

        LibAccEntry PathEntry(string funcPath)
        {
            string[] p = (funcPath ?? "").Split('|');
            return p.Length < 2 ? null : LibLists.First("Relay", p[0], p[1]);
        }

        StringCollection RangeTexts(string funcPath, string prefix)
        {
            var list = new StringCollection();
            LibAccEntry e = PathEntry(funcPath);
            if (e == null) return list;
            foreach (IRelayPickupInfo info in Pickups(e, prefix))
            {
                string text = ((CRelayPickupInfo)info).pkupsRange.text;
                if (!list.Contains(text)) list.Add(text);
            }
            return list;
        }

        public StringCollection GetOCPickUpRange(string funcPath) { return RangeTexts(funcPath, "toc"); }
        public StringCollection GetINSPickUpRange(string funcPath) { return RangeTexts(funcPath, "ioc"); }

        public StringCollection GetOCTimeDial(string funcPath)
        {
            LibAccEntry e = PathEntry(funcPath);
            return e == null ? new StringCollection() : Labels(e, "tmdial.labels", "tmdial.values");
        }

        public StringCollection GetINSDelayRange(string funcPath)
        {
            var list = new StringCollection();
            LibAccEntry e = PathEntry(funcPath);
            if (e == null) return list;
            foreach (IRelayTimeDelayInfo d in Delays(e, "delay"))
                list.Add(((CRelayTimeDelayInfo)d).tmsRange.text);
            return list;
        }
    }
}
