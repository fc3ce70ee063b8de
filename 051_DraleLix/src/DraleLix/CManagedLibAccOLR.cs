/*
 * Holds one native LibAccRelay together with managed settings: a thermal curve name, four function
 * flags, a model info object, four pickup collections, one delay object, a time label and three
 * delay collections. Instance() creates the single shared object with the parameterless
 * constructor and then attaches a 60-byte native relay. Dispose(true) destroys and frees that
 * relay through ReleaseNative. Every info field starts null and is exposed through a getter-only
 * property.
 */
#pragma warning disable 1591

namespace DraleLix
{
    using System;
    
    
    public partial class CManagedLibAccOLR : CManagedLibAcc
    {
        
        /// <summary>
        /// Native relay owned by this object. It is null until Instance() attaches one and is reset
        /// to null by ReleaseNative.
        /// </summary>
        public unsafe LibAccRelay* m_libAccOLR;
        
        /// <summary>
        /// Backs CurveType and starts as an empty string, unlike m_tmLabel, which starts null, so
        /// TimeLabel can return null.
        /// </summary>
        public string m_ThermalCurve;
        
        /// <summary>
        /// The four function flags are read through getter-only properties; the constructor starts
        /// each one false.
        /// </summary>
        public bool m_fnThermal;
        
        public bool m_fnJam;
        
        public bool m_fnGrd;
        
        public bool m_fnInst;
        
        public IRelayModelInfo m_modelInfo;
        
        public IRelayPickupInfoCollection m_thermal;
        
        public IRelayPickupInfoCollection m_instantaneous;
        
        public IRelayPickupInfoCollection m_jam;
        
        public IRelayPickupInfoCollection m_ground;
        
        public IRelayTimeDelayInfo m_olrDelay;
        
        public string m_tmLabel;
        
        public IRelayTimeDelayInfoCollection m_instsDelay;
        
        public IRelayTimeDelayInfoCollection m_jamDelay;
        
        public IRelayTimeDelayInfoCollection m_grdDelay;
        
        /// <summary>
        /// The shared object returned by Instance(); it is null until the first call.
        /// </summary>
        private static CManagedLibAccOLR s_olr = null;
        
        /// <summary>
        /// Sets managed fields only and creates no native object here. If an assignment threw, the
        /// finally would call base.Dispose(true).
        /// </summary>
        public unsafe CManagedLibAccOLR()
        {
            System.Boolean succeeded = false;
            try {
                this.m_libAccOLR = null;
                this.m_ThermalCurve = "";
                this.m_fnThermal = false;
                this.m_fnJam = false;
                this.m_fnGrd = false;
                this.m_fnInst = false;
                this.m_modelInfo = null;
                this.m_thermal = null;
                this.m_instantaneous = null;
                this.m_jam = null;
                this.m_ground = null;
                this.m_olrDelay = null;
                this.m_tmLabel = null;
                this.m_instsDelay = null;
                this.m_jamDelay = null;
                this.m_grdDelay = null;
                succeeded = true;
            }
            finally {
                if (!succeeded) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Runs the native destructor before freeing the block, then clears the pointer so repeated
        /// calls do nothing.
        /// </summary>
        private unsafe void ReleaseNative() {
            LibAccRelay* relay = this.m_libAccOLR;
            if (relay != null) {
                NativeLib.DestructLibAccRelay(relay);
                NativeLib.Delete(relay);
                this.m_libAccOLR = null;
            }
        }
        
        /// <summary>
        /// Creates the shared object on the first call and attaches a native relay. Unlike the OCR
        /// Instance(), it creates no delay collection, so every collection property still returns
        /// null. If NativeLib.New returns null, the pointer stays null. If construction throws, the
        /// block is freed, but s_olr is already set, so later calls return that object without a
        /// native relay.
        /// </summary>
        public static unsafe CManagedLibAccOLR Instance() {
            if ((s_olr == null)) {
                s_olr = new CManagedLibAccOLR();
                void* memory = NativeLib.New(60u);
                System.Boolean constructed = false;
                LibAccRelay* relay = null;
                try {
                    if ((memory != null)) {
                        relay = NativeLib.ConstructLibAccRelay((LibAccRelay*)memory);
                    }
                    constructed = true;
                }
                finally {
                    if (!constructed) {
                        NativeLib.Delete(memory);
                    }
                }
                s_olr.m_libAccOLR = relay;
            }
            return s_olr;
        }
        
        /// <summary>
        /// Returns a new, empty collection on every call and reads no instance state, so two calls
        /// never share a collection.
        /// </summary>
        public IRelayOLCurvePickupInfoCollection GetCurveParameter() {
            return new IRelayOLCurvePickupInfoCollection();
        }
        
        /// <summary>
        /// mfr and model pass straight through to m_mfr and m_model; this class's constructor does
        /// not set either field.
        /// </summary>
        public string mfr {
            get {
                return this.m_mfr;
            }
            set {
                this.m_mfr = value;
            }
        }
        
        public string model {
            get {
                return this.m_model;
            }
            set {
                this.m_model = value;
            }
        }
        
        public string CurveType {
            get {
                return this.m_ThermalCurve;
            }
            set {
                this.m_ThermalCurve = value;
            }
        }
        
        public System.Boolean fnThermal {
            get {
                return this.m_fnThermal;
            }
        }
        
        public System.Boolean fnJam {
            get {
                return this.m_fnJam;
            }
        }
        
        public System.Boolean fnGrd {
            get {
                return this.m_fnGrd;
            }
        }
        
        public System.Boolean fnInst {
            get {
                return this.m_fnInst;
            }
        }
        
        public IRelayModelInfo ModelInfo {
            get {
                return this.m_modelInfo;
            }
        }
        
        public IRelayPickupInfoCollection Thermal {
            get {
                return this.m_thermal;
            }
        }
        
        public IRelayPickupInfoCollection Instantaneous {
            get {
                return this.m_instantaneous;
            }
        }
        
        public IRelayPickupInfoCollection Jam {
            get {
                return this.m_jam;
            }
        }
        
        public IRelayPickupInfoCollection Ground {
            get {
                return this.m_ground;
            }
        }
        
        public IRelayTimeDelayInfo OLRDelay {
            get {
                return this.m_olrDelay;
            }
        }

        public string TimeLabel
        {
            get
            {
                return this.m_tmLabel;
            }
        }

        public IRelayTimeDelayInfoCollection InstDelay
        {
            get
            {
                return this.m_instsDelay;
            }
        }
        
        public IRelayTimeDelayInfoCollection JamDelay {
            get {
                return this.m_jamDelay;
            }
        }
        
        public IRelayTimeDelayInfoCollection GrdDelay {
            get {
                return this.m_grdDelay;
            }
        }
        
        /// <summary>
        /// IsLibEntryExist and LastLibAccResult report m_LibEntryExist and m_LastAccResult, which
        /// this class only reads.
        /// </summary>
        public System.Boolean IsLibEntryExist() {
            return this.m_LibEntryExist;
        }
        
        public LibAccResult LastLibAccResult() {
            return this.m_LastAccResult;
        }
        
        /// <summary>
        /// When disposing is true, the native relay is released and base.Dispose(true) still runs
        /// if the release throws. The finalizer path calls only base.Dispose(false).
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(System.Boolean disposing) {
            if (disposing) {
                try {
                    this.ReleaseNative();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                base.Dispose(false);
            }
        }
    }
}

#pragma warning restore 1591
