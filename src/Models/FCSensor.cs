/*
 * Defines a serializable record for one sensor. It holds the unit and index, a name, typed type
 * and characteristics values, a status and a free-text message.
 */
using System;
using ValteMex.Orion.Core.Common;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
    [Serializable()]
    [DataContract(Name = "FCSensor", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class FCSensor
    {
        /// <summary>
        /// A long is used here while Index is an int. All members share Order 1, so they are
        /// written alphabetically by Name.
        /// </summary>
        [DataMember(Name = "UnitID", Order = 1)]
        public long UnitID { get; set; }

        [DataMember(Name = "Index", Order = 1)]
        public int Index { get; set; }

        [DataMember(Name = "Name", Order = 1)]
        public string Name { get; set; }

        [DataMember(Name = "Type", Order = 1)]
        public FCSensorType Type { get; set; }

        [DataMember(Name = "Characteristics", Order = 1)]
        public FCSensorCharacteristics Characteristics { get; set; }

        [DataMember(Name = "Message", Order = 1)]
        public string Message { get; set; }

        [DataMember(Name = "Status", Order = 1)]
        public FCSensorStatus Status { get; set; }
    }
}
