/*
 * Base for relay library access objects that own a native LibAccRelay pointer and hold function
 * and curve strings next to manufacturer and model. The pointer is protected so that a derived
 * type such as CSingleTonManagedLibAccRelay can attach it. Disposal releases it on both the
 * Dispose path and the finalizer path.
 */
#pragma warning disable 1591

namespace DraleLix
{
    using System;

    public partial class CManagedLibAccRelay : CManagedLibAccBase
    {
        /// <summary>
        /// Starts null. DestroyNative and FinalizeNative each destruct, free and null it, so
        /// whichever runs first does the work and any later call does nothing.
        /// </summary>
        protected unsafe LibAccRelay* m_libAccRelay;

        protected string m_func;

        protected string m_ocCurve;

        protected string m_rclCurve;

        protected string m_olCurve;

        /// <summary>
        /// Sets managed fields only and leaves the native pointer null for a derived class to fill.
        /// </summary>
        public unsafe CManagedLibAccRelay()
        {
            System.Boolean succeeded = false;
            try {
                this.m_libAccRelay = null;
                this.m_func = "";
                this.m_ocCurve = "";
                this.m_olCurve = "";
                this.m_olCurve = "";
                succeeded = true;
            }
            finally {
                if (!succeeded) {
                    base.Dispose(true);
                }
            }
        }

        private unsafe void DestroyNative()
        {
            LibAccRelay* relay = this.m_libAccRelay;
            if (relay != null) {
                NativeLib.DestructLibAccRelay(relay);
                NativeLib.Delete(relay);
                this.m_libAccRelay = null;
            }
        }

        private unsafe void FinalizeNative()
        {
            LibAccRelay* relay = this.m_libAccRelay;
            if (relay != null) {
                NativeLib.DestructLibAccRelay(relay);
                NativeLib.Delete(relay);
                this.m_libAccRelay = null;
            }
        }

        public string mfr
        {
            get
            {
                return this.m_mfr;
            }
            set
            {
                this.m_mfr = value;
            }
        }

        public string model
        {
            get
            {
                return this.m_model;
            }
            set
            {
                this.m_model = value;
            }
        }

        /// <summary>
        /// func and ocCurve are pass-through properties over m_func and m_ocCurve, which both start
        /// empty.
        /// </summary>
        public string func
        {
            get
            {
                return this.m_func;
            }
            set
            {
                this.m_func = value;
            }
        }

        public string ocCurve
        {
            get
            {
                return this.m_ocCurve;
            }
            set
            {
                this.m_ocCurve = value;
            }
        }

        /// <summary>
        /// Unlike the OCR and OLR wrappers, both branches release the native relay. Each does so
        /// inside a try/finally, so the base Dispose runs even if the release throws.
        /// </summary>
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose(System.Boolean disposing)
        {
            if (disposing) {
                try {
                    this.DestroyNative();
                }
                finally {
                    base.Dispose(true);
                }
            }
            else {
                try {
                    this.FinalizeNative();
                }
                finally {
                    base.Dispose(false);
                }
            }
        }
    }
}

#pragma warning restore 1591
