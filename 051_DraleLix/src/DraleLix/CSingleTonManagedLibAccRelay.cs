/*
 * Hands out one shared CManagedLibAccRelay-derived object, whose native relay is attached on the
 * first request.
 */
#pragma warning disable 1591

namespace DraleLix
{
    using System;

    public class CSingleTonManagedLibAccRelay : CManagedLibAccRelay
    {
        private static CSingleTonManagedLibAccRelay s_singleTonManagedLibAccRelay = null;

        public CSingleTonManagedLibAccRelay()
        {
        }

        /// <summary>
        /// The first call creates the object, then allocates 60 bytes and constructs a LibAccRelay
        /// in them. The static field is set before construction, so a throw there frees the block
        /// and leaves later calls returning the instance with a null native pointer.
        /// </summary>
        public static unsafe CSingleTonManagedLibAccRelay Instance()
        {
            if ((s_singleTonManagedLibAccRelay == null)) {
                s_singleTonManagedLibAccRelay = new CSingleTonManagedLibAccRelay();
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
                s_singleTonManagedLibAccRelay.m_libAccRelay = relay;
            }
            return s_singleTonManagedLibAccRelay;
        }
    }
}

#pragma warning restore 1591
