/*
 * Immutable message that a cache controller passes as progress user state: the action to apply to
 * the shared cache, the bin name, the object to store and the cache type. OCCache.ProcessProgress
 * reads these to update its dictionary and raise its refresh event.
 */
using System;

namespace DordeVex
{
    internal class ControllerProgressUserState
    {
        // Action and result
        private string cacheName;
        private object cacheItem;
        private ControllerEventAction action;
        private ZentaRa.OpConCacheTypeEnum cacheType;

        /// <summary>
        /// All four values are fixed here, and the class exposes only read-only getters.
        /// </summary>
        public ControllerProgressUserState(ControllerEventAction a,
                                            string cachename,
                                            object cacheitem,
                                            ZentaRa.OpConCacheTypeEnum ty)
        {
            this.action = a;
            this.cacheName = cachename;
            this.cacheItem = cacheitem;
            this.cacheType = ty;
        }

        public string CacheName
        {
            get { return this.cacheName; }
        }

        public object CacheItem
        {
            get { return this.cacheItem; }
        }
        public ControllerEventAction Action
        {
            get { return this.action; }
        }

        public ZentaRa.OpConCacheTypeEnum Type
        {
            get { return this.cacheType; }
        }
    }
}
