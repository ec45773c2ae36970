/*
 * A name and value data contract whose IGetIdentifier key is its Value.
 */
using System;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	[DataContract(Name = "OidEnum", Namespace = Constants.NameSpace)]
    [Serializable]
    public class OidEnum : IGetIdentifier<string>
    {
        [DataMember(Name = "Name", Order = 1)]
        public string Name { get; set; }

        [DataMember(Name = "Value", Order = 1)]
        public string Value { get; set; }

        /// <summary>
        /// ID is not a data member; it is computed from Value and never serialized.
        /// </summary>
        public string ID
        {
            get { return Value; }
        }
    }
}
