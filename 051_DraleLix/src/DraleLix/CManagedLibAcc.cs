using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Globalization;
using System.Runtime.InteropServices;

namespace DraleLix
{
    /// <summary>
    /// Base of every library accessor: the keys set before a lookup (manufacturer, model,
    /// standard, AC/DC) and what the last lookup gave (entry found, result).
    /// </summary>
    public class CManagedLibAccBase : IDisposable
    {
        protected string m_mfr = "";
        protected string m_model = "";
        protected Standard m_standard = Standard.ANSI;
        protected ACDC m_acdc = ACDC.AC;
        protected bool m_LibEntryExist;
        protected LibAccResult m_LastAccResult = LibAccResult.NotApplyLibData;

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Looks the keys up in the device library and records the result: the keys are tried in
        /// order, and the first that no entry matches gives its own code (e.g. MfrNotFound).
        /// </summary>
        protected LibAccEntry Lookup(string kind, string[] keys, LibAccResult[] missCodes, out int handle)
        {
            int miss = NativeLib.Find(kind, keys, out handle);
            m_LibEntryExist = miss == -1;
            if (miss == -1)
                m_LastAccResult = LibAccResult.Succeeded;
            else if (miss == -2)
                m_LastAccResult = LibAccResult.LibNotLoaded;
            else
                m_LastAccResult = missCodes[Math.Min(miss, missCodes.Length - 1)];
            return m_LibEntryExist ? NativeLib.Entry(handle) : null;
        }

        protected static string StandardKey(Standard s) { return s.ToString(); }

        protected static LibAccResult StandardMiss(Standard s)
        {
            return s == Standard.ANSI ? LibAccResult.ANSIStandardNotFound : LibAccResult.IECStandardNotFound;
        }

        protected static LibAccResult AcdcMiss(ACDC a)
        {
            return a == ACDC.AC ? LibAccResult.ACNotFound : LibAccResult.DCNotFound;
        }

        // Readers of an entry's values into the managed holders.

        internal static T Enum<T>(LibAccEntry e, string name, T def) where T : struct
        {
            T v;
            return System.Enum.TryParse(e.Get(name), true, out v) ? v : def;
        }

        internal static bool Flag(LibAccEntry e, string name)
        {
            string v = e.Get(name).ToUpperInvariant();
            return v == "1" || v == "TRUE" || v == "YES";
        }

