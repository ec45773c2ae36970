/*
 * Wraps a core SnmpEntry and forwards each property to it, converting enum-typed values by number
 * between the NPM and core enums. Implicit conversions in both directions share the wrapped
 * instance rather than copying it. A change made through the wrapper is therefore visible on the
 * core object, and the reverse.
 */
using System;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
    [Serializable]
    [Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SnmpEntry instead")]
    public class SnmpEntry
    {
        /// <summary>
        /// This is the only state; every property reads and writes through it.
        /// </summary>
        private ValteMex.Orion.Core.Common.Models.SnmpEntry _coreSnmpEntry;

        /// <summary>
        /// Starts with a fresh core entry so the properties work without a supplied one.
        /// </summary>
        public SnmpEntry()
        {
            _coreSnmpEntry = new ValteMex.Orion.Core.Common.Models.SnmpEntry();
        }

        /// <summary>
        /// Keeps the reference as given. Passing null leaves the wrapper unusable, since each
        /// property would then throw NullReferenceException.
        /// </summary>
        public SnmpEntry(ValteMex.Orion.Core.Common.Models.SnmpEntry coreSnmpEntry)
        {
            _coreSnmpEntry = coreSnmpEntry;
        }

        /// <summary>
        /// Wraps the core entry rather than copying it.
        /// </summary>
        public static implicit operator SnmpEntry(ValteMex.Orion.Core.Common.Models.SnmpEntry coreSnmpEntry)
        {
            return new SnmpEntry(coreSnmpEntry);
        }

        /// <summary>
        /// Hands back the wrapped instance; converting a null wrapper throws
        /// NullReferenceException.
        /// </summary>
        public static implicit operator ValteMex.Orion.Core.Common.Models.SnmpEntry(SnmpEntry npmSnmpEntry)
        {
            return npmSnmpEntry._coreSnmpEntry;
        }

        public SNMPVersion Version
        {
            // This is a numeric cast, so each SNMPVersion member must have the same value in both
            // enums for the mapping to hold.
            get { return (SNMPVersion)_coreSnmpEntry.Version; }
            set { _coreSnmpEntry.Version = (ValteMex.Orion.Core.Common.Models.SNMPVersion)value; }
        }

        public string UserName
        {
            get { return _coreSnmpEntry.UserName; }

            set { _coreSnmpEntry.UserName = value; }
        }

        public string Context
        {
            get { return _coreSnmpEntry.Context; }

            set { _coreSnmpEntry.Context = value; }
        }

        public bool Selected
        {
            get { return _coreSnmpEntry.Selected; }
            set { _coreSnmpEntry.Selected = value; }
        }

        public string Name
        {
            get { return _coreSnmpEntry.Name; }
            set { _coreSnmpEntry.Name = value; }
        }

        /// <summary>
        /// AuthLevel, AuthMethod and PrivMethod use the same numeric cast between enums.
        /// </summary>
        public SnmpAuthenticationLevel AuthLevel
        {
            get { return (SnmpAuthenticationLevel)_coreSnmpEntry.AuthLevel; }
            set { _coreSnmpEntry.AuthLevel = (ValteMex.Orion.Core.Common.Models.SnmpAuthenticationLevel)value; }
        }

        public string AuthPassword
        {
            get { return _coreSnmpEntry.AuthPassword; }
            set { _coreSnmpEntry.AuthPassword = value; }
        }

        public bool AuthIsKey
        {
            get { return _coreSnmpEntry.AuthIsKey; }
            set { _coreSnmpEntry.AuthIsKey = value; }
        }

        public SnmpAuthMethod AuthMethod
        {
            get { return (SnmpAuthMethod)_coreSnmpEntry.AuthMethod; }
            set { _coreSnmpEntry.AuthMethod = (ValteMex.Orion.Core.Common.Models.SnmpAuthMethod)value; }
        }

        public string PrivPassword
        {
            get { return _coreSnmpEntry.PrivPassword; }
            set { _coreSnmpEntry.PrivPassword = value; }
        }

        public bool PrivIsKey
        {
            get { return _coreSnmpEntry.PrivIsKey; }
            set { _coreSnmpEntry.PrivIsKey = value; }
        }

        public SnmpPrivMethod PrivMethod
        {
            get { return (SnmpPrivMethod)_coreSnmpEntry.PrivMethod; }
            set { _coreSnmpEntry.PrivMethod = (ValteMex.Orion.Core.Common.Models.SnmpPrivMethod)value; }
        }

        /// <summary>
        /// Passed through unchanged; nothing here orders or validates it.
        /// </summary>
        public int OrderID
        {
            get { return _coreSnmpEntry.OrderID; }
            set { _coreSnmpEntry.OrderID = value; }
        }
    }
}
