/*
 * Client-side proxy that forwards each business-layer operation over a WCF net.tcp channel and
 * sends every failure through a handler supplied by the caller before rethrowing it. The static
 * CreateNPMBusinessLayerProxy overloads look up an engine's host and port in the Engines table.
 * They reuse a channel from the shared NPMBusinessLayerProxyCache when one is stored, and
 * otherwise build and open a new one via TryToConnect, the constructor, Connect and
 * MakeTcpChannelFactory, caching it on success. Every forwarding method follows one pattern: call
 * the channel, and in the catch pass the exception to exceptionDelegate, then rethrow. That
 * delegate clears the cache on security failures and then calls the caller's handler. A proxy
 * works only after a constructor has set the channel, and Dispose releases nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Security;
using System.Xml;
using ValteMex.NPM.Common.Models;
using ValteMex.NPM.Common.Models.Discovery.InterfaceDiscovery;
using ValteMex.Logging;
using ValteMex.NPM.BusinessLayer;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common
{
    /// <summary>
    /// Implements the business-layer contract by delegation, so it can be used wherever the
    /// interface is expected. An instance is a thin wrapper around a channel that may be shared
    /// with other instances through the cache.
    /// </summary>
    public class NPMBusinessLayerProxy : INPMBusinessLayer, IDisposable
    {
        /// <summary>
        /// One logger for all instances. In this class it records only connection progress and
        /// handler activity, never call arguments or results.
        /// </summary>
        private static readonly Log log = new Log();

        /// <summary>
        /// Channel that every forwarding method calls. A constructor or Connect sets it. Connect
        /// sets it back to null when opening fails, and a channel taken from the cache may be the
        /// same object other proxies hold.
        /// </summary>
        private INPMBusinessLayer npmBusinessLayer;
        /// <summary>
        /// Handler supplied by the caller. It is invoked last for every failed call, after the
        /// cache check in BusinessLayerExceptionWrapperHandler.
        /// </summary>
        private HandleBusinessLayerException exceptionDelegateOriginal;
        /// <summary>
        /// Points at BusinessLayerExceptionWrapperHandler once either constructor has run, so every
        /// catch block goes through the cache check before reaching the caller's handler.
        /// </summary>
        private HandleBusinessLayerException exceptionDelegate;

        /*********************************************************************/
        #region Obsolete operations
        /*********************************************************************/
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public ValteMex.NPM.Common.Models.JobEngineInfo GetEngineWithPollingSettings(int engineId)
        {
            // Forwards to the remote call. On failure the handler runs and then throw; rethrows
            // the same exception with its original stack trace. The handler cannot suppress the
            // exception, because the rethrow always follows it. The false argument to Obsolete
            // makes callers get a compiler warning, not an error.
            try
            {
                return npmBusinessLayer.GetEngineWithPollingSettings(engineId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the net object id string through unchanged. The proxy does no parsing or format
        /// check on it.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public void PollNow(string netObjectId)
        {
            try
            {
                npmBusinessLayer.PollNow(netObjectId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the node model as the channel returns it. Nothing is cached locally, so each
        /// call is a separate round trip.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public ValteMex.NPM.Common.Models.Node GetNode(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNode(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        /// <summary>
        /// Same pass-through as GetNode, keyed by a volume id instead.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public ValteMex.NPM.Common.Models.Volume GetVolume(int volumeID)
        {
            try
            {
                return npmBusinessLayer.GetVolume(volumeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the list exactly as the channel returns it, without filtering or sorting.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public List<string> GetCredentialsSet()
        {
            try
            {
                return npmBusinessLayer.GetCredentialsSet();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes by name on the remote side. The method returns nothing, so only an exception
        /// that has passed through the handler signals failure.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public void DeleteCredentials(string credentialName)
        {
            try
            {
                npmBusinessLayer.DeleteCredentials(credentialName);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up a credential set by the same name that DeleteCredentials takes.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public ValteMex.NPM.Common.Models.SnmpCredentials GetCredentials(string credentialName)
        {
            try
            {
                return npmBusinessLayer.GetCredentials(credentialName);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards the credentials object as given, for insertion on the remote side.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public void InsertCredentials(ValteMex.NPM.Common.Models.SnmpCredentials crendentials)
        {
            try
            {
                npmBusinessLayer.InsertCredentials(crendentials);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the full credentials object. Nothing is merged with a stored copy on this side.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public void UpdateCredentials(ValteMex.NPM.Common.Models.SnmpCredentials credentials)
        {
            try
            {
                npmBusinessLayer.UpdateCredentials(credentials);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the whole node model. This obsolete form takes the older node model type, while
        /// UpdateNPMNode further down takes the core node model.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method from Core BL instead", false)]
        public void UpdateNode(ValteMex.NPM.Common.Models.Node node)
        {
            try
            {
                npmBusinessLayer.UpdateNode(node);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the count straight from the channel. The attribute points callers to
        /// GetLicensedInterfaceCount, which is forwarded the same way further down.
        /// </summary>
        [Obsolete("This method is obsolete and will go away post 9.6.  Use method GetLicensedInterfaceCount from NPM BL instead", false)]
        public int GetLicenseCount()
        {
            try
            {
                return npmBusinessLayer.GetLicenseCount();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the core Pollers model. GetPollersForInterfaceEx returns an enumerable of poller
        /// assignments for the same interface id instead.
        /// </summary>
        [Obsolete("This method is obsolete since NPM 10.3.  Use method GetPollersForInterfaceEx from NPM BL instead", false)]
        public Orion.Core.Common.Models.Pollers GetPollersForInterface(int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetPollersForInterface(interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the older interface model. GetNpmInterface returns the core interface model for
        /// the same id.
        /// </summary>
        [Obsolete("Use GetNpmInterface()", false)]
        public ValteMex.NPM.Common.Models.Interface GetInterface(int interfaceID)
        {
            try
            {
                return npmBusinessLayer.GetInterface(interfaceID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /*********************************************************************/
        #endregion Obsolete operations
        /*********************************************************************/

        #region UCS Operations

        /// <summary>
        /// Gets UCS Manager of a node
        /// </summary>
        /// <param name="nodeID">NodeID '</param>
        /// <returns></returns>
        public ValteMex.NPM.Common.Models.UCSManager GetUCSManager(int nodeID)
        {
            // Single-argument form with no sensitive-data flag. The two-argument overload below
            // lets the caller choose explicitly.
            try
            {
                return npmBusinessLayer.GetUCSManager(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets UCS Manager of a node
        /// </summary>
        /// <param name="nodeID">The node ID of UCS Manager</param>
        /// <param name="getSensitiveData">If enabled, retrieves sensitive information such as password.</param>
        /// <returns></returns>
        public ValteMex.NPM.Common.Models.UCSManager GetUCSManager(int nodeID, bool getSensitiveData)
        {
            // The flag is sent with the request. This side applies no filtering to what comes
            // back, so a caller that passes true holds any returned password in memory.
            try
            {
                return npmBusinessLayer.GetUCSManager(nodeID, getSensitiveData);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Creates new UCS Manager
        /// </summary>
        /// <param name="newManager"></param>
        /// <returns></returns>
        public bool CreateUCSManager(UCSManager newManager)
        {
            // Returns the remote boolean. A false result and a thrown exception are separate
            // outcomes, and only the exception goes through the handler.
            try
            {
                return npmBusinessLayer.CreateUCSManager(newManager);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the list of UCS Blades given parentID
        /// </summary>
        /// <param name="parentID">The parent <see cref="UCSChassis.DnInUcs"/>.</param>
        /// <returns>List of <see cref="UCSBlade"/>.</returns>
        public IList<UCSBlade> GetUCSBlades(long parentID)
        {
            // The parent id is a long, the same id type that GetUCSChassis takes.
            try
            {
                return npmBusinessLayer.GetUCSBlades(parentID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches one chassis by its long object id, with the same forward, handle and rethrow
        /// steps as every other method.
        /// </summary>
        public ValteMex.NPM.Common.Models.UCSChassis GetUCSChassis(long objectID)
        {
            try
            {
                return npmBusinessLayer.GetUCSChassis(objectID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the list of UCSChassis of the parent.
        /// </summary>
        /// <param name="parentID">The parent <see cref="UCSManager.NodeID"/> or  <see cref="UCSFabric.NodeID"/> .</param>
        /// <returns><see cref="UCSChassis"/> list.</returns>
        public IList<UCSChassis> GetUCSChassisOfParent(long parentID)
        {
            // Passes the id on without checking which kind of parent it belongs to.
            try
            {
                return npmBusinessLayer.GetUCSChassisOfParent(parentID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all the UCSChassis for all managers.
        /// </summary>
        /// <returns><see cref="UCSChassis"/> list.</returns>
        public IList<UCSChassis> GetAllUCSChassis()
        {
            // Takes no arguments, so the size of the result depends only on the remote data.
            try
            {
                return npmBusinessLayer.GetAllUCSChassis();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the UCS NetObject Info of the chassis.
        /// </summary>
        /// <param name="chassisID">The chassis id.</param>
        /// <returns></returns>
        public DataTable GetUCSChassisNetObjectInfo(long chassisID)
        {
            // Returns an untyped DataTable, so callers read columns by the names in the remote
            // schema.
            try
            {
                return npmBusinessLayer.GetUCSChassisNetObjectInfo(chassisID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the UCS events for a particular UCS manager
        /// </summary>
        /// <param name="hostNodeID"></param>
        /// <returns></returns>
        public IList<UCSEvent> GetUCSEvents(System.Int32 hostNodeID)
        {
            // Chosen when only the host node id is given. The two-argument overload below adds a
            // related Dn filter.
            try
            {
                return npmBusinessLayer.GetUCSEvents(hostNodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the UCS events for a particular UCS manager
        /// </summary>
        /// <param name="hostNodeID"></param>
        /// <returns></returns>
        public IList<UCSEvent> GetLastXXUCSEvents(System.Int32 hostNodeID, int lastXXEvents)
        {
            // Forwards the event count limit unchanged. Zero or negative values are not checked
            // here.
            try
            {
                return npmBusinessLayer.GetLastXXUCSEvents(hostNodeID, lastXXEvents);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the UCS events for a particular UCS manager and a given related Dn
        /// </summary>
        /// <param name="hostNodeID"></param>
        /// <param name="relatedDn"></param>
        /// <returns></returns>
        public IList<UCSEvent> GetUCSEvents(System.Int32 hostNodeID, System.String relatedDn)
        {
            // Adds the related Dn string to the query. Both values are forwarded unchanged.
            try
            {
                return npmBusinessLayer.GetUCSEvents(hostNodeID, relatedDn);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the UCS Fabric.
        /// </summary>
        /// <param name="nodeID">The node id.</param>
        /// <returns></returns>
        public ValteMex.NPM.Common.Models.UCSFabric GetUCSFabric(int nodeID)
        {
            // int overload. An argument of static type int binds here, while a long argument
            // selects the objectID overload below, so the compile-time type of the id decides
            // which remote operation runs.
            try
            {
                return npmBusinessLayer.GetUCSFabric(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the UCS Fabric.
        /// </summary>
        /// <param name="objectID">The node id.</param>
        /// <returns></returns>
        public ValteMex.NPM.Common.Models.UCSFabric GetUCSFabric(long objectID)
        {
            // long overload. An int variable reaches it only when cast or widened to long
            // explicitly, because overload resolution prefers the exact int match above.
            try
            {
                return npmBusinessLayer.GetUCSFabric(objectID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets UCS Fabrics of a particular UCS Manager.
        /// </summary>
        /// <param name="hostNodeID">the ucs manager id</param>
        /// <returns></returns>
        public IList<UCSFabric> GetUCSFabrics(System.Int32 hostNodeID)
        {
            // Lists the fabrics under one host node id.
            try
            {
                return npmBusinessLayer.GetUCSFabrics(hostNodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the list of UCS Fans given parentID and its type
        /// </summary>
        /// <param name="parentID">The parent <see cref="UCSChassis.DnInUcs"/>.</param>
        /// <param name="parentType">The parent <see cref="UcsParentType"/>.</param>
        /// <returns>List of <see cref="UCSFan"/>.</returns>
        public IList<UCSFan> GetUCSFans(System.Int64 parentID, UcsParentType parentType)
        {
            // The parent id and the parent type are both forwarded. The proxy does not check that
            // they belong together.
            try
            {
                return npmBusinessLayer.GetUCSFans(parentID, parentType);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the list of UCS Power Supply Units (Psus) given parentID and its type
        /// </summary>
        /// <param name="parentID">The parent <see cref="UCSChassis.DnInUcs"/>.</param>
        /// <param name="parentType">The parent <see cref="UcsParentType"/>.</param>
        /// <returns>List of <see cref="UCSPsu"/>.</returns>
        public IList<UCSPsu> GetUCSPsus(System.Int64 parentID, UcsParentType parentType)
        {
            // Same parent id and parent type pair as GetUCSFans, but returns power supply units.
            try
            {
                return npmBusinessLayer.GetUCSPsus(parentID, parentType);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the UCS Job Watcher.
        /// </summary>
        public void UpdateUcsJobWatcher()
        {
            // No arguments and no result, so only an exception reports a problem.
            try
            {
                npmBusinessLayer.UpdateUcsJobWatcher();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the UCS Connection API Timeout.
        /// </summary>
        public int GetUcsApiTimeout(int nodeCount)
        {
            // The node count is sent and the timeout comes back from the remote side. No formula
            // is applied here.
            try
            {
                return npmBusinessLayer.GetUcsApiTimeout(nodeCount);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Tests UCS connection.
        /// </summary>
        /// <param name="nodeIpAddress">The node ip address.</param>
        /// <param name="portNumber">The port number.</param>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <returns></returns>
        public bool TestUcsConnection(string nodeIpAddress, int portNumber, string userName, string password)
        {
            // The user name and password are sent in the request and are not logged by the proxy.
            // This form has no SSL flag; TestUcsConnectionEx adds one.
            try
            {
                return npmBusinessLayer.TestUcsConnection(nodeIpAddress, portNumber, userName, password);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Tests the UCS connection.
        /// </summary>
        /// <param name="nodeIpAddress">The node ip address.</param>
        /// <param name="portNumber">The port number.</param>
        /// <param name="userName">The user name.</param>
        /// <param name="password">The password.</param>
        /// <param name="ssl">The SSL.</param>
        /// <returns></returns>
        public bool TestUcsConnectionEx(string nodeIpAddress, int portNumber, string userName, string password, bool ssl)
        {
            // Adds the ssl flag. The other arguments are the same as for TestUcsConnection.
            try
            {
                return npmBusinessLayer.TestUcsConnectionEx(nodeIpAddress, portNumber, userName, password, ssl);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion

        #region FC Switch Operations
        /// <summary>
        /// Fibre Channel unit list for one node id, returned as the concrete List the channel
        /// delivers.
        /// </summary>
        public List<FCUnit> GetFCUnits(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetFCUnits(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// All ports of a node. GetFCPort below fetches a single port by node id and index.
        /// </summary>
        public List<FCPort> GetFCPorts(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetFCPorts(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// The index is forwarded unchanged. Whether it counts from zero or one is decided on the
        /// remote side.
        /// </summary>
        public FCPort GetFCPort(int nodeID, int index)
        {
            try
            {
                return npmBusinessLayer.GetFCPort(nodeID, index);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Revision records for one node id.
        /// </summary>
        public List<FCRevision> GetFCRevisions(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetFCRevisions(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Sensor records for one node id.
        /// </summary>
        public List<FCSensor> GetFCSensors(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetFCSensors(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion

        #region VSAN operations
        /// <summary>
        /// Every VSAN, with no node or limitation filter.
        /// </summary>
        public List<VSAN> GetAllVSANs()
        {
            try
            {
                return npmBusinessLayer.GetAllVSANs();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// VSANs tied to one node id.
        /// </summary>
        public List<VSAN> GetVSANs(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetVSANs(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// One VSAN by its own id, which is not a node id.
        /// </summary>
        public VSAN GetVSAN(int vsanID)
        {
            try
            {
                return npmBusinessLayer.GetVSAN(vsanID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// limitationIDs is forwarded as given. A null or empty list gets no special handling here.
        /// </summary>
        public DataTable GetVSANMembers(int vsanID, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetVSANMembers(vsanID, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// The date range and maxRecords are forwarded as they are. There is no check here that
        /// fromDate precedes toDate or that maxRecords is positive.
        /// </summary>
        public DataTable GetVSANEvents(int netObjectID, int maxRecords, DateTime fromDate, DateTime toDate, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetVSANEvents(netObjectID, maxRecords, fromDate, toDate, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Same range and limitation arguments as GetVSANEvents, but without a record cap.
        /// </summary>
        public DataTable GetVSANEventsSummaryTable(int netObjectID, DateTime fromDate, DateTime toDate, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetVSANEventsSummaryTable(netObjectID, fromDate, toDate, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion

        #region Active Alerts
        /// <summary>
        /// The acknowledged flag is sent along, and the remote side decides whether acknowledged
        /// alerts appear in the table.
        /// </summary>
        public DataTable GetActiveVSANAlertsTable(int VSANID, bool showAcknowledgedAlerts)
        {
            try
            {
                return npmBusinessLayer.GetActiveVSANAlertsTable(VSANID, showAcknowledgedAlerts);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }
        #endregion

        /// <summary>
        /// Assignment-based counterpart of the obsolete GetPollersForInterface. The enumerable is
        /// returned as the channel delivers it.
        /// </summary>
        public IEnumerable<Orion.Core.Common.Models.PollerAssignment> GetPollersForInterfaceEx(int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetPollersForInterfaceEx(interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// The channel call fills the out dictionary. If that call throws, the exception reaches
        /// the caller, so response can be used only after a normal true or false return.
        /// </summary>
        public bool SNMPQuery(string netObject, string oid, string snmpGetType, out Dictionary<string, string> response)
        {
            try
            {
                return npmBusinessLayer.SNMPQuery(netObject, oid, snmpGetType, out response);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }            
        }

        /// <summary>
        /// Returns a dictionary of string dictionaries for the table OID and net object. The
        /// argument order here is tableOID then netObject, with the net object second, unlike
        /// SNMPQuery where it comes first.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> GetColumns(string tableOID, string netObject)
        {
            try
            {
                return npmBusinessLayer.GetColumns(tableOID, netObject);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }            
        }

        /// <summary>
        /// Starts discovery on a node and returns a Guid. That Guid is the key later passed to
        /// GetLiteDiscoveryResults and ImportLiteDiscovery.
        /// </summary>
        public Guid StartLiteDiscoveryOnNode(int nodeId, bool doFull)
        {
            try
            {
                return npmBusinessLayer.StartLiteDiscoveryOnNode(nodeId, doFull);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Fetches the results of a discovery started by StartLiteDiscoveryOnNode, keyed by its
        /// Guid.
        /// </summary>
        public DiscoveredLiteInterface[] GetLiteDiscoveryResults(Guid guid)
        {
            try
            {
                return npmBusinessLayer.GetLiteDiscoveryResults(guid);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the chosen interfaces together with the node id, the discovery Guid and the
        /// pollers to add, and returns the array of interfaces from the remote side.
        /// </summary>
        public DiscoveredLiteInterface[] ImportLiteDiscovery(int nodeId, Guid guid, DiscoveredLiteInterface[] ifaces, AddPollers pollers)
        {
            try
            {
                return npmBusinessLayer.ImportLiteDiscovery(nodeId, guid, ifaces, pollers);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }


        /*********************************************************************/

        #region Constructor
        /*********************************************************************/
        public static NPMBusinessLayerProxy CreateNPMBusinessLayerProxy(
            HandleBusinessLayerException exceptionHandler, int engineId)
        {
            // Default form with fallbackToAny set to true. If the engine's own business layer
            // cannot be reached, the call falls back to the primary or active standby hosts.
            return CreateNPMBusinessLayerProxy(exceptionHandler, engineId, true);

        }

        public static NPMBusinessLayerProxy CreateNPMBusinessLayerProxy(
            HandleBusinessLayerException exceptionHandler, 
            int engineId,
            bool fallbackToAny)
        {
            // Passes no custom binding, so MakeTcpChannelFactory later uses the binding named in
            // the application configuration.
            return CreateNPMBusinessLayerProxy(exceptionHandler, engineId, fallbackToAny, null);
        }

        public static NPMBusinessLayerProxy CreateNPMBusinessLayerProxy(
            HandleBusinessLayerException exceptionHandler,
            int engineId,
            bool fallbackToAny,
            NetTcpBinding tcpBinding)
        {
            
            // Shared cache keyed by engine id. On a hit, a new proxy wraps the stored channel and
            // the database is not queried at all.
            var cache = NPMBusinessLayerProxyCache.Current;
            var currentChannel = cache[engineId];

            // Only a null entry counts as a miss. Any stored channel is reused as it is.
            if (currentChannel != null)
            {
                log.Debug("Business layer opened channel returned from cache");
                // The new proxy gets this caller's handler, so several proxies sharing one cached
                // channel can report failures to different handlers.
                return new NPMBusinessLayerProxy(currentChannel, exceptionHandler);
            }

            log.Debug("Start creating business layer specific engine ID");
            // This try/finally only guarantees the closing log line. Exceptions still propagate.
            try
            {
                // Host and port stay empty when the query returns no row. The constructor then
                // rejects them, and that rejection is treated as a failed connection below.
                var host = string.Empty;
                var businessLayerPort = string.Empty;

                // Picks one engine row. It is either the row with this EngineId, or a row whose
                // ServerType matches the Hot-Standby/Active pattern and also contains this
                // engine's ServerName. ORDER BY servertype with TOP 1 keeps the row whose
                // ServerType sorts first. For an unknown id the subquery yields NULL, the
                // concatenated pattern becomes NULL, LIKE is never true, and no row returns.
                const string selectBlHost = "select Top 1 ServerName, BusinessLayerPort " +
                                            "from dbo.Engines " +
                                            "where EngineId = @engineId or " +
                                            "(ServerType like '%Hot-Standby%Active%' and ServerType like " +
                                            "'%' + (select ServerName from dbo.Engines where EngineId = @engineId ) + '%') order by servertype ";
                // The command and reader are disposed by these using blocks, even when reading
                // throws, before any connection attempt starts.
                using (var sqlCommand = SqlHelper.GetTextCommand(selectBlHost))
                {
                    // Typed int parameter. The one value serves both places where @engineId
                    // appears in the query.
                    sqlCommand.Parameters.Add("@engineId", SqlDbType.Int).Value = engineId;

                    using (var rdr = SqlHelper.ExecuteReader(sqlCommand))
                    {
                        // Reads only the first row, and TOP 1 means there is at most one.
                        if (rdr.Read())
                        {
                            host = DatabaseFunctions.GetString(rdr, "ServerName");
                            // The int port is turned into a string, for example 17777 becomes
                            // "17777", because the whole connection path builds the address from
                            // strings.
                            businessLayerPort = DatabaseFunctions.GetInt32(rdr, "BusinessLayerPort").ToString();
                            log.Debug(String.Format("Reading params from the database: host = {0} port = {1}", host, businessLayerPort));
                        }
                    }
                }

                try
                {
                    // Any failure lands in the catch below. That includes the ArgumentException
                    // the constructor raises for an empty host or port, and an exception from
                    // opening the channel.
                    var npmBusinessLayerProxy = TryToConnect(host, businessLayerPort, exceptionHandler, tcpBinding);
                    // Only a channel that opened gets cached. It is stored under the requested
                    // engine id, even when the row came from the standby match.
                    cache[engineId] = npmBusinessLayerProxy.npmBusinessLayer;
                    return npmBusinessLayerProxy;
                }
                catch //no host with such port exists or host isn't responded with not null npmBusinessLayer
                {
                    // With fallbackToAny, the default-host path runs instead. It is called without
                    // tcpBinding, so a custom binding is not used there, and its channel is cached
                    // as the default channel rather than under this engine id.
                    if (fallbackToAny) // we should fallback to any ip
                        return CreateNPMBusinessLayerProxy(exceptionHandler);
                    // Without fallback, the original connection exception reaches the caller
                    // unchanged.
                    throw;
                }
            }
            finally
            {
                // Runs on every exit from the database branch: success, fallback and failure.
                log.Debug("Finish creating business layer");
            }
        }

        /// <summary>
        /// Connects to any primary or active standby business layer, trying the local machine
        /// first. The opened channel is cached as the shared default.
        /// </summary>
        public static NPMBusinessLayerProxy CreateNPMBusinessLayerProxy(HandleBusinessLayerException exceptionHandler)
        {
            var cache = NPMBusinessLayerProxyCache.Current;
            // The default channel has its own slot, separate from the per-engine entries. A
            // channel stored here is reused by every caller of this overload.
            var currentChannel = cache.DefaultChannel;

            if (currentChannel != null)
            {
                log.Debug("Business layer opened channel returned from cache");
                return new NPMBusinessLayerProxy(currentChannel, exceptionHandler);
            }

            log.Debug("Start creating business layer");
            // Like the engine-specific overload, this try/finally only adds the closing log line
            // and catches nothing itself.
            try
            {
                var host = string.Empty;
                var businessLayerPort = string.Empty;

                // Two parallel collections. Index i in serversSet and index i in
                // businessLayerPortSet always describe the same engine row, and the swap below
                // keeps them aligned.
                var serversSet = new System.Collections.Specialized.StringCollection();
                var businessLayerPortSet = new System.Collections.Specialized.StringCollection();

                // The query has no ORDER BY, so the database decides the row order. Only the local
                // host is moved on purpose.
                const string selectBlHostsSql = "SELECT ServerName, BusinessLayerPort FROM dbo.Engines WHERE ServerType = 'Primary' or ServerType like '%Hot-Standby%Active%'";

                log.Debug("Reading from the database");
                using (SqlCommand sqlCommand = SqlHelper.GetTextCommand(selectBlHostsSql))
                {
                    // Reads every matching row. Zero rows leaves both collections empty, and the
                    // loop below then does not run.
                    using (var rdr = SqlHelper.ExecuteReader(sqlCommand))
                    {
                        while (rdr.Read())
                        {
                            serversSet.Add(DatabaseFunctions.GetString(rdr, "ServerName"));
                            businessLayerPortSet.Add(DatabaseFunctions.GetInt32(rdr, "BusinessLayerPort").ToString());
                        }
                    }
                }

                log.Debug("Done reading from the database");
                

                // Put the localhost to the top of the list.
                for (var i = 0; i < serversSet.Count; i++)
                {
                    // Case-insensitive match against the machine name. For example, rows [A, B,
                    // LOCAL] have LOCAL at i = 2, and swapping with index 0 gives [LOCAL, B, A],
                    // with the ports moving the same way. If the local host is already first, it
                    // is swapped with itself. Only the first match moves, because of the break.
                    if (serversSet[i].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                    {
                        log.DebugFormat("Trying local engine {0}:{1} first.", serversSet[i], businessLayerPortSet[i]);

                        string tempHost = serversSet[0];
                        string tempPort = businessLayerPortSet[0];
                        serversSet[0] = serversSet[i];
                        businessLayerPortSet[0] = businessLayerPortSet[i];
                        serversSet[i] = tempHost;
                        businessLayerPortSet[i] = tempPort;
                        break;
                    }
                }

                log.Debug("Done sorting hosts");

                // The first entry after the swap is kept for the final attempt at the end. With no
                // rows, host and port both stay empty.
                if (serversSet.Count > 0)
                {
                    host = serversSet[0];
                    businessLayerPort = businessLayerPortSet[0];
                }


                // Tries each host in list order and returns at the first channel that opens.
                for (int idx = 0; idx < serversSet.Count; idx++)
                {
                    try
                    {
                        log.DebugFormat("Connect attempt: {0}", idx);
                        // No binding is passed, so every attempt uses the configured named
                        // binding.
                        NPMBusinessLayerProxy npmBusinessLayerProxy = TryToConnect(serversSet[idx], businessLayerPortSet[idx], exceptionHandler);
                        // The first successful channel becomes the shared default for later calls.
                        cache.DefaultChannel = npmBusinessLayerProxy.npmBusinessLayer;
                        return npmBusinessLayerProxy;
                    }
                    catch
                    {
                        // Every exception type is caught here, so the loop moves on to the next
                        // host whatever the reason the attempt failed.
                        log.Debug(String.Format("Cannot connect to business layer with host={0} and port={1}", serversSet[idx], businessLayerPortSet[idx]));
                        if (idx < serversSet.Count)
                        {
                            log.Debug("Trying to connect to another business layer");
                        }
                    }
                }

                log.Debug("Final TryToConnect call"); ;
                // After every host has failed, the first host is tried once more and its exception
                // reaches the caller. With no rows at all, host is empty and the constructor
                // throws ArgumentException. A result from this last attempt is returned but not
                // stored in the cache.
                return TryToConnect(host, businessLayerPort, exceptionHandler);
            }
            finally
            {
                log.Debug("Finish creating business layer");
            }
        }

        /// <summary>
        /// Overload without a custom binding, used by the default-host path.
        /// </summary>
        private static NPMBusinessLayerProxy TryToConnect(string host, string port, HandleBusinessLayerException exceptionHandler)
        {
            return TryToConnect(host, port, exceptionHandler, null);
        }

        private static NPMBusinessLayerProxy TryToConnect(string host, string port, HandleBusinessLayerException exceptionHandler, NetTcpBinding tcpBinding)
        {
            // Logs the target. An empty host or port is only logged as an error and does not stop
            // the call; the constructor does the real checks and throws.
            log.DebugFormat("Trying to connect to {0}:{1}", host, port);

            if (string.IsNullOrEmpty(host))
            {
                log.Error("Can not get host from the database");
            }
            else
            {
                log.Debug(String.Format("host = {0}", host));
            }

            if (string.IsNullOrEmpty(port))
            {
                log.Error("Can not get port from the database");
            }
            else
            {
                log.Debug(String.Format("port = {0}", port));
            }

            // Constructing the proxy opens the connection, so returning normally means the channel
            // is open.
            return new NPMBusinessLayerProxy(host, port, exceptionHandler, tcpBinding);

        }

        /// <summary>
        /// Intializes the NPMBusinessLayerProxy with specified host and port
        /// </summary>
        /// <param name="host"> IP address of the host which runs business layer </param>
        /// <param name="port"> Port of the host on which Biz Layer is listening </param>
        /// <param name="exceptionDelegate"> exception Delegate specifies the exception handler delagate which needs to be called to handle and log exception</param>
        public NPMBusinessLayerProxy(string host, string port, HandleBusinessLayerException exceptionDelegate)
            : this(host, port, exceptionDelegate, null)
        {
        }

        /// <summary>
        /// Intializes the NPMBusinessLayerProxy with specified host and port
        /// </summary>
        /// <param name="host"> IP address of the host which runs business layer </param>
        /// <param name="port"> Port of the host on which Biz Layer is listening </param>
        /// <param name="exceptionDelegate"> exception Delegate specifies the exception handler delagate which needs to be called to handle and log exception</param>
        public NPMBusinessLayerProxy(string host, string port, HandleBusinessLayerException exceptionDelegate, NetTcpBinding tcpBinding)
        {
            // Checks run in order: null host, empty host, null port, empty port, null handler. The
            // first failure throws before any channel is built. Values made only of whitespace
            // pass these checks.
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }
            if (host.Length == 0)
            {
                throw new ArgumentException("host is empty", "host");
            }

            if (port == null)
            {
                throw new ArgumentNullException("port");
            }
            if (port.Length == 0)
            {
                throw new ArgumentException("port is empty", "port");
            }
            // The handler is required here because every forwarding method calls it on failure.
            if (exceptionDelegate == null)
            {
                throw new ArgumentNullException("exceptionDelegate");
            }

            // The caller's handler is kept apart, and the field that every method calls points at
            // the wrapper, so security failures clear the cache before the caller's handler runs.
            exceptionDelegateOriginal = exceptionDelegate;
            this.exceptionDelegate = BusinessLayerExceptionWrapperHandler;
            // Assigns a static member shared by every instance. Each constructor sets it to the
            // same resource manager.
            NPMError.Messages = NPMMessages.ResourceManager;

            // Opens the channel now. A failure propagates out of the constructor, so the caller
            // never receives a proxy whose channel did not open.
            Connect(host, port, tcpBinding);
        }

        /// <summary>
        /// Wraps a channel obtained elsewhere, as the cache path does. Neither argument is checked,
        /// and the channel is not opened again.
        /// </summary>
        public NPMBusinessLayerProxy(INPMBusinessLayer channel, HandleBusinessLayerException exceptionDelegate)
        {
            exceptionDelegateOriginal = exceptionDelegate;
            this.exceptionDelegate = BusinessLayerExceptionWrapperHandler;
            NPMError.Messages = NPMMessages.ResourceManager;

            npmBusinessLayer = channel;
        }


        /// <summary>
        /// Connect to the specified host and port wheren the business layer is running.
        /// </summary>
        /// <param name="host"></param>
        /// <param name="port"></param>
        public void Connect(string host, string port)
        {
            // Overload that uses the configured binding.
            Connect(host, port, null);
        }

        /// <summary>
        /// Builds a factory and a channel for host and port, opens the channel, and stores it in
        /// npmBusinessLayer. Any previous channel is not closed, and the cache is not updated.
        /// </summary>
        public void Connect(string host, string port, NetTcpBinding tcpBinding)
        {
            log.Debug("Connecting");//file log
            
            // Set only after Open succeeds. The finally block can then tell success from any
            // failure, including one thrown while building the factory.
            bool connected = false;
            try
            {
                log.Debug("Creating channel factory");
                var factory = MakeTcpChannelFactory(host, port, tcpBinding);
                log.Debug("Done creating channel factory");
                // The created channel implements both the contract and ICommunicationObject, which
                // the cast below relies on.
                npmBusinessLayer = factory.CreateChannel();
                log.Debug("Done creating channel");

                // Open blocks until the channel is ready or the binding's open timeout expires.
                try
                {
                    ((ICommunicationObject) npmBusinessLayer).Open();
                    log.Debug("Channel opened");
                }
                catch(Exception ex)
                {
                    // The exception detail is logged only at debug level. The warning in the
                    // finally block carries no detail.
                    log.DebugFormat("Caught Exception {0}"  ,ex);

                    //hack to abort the opening process
                    try
                    {
                        // Aborting the factory tears down the channels it created without a
                        // graceful close. An exception from Abort is only logged, so the Open
                        // failure is the one rethrown.
                        if (factory != null)
                            factory.Abort();

                    }
                    catch (Exception abortEx)
                    {
                        log.DebugFormat("Caught Exception while aborting {0}", abortEx);
                    }

                    // Clears the field before the exception leaves, so this instance keeps no
                    // reference to the failed channel.
                    npmBusinessLayer = null;
                    throw;
                }
                connected = true;
            }
            finally
            {
                // Logged once for every failed attempt, whether the failure came from building the
                // factory or from opening the channel.
                if (!connected)
                    log.WarnFormat("An error occured when connecting to the communication channel.");
            }
        }

        /// <summary>
        /// Empty, so disposing a proxy does not close its channel. Channels stored in the shared
        /// cache therefore remain available to other proxies.
        /// </summary>
        public void Dispose()
        {
        }

        #region helper method to create channel
        /// <summary>
        /// This internal helper method makes a NetTcpChannel
        /// </summary>
        /// <param name="host"> Host Name or IP address of the host to connect to </param>
        /// <param name="port"> Port of the host to connect to</param>
        /// <returns> a proxy object (that can be used for communication) to the endpoint </returns>
        private static ChannelFactory<INPMBusinessLayer> MakeTcpChannelFactory(string host, string port)
        {
            // Overload that uses the configured binding.
            return MakeTcpChannelFactory(host, port, null);
        }

        private static ChannelFactory<INPMBusinessLayer> MakeTcpChannelFactory(string host, string port, NetTcpBinding tcpBinding)
        {
            NetTcpBinding binding = null;

            // Without a binding from the caller, the binding is read from the named entry in the
            // application configuration. Construction fails with an exception if that name is not
            // configured.
            if (tcpBinding == null)
            {
                log.Debug("Creating binding");
                binding = new NetTcpBinding("NPM.WindowsClientOverTcp.ToOrionBusinessLayer");
                log.Debug("Done creating binding");
            }
            else
            {
                log.Debug("Using created binding");
                binding = tcpBinding;
            }
            
            // Builds the endpoint from the host and port strings plus a fixed service path. For
            // example, host srv1 and port "17777" give a net.tcp address on srv1, port 17777. A
            // port that is not numeric makes the Uri constructor below throw.
            string endPointAddress = string.Format("net.tcp://{0}:{1}/orion/npm/businesslayer", host, port);
            log.DebugFormat("Channel created to {0}", endPointAddress);
            var endpoint = new EndpointAddress(new Uri(endPointAddress));

            // Each call creates a new factory. Connect keeps only the channel and keeps the
            // factory only long enough to abort it on failure.
            var channelFactory = new ChannelFactory<INPMBusinessLayer>(binding, endpoint);
            
            // The host name doubles as the message-level user name, and the password is obtained
            // for that same host. This matches the UserName credential type in the binding built
            // by CreateNPMBusinessLayerTcpBinding.
            channelFactory.Credentials.UserName.UserName = host;
            channelFactory.Credentials.UserName.Password = ValteMex.NPM.BusinessLayer.MessageUtilities.GetPassword(host);

            // A fresh chain policy set to NoFlag, meaning no chain verification errors are
            // ignored.
            var policy = new System.Security.Cryptography.X509Certificates.X509ChainPolicy();
            policy.VerificationFlags = System.Security.Cryptography.X509Certificates.X509VerificationFlags.NoFlag;
            // Custom mode hands the decision to the validator below. The chain trust validator
            // checks the service certificate against the machine certificate stores (first
            // argument true) under this policy.
            channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.Custom;
            channelFactory.Credentials.ServiceCertificate.Authentication.CustomCertificateValidator = 
                System.IdentityModel.Selectors.X509CertificateValidator.CreateChainTrustValidator(true, policy);
            log.Debug("Returning channel factory");
            return channelFactory;
        }

        /// <summary>
        /// Every forwarding method's catch block calls this first, through exceptionDelegate.
        /// </summary>
        private void BusinessLayerExceptionWrapperHandler(Exception e)
        {
            // Only MessageSecurityException and its subtypes clear the shared cache. Other
            // failures leave cached channels in place.
            if (e is MessageSecurityException)
            {
                log.Info("Clearing NPMBusinessLayerProxyCache");
                NPMBusinessLayerProxyCache.Current.InvalidateCache();
            }

            // The caller's handler then runs for every exception type. The forwarding method
            // rethrows after it returns.
            exceptionDelegateOriginal(e);
        }

        /// <summary>
        /// Builds a binding for callers that pass tcpBinding to a factory method or constructor.
        /// Only SendTimeout takes the given timeout; the open, close and receive timeouts keep
        /// their defaults.
        /// </summary>
        public static NetTcpBinding CreateNPMBusinessLayerTcpBinding(System.TimeSpan timeout)
        {
            // With every size limit and reader quota at int.MaxValue, the client side puts no
            // practical cap on reply size or nesting. Port sharing lets several services listen on
            // one TCP port.
            NetTcpBinding binding = new NetTcpBinding()
            {
                // Size of the data to be sent/received = 2GB
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                //not sure abotu this setting, works for upload upload now.
                SendTimeout = timeout,
                PortSharingEnabled = true,
                ReaderQuotas = new XmlDictionaryReaderQuotas()
                {
                    // These both are quotas for reading data on the channel
                    MaxArrayLength = int.MaxValue, // Arrays like condensed fields
                    MaxBytesPerRead = int.MaxValue, // Array like encrypted fields

                    // Increase these limits for transmissions with client-defined strings
                    MaxStringContentLength = int.MaxValue,
                    MaxDepth = int.MaxValue
                },
                Security = new NetTcpSecurity()
                {
                    Mode = SecurityMode.TransportWithMessageCredential,
                    Message = new MessageSecurityOverTcp()
                    {
                        ClientCredentialType = MessageCredentialType.UserName
                    }
                }
            };
            // Transport security carrying UserName message credentials, which are the credentials
            // MakeTcpChannelFactory fills in.
            return binding;
        }

        #endregion
        /*********************************************************************/
        #endregion Constructor
        /*********************************************************************/

        /*********************************************************************/
        #region Node Management
        /*********************************************************************/

        #region NPMPollerForcePollNode
        public void NPMPollerForcePollNode(string netObjectId)
        {
            // Requests an immediate poll of the node named by the net object id. There is no
            // result, so only an exception reports a problem.
            try
            {
                npmBusinessLayer.NPMPollerForcePollNode(netObjectId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion NPMPollerForcePollNode

        #region PollInterfaceNow
        /// <summary>
        /// Unlike NPMPollerForcePollNode, this returns a string produced on the remote side.
        /// </summary>
        public string PollInterfaceNow(string netObjectId)
        {
            try
            {
                return npmBusinessLayer.PollInterfaceNow(netObjectId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion PollInterfaceNow

        #region AdministrativelyShutDown
        /// <summary>
        /// Paired with AdministrativelyEnable below. Both take the same net object id string.
        /// </summary>
        public void AdministrativelyShutDown(string netObjectId)
        {
            try
            {
                npmBusinessLayer.AdministrativelyShutDown(netObjectId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Reverse of AdministrativelyShutDown for the same id.
        /// </summary>
        public void AdministrativelyEnable(string netObjectId)
        {
            try
            {
                npmBusinessLayer.AdministrativelyEnable(netObjectId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion AdministrativelyShutDown

        #region EnergyWiseSetInterfacePowerLevel
        /// <summary>
        /// The level is forwarded without any range check.
        /// </summary>
        public void EnergyWiseSetInterfacePowerLevel(string netObjectId, int level)
        {
            try
            {
                npmBusinessLayer.EnergyWiseSetInterfacePowerLevel(netObjectId, level);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion


        /*********************************************************************/
        #region Scheduled Job Management
        /*********************************************************************/

        #region UpdateScheduledJobWatchers
        public void UpdateScheduledJobWatchers()
        {
            // Takes no arguments and returns nothing; only an exception reports a problem.
            try
            {
                npmBusinessLayer.UpdateScheduledJobWatchers();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion UpdateScheduledJobWatchers
        /*********************************************************************/
        #endregion Scheduled Job Management
        /*********************************************************************/

        #region CreateNPMNodeCustomPollers
        public void CreateNPMNodeCustomPollers(Orion.Core.Common.Models.Node node)
        {
            // These node methods take the core node model, not the older model used by the
            // obsolete UpdateNode.
            try
            {
                npmBusinessLayer.CreateNPMNodeCustomPollers(node);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion CreateNPMNodeCustomPollers

        #region RescheduleNPMNodeJob
        /// <summary>
        /// Sends the whole node model for rescheduling.
        /// </summary>
        public void RescheduleNPMNodeJob(Orion.Core.Common.Models.Node node)
        {
            try
            {
                npmBusinessLayer.RescheduleNPMNodeJob(node);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion RescheduleNPMNodeJob

        #region UpdateNPMNode
        /// <summary>
        /// Core-model path for node updates.
        /// </summary>
        public void UpdateNPMNode(Orion.Core.Common.Models.Node node)
        {
            try
            {
                npmBusinessLayer.UpdateNPMNode(node);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion UpdateNPMNode

        #region DeleteNPMNode
        /// <summary>
        /// Deletes by model. DeleteNPMNodes below deletes by an array of ids in a single call.
        /// </summary>
        public void DeleteNPMNode(Orion.Core.Common.Models.Node node)
        {
            try
            {
                npmBusinessLayer.DeleteNPMNode(node);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// The whole id array goes out in one request. An empty or null array is forwarded as it
        /// is.
        /// </summary>
        public void DeleteNPMNodes(int[] nodeIds)
        {
            try
            {
                npmBusinessLayer.DeleteNPMNodes(nodeIds);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion DeleteNPMNode

        /*********************************************************************/
        #region Polling Management
        /*********************************************************************/
        #region IsWLPollingEnabled
        public bool IsWLPollingEnabled(int nodeID)
        {
            // Boolean check by node id. Each call is a separate round trip.
            try
            {
                return npmBusinessLayer.IsWLPollingEnabled(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion IsWLPollingEnabled


        #region IsEWPollingEnabled
        /// <summary>
        /// Same pattern as IsWLPollingEnabled, for another polling kind.
        /// </summary>
        public bool IsEWPollingEnabled(int nodeID)
        {
            try
            {
                return npmBusinessLayer.IsEWPollingEnabled(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion IsEWPollingEnabled

        #region GetNPMPoller
        /// <summary>
        /// Looks up the poller for a node id and technology pair.
        /// </summary>
        public NPMPoller GetNPMPoller(int nodeId, NPMTechnology technology)
        {
            try
            {
                return npmBusinessLayer.GetNPMPoller(nodeId, technology);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetNPMPoller

        #region InsertUpdateNPMPoller
        /// <summary>
        /// One call covers both insert and update, and the remote side decides which applies.
        /// </summary>
        public void InsertUpdateNPMPoller(NPMPoller poller)
        {
            try
            {
                npmBusinessLayer.InsertUpdateNPMPoller(poller);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion InsertUpdateNPMPoller

        #region InsertPoller
        /// <summary>
        /// params lets callers list poller types inline. When none are listed, the language
        /// supplies an empty array, and that array is forwarded.
        /// </summary>
        public void InsertPoller(string netObjectType, int netObjectID, params string[] pollerTypes)
        {
            try
            {
                npmBusinessLayer.InsertPoller(netObjectType, netObjectID, pollerTypes);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }
        #endregion InsertPoller

        /*********************************************************************/
        #endregion Polling Management
        /*********************************************************************/

        /*********************************************************************/
        #endregion Node Management
        /*********************************************************************/




        /*********************************************************************/
        #region Interface Management
        /*********************************************************************/

        #region GetInterface
        public Orion.Core.Common.Models.Interfaces GetAllInterfaces()
        {
            // Returns every interface in one reply, so the payload grows with the total interface
            // count. The large quotas of CreateNPMBusinessLayerTcpBinding apply only when that
            // binding was used.
            try
            {
                return npmBusinessLayer.GetAllInterfaces();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Core-model lookup of one interface by id.
        /// </summary>
        public Orion.Core.Common.Models.Interface GetNpmInterface(int interfaceID)
        {
            try
            {
                return npmBusinessLayer.GetNpmInterface(interfaceID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterface

        #region GetInterfacesByIds
        /// <summary>
        /// Batch lookup by an array of ids in one round trip.
        /// </summary>
        public Orion.Core.Common.Models.Interfaces GetInterfacesByIds(int[] ids)
        {
            try
            {
                return npmBusinessLayer.GetInterfacesByIds(ids);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetInterfacesByIds

        #region GetSortedInterfaceIDs
        /// <summary>
        /// Returns the ids in the order the remote side produces.
        /// </summary>
        public List<int> GetSortedInterfaceIDs(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetSortedInterfaceIDs(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSortedInterfaceIDs

        #region DeleteInterface
        /// <summary>
        /// Deletes by id, which is forwarded unchanged.
        /// </summary>
        public void DeleteInterface(int _interfaceId)
        {
            try
            {
                npmBusinessLayer.DeleteInterface(_interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion DeleteInterface

        #region UpdateInterface
        /// <summary>
        /// Sends the full interface model for update.
        /// </summary>
        public void UpdateInterface(Orion.Core.Common.Models.Interface _interface)
        {
            try
            {
                npmBusinessLayer.UpdateInterface(_interface);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }


        /// <summary>
        /// Also sends the node's unmanage start and end dates along with the interface.
        /// </summary>
        public void UpdateInterfaceWithCheck(Orion.Core.Common.Models.Interface _interface, DateTime nodeUnManageFrom, DateTime nodeUnManageUntil)
        {
            try
            {
                npmBusinessLayer.UpdateInterfaceWithCheck(_interface, nodeUnManageFrom, nodeUnManageUntil);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion UpdateInterface

        #region UpdateInterfaces
        /// <summary>
        /// Batch form of the checked update, for a whole Interfaces collection.
        /// </summary>
        public void UpdateInterfacesWithCheck(ValteMex.Orion.Core.Common.Models.Interfaces interfaces)
        {
            try
            {
                npmBusinessLayer.UpdateInterfacesWithCheck(interfaces);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion UpdateInterfaces

        #region CreateNewInterface
        public int CreateNewInterface(Orion.Core.Common.Models.Interface _interface)
        {
            // Starts at -1, but the remote result either overwrites it or the method throws. So -1
            // comes back only if the remote call itself returns it.
            int interfaceID = -1;
            try
            {
                interfaceID = npmBusinessLayer.CreateNewInterface(_interface);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
            // Returns the id from the remote create call.
            return interfaceID;

        }
        #endregion CreateNewInterface

        /// <summary>
        /// All interfaces of one node.
        /// </summary>
        public ValteMex.Orion.Core.Common.Models.Interfaces GetNodeInterfaces(int nodeID)
        {
            try
            {
                return npmBusinessLayer.GetNodeInterfaces(nodeID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #region GetNodeInterfacesBySubType
        /// <summary>
        /// Adds an integer subtype filter to the node lookup of GetNodeInterfaces.
        /// </summary>
        public ValteMex.Orion.Core.Common.Models.Interfaces GetNodeInterfacesBySubType(int nodeID, int interfaceSubType)
        {
            try
            {
                return npmBusinessLayer.GetNodeInterfacesBySubType(nodeID, interfaceSubType);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeInterfacesBySubType

        #region BulkUpdateInterfaces
        /// <summary>
        /// Updates all the interface polling intervals for all Interfaces
        /// </summary>
        /// <param name="pollInterval">new polling interval to be set against all interfaces</param>
        public void BulkUpdateInterfacePollingInterval(int pollInterval, int engineId)
        {
            // Forwards both pollInterval and engineId unchanged.
            try
            {
                npmBusinessLayer.BulkUpdateInterfacePollingInterval(pollInterval, engineId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion BulkUpdateInterfaces


        #region GetInterfaceCustomProperties
        /// <summary>
        /// Gets the additional interface properties.
        /// </summary>
        /// <param name="interfaceId">The nodeId.</param>
        /// <param name="properties">The property values.</param>
        /// <returns></returns>
        public Dictionary<string,object> GetInterfaceCustomProperties(int interfaceId, ICollection<string> properties)
        {
            // Returns a name-to-value dictionary for the requested property names. The values are
            // untyped objects that callers must cast.
            try
            {
                return npmBusinessLayer.GetInterfaceCustomProperties(interfaceId, properties);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaceCustomProperties

        /*********************************************************************/
        #endregion Interface management
        /*********************************************************************/

        #region GetLicensedInterfaceCount
        public int GetLicensedInterfaceCount()
        {
            // Licensed interface count. It replaces the obsolete GetLicenseCount.
            try
            {
                return npmBusinessLayer.GetLicensedInterfaceCount();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetLicensedInterfaceCount
        /*********************************************************************/
        #region MIB Browser
        /*********************************************************************/
        #region GetOid

        public Oid GetOid(string oidValue)
        {
            // If the availability check throws, the handler runs twice for that one failure: once
            // in IsMIBDatabaseAvailable's own catch and again in this catch.
            try
            {
                // Each MIB lookup first makes a separate remote call to IsMIBDatabaseAvailable and
                // returns null when it reports false. Callers must treat null as "database
                // unavailable".
                if(!IsMIBDatabaseAvailable())
                    return null;

                // Reached only after the check returned true. Availability can still change
                // between the two remote calls.
                return npmBusinessLayer.GetOid(oidValue);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Used as the guard by every MIB method below, and public for callers that want to check
        /// first.
        /// </summary>
        public bool IsMIBDatabaseAvailable()
        {
            try
            {
                return npmBusinessLayer.IsMIBDatabaseAvailable();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetOid

        #region GetChildOids
        /// <summary>
        /// Same guard as GetOid. A null result means unavailable, not an empty list of children.
        /// </summary>
        public Oids GetChildOids(string parentOid)
        {
            try
            {
                if (!IsMIBDatabaseAvailable())
                    return null;

                return npmBusinessLayer.GetChildOids(parentOid);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }

        #endregion GetChildOids

        #region GetSearchingOids
        /// <summary>
        /// Both criteria are forwarded unchanged once the guard passes.
        /// </summary>
        public Oids GetSearchingOidsByDescription(string searchCriteria, string searchMIBsCriteria)
        {
            try
            {
                if (!IsMIBDatabaseAvailable())
                    return null;

                return npmBusinessLayer.GetSearchingOidsByDescription(searchCriteria, searchMIBsCriteria);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }
        /// <summary>
        /// Search by name, behind the same guard.
        /// </summary>
        public Oids GetSearchingOidsByName(string searchCriteria)
        {
            try
            {
                if (!IsMIBDatabaseAvailable())
                    return null;

                return npmBusinessLayer.GetSearchingOidsByName(searchCriteria);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetSearchingOids

        #region GetIcons
        /// <summary>
        /// Returns icons keyed by string, each held in a MemoryStream, or null when the database is
        /// unavailable.
        /// </summary>
        public Dictionary<string, System.IO.MemoryStream> GetIcons()
        {
            try
            {
                if (!IsMIBDatabaseAvailable())
                    return null;

                return npmBusinessLayer.GetIcons();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetIcons

        #region GetIcon
        /// <summary>
        /// Fetches a single icon by oid, behind the same guard.
        /// </summary>
        public System.IO.MemoryStream GetIcon(string oid)
        {
            try
            {
                if (!IsMIBDatabaseAvailable())
                    return null;

                return npmBusinessLayer.GetIcon(oid);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetIcons

        /*********************************************************************/
        #endregion MIB Browser
        /*********************************************************************/

        /*********************************************************************/
        #region Custom Poller
        /*********************************************************************/
        #region Custom Poller Properties

        #region GetAllCustomPollers
        public CustomPollers GetAllCustomPollers()
        {
            // Every custom poller, in the order the remote side returns them.
            try
            {
                return npmBusinessLayer.GetAllCustomPollers();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetAllCustomPollers

        #region GetAllCustomPollersSorted

        /// <summary>
        /// The sort direction and net object prefix are sent as plain strings and interpreted on
        /// the remote side.
        /// </summary>
        public CustomPollers GetAllCustomPollersSorted(string sortDirection, string netObjectPrefix)
        {
            try
            {
                return npmBusinessLayer.GetAllCustomPollersSorted(sortDirection, netObjectPrefix);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetAllCustomPollersSorted

        #region GetTimeMultiplier
        /// <summary>
        /// Returns the multiplier for one custom poller Guid as a double.
        /// </summary>
        public double GetTimeMultiplier(Guid customPollerID)
        {
            try
            {
                return npmBusinessLayer.GetTimeMultiplier(customPollerID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetTimeMultiplier

        #region GetCustomPollerParserName
        /// <summary>
        /// Maps a parser id to its name. GetCustomPollerParserId does the reverse.
        /// </summary>
        public string GetCustomPollerParserName(string customPollerParserID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerParserName(customPollerParserID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerParserName

        #region GetCurrentCustomPollersAssigned
        /// <summary>
        /// Assigned pollers for a pair of node id and interface id.
        /// </summary>
        public CustomPollers GetCurrentCustomPollersAssigned(int NodeId, int InterfaceId)
        {
            try
            {
                return npmBusinessLayer.GetCurrentCustomPollersAssigned(NodeId, InterfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCurrentCustomPollersAssigned

        #region GetCustomPollerParserId
        /// <summary>
        /// Reverse of GetCustomPollerParserName: maps a name to its id string.
        /// </summary>
        public string GetCustomPollerParserId(string parserName)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerParserId(parserName);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerParserId

        #region GetCustomPollerEnums
        /// <summary>
        /// Enum definitions for one custom poller Guid.
        /// </summary>
        public CustomPollerEnums GetCustomPollerEnums(Guid customPollerId)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerEnums(customPollerId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        } 
        #endregion
        #endregion Properties 

        #region UDP Chart Resources

        #region GetUDPSummaryChartResources
        /// <summary>
        /// Chart resources for a view id. The tabular and gauge methods below have the same shape.
        /// </summary>
        public Orion.Core.Common.Models.WebResources GetUDPChartResources(int viewID)
        {
            try
            {
                return npmBusinessLayer.GetUDPChartResources(viewID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetUDPSummaryChartResources

        #region GetUDPSummaryTabularResources
        /// <summary>
        /// Tabular resources for a view id.
        /// </summary>
        public Orion.Core.Common.Models.WebResources GetUDPTabularResources(int viewID)
        {
            try
            {
                return npmBusinessLayer.GetUDPTabularResources(viewID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }
        #endregion GetUDPSummaryTabularResources

        #region GetUDPGaugeResources

        /// <summary>
        /// Gauge resources for a view id.
        /// </summary>
        public Orion.Core.Common.Models.WebResources GetUDPGaugeResources(int viewID)
        {
            try
            {
                return npmBusinessLayer.GetUDPGaugeResources(viewID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }
        #endregion GetUDPGaugeResource

        #region GetPollerIDFromProperties
        /// <summary>
        /// Returns the poller id as a string for a resource id. Callers that need a Guid must parse
        /// it.
        /// </summary>
        public string GetPollerIDFromProperties(int resourceID)
        {
            try
            {
                return npmBusinessLayer.GetPollerIDFromProperties(resourceID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }

        }
        #endregion GetPollerIDFromProperties

        #region DeleteResourcesRelatedToPoller
        /// <summary>
        /// Deletes the resources tied to one poller Guid.
        /// </summary>
        public void DeleteResourcesRelatedToPoller(Guid customPollerID)
        {
            try
            {
                npmBusinessLayer.DeleteResourcesRelatedToPoller(customPollerID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion DeleteResourcesRelatedToPoller
        #endregion UDP Chart Resources

        #region GetCustomPollerAssignments

        #region GetInterfaceCustomPollers
        /// <summary>
        /// Custom pollers assigned to one interface.
        /// </summary>
        public CustomPollers GetInterfaceCustomPollers(int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetInterfaceCustomPollers(interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaceCustomPollers

        #region GetNodeCustomPollers
        /// <summary>
        /// Custom pollers for one node id.
        /// </summary>
        public CustomPollers GetNodeCustomPollers(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNodeCustomPollers(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeCustomPollers

        #region GetNodeInterfaceCustomPollers
        /// <summary>
        /// Another node-id lookup that returns a CustomPollers set, as a remote operation of its
        /// own.
        /// </summary>
        public CustomPollers GetNodeInterfaceCustomPollers(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNodeInterfaceCustomPollers(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeInterfaceCustomPollers

        #region GetSummaryCustomPollers
        /// <summary>
        /// Summary set with no id argument.
        /// </summary>
        public CustomPollers GetSummaryCustomPollers()
        {
            try
            {
                return npmBusinessLayer.GetSummaryCustomPollers();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSummaryCustomPollers

        #region UDP Counter Assignments

        #region GetInterfaceCounterCustomPollers
        /// <summary>
        /// The counter, tabular and plain variants share the interface, node and summary pattern,
        /// and each one is a separate remote operation.
        /// </summary>
        public CustomPollers GetInterfaceCounterCustomPollers(int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetInterfaceCounterCustomPollers(interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaceCounterCustomPollers

        #region GetNodeCounterCustomPollers
        /// <summary>
        /// Counter variant for a node id.
        /// </summary>
        public CustomPollers GetNodeCounterCustomPollers(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNodeCounterCustomPollers(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeCounterCustomPollers

        #region GetNodeInterfaceCounterCustomPollers
        /// <summary>
        /// Counter variant of GetNodeInterfaceCustomPollers.
        /// </summary>
        public CustomPollers GetNodeInterfaceCounterCustomPollers(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNodeInterfaceCounterCustomPollers(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeInterfaceCounterCustomPollers

        #region GetSummaryCounterCustomPollers
        /// <summary>
        /// Counter summary with no arguments.
        /// </summary>
        public CustomPollers GetSummaryCounterCustomPollers()
        {
            try
            {
                return npmBusinessLayer.GetSummaryCounterCustomPollers();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSummaryCounterCustomPollers

        #endregion UDP Counter Assignments

        #region UDP Tabular Assignments
        #region GetInterfaceTabularCustomPollers
        /// <summary>
        /// Tabular variant for one interface id.
        /// </summary>
        public CustomPollers GetInterfaceTabularCustomPollers(int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetInterfaceTabularCustomPollers(interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaceTabularCustomPollers

        #region GetNodeTabularCustomPollers
        /// <summary>
        /// Tabular variant for one node id.
        /// </summary>
        public CustomPollers GetNodeTabularCustomPollers(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNodeTabularCustomPollers(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeTabularCustomPollers

        #region GetSummaryTabularCustomPollers
        /// <summary>
        /// Tabular summary with no arguments.
        /// </summary>
        public CustomPollers GetSummaryTabularCustomPollers()
        {
            try
            {
                return npmBusinessLayer.GetSummaryTabularCustomPollers();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSummaryTabularCustomPollers

        #endregion UDP Tabular Assignments

        #endregion GetCustomPollerAssignments

        #region GetCustomPollerDataTable
        /// <summary>
        /// Builds a table from the given pollers, a label poller Guid, a node id and limitation
        /// ids, all forwarded unchanged.
        /// </summary>
        public DataTable GetTabularCustomPollerData(CustomPollers customPollers, Guid labelPollerID, int nodeId, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetTabularCustomPollerData(customPollers, labelPollerID, nodeId, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerDataTable

        #region GetSortedCustomPollerIDs
        /// <summary>
        /// Ids in the order the remote side returns them.
        /// </summary>
        public List<Guid> GetSortedCustomPollerIDs()
        {
            try
            {
                return npmBusinessLayer.GetSortedCustomPollerIDs();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSortedCustomPollerIDs

        #region Create, Update and Delete Custom Pollers

        #region GetAllCustomPollerAssignments
        /// <summary>
        /// Every assignment, returned in a single reply.
        /// </summary>
        public CustomPollerAssignments GetAllCustomPollerAssignments()
        {
            try
            {
                return npmBusinessLayer.GetAllCustomPollerAssignments();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetAllCustomPollerAssignments

        #region GetCustomPollerHistoryStatistics
        /// <summary>
        /// History statistics for one poller Guid.
        /// </summary>
        public List<CustomPollerStatistic> GetCustomPollerHistoryStatistics(Guid customPollerID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerHistoryStatistics(customPollerID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerHistoryStatistics

        #region GetCustomPollerAssignmentsForNode
        public List<CustomPollerStatistic> GetCustomPollerStatistics(Guid customPollerID, int nodeID, int interfaceID)
        {
            try
            {
                // The three-argument overload passes 0 as numberOfElements to the same remote
                // operation the four-argument overload calls.
                return npmBusinessLayer.GetCustomPollerStatistics(customPollerID, nodeID, interfaceID, 0);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }


        /// <summary>
        /// Boolean check for one poller on a pair of node id and interface id.
        /// </summary>
        public bool IsAssigned(Guid customPollerID, int nodeID, int interfaceID)
        { 
           try
            {
               return npmBusinessLayer.IsAssigned(customPollerID, nodeID, interfaceID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

         #endregion CustomPollerAssignmentsForNode

        #region GetCustomPollerStatistics
        /// <summary>
        /// Passes the caller's element count. The three-argument overload is this same call with 0.
        /// </summary>
        public List<CustomPollerStatistic> GetCustomPollerStatistics(Guid customPollerID, int nodeID, int interfaceID, int numberOfElements)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerStatistics(customPollerID, nodeID, interfaceID, numberOfElements);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        #endregion GetCustomPollerStatistics

        #region GetCustomPollerAssignmentsForNode
        /// <summary>
        /// Assignments for a node. GetCustomPollerAssignmentsForNodeOnly below is a distinct remote
        /// operation that takes the same argument.
        /// </summary>
        public CustomPollerAssignments GetCustomPollerAssignmentsForNode(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerAssignmentsForNode(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerAssignmentsForNode

        #region GetCustomPollerAssignmentsForNodeOnly
        /// <summary>
        /// Separate remote operation with the same node id argument as the one above.
        /// </summary>
        public CustomPollerAssignments GetCustomPollerAssignmentsForNodeOnly(int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerAssignmentsForNodeOnly(nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerAssignmentsForNodeOnly

        #region GetCustomPollerAssignmentsForInterface
        /// <summary>
        /// Assignments for one interface id.
        /// </summary>
        public CustomPollerAssignments GetCustomPollerAssignmentsForInterface(int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerAssignmentsForInterface(interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerAssignmentsForInterface

        #region GetAssignmentsByCustomPollerID
        /// <summary>
        /// Assignments keyed by a poller Guid.
        /// </summary>
        public CustomPollerAssignments GetAssignmentsByCustomPollerID(Guid customPollerID)
        {
            try
            {
                return npmBusinessLayer.GetAssignmentsByCustomPollerID(customPollerID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetAssignmentsByCustomPollerID

        #region CreateCustomPooller
        /// <summary>
        /// Returns the Guid produced by the remote create.
        /// </summary>
        public Guid CreateCustomPoller(CustomPoller customPoller)
        {
            try
            {
                return npmBusinessLayer.CreateCustomPoller(customPoller);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion CreateCustomPooller

        #region UpdateCustomPoller
        /// <summary>
        /// Sends the whole poller model for update.
        /// </summary>
        public void UpdateCustomPoller(CustomPoller customPoller)
        {
            try
            {
                npmBusinessLayer.UpdateCustomPoller(customPoller);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion UpdateCustomPoller

        #region UpdateCustomPollerEnabledField
        /// <summary>
        /// Sends only the Guid and the enabled flag, not the whole poller model.
        /// </summary>
        public void UpdateCustomPollerEnabledField(Guid customPollerID, bool enabled)
        {
            try
            {
                npmBusinessLayer.UpdateCustomPollerEnabledField(customPollerID, enabled);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion UpdateCustomPollerEnabledField

        #region DeleteCustomPoller
        /// <summary>
        /// Deletes by poller Guid.
        /// </summary>
        public void DeleteCustomPoller(Guid customPollerId)
        {
            try
            {
                npmBusinessLayer.DeleteCustomPoller(customPollerId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion DeleteCustomPoller

        #region DeleteCustomPollerAssignment
        /// <summary>
        /// Forwards the Guid unchanged to the remote assignment delete.
        /// </summary>
        public void DeleteCustomPollerAssignment(Guid customPollerId)
        {
            try
            {
                npmBusinessLayer.DeleteCustomPollerAssignment(customPollerId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion DeleteCustomPollerAssignment

        #region AssignCustomPollersToNodes
        /// <summary>
        /// Sends both id lists in one call and returns the assignments produced.
        /// </summary>
        public CustomPollerAssignments AssignCustomPollersToNodes(List<int> nodeIds, List<Guid> customPollerIds)
        {
            try
            {
                return npmBusinessLayer.AssignCustomPollersToNodes(nodeIds, customPollerIds);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion AssignCustomPollersToNodes

        #region AssignCustomPollersToInterfaces
        /// <summary>
        /// Interface counterpart of AssignCustomPollersToNodes.
        /// </summary>
        public CustomPollerAssignments AssignCustomPollersToInterfaces(List<int> interfaceIds, List<Guid> customPollerIds)
        {
            try
            {
                return npmBusinessLayer.AssignCustomPollersToInterfaces(interfaceIds, customPollerIds);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion AssignCustomPollersToInterfaces

        #region UnassignCustomPollers
        /// <summary>
        /// Removes several assignments in one call, identified by a list of Guids.
        /// </summary>
        public void UnassignCustomPollers(List<Guid> customPollerAssignmentIds)
        {
            try
            {
                npmBusinessLayer.UnassignCustomPollers(customPollerAssignmentIds);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion UnassignCustomPollers

        #endregion Create, Update and Delete Custom Pollers

        #region GetCustomPoller
        /// <summary>
        /// One custom poller by Guid.
        /// </summary>
        public CustomPoller GetCustomPoller(Guid customPollerID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPoller(customPollerID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPoller

        #region Get data table resources


        #region UDP Custom Pollers

        #region GetCustomPollerTopXXResourceData
        /// <summary>
        /// Top records with a count cap and a sort order string, both forwarded unchanged.
        /// </summary>
        public DataTable GetCustomPollerTopXXResourceData(int maxRecords, CustomPoller customPoller, string sortOrder, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerTopXXResourceData(maxRecords, customPoller, sortOrder, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerTopXXResourceData

        #region GetCustomPollerSummaryStatusResourceData
        /// <summary>
        /// Summary status table for one poller model and its limitation ids.
        /// </summary>
        public DataTable GetCustomPollerSummaryStatusResourceData(CustomPoller customPoller, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerSummaryStatusResourceData(customPoller, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerSummaryStatusResourceData

        #endregion UDP Custom Pollers

        #endregion Get data table resources

        #region Get data set for resources

        #region UDP Custom Pollers

        #region Get Statistics

        #region GetInterfaceCustomPollerChartData
        /// <summary>
        /// The interface, node and summary chart variants take the same time range, interval,
        /// limitation string and row id. They differ only in the object id, and the summary form
        /// has none.
        /// </summary>
        public DataSet GetCustomPollerInterfaceChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int interfaceId, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerInterfaceChartData(customPoller, dateBegin, dateEnd, interval, limitation, interfaceId, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaceCustomPollerChartData

        #region GetNodeCustomPollerChartData
        /// <summary>
        /// Node form of the chart data call.
        /// </summary>
        public DataSet GetCustomPollerNodeChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int nodeId, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerNodeChartData(customPoller, dateBegin, dateEnd, interval, limitation, nodeId, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeCustomPollerChartData

        #region GetSummaryCustomPollerChartData
        /// <summary>
        /// Summary form, with no object id.
        /// </summary>
        public DataSet GetCustomPollerSummaryChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerSummaryChartData(customPoller, dateBegin, dateEnd, interval, limitation, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSummaryCustomPollerChartData

        #endregion Get Statistics

        #region Get Min Max Avg

        #region GetInterfaceCustomPollerChartData
        /// <summary>
        /// The comparison variants match the chart data signatures one for one.
        /// </summary>
        public DataSet GetCustomPollerInterfaceComparisonChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int interfaceId, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerInterfaceComparisonChartData(customPoller, dateBegin, dateEnd, interval, limitation, interfaceId, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaCustomPollerChartData

        #region GetNodeCustomPollerChartData
        /// <summary>
        /// Node form of the comparison call.
        /// </summary>
        public DataSet GetCustomPollerNodeComparisonChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int nodeId, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerNodeComparisonChartData(customPoller, dateBegin, dateEnd, interval, limitation, nodeId, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeCustomPollerChartData

        #region GetSummaryCustomPollerChartData
        /// <summary>
        /// Summary form of the comparison call.
        /// </summary>
        public DataSet GetCustomPollerSummaryComparisonChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerSummaryComparisonChartData(customPoller, dateBegin, dateEnd, interval, limitation, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSummaryCustomPollerChartData

        #endregion Get Min Max Avg

        #region Get Min Max Avg
        #region GetInterfaceCustomPollerChartData
        /// <summary>
        /// The min, max and average variants take the same arguments again.
        /// </summary>
        public DataSet GetCustomPollerInterfaceMinMaxAvgChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int interfaceId, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerInterfaceMinMaxAvgChartData(customPoller, dateBegin, dateEnd, interval, limitation, interfaceId, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetInterfaceCustomPollerChartData

        #region GetNodeCustomPollerChartData
        /// <summary>
        /// Node form of the min, max and average call.
        /// </summary>
        public DataSet GetCustomPollerNodeMinMaxAvgChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int nodeId, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerNodeMinMaxAvgChartData(customPoller, dateBegin, dateEnd, interval, limitation, nodeId, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetNodeCustomPollerChartData

        #region GetSummaryCustomPollerChartData
        /// <summary>
        /// Summary form of the min, max and average call.
        /// </summary>
        public DataSet GetCustomPollerSummaryMinMaxAvgChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, string rowID)
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerSummaryMinMaxAvgChartData(customPoller, dateBegin, dateEnd, interval, limitation, rowID);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetSummaryCustomPollerChartData
        #endregion Get Min Max Avg

        #endregion UDP Custom Pollers

        #endregion Get data set for resources

        #region GetCustomPollerStatusResourceData
        /// <summary>
        /// Status table for one node, with limitation ids.
        /// </summary>
        public DataTable GetNodeCustomPollerStatusResourceData(int nodeID, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetNodeCustomPollerStatusResourceData(nodeID, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Interface counterpart of the node status table.
        /// </summary>
        public DataTable GetInterfaceCustomPollerStatusResourceData(int interfaceID, List<int> limitationIDs)
        {
            try
            {
                return npmBusinessLayer.GetInterfaceCustomPollerStatusResourceData(interfaceID, limitationIDs);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerStatusResourceData

        #region GetCustomPollerRowsData
        /// <summary>
        /// Row strings for a poller Guid on one interface. The node and summary variants follow.
        /// </summary>
        public List<string> GetInterfaceCustomPollerRowsData(Guid guid, int interfaceId)
        {
            try
            {
                return npmBusinessLayer.GetInterfaceCustomPollerRowsData(guid, interfaceId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        /// <summary>
        /// Node form of the row lookup.
        /// </summary>
        public List<string> GetNodeCustomPollerRowsData(Guid guid, int nodeId)
        {
            try
            {
                return npmBusinessLayer.GetNodeCustomPollerRowsData(guid, nodeId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Summary form, keyed only by the Guid.
        /// </summary>
        public List<string> GetSummaryCustomPollerRowsData(Guid guid)
        {
            try
            {
                return npmBusinessLayer.GetSummaryCustomPollerRowsData(guid);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerRowsData

        #region GetLabelAndRowIDString
        /// <summary>
        /// Sends an assignment and a row id and gets one combined string back from the remote side.
        /// </summary>
        public string GetLabelAndRowIDString(CustomPollerAssignment pollerAssignment, string rowId)
        {
            try
            {
                return npmBusinessLayer.GetLabelAndRowIDString(pollerAssignment, rowId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }

        /// <summary>
        /// Rows for one assignment model.
        /// </summary>
        public List<string> GetRowsByCustomPollerAssignment(CustomPollerAssignment customPollerAssignment)
        {
            try
            {
                return npmBusinessLayer.GetRowsByCustomPollerAssignment(customPollerAssignment);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetLabelAndRowIDString

        #region GetCustomPollerGroups
        /// <summary>
        /// Group names as a list of strings.
        /// </summary>
        public List<string> GetCustomPollerGroups()
        {
            try
            {
                return npmBusinessLayer.GetCustomPollerGroups();
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion GetCustomPollerGroups

        #region Remove Custom Poller Assignment
        /// <summary>
        /// Removes one poller from every node in the list in a single call.
        /// </summary>
        public void RemoveCustomPollerAssignmentsFromNodes(List<int> nodeIdList, Guid customPollerId)
        {
            try
            {
                npmBusinessLayer.RemoveCustomPollerAssignmentsFromNodes(nodeIdList, customPollerId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        /// <summary>
        /// Interface counterpart of RemoveCustomPollerAssignmentsFromNodes.
        /// </summary>
        public void RemoveCustomPollerAssignmentsFromInterfaces(List<int> interfaceIdList, Guid customPollerId)
        {
            try
            {
                npmBusinessLayer.RemoveCustomPollerAssignmentsFromInterfaces(interfaceIdList, customPollerId);
            }
            catch (Exception ex)
            {
                exceptionDelegate(ex);
                throw;
            }
        }
        #endregion
        #endregion Custom Pollers
        /*********************************************************************/
    }
}
