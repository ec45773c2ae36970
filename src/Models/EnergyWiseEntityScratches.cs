/*
 * Gives a named, serializable data contract to an Orion core Collection of EnergyWiseEntityScratch
 * items with int as its first type argument, and adds nothing else.
 */
using System;
using System.Runtime.Serialization;
using ValteMex.NPM.Common.Models;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
    [Serializable]
    [DataContract(Name = "EnergyWiseEntityScratches", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class EnergyWiseEntityScratches : ValteMex.Orion.Core.Common.Models.Collection<int, EnergyWiseEntityScratch>
    {
        public EnergyWiseEntityScratches() : base()
        { }
    }
}
