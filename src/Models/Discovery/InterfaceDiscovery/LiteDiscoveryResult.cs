/*
 * Defines the data contract returned by a lightweight interface discovery. It carries an overall
 * result code together with an array of the interfaces found.
 */
using System;
using ValteMex.Orion.Core.Common.Models;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models.Discovery.InterfaceDiscovery
{
    [Serializable()]
    [DataContract(Name = "LiteDiscoveryResult", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class LiteDiscoveryResult
    {
        /// <summary>
        /// Can be null or empty. Nothing here ties its contents to the value of Result.
        /// </summary>
        [DataMember]
        public DiscoveredLiteInterface[] DiscoveredInterfaces { get; set; }

        [DataMember]
        public LiteDiscoveryResultCode Result { get; set; }
    }

    [Serializable()]
    [DataContract(Name = "DiscoveredLiteInterface", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class DiscoveredLiteInterface
    {
        /// <summary>
        /// The explicit Orders from 0 to 6 fix the wire order of the members instead of leaving
        /// them in alphabetical order.
        /// </summary>
        [DataMember(Order = 0)]
        public int ifIndex { get; set; }

        [DataMember(Order = 1)]
        public string Caption { get; set; }

        [DataMember(Order = 2)]
        public int ifType { get; set; }

        [DataMember(Order = 3)]
        public int ifSubType { get; set; }

        [DataMember(Order = 4)]
        public int InterfaceID { get; set; }

        [DataMember(Order = 5)]
        public bool Manageable { get; set; }

        [DataMember(Order = 6)]
        public double ifSpeed { get; set; }
    }
}