        internal static bool HasPrefix(LibAccEntry e, string prefix)
        {
            foreach (string k in e.Values.Keys)
                if (k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }

        internal static SingleCollection Nums(LibAccEntry e, string name)
        {
            SingleCollection c = new SingleCollection();
            foreach (float f in e.Nums(name)) c.Add(f);
            return c;
        }

        /// <summary>The labels of a list; the values' own text when the entry gives none.</summary>
        internal static StringCollection Labels(LibAccEntry e, string name, string valuesName)
        {
            StringCollection c = new StringCollection();
            c.AddRange(e.Has(name) ? e.List(name) : e.List(valuesName));
            return c;
        }

        internal static void FillRange(CRange r, LibAccEntry e, string name)
        {
            float[] v = e.Nums(name);
            if (v.Length > 0) r.min = v[0];
            if (v.Length > 1) r.max = v[1];
            if (r is CStep && v.Length > 2) ((CStep)r).step = v[2];
            r.text = e.Get(name + "text", v.Length > 1 ? string.Format(CultureInfo.InvariantCulture, "{0} - {1}", r.min, r.max) : "");
        }

        internal static void FillPkup(CSSTPkup p, LibAccEntry e, string prefix)
        {
            p.avail = HasPrefix(e, prefix);
            p.pkupType = Enum(e, prefix + "type", DiscreteContinuous.DISCRETE);
            p.pkupMultiplier = Enum(e, prefix + "multiplier", MultiplierType.SENSOR);
            FillRange(p.pkupsRange, e, prefix + "range");
            FillRange(p.pkupTolRange, e, prefix + "tolrange");
            p.pkupsNum = Nums(e, prefix + "values");
            p.pkupsLabel = Labels(e, prefix + "labels", prefix + "values");
            p.pkupTolMin = Nums(e, prefix + "tolmin");
            p.pkupTolMax = Nums(e, prefix + "tolmax");
        }

        internal static void FillBands(CSSTLTSTGRD p, LibAccEntry e, string prefix)
        {
            FillPkup(p, e, prefix);
            p.bandType = Enum(e, prefix + "bandtype", DiscreteContinuous.DISCRETE);
            FillRange(p.bandsRange, e, prefix + "bandrange");
            p.bandsNum = Nums(e, prefix + "bands");
            p.bandsLabel = Labels(e, prefix + "bandlabels", prefix + "bands");
        }

        /// <summary>Relay pickups prefix.1., prefix.2., … of an entry.</summary>
        internal static IRelayPickupInfoCollection Pickups(LibAccEntry e, string prefix)
        {
            IRelayPickupInfoCollection c = new IRelayPickupInfoCollection();
            for (int i = 1; HasPrefix(e, prefix + "." + i + "."); i++)
            {
                string p = prefix + "." + i + ".";
                CRelayPickupInfo info = new CRelayPickupInfo();
                info.pkupAssign = e.Get(p + "assign");
                info.pkupIndex = e.Get(p + "index", i.ToString(CultureInfo.InvariantCulture));
                info.pkupUnit = Enum(e, p + "unit", AmpsUnits.NotDefined);
                info.pkupMultipler = e.Get(p + "multiplier");
                info.pkupType = Enum(e, p + "type", DiscreteContinuous.CONTINUOUS);
                FillRange(info.pkupsRange, e, p + "range");
                info.pkupRangeText = e.Get(p + "rangetext", info.pkupsRange.text);
                info.pkupsNumList = Nums(e, p + "values");
                info.pkupsStrList = Labels(e, p + "labels", p + "values");
                c.Add(info);
            }
            return c;
        }

        internal static CRelayTimeDelayInfo Delay(LibAccEntry e, string p)
        {
            CRelayTimeDelayInfo d = new CRelayTimeDelayInfo();
            d.pkupAssign = e.Get(p + "assign");
            d.tmUnit = Enum(e, p + "unit", TimeDelayUnits.NotDefined);
            d.tmType = Enum(e, p + "type", DiscreteContinuous.CONTINUOUS);
            FillRange(d.tmsRange, e, p + "range");
            d.tmsNumList = Nums(e, p + "values");
            d.tmsStrList = Labels(e, p + "labels", p + "values");
            return d;
        }

        internal static IRelayTimeDelayInfoCollection Delays(LibAccEntry e, string prefix)
        {
            IRelayTimeDelayInfoCollection c = new IRelayTimeDelayInfoCollection();
            for (int i = 1; HasPrefix(e, prefix + "." + i + "."); i++)
                c.Add(Delay(e, prefix + "." + i + "."));
            return c;
        }

        internal static CRelayModelInfo ModelInfo(LibAccEntry e)
        {
            CRelayModelInfo m = new CRelayModelInfo();
            m.ctInputs = (byte)e.Num("ctinputs");
            m.brand = e.Get("brand");
            m.application = e.Get("application");
            m.reference = e.Get("reference");
            m.description = e.Get("description");
            m.catalog = e.Get("catalog");
            m.webLink = e.Get("weblink");
            return m;
        }
    }

    /// <summary>Base of the relay, trip-unit, breaker and fuse accessors.</summary>
    public class CManagedLibAcc : CManagedLibAccBase
    {
    }

    /// <summary>List of single-precision values (pickups, bands, plugs …).</summary>
    public class SingleCollection : Collection<float>
    {
    }

    /// <summary>Range of a setting.</summary>
    public class CRange : IRange
    {
        public float min;
        public float max;
        public string text = "";

        public virtual float Min => min;
        public virtual float Max => max;
        public virtual string RangeText => text;
    }

    /// <summary>Range of a setting with its step.</summary>
    public class CStep : CRange, IStep
    {
        public float step;

        public virtual float Step => step;
    }

    /// <summary>Pickup entry of the short-time overcurrent list of a curve.</summary>
    public interface IRelayPickUpOCSTInfo : IRelayPickupInfo
    {
    }

