/*
 * Keeps one business-layer proxy per engine ID in a single shared instance, with engine 0 as the
 * default channel. Every dictionary access locks on the dictionary. Reads hand back only a proxy
 * whose channel is Opened; any other proxy is removed and then shut down after the lock is
 * released.
 */
using System.Collections.Generic;
using System.ServiceModel;
using ValteMex.NPM.BusinessLayer;

namespace ValteMex.NPM.Common
{
    public class NPMBusinessLayerProxyCache
    {
        private const int DefaultEngineId = 0;

        private static NPMBusinessLayerProxyCache instance = new NPMBusinessLayerProxyCache();
        public static NPMBusinessLayerProxyCache Current
        {
            get { return instance; }
        }

        private Dictionary<int, INPMBusinessLayer> cache = new Dictionary<int, INPMBusinessLayer>();

        protected Dictionary<int, INPMBusinessLayer> Cache
        {
            get { return cache; }
        }

        private NPMBusinessLayerProxyCache()
        {
        }

        public void InvalidateCache()
        {
            // Drops every entry without closing the proxies.
            lock (Cache)
            {
                Cache.Clear();
            }
        }

        /// <summary>
        /// Returns null for an unknown engine or for a channel not in the Opened state. Each stored
        /// proxy must implement ICommunicationObject, or the cast throws InvalidCastException.
        /// </summary>
        public INPMBusinessLayer this[int engineId]
        {
            get
            {
                INPMBusinessLayer actual;
                lock (Cache)
                {
                    if (!Cache.ContainsKey(engineId))
                        return null;
                    actual = Cache[engineId];
                    if (((ICommunicationObject)actual).State == CommunicationState.Opened)
                        return actual;
                    Cache.Remove(engineId);
                }
                MessageUtilities.ShutdownCommunicationObject((ICommunicationObject)actual);
                return null;
            }
            set
            {
                lock (Cache)
                {
                    // Overwrites any previous proxy for this engine without closing it.
                    Cache[engineId] = value;
                }
            }
        }

        public INPMBusinessLayer DefaultChannel
        {
            get { return this[DefaultEngineId]; }
            set { this[DefaultEngineId] = value; }
        }
    }
}
