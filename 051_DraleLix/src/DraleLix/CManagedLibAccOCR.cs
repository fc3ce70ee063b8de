/*
 * Managed wrapper that owns one native LibAccRelay object and also carries a curve name, two level
 * counts, ten function flags and several info objects. The native object is a 60-byte block from
 * NativeLib.New, built in place by ConstructLibAccRelay; ReleaseNative tears it down when
 * Dispose(true) runs. Instance() is the shared entry point: it builds one object with the
 * parameterless constructor, then attaches the native relay, a delay collection and a curve. The
 * bool constructor instead gives each object its own native relay.
 */
#pragma warning disable 1591

namespace DraleLix
{
    using System;
    
    public partial class CManagedLibAccOCR : CManagedLibAcc
    {
        
        /// <summary>
        /// Backs CurveType; both constructors start it as an empty string rather than null.
        /// </summary>
        protected string m_Curve;
        
        /// <summary>
        /// Native relay owned by this object. It is null after the parameterless constructor until
        /// Instance() attaches one, null if NativeLib.New returned null, and reset to null by
        /// ReleaseNative.
        /// </summary>
        public unsafe LibAccRelay* m_libAccOCR;
        
        /// <summary>
        /// Instance() sets this to a new curve; both constructors leave it null.
        /// </summary>
        public CManagedLibAccOCRCurve ocCurve;
        
        /// <summary>
        /// The constructors and Instance() leave this null; because it is a public field, a caller
        /// can assign it directly.
        /// </summary>
        public CManagedlibAccOCRCurveCollection OCCurveCollection;
        
        /// <summary>
        /// Backs TOCLevels and IOCLevels; both start at 0, and neither property has a setter.
        /// </summary>
        public int m_tocLevels;
        
        public int m_iocLevels;
        
        /// <summary>
        /// The ten m_fn fields are each read through a getter-only property of the same name
        /// without the m_ prefix; every constructor starts them false.
        /// </summary>
        public System.Boolean m_fn50;
        
        public System.Boolean m_fn51T;
        
        public System.Boolean m_fn51VR;
        
        public System.Boolean m_fn51VC;
        
        public System.Boolean m_fn67;
        
        public System.Boolean m_fnST;
        
        public System.Boolean m_fnG;
        
        public System.Boolean m_fnSG;
        
        public System.Boolean m_fnNgS;
        
        public System.Boolean m_fnN;
        
        /// <summary>
        /// The constructors set these info fields to null, and Instance() replaces only m_delays.
        /// ModelInfo, TOCPkups, IOCPkups and TmDial therefore return null until these public fields
        /// are assigned.
        /// </summary>
        public IRelayModelInfo m_modelInfo;
        
        public IRelayPickupInfoCollection m_tocPkups;
        
        public IRelayPickupInfoCollection m_iocPkups;
        
        public IRelayTimeDelayInfo m_tmDial;
        
        public IRelayTimeDelayInfoCollection m_delays;
        
        /// <summary>
        /// The shared object handed out by Instance(); it is null until the first call.
        /// </summary>
        private static CManagedLibAccOCR s_ocr = null;
        
