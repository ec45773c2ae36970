/*
 * Wraps a core SnmpCredentials object and forwards every property, the credential type and the XML
 * output to it, so the wrapper keeps no credential data of its own. Implicit conversions go both
 * ways without copying: converting a core object wraps that same instance, and converting back
 * returns it. Edits made through either side are therefore seen by both. The wrapper's properties
 * are the data members, which is why deserialization must create the inner object before any
 * setter runs.
 */
using System;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;
using ValteMex.JobEngine.Security;

namespace ValteMex.NPM.Common.Models
{
    [Serializable]
    [DataContract(Name = "SnmpCredentials", Namespace = Constants.NameSpace)]
    [Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SnmpCredentials instead")]
    public class SnmpCredentials : CredentialBase
    {
        /// <summary>
        /// DataContractSerializer skips constructors. Without this hook, _coreSnmpCredentials would
        /// be null when the deserializer calls the property setters, and each setter would throw
        /// NullReferenceException.
        /// </summary>
        [OnDeserializing]
        private void OnDeserializing(StreamingContext c)
        {
            _coreSnmpCredentials = new ValteMex.Orion.Core.Common.Models.SnmpCredentials();
        }

        private ValteMex.Orion.Core.Common.Models.SnmpCredentials _coreSnmpCredentials;

        /// <summary>
        /// Delegates to the core object, so the wrapper reports the same type as an unwrapped core
        /// credential.
        /// </summary>
        public override string CredentialType
        {
            get { return _coreSnmpCredentials.CredentialType; }
        }

        #region ctors

        public SnmpCredentials()
        {
            _coreSnmpCredentials = new ValteMex.Orion.Core.Common.Models.SnmpCredentials();
        }

        /// <summary>
        /// Stores the given reference as is. A null argument is accepted here but makes every later
        /// property access throw.
        /// </summary>
        public SnmpCredentials(ValteMex.Orion.Core.Common.Models.SnmpCredentials coreSnmpCredentials)
        {
            _coreSnmpCredentials = coreSnmpCredentials;
        }

        public static implicit operator SnmpCredentials(ValteMex.Orion.Core.Common.Models.SnmpCredentials coreSnmpCredentials)
        {
            return new SnmpCredentials(coreSnmpCredentials);
        }

        /// <summary>
        /// Returns the wrapped instance, not a copy; converting a null wrapper throws
        /// NullReferenceException here.
        /// </summary>
        public static implicit operator ValteMex.Orion.Core.Common.Models.SnmpCredentials(SnmpCredentials npmSnmpCredentials)
        {
            return npmSnmpCredentials._coreSnmpCredentials;
        }

        #endregion

        /// <summary>
        /// Converts the entry to the core type through its implicit operator, builds core
        /// credentials from it, then wraps the result.
        /// </summary>
        public static SnmpCredentials CreateSnmpCredentials(SnmpEntry snmpEntry)
        {
            return new SnmpCredentials(ValteMex.Orion.Core.Common.Models.SnmpCredentials.CreateSnmpCredentials(snmpEntry));
        }

        [DataMember(Name = "CommunityString", Order = 1)]
        public string CommunityString
        {
            get { return _coreSnmpCredentials.CommunityString; }
            set { _coreSnmpCredentials.CommunityString = value; }
        }

        [DataMember(Name = "SNMPv3UserName", Order = 1)]
        public string SNMPv3UserName
        {
            get { return _coreSnmpCredentials.SNMPv3UserName; }
            set { _coreSnmpCredentials.SNMPv3UserName = value; }
        }

        [NetworkObjectDisplay(Caption = "SNMPV3Context")]
        [DataMember(Name = "SNMPV3Context", Order = 1)]
        public string SnmpV3Context
        {
            get { return _coreSnmpCredentials.SnmpV3Context; }
            set { _coreSnmpCredentials.SnmpV3Context = value; }
        }

        [DataMember(Name = "SNMPv3AuthPassword", Order = 1)]
        public string SNMPv3AuthPassword
        {
            get { return _coreSnmpCredentials.SNMPv3AuthPassword; }
            set { _coreSnmpCredentials.SNMPv3AuthPassword = value; }
        }

        [DataMember(Name = "SNMPv3PrivacyPassword", Order = 1)]
        public string SNMPv3PrivacyPassword
        {
            get { return _coreSnmpCredentials.SNMPv3PrivacyPassword; }
            set { _coreSnmpCredentials.SNMPv3PrivacyPassword = value; }
        }

        [NetworkObjectDisplay(Caption = "SNMPv3AuthType")]
        [DataMember(Name = "AuthType", Order = 1)]
        public SNMPv3AuthType SNMPv3AuthType
        {
            // Casts by underlying number between the NPM and core enums, so both enums must keep
            // matching values for each member.
            get { return (SNMPv3AuthType)_coreSnmpCredentials.SNMPv3AuthType; }
            set { _coreSnmpCredentials.SNMPv3AuthType = (ValteMex.Orion.Core.Common.Models.SNMPv3AuthType)value; }
        }

        [NetworkObjectDisplay(Caption = "SNMPv3PrivacyType")]
        [DataMember(Name = "PrivacyType", Order = 1)]
        public SNMPv3PrivacyType SNMPv3PrivacyType
        {
            get { return (SNMPv3PrivacyType)_coreSnmpCredentials.SNMPv3PrivacyType; }
            set { _coreSnmpCredentials.SNMPv3PrivacyType = (ValteMex.Orion.Core.Common.Models.SNMPv3PrivacyType)value; }
        }

        /// <summary>
        /// Having no Order, this member and the next two are written before the Order = 1 members.
        /// </summary>
        [DataMember(Name = "CredentialName")]
        public string CredentialName
        {
            get { return _coreSnmpCredentials.CredentialName; }
            set { _coreSnmpCredentials.CredentialName = value; }
        }

        [DataMember(Name = "SNKWF9FksqDvgKgCms")]
        public bool SNMPV3AuthKeyIsPwd
        {
            get { return _coreSnmpCredentials.SNMPV3AuthKeyIsPwd; }
            set { _coreSnmpCredentials.SNMPV3AuthKeyIsPwd = value; }
        }

        [DataMember(Name = "SNMPPV3PrivKeyIsPwd")]
        public bool SNMPV3PrivKeyIsPwd
        {
            get { return _coreSnmpCredentials.SNMPV3PrivKeyIsPwd; }
            set { _coreSnmpCredentials.SNMPV3PrivKeyIsPwd = value; }
        }

        /// <summary>
        /// Delegates entirely, so the XML reflects the core object's current state, including
        /// changes made through any other reference to it.
        /// </summary>
        public override string ToXmlString()
        {
            return _coreSnmpCredentials.ToXmlString();
        }
    }
}
