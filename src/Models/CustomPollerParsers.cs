/*
 * Declares a collection keyed by int for poller parser records, and the record type itself, which
 * is a data contract. Each record keeps its state in private fields tagged for serialization.
 * Plain get/set properties wrap those fields and add no checks, so any value, including null
 * strings, passes through unchanged. The serializer reads and writes the fields directly, not the
 * properties.
 */
using System;

using ValteMex.Orion.Common;
using System.Data.SqlClient;
using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.Models;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models
{
    /// <summary>
    /// Adds no members of its own; all its behaviour comes from the generic base, with int as the
    /// key type and the parser record as the item type.
    /// </summary>
    public class CustomPollerParsers : Collection<int, CustomPollerParser>
    {     
    }

    /// <summary>
    /// Serializable allows binary or remoting serialization, and DataContract controls the name and
    /// namespace used by the data contract serializer.
    /// </summary>
    [Serializable]
    [DataContract(Name = "CustomPollerParser", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class CustomPollerParser : IGetIdentifier<int>
    {
        /// <summary>
        /// DataContractSerializer serializes members tagged this way even when they are private.
        /// Because every member has Order 1, members with the same order are written alphabetically
        /// by their contract Name.
        /// </summary>
        [DataMember(Name = "ID", Order = 1)]
        int id;
        [DataMember(Name = "Name", Order = 1)]
        string name;
        [DataMember(Name = "Caption", Order = 1)]
        string caption;
        [DataMember(Name = "Description", Order = 1)]
        string description;
        /// <summary>
        /// The three Supports flags are independent booleans, so any combination is allowed. They
        /// default to false when a record is created or when a member is missing from the incoming
        /// data.
        /// </summary>
        [DataMember(Name = "SupportsRate", Order = 1)]
        bool supportsRate;
        [DataMember(Name = "SupportsCounter", Order = 1)]
        bool supportsCounter;
        [DataMember(Name = "SupportsStatus", Order = 1)]
        bool supportsStatus;
        [DataMember(Name = "AvailableForPublic", Order = 1)]
        bool availableForPublic;

        public int ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Caption
        {
            get { return this.caption; }
            set { this.caption = value; }
        }

        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        public bool SupportsRate
        {
            get { return this.supportsRate; }
            set { this.supportsRate = value; }
        }

        public bool SupportsCounter
        {
            get { return this.supportsCounter; }
            set { this.supportsCounter = value; }
        }

        public bool SupportsStatus
        {
            get { return this.supportsStatus; }
            set { this.supportsStatus = value; }
        }

        public bool AvailableForPublic
        {
            get { return this.availableForPublic; }
            set { this.availableForPublic = value; }
        }

   
    }
}
