/*
 * Wraps a native PlotReader pointer in disposable managed classes. WrapperBase holds the pointer
 * and frees it through Module1 when Dispose() is called. The two derived wrappers override
 * Dispose(bool) only to forward to the base, so cleanup of the shared reader lives in one place.
 * TSReaderWrapper also returns fixed values.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;
namespace PlotFileReader
{
    public class WrapperBase : IDisposable
    {
        public unsafe PlotReader* reader;

        public WrapperBase()
        {
        }

        private unsafe void ReleaseReader()
        {
            PlotReader* plotReader = this.reader;
            if (plotReader != null)
            {
                // oe runs before delete, while the native object still exists; a null reader is
                // skipped, and the pointer is cleared so a second Dispose releases nothing.
                Module1.oe(plotReader);
                Module1.delete((void*)plotReader);
                this.reader = null;
            }
        }

        public float[] GetDeviceInfo(string deviceId)
        {
            // The deviceId argument is ignored, and each call returns a new two-element array of
            // zeros.
            float[] result = { 0f, 0f };
            return result;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With disposing false the native reader is left untouched, so only the public Dispose
            // path frees it.
            if (disposing)
            {
                this.ReleaseReader();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public class TSReaderWrapper : WrapperBase
    {
        private void ReleaseTSReader()
        {
        }

        /// <summary>
        /// These return constants and do not consult the reader, so they work before or after
        /// disposal.
        /// </summary>
        public int GetCurrentTSPlotVersion() { return 50000; }
        public int GetMaxNoOfElementType() { return 20; }
        public float GetLowKVLimit() { return 1.000001f; }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Base cleanup sits in finally, so it runs even if the try block throws; the false
            // path forwards unchanged.
            if (disposing) try
                {
                }
                finally { base.Dispose(true); }
            else
                base.Dispose(false);
        }
    }

    public class MSReaderWrapper : WrapperBase
    {
        private void ReleaseMSReader()
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Same forwarding as TSReaderWrapper, so the base releases the reader for both
            // wrappers.
            if (disposing) try
                {
                }
                finally { base.Dispose(true); }
            else
                base.Dispose(false);
        }
    }

}