    /// <summary>Thermal settings of a thermal-magnetic trip.</summary>
    internal class CTMThermal : ITMThermal
    {
        public bool avail;
        public bool adjust;
        public StringCollection tripsStr = new StringCollection();
        public SingleCollection tripsNum = new SingleCollection();

        public virtual bool Avail { [return: MarshalAs(UnmanagedType.U1)] get { return avail; } }
        public virtual bool Adjust { [return: MarshalAs(UnmanagedType.U1)] get { return adjust; } }
        public virtual StringCollection TripsStrList => tripsStr;
        public virtual SingleCollection TripsNumList => tripsNum;
    }

    public partial class CManagedLibAccTripSS
    {
        /// <summary>Looks up manufacturer, model and sensor ID and fills sensor, plugs, LT, ST, instantaneous and ground.</summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("TripSS", new[] { m_mfr, m_model, m_tripID },
                new[] { LibAccResult.MfrNotFound, LibAccResult.ModelNotFound, LibAccResult.TripIDNotFound }, out handle);
            if (m_libAccTripSS != null) m_libAccTripSS->Entry = handle;
            if (e == null) return m_LastAccResult;
            // The sensor rating is the entry's own value, else the sensor ID when it is a number.
            float id;
            m_sensor = e.Num("sensor", float.TryParse(m_tripID, NumberStyles.Float, CultureInfo.InvariantCulture, out id) ? id : 0f);
            m_plugs = Nums(e, "plugs");
            m_plugsStr = Labels(e, "pluglabels", "plugs");
            m_plugUnit = Enum(e, "plugunit", AmpsUnits.Amps);
            CSSTLTM lt = new CSSTLTM();
            FillBands(lt, e, "lt.");
            lt.i2t = Flag(e, "lt.i2t");
            lt.i2tType = Enum(e, "lt.i2ttype", I2tTypes.I2T_NONE);
            m_longTime = lt;
            m_shortTime = StGrd(e, "st.");
            CSSTINSTN inst = new CSSTINSTN();
            FillPkup(inst, e, "inst.");
            m_instantaneous = inst;
            m_ground = StGrd(e, "gnd.");
            return m_LastAccResult;
        }

        static CSSTSTMGRD StGrd(LibAccEntry e, string prefix)
        {
            CSSTSTMGRD f = new CSSTSTMGRD();
            FillBands(f, e, prefix);
            f.i2t = Flag(e, prefix + "i2t");
            f.i2tType = Enum(e, prefix + "i2ttype", I2tTypes.I2T_NONE);
            return f;
        }

        public ISSTINSTN GetInstantaneous(string tripID)
        {
            SensorID = tripID;
            return ApplyLibData() == LibAccResult.Succeeded ? m_instantaneous : null;
        }

