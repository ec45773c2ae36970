/*
 * Holds one EnergyWise record for a node interface and fills it from a database row by matching
 * column names. Columns missing from the row leave the property at its default, and columns with
 * other names are skipped.
 */
using System;
using System.Data;
using ValteMex.Orion.Core.Common.Models;
using System.Runtime.Serialization;
using ValteMex.Orion.Common;

namespace ValteMex.NPM.Common.Models
{
    [Serializable]
    [DataContract(Name = "EnergyWiseEntityScratch", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class EnergyWiseEntityScratch : IGetIdentifier<int>
    {
        [DataMember]
        public int NodeID { get; set; }

        [DataMember]
        public DateTime LastUpdate { get; set; }

        [DataMember]
        public double MaximumEnergyUsageWatts { get; set; }

        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// Walks every column of the current row, so the reader must already be positioned on a
        /// row. Column order does not matter.
        /// </summary>
        public static EnergyWiseEntityScratch CreateEnergyWiseEntityScratch(IDataReader reader)
        {
            var scratch = new EnergyWiseEntityScratch();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                switch (name)
                {
                    case "NodeID":
                        scratch.NodeID = DatabaseFunctions.GetInt32(reader, i);
                        break;
                    // The interface index column fills ID, the identifier this type exposes
                    // through IGetIdentifier.
                    case "InterfaceIndex":
                      scratch.ID = DatabaseFunctions.GetInt32(reader, i);
                        break;
                    case "LastUpdate":
                        scratch.LastUpdate = DatabaseFunctions.GetDateTime(reader, i);
                        break;
                    case "EnergyWiseMaximumEnergyUsageWatts":
                        scratch.MaximumEnergyUsageWatts = DatabaseFunctions.GetDouble(reader, i);
                        break;
                }
            }
            return scratch;
        }        
    }
}
