#region using

using System;
using System.Runtime.Serialization;

#endregion

namespace ValteMex.NPM.Common.Models.Discovery.InterfaceDiscovery
{
    /// <summary>
    /// This enumerator is indicating which type of pollers should be added during node mass discovery
    ///  after interface discovery.
    /// </summary>
    [Serializable]
    [DataContract(Name = "AddPollers", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public enum AddPollers
    {
        /// <summary>
        /// The first member has value 0, so default(AddPollers) means adding default pollers.
        /// Member names are the wire contract.
        /// </summary>
        [EnumMember]
        AddDefaultPollers,
        [EnumMember]
        AddNoPollers
    }
}
