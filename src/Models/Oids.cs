/*
 * A serializable data-contract collection of Oid objects keyed by string.
 */
using System;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
	[DataContract(Name = "Oids", Namespace = Constants.NameSpace)]
    [Serializable]
    public class Oids : ValteMex.Orion.Core.Common.Models.Collection<string, Oid> {}
}
