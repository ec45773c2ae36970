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

        public static EnergyWiseEntityScratch CreateEnergyWiseEntityScratch(IDataReader reader)
        {
            var iface = new EnergyWiseEntityScratch();
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                switch (name)
                {
                    case "NodeID":
                        iface.NodeID = DatabaseFunctions.GetInt32(reader, i);
                        break;
                    case "InterfaceIndex":
                      iface.ID = DatabaseFunctions.GetInt32(reader, i);
                        break;
                    case "LastUpdate":
                        iface.LastUpdate = DatabaseFunctions.GetDateTime(reader, i);
                        break;
                    case "EnergyWiseMaximumEnergyUsageWatts":
                        iface.MaximumEnergyUsageWatts = DatabaseFunctions.GetDouble(reader, i);
                        break;
                }
            }
            return iface;
        }        
    }
}