        /// <summary>
        /// Builds an object that owns its own native relay. If ConstructLibAccRelay throws, the
        /// inner finally frees the 60-byte block. If NativeLib.New returns null, no construction
        /// runs and m_libAccOCR stays null. The succeeded flag makes the outer finally call
        /// base.Dispose(true) only when something in the body threw.
        /// </summary>
        public unsafe CManagedLibAccOCR(System.Boolean b) {
            System.Boolean succeeded = false;
            try {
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
                this.m_libAccOCR = relay;
                this.m_Curve = "";
                this.m_tocLevels = 0;
                this.m_iocLevels = 0;
                this.m_fn50 = false;
                this.m_fn51T = false;
                this.m_fn51VR = false;
                this.m_fn51VC = false;
                this.m_fn67 = false;
                this.m_fnST = false;
                this.m_fnG = false;
                this.m_fnSG = false;
                this.m_fnNgS = false;
                this.m_fnN = false;
                this.m_modelInfo = null;
                this.m_tocPkups = null;
                this.m_iocPkups = null;
                this.m_tmDial = null;
                this.m_delays = null;
                succeeded = true;
            }
            finally {
                if (!succeeded) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Builds an object with no native relay. Instance() uses this constructor and attaches the
        /// relay afterwards.
        /// </summary>
        public unsafe CManagedLibAccOCR() {
            System.Boolean succeeded = false;
            try {
                this.m_libAccOCR = null;
                this.m_Curve = "";
                this.m_tocLevels = 0;
                this.m_iocLevels = 0;
                this.m_fn50 = false;
                this.m_fn51T = false;
                this.m_fn51VR = false;
                this.m_fn51VC = false;
                this.m_fn67 = false;
                this.m_fnST = false;
                this.m_fnG = false;
                this.m_fnSG = false;
                this.m_fnNgS = false;
                this.m_fnN = false;
                this.m_modelInfo = null;
                this.m_tocPkups = null;
                this.m_iocPkups = null;
                this.m_tmDial = null;
                this.m_delays = null;
                this.ocCurve = null;
                this.OCCurveCollection = null;
                succeeded = true;
            }
            finally {
                if (!succeeded) {
                    base.Dispose(true);
                }
            }
        }
        
        /// <summary>
        /// Runs the native destructor before freeing the block, then clears the pointer so that a
        /// second call, such as a repeated Dispose, does nothing.
        /// </summary>
        private unsafe void ReleaseNative() {
            LibAccRelay* relay = this.m_libAccOCR;
            if (relay != null) {
                NativeLib.DestructLibAccRelay(relay);
                NativeLib.Delete(relay);
                this.m_libAccOCR = null;
            }
        }
        
        /// <summary>
        /// Returns the one shared object and creates it on the first call. s_ocr is assigned before
        /// the native block is built, so if ConstructLibAccRelay throws, the block is freed, the
        /// exception escapes, and later calls return that same object with m_libAccOCR still null.
        /// After the first call no native work happens.
        /// </summary>
        public static unsafe CManagedLibAccOCR Instance() {
            if ((s_ocr == null)) {
                s_ocr = new CManagedLibAccOCR();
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
                s_ocr.m_libAccOCR = relay;
                s_ocr.m_delays = new DraleLix.IRelayTimeDelayInfoCollection();
                s_ocr.ocCurve = new DraleLix.CManagedLibAccOCRCurve();
            }
            return s_ocr;
        }
        
        /// <summary>
        /// mfr and model read and write m_mfr and m_model directly; the constructors here do not
        /// set either field.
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
        
        /// <summary>
        /// Exposes m_Curve, so it reads as an empty string until a value is set.
        /// </summary>
        public string CurveType {
            get {
                return this.m_Curve;
            }
            set {
                this.m_Curve = value;
            }
        }
        
        public System.Int32 TOCLevels {
            get {
                return this.m_tocLevels;
            }
        }
        
        public System.Int32 IOCLevels {
            get {
                return this.m_iocLevels;
            }
        }
        
        public System.Boolean fn50 {
            get {
                return this.m_fn50;
            }
        }
        
        public System.Boolean fn51T {
            get {
                return this.m_fn51T;
            }
        }
        
        public System.Boolean fn51VR {
            get {
                return this.m_fn51VR;
            }
        }
        
        public System.Boolean fn51VC {
            get {
                return this.m_fn51VC;
            }
        }
        
        public System.Boolean fn67 {
            get {
                return this.m_fn67;
            }
        }
        
        public System.Boolean fnST {
            get {
                return this.m_fnST;
            }
        }
        
        public System.Boolean fnG {
            get {
                return this.m_fnG;
            }
        }
        
        public System.Boolean fnSG {
            get {
                return this.m_fnSG;
            }
        }
        
        public System.Boolean fnNgS {
            get {
                return this.m_fnNgS;
            }
        }
        
        public System.Boolean fnN {
            get {
                return this.m_fnN;
            }
        }
        
        public IRelayModelInfo ModelInfo {
            get {
                return this.m_modelInfo;
            }
        }
        
        public IRelayPickupInfoCollection TOCPkups {
            get {
                return this.m_tocPkups;
            }
        }
        
        public IRelayPickupInfoCollection IOCPkups {
            get {
                return this.m_iocPkups;
            }
        }
        
        public IRelayTimeDelayInfo TmDial {
            get {
                return this.m_tmDial;
            }
        }
        
        public IRelayTimeDelayInfoCollection Delays {
            get {
                return this.m_delays;
            }
        }
        
        /// <summary>
        /// When disposing is true, the native relay is released first, and the try/finally still
        /// calls base.Dispose(true) if that release throws. When disposing is false, only
        /// base.Dispose(false) runs and the native pointer is left as it is.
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
