/*
 * A serializable data-contract collection of OidEnum values keyed by string, used by Oid.Enums.
 */
using System;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	[DataContract(Name = "OidEnums", Namespace = Constants.NameSpace)]
    [Serializable]
    public class OidEnums : Collection<string, OidEnum> {}
}
