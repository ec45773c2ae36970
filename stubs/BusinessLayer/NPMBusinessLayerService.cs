// Stand-in for NPM's Business Layer service, which the NPM server runs: a WCF service on
// net.tcp://localhost:PORT/orion/npm/businesslayer (PORT from the appSetting "NPMBusinessLayerPort", security
// mode None) with the contract name and namespace of INPMBusinessLayer and only the operations that the
// example and the tests call, working on its own in-memory store.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.ServiceModel;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.BusinessLayer
{
    [ServiceContract(Name = "NPMBusinessLayer", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public interface INPMBusinessLayerService
    {
        [OperationContract(Name = "CreateCustomPoller")]
        Guid CreateCustomPoller(CustomPoller poller);

        [OperationContract(Name = "GetCustomPoller")]
        CustomPoller GetCustomPoller(Guid customPollerID);

        [OperationContract(Name = "GetAllCustomPollers")]
        CustomPollers GetAllCustomPollers();

        [OperationContract(Name = "DeleteCustomPoller")]
        void DeleteCustomPoller(Guid customPollerId);

        [OperationContract(Name = "isMIBDatabaseAvailable")]
        bool IsMIBDatabaseAvailable();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class NPMBusinessLayerService : INPMBusinessLayerService
    {
        private readonly Dictionary<Guid, CustomPoller> customPollers = new Dictionary<Guid, CustomPoller>();

        /// <summary>Whether the MIB database is installed; it is not, unless the host says so.</summary>
        public bool MIBDatabaseAvailable { get; set; }

        /// <summary>Hosts this service on the port of the appSetting "NPMBusinessLayerPort".</summary>
        public ServiceHost Open()
        {
            string port = ConfigurationManager.AppSettings["NPMBusinessLayerPort"];
            var host = new ServiceHost(this);
            host.AddServiceEndpoint(typeof(INPMBusinessLayerService), new NetTcpBinding(SecurityMode.None),
                string.Format("net.tcp://localhost:{0}/orion/npm/businesslayer", port));
            host.Open();
            return host;
        }

        public Guid CreateCustomPoller(CustomPoller poller)
        {
            lock (customPollers)
            {
                foreach (CustomPoller existing in customPollers.Values)
                    if (string.Equals(existing.UniqueName, poller.UniqueName, StringComparison.OrdinalIgnoreCase))
                        throw new FaultException(string.Format("A custom poller named {0} exists already.", poller.UniqueName));
                poller.ID = Guid.NewGuid();
                customPollers.Add(poller.ID, poller);
                return poller.ID;
            }
        }

        public CustomPoller GetCustomPoller(Guid customPollerID)
        {
            lock (customPollers)
            {
                CustomPoller poller;
                return customPollers.TryGetValue(customPollerID, out poller) ? poller : null;
            }
        }

        public CustomPollers GetAllCustomPollers()
        {
            var all = new CustomPollers();
            lock (customPollers)
                foreach (CustomPoller poller in customPollers.Values)
                    all.Add(poller.ID, poller);
            return all;
        }

        public void DeleteCustomPoller(Guid customPollerId)
        {
            lock (customPollers)
                if (!customPollers.Remove(customPollerId))
                    throw new FaultException(string.Format("There is no custom poller {0}.", customPollerId));
        }

        public bool IsMIBDatabaseAvailable()
        {
            return MIBDatabaseAvailable;
        }
    }
}