        public ISSTSTMGRD GetGround(string tripID)
        {
            SensorID = tripID;
            return ApplyLibData() == LibAccResult.Succeeded ? m_ground : null;
        }
    }

    public partial class CManagedLibAccTripTM
    {
        /// <summary>Looks up manufacturer, model and TM ID and fills amps, thermal and magnetic settings.</summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("TripTM", new[] { m_mfr, m_model, m_tripID },
                new[] { LibAccResult.MfrNotFound, LibAccResult.ModelNotFound, LibAccResult.TripIDNotFound }, out handle);
            if (m_libAccTripTM != null) m_libAccTripTM->Entry = handle;
            if (e == null) return m_LastAccResult;
            m_amp = e.Num("amp");
            m_ampsUnit = Enum(e, "ampsunit", AmpsUnits.Amps);
            CTMThermal th = new CTMThermal();
            th.avail = HasPrefix(e, "thermal.");
            th.adjust = Flag(e, "thermal.adjust");
            th.tripsNum = Nums(e, "thermal.values");
            th.tripsStr = Labels(e, "thermal.labels", "thermal.values");
            m_thermal = th;
            CTMMagnetic mag = new CTMMagnetic();
            mag.avail = HasPrefix(e, "magnetic.");
            mag.magType = Enum(e, "magnetic.type", FixedAdjustType.FIXED);
            FillRange(mag.tripsRange, e, "magnetic.range");
            mag.tripsNum = Nums(e, "magnetic.values");
            mag.tripsStr = Labels(e, "magnetic.strings", "magnetic.values");
            mag.tripsLabel = Labels(e, "magnetic.labels", "magnetic.values");
            m_magnetic = mag;
            return m_LastAccResult;
        }
    }

    public partial class CManagedLibAccTripEM
    {
        /// <summary>Looks up manufacturer, model and EM ID and fills amps, LT, ST and instantaneous.</summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("TripEM", new[] { m_mfr, m_model, m_tripID },
                new[] { LibAccResult.MfrNotFound, LibAccResult.ModelNotFound, LibAccResult.TripIDNotFound }, out handle);
            if (m_libAccTripEM != null) m_libAccTripEM->Entry = handle;
            if (e == null) return m_LastAccResult;
            m_amp = e.Num("amp");
            CEMLTM lt = new CEMLTM();
            FillBands(lt, e, "lt.");
            m_longTime = lt;
            CEMSTM st = new CEMSTM();
            FillBands(st, e, "st.");
            m_shortTime = st;
            CEMINSTN inst = new CEMINSTN();
            FillPkup(inst, e, "inst.");
            m_instantaneous = inst;
            return m_LastAccResult;
        }
    }

    public partial class CManagedLibAccTripMCP
    {
        /// <summary>Looks up manufacturer, model and MCP ID and fills amps and the instantaneous settings.</summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("TripMCP", new[] { m_mfr, m_model, m_tripID },
                new[] { LibAccResult.MfrNotFound, LibAccResult.ModelNotFound, LibAccResult.TripIDNotFound }, out handle);
            if (m_libAccTripMCP != null) m_libAccTripMCP->Entry = handle;
            if (e == null) return m_LastAccResult;
            m_amp = e.Num("amp");
            CMCPINSTN inst = new CMCPINSTN();
            FillPkup(inst, e, "inst.");
            inst.limiter = Flag(e, "inst.limiter");
            inst.pkupsPercentTolMinList = Nums(e, "inst.pctolmin");
            inst.pkupsPercentTolMaxList = Nums(e, "inst.pctolmax");
            m_instantaneous = inst;
            return m_LastAccResult;
        }
    }

    public partial class CManagedLibAccLVCBR
    {
        /// <summary>Looks up standard, AC/DC, type, manufacturer, model, max kV, poles and size; fills the model info.</summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("LVCBR", new[] { StandardKey(m_standard), m_acdc.ToString(), m_type.ToString(), m_mfr, m_model, m_maxkv, m_pole, m_size },
                new[] { StandardMiss(m_standard), AcdcMiss(m_acdc), LibAccResult.LVCBTypeNotFound, LibAccResult.MfrNotFound, LibAccResult.ModelNotFound,
                        LibAccResult.MaxVNotFound, LibAccResult.PoleNotFound, LibAccResult.SizeNotFound }, out handle);
            if (m_libAccTripLVCBR != null) m_libAccTripLVCBR->Entry = handle;
            if (e == null) return m_LastAccResult;
            m_modelInfo = ModelInfo(e);
            m_Fused = Flag(e, "fused");
            return m_LastAccResult;
        }
    }

    public partial class CManagedLibAccOCR
    {
        /// <summary>
        /// Looks up manufacturer and model (and the curve, when CurveType is set) and fills the
        /// functions, levels, pickups, time dial, delays and curves.
        /// </summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("Relay", new[] { m_mfr, m_model },
                new[] { LibAccResult.MfrNotFound, LibAccResult.ModelNotFound }, out handle);
            if (m_libAccOCR != null) m_libAccOCR->Entry = handle;
            if (e == null) return m_LastAccResult;
            StringCollection fns = Labels(e, "functions", "functions");
            m_fn50 = fns.Contains("50"); m_fn51T = fns.Contains("51T"); m_fn51VR = fns.Contains("51VR");
            m_fn51VC = fns.Contains("51VC"); m_fn67 = fns.Contains("67"); m_fnST = fns.Contains("ST");
            m_fnG = fns.Contains("G"); m_fnSG = fns.Contains("SG"); m_fnNgS = fns.Contains("NgS"); m_fnN = fns.Contains("N");
            if (!(m_fn50 || m_fn51T || m_fn51VR || m_fn51VC || m_fn67 || m_fnST || m_fnG || m_fnSG || m_fnNgS || m_fnN))
            {
                m_LibEntryExist = false;
                return m_LastAccResult = LibAccResult.RelayOvercurrentFunNotFound;
            }
            m_modelInfo = ModelInfo(e);
            m_tocPkups = Pickups(e, "toc");
            m_iocPkups = Pickups(e, "ioc");
            m_tocLevels = (int)e.Num("toclevels", m_tocPkups.Count);
            m_iocLevels = (int)e.Num("ioclevels", m_iocPkups.Count);
            m_tmDial = HasPrefix(e, "tmdial.") ? Delay(e, "tmdial.") : null;
            m_delays = Delays(e, "delay");
            OCCurveCollection = new CManagedlibAccOCRCurveCollection();
            bool curveFound = m_Curve.Length == 0;
            for (int i = 1; HasPrefix(e, "curve." + i + "."); i++)
            {
                string p = "curve." + i + ".";
                CManagedLibAccOCRCurve c = new CManagedLibAccOCRCurve();
                c.curveName = e.Get(p + "name");
                c.assignFunc = e.Get(p + "func");
                c.curveType = e.Get(p + "type");
                c.notes = e.Get(p + "notes");
                OCCurveCollection.Add(c);
                if (string.Equals(c.curveName, m_Curve, StringComparison.OrdinalIgnoreCase))
                {
                    curveFound = true;
                    ocCurve = c;
                }
            }
            if (!curveFound)
            {
                m_LibEntryExist = false;
                return m_LastAccResult = LibAccResult.CurveIDNotFound;
            }
            return m_LastAccResult;
        }

        public IRelayTimeDelayInfo GetTmDial() { return m_tmDial; }

        public IRelayPickupInfoCollection GetIOCPkups() { return m_iocPkups; }

        public IRelayTimeDelayInfoCollection GetDelays() { return m_delays; }

        public CManagedlibAccOCRCurveCollection GetCurveCollection() { return OCCurveCollection; }
    }

    public partial class CManagedLibAccOLR
    {
        /// <summary>
        /// Looks up manufacturer and model (and the thermal curve, when CurveType is set) and fills
        /// the overload functions, pickups and delays.
        /// </summary>
        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("Relay", new[] { m_mfr, m_model },
                new[] { LibAccResult.MfrNotFound, LibAccResult.ModelNotFound }, out handle);
            if (m_libAccOLR != null) m_libAccOLR->Entry = handle;
            if (e == null) return m_LastAccResult;
            m_thermal = Pickups(e, "thermal");
            m_instantaneous = Pickups(e, "inst");
            m_jam = Pickups(e, "jam");
            m_ground = Pickups(e, "ground");
            m_fnThermal = m_thermal.Count > 0; m_fnInst = m_instantaneous.Count > 0;
            m_fnJam = m_jam.Count > 0; m_fnGrd = m_ground.Count > 0;
            if (!(m_fnThermal || m_fnInst || m_fnJam || m_fnGrd))
            {
                m_LibEntryExist = false;
                return m_LastAccResult = LibAccResult.RelayOverloadFunNotFound;
            }
            if (m_ThermalCurve.Length > 0 && Array.FindIndex(e.List("thermalcurves"),
                c => string.Equals(c, m_ThermalCurve, StringComparison.OrdinalIgnoreCase)) < 0)
            {
                m_LibEntryExist = false;
                return m_LastAccResult = LibAccResult.CurveIDNotFound;
            }
            m_modelInfo = ModelInfo(e);
            m_olrDelay = HasPrefix(e, "olrdelay.") ? Delay(e, "olrdelay.") : null;
            m_tmLabel = e.Get("tmlabel");
            m_instsDelay = Delays(e, "instdelay");
            m_jamDelay = Delays(e, "jamdelay");
            m_grdDelay = Delays(e, "grddelay");
            return m_LastAccResult;
        }

        public IRelayPickupInfoCollection GetInstantaneous() { return m_instantaneous; }

        public IRelayTimeDelayInfoCollection GetInstDelay() { return m_instsDelay; }

        public IRelayPickupInfoCollection GetGround() { return m_ground; }

        public IRelayTimeDelayInfoCollection GetGrdDelay() { return m_grdDelay; }
    }

    /// <summary>Ratings of one fuse size.</summary>
    public partial class CManagedLibAccFuseSizeData
    {
        public string SizeNameStr = "";
        public string ContinueAmpStr = "";
        public string InterruptingkAStr = "";
        public string TestPFStr = "";
        public string TrvIECStr = "";
    }

    public class CManagedLibAccFuseSizeDataCollection : System.Collections.CollectionBase
    {
        public CManagedLibAccFuseSizeData this[int index] => (CManagedLibAccFuseSizeData)List[index];

        public int Add(CManagedLibAccFuseSizeData data) { return List.Add(data); }
    }

    /// <summary>
    /// Fuse accessor: standard, AC/DC, manufacturer, model, max kV, speed and size select the
    /// entry; the size's ratings come back as text.
    /// </summary>
    public partial class CManagedLibAccFuse : CManagedLibAcc
    {
        protected unsafe LibAccFuse* m_libAccFuse;
        protected string m_maxv = "";
        protected string m_speed = "";
        protected string m_size = "";
        protected CManagedLibAccFuseSizeData m_sizeData = new CManagedLibAccFuseSizeData();

        public Standard standard { get { return m_standard; } set { m_standard = value; } }
        public ACDC acdc { get { return m_acdc; } set { m_acdc = value; } }
        public string mfr { get { return m_mfr; } set { m_mfr = value; } }
        public string model { get { return m_model; } set { m_model = value; } }
        public string maxv { get { return m_maxv; } set { m_maxv = value; } }
        public string speed { get { return m_speed; } set { m_speed = value; } }
        public string size { get { return m_size; } set { m_size = value; } }

        public string continueAmpStr => m_sizeData.ContinueAmpStr;
        public string interruptingkAStr => m_sizeData.InterruptingkAStr;
        public string testPFStr => m_sizeData.TestPFStr;
        public string trvIECStr => m_sizeData.TrvIECStr;

        public unsafe LibAccResult ApplyLibData()
        {
            int handle;
            LibAccEntry e = Lookup("Fuse", new[] { StandardKey(m_standard), m_acdc.ToString(), m_mfr, m_model, m_maxv, m_speed, m_size },
                new[] { StandardMiss(m_standard), AcdcMiss(m_acdc), LibAccResult.MfrNotFound, LibAccResult.ModelNotFound,
                        LibAccResult.MaxVNotFound, LibAccResult.SpeedNotFound, LibAccResult.SizeNotFound }, out handle);
            if (m_libAccFuse != null) m_libAccFuse->Entry = handle;
            if (e == null) return m_LastAccResult;
            m_sizeData = new CManagedLibAccFuseSizeData
            {
                SizeNameStr = m_size,
                ContinueAmpStr = e.Get("continuousamp"),
                InterruptingkAStr = e.Get("interruptingka"),
                TestPFStr = e.Get("testpf"),
                TrvIECStr = e.Get("trviec"),
            };
            return m_LastAccResult;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsLibEntryExist() { return m_LibEntryExist; }

        public LibAccResult LastLibAccResult() { return m_LastAccResult; }

        protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (m_libAccFuse != null)
            {
                NativeLib.DestructLibAccFuse(m_libAccFuse);
                NativeLib.Delete(m_libAccFuse);
                m_libAccFuse = null;
            }
            base.Dispose(disposing);
        }
    }

    public class CSingleTonManagedLibAccFuse : CManagedLibAccFuse
    {
        private static CSingleTonManagedLibAccFuse s_fuse;

        public static unsafe CSingleTonManagedLibAccFuse Instance()
        {
            if (s_fuse == null)
            {
                s_fuse = new CSingleTonManagedLibAccFuse();
                LibAccFuse* p = (LibAccFuse*)NativeLib.New((uint)sizeof(LibAccFuse));
                s_fuse.m_libAccFuse = p != null ? NativeLib.ConstructLibAccFuse(p) : null;
            }
            return s_fuse;
        }
    }
}
