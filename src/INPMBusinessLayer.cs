/*
 * Declares the WCF service contract through which clients reach the NPM business layer as typed
 * calls; a client channel or proxy built on this interface sends each call as a message whose
 * operation name is the string in its OperationContract attribute, not the C# method name. The
 * operations cover nodes, volumes and credentials (marked obsolete), custom pollers with their
 * assignments, statistics and chart data, interfaces, OID lookups, device actions, NPM node
 * lifecycle, VSAN and FC data, UCS objects and a lite interface discovery. No operation holds
 * state between calls except by ids: values such as the Guid returned by CreateCustomPoller or
 * StartLiteDiscoveryOnNode are the handles later calls take. Because the interface extends
 * IDisposable, a client channel typed on it can be released with a using block.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using ValteMex.NPM.Common.Models;
using ValteMex.NPM.Common.Models.Discovery.InterfaceDiscovery;
using ValteMex.Orion.Core.Common;
using ValteMex.Orion.Core.Common.Models;

using ValteMex.Orion.Core.Common.Proxy.I18N;
using ValteMex.Orion.Core.Common.Proxy.Hubble;

namespace ValteMex.NPM.Common
{
	#region Interface
	/// <summary>
	/// Provides type-safe access to the NPM Business Layer Web Service.
	/// </summary>
    [I18N]
    [ServiceContract(Name = "NPMBusinessLayer", Namespace = Strings.NPMServiceNamespace)]
    [HubbleAttribute]
	public interface INPMBusinessLayer : IDisposable
	{
		/// <summary>
		/// The operations from here through UpdateNode are marked Obsolete and declare
		/// CoreFaultContract, while every later operation declares NPMFaultContract instead; a WCF
		/// client therefore receives errors from this first group as
		/// FaultException&lt;CoreFaultContract&gt; and from the rest as
		/// FaultException&lt;NPMFaultContract&gt;, so catch blocks must match the group. Obsolete
		/// only raises compiler warnings at call sites; the operations are still part of the
		/// contract and still reachable over the wire.
		/// </summary>
		[OperationContract(Name = "GetEngineWithPollingSettings")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		JobEngineInfo GetEngineWithPollingSettings(int engineId);

		/// <summary>
		/// Identifies its target by a string net object id rather than an int, the same convention
		/// the action operations further down use.
		/// </summary>
		[OperationContract(Name = "PollNow")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		void PollNow(string netObjectId);

		/// <summary>
		/// Inside namespace ValteMex.NPM.Common the prefix Models resolves to
		/// ValteMex.NPM.Common.Models, so this Node is the NPM model, not the Core Node that
		/// CreateNPMNodeCustomPollers, UpdateNPMNode and the other node lifecycle operations take;
		/// the two types cannot be passed interchangeably.
		/// </summary>
		[OperationContract(Name = "GetNode")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		Models.Node GetNode(int nodeId);

		/// <summary>
		/// Returns the NPM-side Models.Volume, resolved the same way as Models.Node above.
		/// </summary>
		[OperationContract(Name = "GetVolume")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		Models.Volume GetVolume(int volumeID);

		/// <summary>
		/// The credential operations key on a plain string name: the list returned here supplies
		/// the names that GetCredentials and DeleteCredentials accept, while InsertCredentials and
		/// UpdateCredentials take the whole SnmpCredentials object.
		/// </summary>
		[OperationContract(Name = "GetCredentialsSet")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		List<string> GetCredentialsSet();

		[OperationContract(Name = "DeleteCredentials")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		void DeleteCredentials(string credentialName);

		[OperationContract(Name = "GetCredentials")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		Models.SnmpCredentials GetCredentials(string credentialName);

		[OperationContract(Name = "InsertCredentials")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		void InsertCredentials(Models.SnmpCredentials crendentials);

		[OperationContract(Name = "UpdateCredentials")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		void UpdateCredentials(Models.SnmpCredentials credentials);

		/// <summary>
		/// Takes the NPM Models.Node returned by GetNode, so a round trip of GetNode then
		/// UpdateNode stays within one model type.
		/// </summary>
		[OperationContract(Name = "UpdateNode")]
		[Obsolete("This method is obsolete, please use Core implementation.")]
		[FaultContract(typeof(CoreFaultContract))]
		[NetDataContractFormat]
		void UpdateNode(Models.Node node);

		/// <summary>
		/// First of the non-obsolete operations; the parser lookups map between string forms in
		/// both directions, this one taking an id string and GetCustomPollerParserId taking a name
		/// string.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerParserName")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		string GetCustomPollerParserName(string customPollerParserID);

		/// <summary>
		/// Scoped by a node id and an interface id together, unlike most lookups below that take
		/// only one of them.
		/// </summary>
		[OperationContract(Name = "GetCurrentCustomPollersAssigned")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetCurrentCustomPollersAssigned(int NodeId, int InterfaceId);

		/// <summary>
		/// Looks up assignments by the Guid custom poller id, the same Guid type CreateCustomPoller
		/// returns.
		/// </summary>
		[OperationContract(Name = "GetAssignmentsByCustomPollerID")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments GetAssignmentsByCustomPollerID(Guid customPollerID);

		[OperationContract(Name = "GetCustomPollerParserId")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		string GetCustomPollerParserId(string parserName);

		/// <summary>
		/// The three UDP resource lookups share one shape, a view id in and a WebResources
		/// collection out, differing only in the kind of resource returned.
		/// </summary>
		[OperationContract(Name = "GetUDPTabularResources")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		WebResources GetUDPTabularResources(int viewID);

		[OperationContract(Name = "GetUDPChartResources")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		WebResources GetUDPChartResources(int viewID);

		[OperationContract(Name = "GetUDPGaugeResources")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		WebResources GetUDPGaugeResources(int viewID);

		/// <summary>
		/// Keyed by the Guid poller id, like most custom poller operations in this contract.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerEnums")]
        	[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
        	CustomPollerEnums GetCustomPollerEnums(Guid customPollerId);

		[OperationContract(Name = "GetCustomPollerGroups")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<string> GetCustomPollerGroups();

		/// <summary>
		/// Returns the poller id as a string even though operations such as GetCustomPoller take a
		/// Guid, so a caller feeding the result onward must parse it first.
		/// </summary>
		[OperationContract(Name = "GetPollerIDFromProperties")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		string GetPollerIDFromProperties(int resourceID);

		/// <summary>
		/// Takes a custom poller Guid and returns nothing, so the caller cannot tell from the
		/// result how many resources were removed.
		/// </summary>
		[OperationContract(Name = "DeleteResourcesRelatedToPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void DeleteResourcesRelatedToPoller(Guid customPollerID);

		/// <summary>
		/// The interface queries return the Core Interfaces collection from
		/// ValteMex.Orion.Core.Common.Models, not an NPM-specific type; the full namespace prefix
		/// is needed because both Models namespaces are imported.
		/// </summary>
		[OperationContract(Name = "GetAllInterfaces")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Orion.Core.Common.Models.Interfaces GetAllInterfaces();

		/// <summary>
		/// Returns only ids for one node, letting a caller fetch full objects later with
		/// GetInterfacesByIds or GetNpmInterface.
		/// </summary>
		[OperationContract(Name = "GetSortedInterfaceIDs")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<int> GetSortedInterfaceIDs(int nodeID);

		[OperationContract(Name = "GetNodeInterfaces")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Orion.Core.Common.Models.Interfaces GetNodeInterfaces(int nodeID);

		/// <summary>
		/// Narrows GetNodeInterfaces by an int subtype value passed through as given.
		/// </summary>
		[OperationContract(Name = "GetNodeInterfacesBySubType")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Orion.Core.Common.Models.Interfaces GetNodeInterfacesBySubType(int nodeID, int interfaceSubType);

		[OperationContract(Name = "GetAllCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetAllCustomPollers();

		/// <summary>
		/// Sort direction and net object prefix travel as free strings, so the server, not this
		/// contract, decides which values are accepted.
		/// </summary>
		[OperationContract(Name = "GetAllCustomPollersSorted")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetAllCustomPollersSorted(string sortDirection, string netObjectPrefix);

		/// <summary>
		/// Returns a double per custom poller Guid.
		/// </summary>
		[OperationContract(Name = "GetTimeMultiplier")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		double GetTimeMultiplier(Guid customPollerID);

		/// <summary>
		/// This family splits custom pollers by scope: interface (takes an interface id), node and
		/// node-interface (take a node id) and summary (no argument); the Counter and Tabular
		/// families below repeat the pattern.
		/// </summary>
		[OperationContract(Name = "GetInterfaceCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetInterfaceCustomPollers(int interfaceId);

		[OperationContract(Name = "GetNodeCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetNodeCustomPollers(int nodeId);

		[OperationContract(Name = "GetNodeInterfaceCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetNodeInterfaceCustomPollers(int nodeId);

		[OperationContract(Name = "GetSummaryCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetSummaryCustomPollers();

		/// <summary>
		/// Counter variants mirror the four scopes of the family above with identical parameters.
		/// </summary>
		[OperationContract(Name = "GetInterfaceCounterCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetInterfaceCounterCustomPollers(int interfaceId);

		[OperationContract(Name = "GetNodeCounterCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetNodeCounterCustomPollers(int nodeId);

		[OperationContract(Name = "GetNodeInterfaceCounterCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetNodeInterfaceCounterCustomPollers(int nodeId);

		[OperationContract(Name = "GetSummaryCounterCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetSummaryCounterCustomPollers();

		/// <summary>
		/// The Tabular family has only interface, node and summary scopes; there is no
		/// node-interface tabular operation.
		/// </summary>
		[OperationContract(Name = "GetInterfaceTabularCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetInterfaceTabularCustomPollers(int interfaceId);

		[OperationContract(Name = "GetNodeTabularCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetNodeTabularCustomPollers(int nodeId);


		[OperationContract(Name = "GetSummaryTabularCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollers GetSummaryTabularCustomPollers();

		/// <summary>
		/// Returns ids only, as Guids, in the order the server chooses.
		/// </summary>
		[OperationContract(Name = "GetSortedCustomPollerIDs")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<Guid> GetSortedCustomPollerIDs();

		/// <summary>
		/// Changes a single flag on a poller identified by Guid without sending the whole
		/// CustomPoller object that UpdateCustomPoller needs.
		/// </summary>
		[OperationContract(Name = "UpdateCustomPollerEnabledField")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateCustomPollerEnabledField(Guid customPollerID, bool enabled);

		/// <summary>
		/// The wire name is GetCustomPollerAssignments while the C# method is
		/// GetAllCustomPollerAssignments; clients on other stacks must use the wire name, and
		/// renaming either side independently changes a different thing.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerAssignments")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments GetAllCustomPollerAssignments();

		/// <summary>
		/// The wire name is the singular GetCustomPollerHistoryStatistic while the method name is
		/// plural; only the wire name matters to remote callers.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerHistoryStatistic")]
        	[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
        	List<CustomPollerStatistic> GetCustomPollerHistoryStatistics(Guid customPollerID);

		/// <summary>
		/// Unlike the history variant it is scoped by node and interface ids and capped by
		/// numberOfElements.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerStatistic")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<CustomPollerStatistic> GetCustomPollerStatistics(Guid customPollerID, int nodeID, int interfaceID, int numberOfElements);

		/// <summary>
		/// Answers a yes/no question for one poller, node and interface triple.
		/// </summary>
		[OperationContract(Name = "IsAssigned")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Boolean IsAssigned(Guid customPollerID, int nodeID, int interfaceID);

		/// <summary>
		/// Two node-level assignment lookups exist: ForNode and ForNodeOnly share the same
		/// signature and differ only in the operation called.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerAssignmentsForNode")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments GetCustomPollerAssignmentsForNode(int nodeId);

		[OperationContract(Name = "GetCustomPollerAssignmentsForNodeOnly")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments GetCustomPollerAssignmentsForNodeOnly(int nodeId);

		[OperationContract(Name = "GetCustomPollerAssignmentsForInterface")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments GetCustomPollerAssignmentsForInterface(int interfaceId);

		/// <summary>
		/// Returns the Guid of the new poller, which is the id every Guid-keyed operation in this
		/// contract expects.
		/// </summary>
		[OperationContract(Name = "CreateCustomPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Guid CreateCustomPoller(CustomPoller poller);

		[OperationContract(Name = "UpdateCustomPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateCustomPoller(CustomPoller customPoller);

		/// <summary>
		/// DeleteCustomPoller and DeleteCustomPollerAssignment both take a custom poller Guid, not
		/// an assignment id, so passing an id from an assignment object here targets a different
		/// record kind.
		/// </summary>
		[OperationContract(Name = "DeleteCustomPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void DeleteCustomPoller(Guid customPollerId);

		[OperationContract(Name = "DeleteCustomPollerAssignment")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void DeleteCustomPollerAssignment(Guid customPollerId);

		/// <summary>
		/// Both assign operations take a list of targets and a list of poller Guids and return the
		/// assignments that result.
		/// </summary>
		[OperationContract(Name = "AssignCustomPollersToNodes")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments AssignCustomPollersToNodes(List<int> nodeIds, List<Guid> customPollerIds);

		[OperationContract(Name = "AssignCustomPollersToInterfaces")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPollerAssignments AssignCustomPollersToInterfaces(List<int> interfaceIds, List<Guid> customPollerIds);

		/// <summary>
		/// Takes assignment ids, not poller ids; pass the ids from assignment objects returned by
		/// the assign or lookup operations.
		/// </summary>
		[OperationContract(Name = "UnassignCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UnassignCustomPollers(List<Guid> customPollerAssignmentIds);

		[OperationContract(Name = "GetCustomPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		CustomPoller GetCustomPoller(Guid customPollerID);

		/// <summary>
		/// Returns a DataTable limited by maxRecords and ordered by the sortOrder string, for one
		/// CustomPoller object passed whole.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerTopXXResourceData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetCustomPollerTopXXResourceData(int maxRecords, CustomPoller customPoller, string sortOrder, List<int> limitationIDs);

		[OperationContract(Name = "GetCustomPollerSummaryStatusResourceData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetCustomPollerSummaryStatusResourceData(CustomPoller customPoller, List<int> limitationIDs);

		/// <summary>
		/// The nine chart operations from here share one parameter list: poller Guid, date range,
		/// int interval, limitation string and row id; the interface and node variants add one id
		/// each and the summary variants have none, across plain, comparison and min/max/avg kinds.
		/// </summary>
		[OperationContract(Name = "GetCustomPollerInterfaceChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerInterfaceChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int interfaceId, string rowID);

		[OperationContract(Name = "GetCustomPollerNodeChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerNodeChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int nodeId, string rowID);

		[OperationContract(Name = "GetCustomPollerSummaryChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerSummaryChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, string rowID);

		[OperationContract(Name = "GetCustomPollerInterfaceComparisonChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerInterfaceComparisonChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int interfaceId, string rowID);

		[OperationContract(Name = "GetCustomPollerNodeComparisonChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerNodeComparisonChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int nodeId, string rowID);

		[OperationContract(Name = "GetCustomPollerSummaryComparisonChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerSummaryComparisonChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, string rowID);

		[OperationContract(Name = "GetCustomPollerInterfaceMinMaxAvgChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerInterfaceMinMaxAvgChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int interfaceId, string rowID);

		[OperationContract(Name = "GetCustomPollerNodeMinMaxAvgChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerNodeMinMaxAvgChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, int nodeId, string rowID);

		[OperationContract(Name = "GetCustomPollerSummaryMinMaxAvgChartData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataSet GetCustomPollerSummaryMinMaxAvgChartData(Guid customPoller, DateTime dateBegin, DateTime dateEnd, int interval, string limitation, string rowID);

		/// <summary>
		/// Status resource data comes back as a DataTable, scoped by node id here and by interface
		/// id in the next operation.
		/// </summary>
		[OperationContract(Name = "GetNodeCustomPollerStatusResourceData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetNodeCustomPollerStatusResourceData(int nodeID, List<int> limitationIDs);

		[OperationContract(Name = "GetInterfaceCustomPollerStatusResourceData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetInterfaceCustomPollerStatusResourceData(int interfaceID, List<int> limitationIDs);

		/// <summary>
		/// Row lookups take the poller Guid plus an interface id, a node id, or nothing for summary
		/// scope.
		/// </summary>
		[OperationContract(Name = "GetInterfaceCustomPollerRowsData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<string> GetInterfaceCustomPollerRowsData(Guid guid, int interfaceId);

		[OperationContract(Name = "GetNodeCustomPollerRowsData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<string> GetNodeCustomPollerRowsData(Guid guid, int nodeId);

		[OperationContract(Name = "GetSummaryCustomPollerRowsData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<string> GetSummaryCustomPollerRowsData(Guid guid);

		/// <summary>
		/// Combines an assignment and a row id into one string on the server side.
		/// </summary>
		[OperationContract(Name = "GetLabelAndRowIDString")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		string GetLabelAndRowIDString(CustomPollerAssignment pollerAssignment, string rowId);

		/// <summary>
		/// Returns the rows for one assignment object passed whole.
		/// </summary>
		[OperationContract(Name = "GetRowsByCustomPollerAssignment")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<string> GetRowsByCustomPollerAssignment(CustomPollerAssignment customPollerAssignment);

		/// <summary>
		/// Takes a whole CustomPollers collection plus a separate label poller Guid and a node id,
		/// and returns one DataTable.
		/// </summary>
		[OperationContract(Name = "GetTabularCustomPollerData")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetTabularCustomPollerData(CustomPollers customPollers, Guid labelPollerID, int nodeId, List<int> limitationIDs);

		/// <summary>
		/// Deletes by int interface id; nothing is returned to confirm the deletion.
		/// </summary>
		[OperationContract(Name = "DeleteInterface")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void DeleteInterface(int _interfaceId);

		/// <summary>
		/// Sends the whole Core Interface object.
		/// </summary>
		[OperationContract(Name = "UpdateInterface")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateInterface(Orion.Core.Common.Models.Interface _interface);

		/// <summary>
		/// Takes the node's unmanage window as two DateTime values alongside the interface; the
		/// plural UpdateInterfacesWithCheck takes only the collection, with no window.
		/// </summary>
		[OperationContract(Name = "UpdateInterfaceWithCheck")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateInterfaceWithCheck(Orion.Core.Common.Models.Interface _interface, DateTime nodeUnManageFrom, DateTime nodeUnManageUntil);

		[OperationContract(Name = "UpdateInterfacesWithCheck")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateInterfacesWithCheck(Orion.Core.Common.Models.Interfaces interfaces);

		/// <summary>
		/// Obsolete and returns the NPM Models.Interface; GetNpmInterface below takes the same id
		/// and returns the Core Interface type instead.
		/// </summary>
		[OperationContract(Name = "GetInterface")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		[Obsolete("This method is obsolete, please use ValteMex.Orion.Core.Common.Models GetNpmInterface(int id).")]
		Models.Interface GetInterface(int interfaceID);

		[OperationContract(Name = "GetNpmInterface")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Orion.Core.Common.Models.Interface GetNpmInterface(int interfaceID);

		/// <summary>
		/// The wire name is GetInterfacePropertyTableByIds while the method is GetInterfacesByIds;
		/// both names identify the same operation.
		/// </summary>
		[OperationContract(Name = "GetInterfacePropertyTableByIds")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Orion.Core.Common.Models.Interfaces GetInterfacesByIds(int[] ids);

		/// <summary>
		/// Returns the int id assigned to the new interface.
		/// </summary>
		[OperationContract(Name = "CreateNewInterface")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		int CreateNewInterface(Orion.Core.Common.Models.Interface _interface);

		/// <summary>
		/// OID lookups take OID values as strings and return the Oid and Oids models.
		/// </summary>
		[OperationContract(Name = "GetOid")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Oid GetOid(string oidValue);

		[OperationContract(Name = "GetChildOids")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Oids GetChildOids(string parentOid);

		/// <summary>
		/// The description search takes a second criteria string for MIBs; the name search next
		/// takes only one.
		/// </summary>
		[OperationContract(Name = "GetSearchingOidsByDescription")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Oids GetSearchingOidsByDescription(string searchCriteria, string searchMIBsCriteria);

		[OperationContract(Name = "GetSearchingOidsByName")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Oids GetSearchingOidsByName(string searchCriteria);

		/// <summary>
		/// Icons travel as MemoryStream; GetIcons returns many at once keyed by string.
		/// </summary>
		[OperationContract(Name = "GetIcon")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.IO.MemoryStream GetIcon(string oid);

		[OperationContract(Name = "GetIcons")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Dictionary<string, System.IO.MemoryStream> GetIcons();

		/// <summary>
		/// Obsolete in favor of GetPollersForInterfaceEx, which returns PollerAssignment items
		/// rather than the Pollers type.
		/// </summary>
		[OperationContract(Name = "GetPollersForInterface")]
		[Obsolete("This method is obsolete since NPM 10.3." +
				  "  Use method GetPollersForInterfaceEx from NPM BL instead")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Pollers GetPollersForInterface(int interfaceId);

		[OperationContract(Name = "GetPollersForInterfaceEx")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IEnumerable<PollerAssignment> GetPollersForInterfaceEx(int interfaceId);

		/// <summary>
		/// The bool result and the response dictionary come back together; in WCF the out parameter
		/// travels in the reply message, so the caller reads response only after the call returns.
		/// </summary>
		[OperationContract(Name = "SNMPQuery")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		bool SNMPQuery(string netObject, string oid, string snmpGetType, out Dictionary<string, string> response);

		/// <summary>
		/// Returns a two-level dictionary of strings for one table OID on one net object.
		/// </summary>
		[OperationContract(Name = "GetColumns")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Dictionary<string, Dictionary<string, string>> GetColumns(string tableOID, string netObject);

		#region CustomPollerTesterMethods

		/// <summary>
		/// The two removal operations take a list of target ids and a single poller Guid, the
		/// reverse of the assign operations that take lists of both.
		/// </summary>
		[OperationContract(Name = "RemoveCustomPollerAssignmentsFromNodes")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void RemoveCustomPollerAssignmentsFromNodes(List<int> nodeIdList, Guid customPollerId);

		[OperationContract(Name = "RemoveCustomPollerAssignmentsFromInterfaces")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void RemoveCustomPollerAssignmentsFromInterfaces(List<int> interfaceIdList, Guid customPollerId);

		#endregion CustomPollerTesterMethods

		/// <summary>
		/// Applies one poll interval to a whole engine, identified by engine id, in a single call.
		/// </summary>
		[OperationContract(Name = "BulkUpdateInterfacePollingInterval")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void BulkUpdateInterfacePollingInterval(int pollInterval, int engineId);

		/// <summary>
		/// Returns only the requested property names, with values typed as object.
		/// </summary>
		[OperationContract(Name = "GetInterfaceCustomProperties")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Dictionary<string, object> GetInterfaceCustomProperties(int interfaceId, ICollection<string> properties);

		// Actions
		[OperationContract(Name = "NPMPollerForcePollNode")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void NPMPollerForcePollNode(string netObjectId);

		/// <summary>
		/// Unlike NPMPollerForcePollNode, which returns nothing, this action returns a string to
		/// the caller.
		/// </summary>
		[OperationContract(Name = "PollInterfaceNow")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		string PollInterfaceNow(string netObjectId);

		/// <summary>
		/// Administrative shutdown and enable are a pair of actions addressed by string net object
		/// id.
		/// </summary>
		[OperationContract(Name = "AdministrativelyShutDown")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void AdministrativelyShutDown(string netObjectId);

		[OperationContract(Name = "AdministrativelyEnable")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void AdministrativelyEnable(string netObjectId);

		/// <summary>
		/// Passes the power level as an int without range limits in the contract itself.
		/// </summary>
		[OperationContract(Name = "EnergyWiseSetInterfacePowerLevel")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void EnergyWiseSetInterfacePowerLevel(string netObjectId, int level);

		/// <summary>
		/// The wire name begins with lowercase isMIBDatabaseAvailable while the method is
		/// IsMIBDatabaseAvailable; remote callers must match the wire name exactly.
		/// </summary>
		[OperationContract(Name = "isMIBDatabaseAvailable")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		bool IsMIBDatabaseAvailable();

		/// <summary>
		/// The node lifecycle operations from here take the Core Node, fully qualified to keep it
		/// apart from the NPM Models.Node used by GetNode.
		/// </summary>
		[OperationContract(Name = "CreateNPMNodeCustomPollers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void CreateNPMNodeCustomPollers(ValteMex.Orion.Core.Common.Models.Node node);

		[OperationContract(Name = "RescheduleNPMNodeJob")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void RescheduleNPMNodeJob(ValteMex.Orion.Core.Common.Models.Node node);

		[OperationContract(Name = "UpdateNPMNode")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateNPMNode(ValteMex.Orion.Core.Common.Models.Node node);

		[OperationContract(Name = "DeleteNPMNode")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void DeleteNPMNode(ValteMex.Orion.Core.Common.Models.Node node);

		/// <summary>
		/// Deletes by an array of ids, whereas DeleteNPMNode takes a whole Node object.
		/// </summary>
		[OperationContract(Name = "DeleteNPMNodes")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void DeleteNPMNodes(int[] nodeIds);

		/// <summary>
		/// Both polling checks take a node id and return a bool.
		/// </summary>
		[OperationContract(Name = "IsWLPollingEnabled")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		bool IsWLPollingEnabled(int nodeID);

		[OperationContract(Name = "IsEWPollingEnabled")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		bool IsEWPollingEnabled(int nodeID);

		/// <summary>
		/// Obsolete and directs callers to the Core business layer; the two literals are joined at
		/// compile time into one message.
		/// </summary>
		[OperationContract(Name = "GetLicenseCount")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		[Obsolete("This method is obsolete and will go away post 9.6." +
			"  Use method from Core BL instead")]
		int GetLicenseCount();

		/// <summary>
		/// Not marked obsolete, unlike GetLicenseCount.
		/// </summary>
		[OperationContract(Name = "GetLicensedInterfaceCount")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		int GetLicensedInterfaceCount();

		/// <summary>
		/// Identifies a poller by node id plus an NPMTechnology value.
		/// </summary>
		[OperationContract(Name = "GetNPMPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		NPMPoller GetNPMPoller(int nodeId, NPMTechnology technology);

		/// <summary>
		/// The wire name is InesrtUpdateNPMPoller while the method is InsertUpdateNPMPoller; remote
		/// callers must send the wire spelling, and changing it breaks them.
		/// </summary>
		[OperationContract(Name = "InesrtUpdateNPMPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void InsertUpdateNPMPoller(NPMPoller poller);

		/// <summary>
		/// The params keyword only shapes C# call syntax; on the wire pollerTypes is an ordinary
		/// string array, and a call with no trailing arguments sends an empty array.
		/// </summary>
		[OperationContract(Name = "InsertPoller")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void InsertPoller(string netObjectType, int netObjectID, params string[] pollerTypes);

		/********* VSAN related methods ********/

		[OperationContract(Name = "GetAllVSANs")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<VSAN> GetAllVSANs();

		/// <summary>
		/// VSAN lookups take either a node id for a list or a VSAN id for a single item.
		/// </summary>
		[OperationContract(Name = "GetVSANs")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<VSAN> GetVSANs(int nodeID);

		[OperationContract(Name = "GetVSAN")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		VSAN GetVSAN(int vsanID);

		[OperationContract(Name = "GetVSANMembers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetVSANMembers(int vsanID, List<int> limitationIDs);

		/// <summary>
		/// Events are bounded by a date range and maxRecords; the summary table below takes the
		/// same range without a record cap.
		/// </summary>
		[OperationContract(Name = "GetVSANEvents")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetVSANEvents(int netObjectID, int maxRecords, DateTime fromDate, DateTime toDate, List<int> limitationIDs);

		[OperationContract(Name = "GetVSANEventsSummaryTable")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetVSANEventsSummaryTable(int netObjectID, DateTime fromDate, DateTime toDate, List<int> limitationIDs);

		/// <summary>
		/// The FC lookups are all scoped by node id.
		/// </summary>
		[OperationContract(Name = "GetFCUnits")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<FCUnit> GetFCUnits(int nodeID);

		[OperationContract(Name = "GetFCPorts")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<FCPort> GetFCPorts(int nodeID);

		/// <summary>
		/// Picks one FC port by node id and index rather than by a global id.
		/// </summary>
		[OperationContract(Name = "GetFCPort")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		FCPort GetFCPort(int nodeID, int index);

		[OperationContract(Name = "GetFCRevisions")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<FCRevision> GetFCRevisions(int nodeID);

		[OperationContract(Name = "GetFCSensors")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		List<FCSensor> GetFCSensors(int nodeID);

		/// <summary>
		/// The bool decides whether acknowledged alerts are included in the table.
		/// </summary>
		[OperationContract(Name = "GetActiveVSANAlertsTable")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetActiveVSANAlertsTable(int VSANID, bool showAcknowledgedAlerts);

		//UCS methods
		[OperationContract(Name = "GetUCSManager")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		UCSManager GetUCSManager(int nodeID);

		/// <summary>
		/// Overloads GetUCSManager and so needs its own wire name, GetUCSManagerAdvanced; WCF
		/// refuses a contract in which two operations share a name, so every overload here has a
		/// distinct Name.
		/// </summary>
		[OperationContract(Name = "GetUCSManagerAdvanced")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		UCSManager GetUCSManager(int nodeID, bool getSensitiveData);

		/// <summary>
		/// Returns a Boolean result to the caller.
		/// </summary>
		[OperationContract(Name = "CreateUCSManager")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Boolean CreateUCSManager(UCSManager newManager);

		/// <summary>
		/// UCS object lookups take Int64 ids, while lookups by host node use int.
		/// </summary>
		[OperationContract(Name = "GetUCSBlades")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSBlade> GetUCSBlades(Int64 parentID);

		[OperationContract(Name = "GetUCSChassisOfParent")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSChassis> GetUCSChassisOfParent(Int64 parentID);

		[OperationContract(Name = "GetUCSChassisNetObjectInfo")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		System.Data.DataTable GetUCSChassisNetObjectInfo(Int64 chassisID);

		[OperationContract(Name = "GetUCSChassis")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		UCSChassis GetUCSChassis(Int64 objectID);

		[OperationContract(Name = "GetAllUCSChassis")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSChassis> GetAllUCSChassis();

		/// <summary>
		/// GetUCSEvents is overloaded: this int form maps to wire name GetUCSEvents and the form
		/// with a string relatedDn maps to GetUCSEventsDn.
		/// </summary>
		[OperationContract(Name = "GetUCSEvents")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSEvent> GetUCSEvents(int hostNodeID);

		/// <summary>
		/// Takes a count of how many recent events to return for the host node.
		/// </summary>
		[OperationContract(Name = "GetLastXXUCSEvents")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSEvent> GetLastXXUCSEvents(int hostNodeID, int lastXXEvents);

		[OperationContract(Name = "GetUCSEventsDn")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSEvent> GetUCSEvents(int hostNodeID, string relatedDn);

		[OperationContract(Name = "GetUCSFabric")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		UCSFabric GetUCSFabric(int nodeID);

		/// <summary>
		/// C# picks the overload by argument type: GetUCSFabric(5) binds to the int nodeID form and
		/// sends GetUCSFabric, while GetUCSFabric(5L) binds to this Int64 objectID form and sends
		/// GetUCSFabricByObjectID, so a caller holding an object id in an int variable reaches the
		/// wrong operation.
		/// </summary>
		[OperationContract(Name = "GetUCSFabricByObjectID")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		UCSFabric GetUCSFabric(Int64 objectID);

		[OperationContract(Name = "GetUCSFabrics")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSFabric> GetUCSFabrics(int hostNodeID);

		/// <summary>
		/// Fans and PSUs are both addressed by an Int64 parent id together with a UcsParentType
		/// that says what kind of parent it is.
		/// </summary>
		[OperationContract(Name = "GetUCSFans")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSFan> GetUCSFans(Int64 parentID, UcsParentType parentType);

		[OperationContract(Name = "GetUCSPsus")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		IList<UCSPsu> GetUCSPsus(Int64 parentID, UcsParentType parentType);

		/// <summary>
		/// Takes no arguments and returns nothing.
		/// </summary>
		[OperationContract(Name = "UpdateUcsJobWatcher")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateUcsJobWatcher();

		/// <summary>
		/// Derives an int timeout from the nodeCount it is given.
		/// </summary>
		[OperationContract(Name = "GetUcsApiTimeout")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		int GetUcsApiTimeout(int nodeCount);

		/// <summary>
		/// Obsolete in favor of TestUcsConnectionEx, which takes the same arguments plus an ssl
		/// flag.
		/// </summary>
		[Obsolete("Use TestUcsConnectionEx")]
		[OperationContract(Name = "TestUcsConnection")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		bool TestUcsConnection(string nodeIpAddress, int portNumber, string userName,
							   string password);

		[OperationContract(Name = "TestUcsConnectionEx")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		bool TestUcsConnectionEx(string nodeIpAddress, int portNumber, string userName,
								 string password, bool ssl);

		[OperationContract(Name = "UpdateScheduledJobWatchers")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		void UpdateScheduledJobWatchers();

		/// <summary>
		/// Lite discovery runs in three steps: this call returns a Guid, GetLiteDiscoveryResults
		/// takes that Guid to fetch found interfaces, and ImportLiteDiscovery takes the node id,
		/// the Guid and the chosen subset of those results.
		/// </summary>
		[OperationContract(Name = "StartLiteDiscoveryOnNode")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		Guid StartLiteDiscoveryOnNode(int nodeId, bool doFullDiscovery);

		[OperationContract(Name = "GetLiteDiscoveryResults")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		DiscoveredLiteInterface[] GetLiteDiscoveryResults(Guid guid);

		/// <summary>
		/// Returns an array of DiscoveredLiteInterface items; AddPollers is passed along with the
		/// interfaces chosen for import.
		/// </summary>
		[OperationContract(Name = "ImportLiteDiscovery")]
		[FaultContract(typeof(NPMFaultContract))]
		[NetDataContractFormat]
		DiscoveredLiteInterface[] ImportLiteDiscovery(int nodeId, Guid guid, DiscoveredLiteInterface[] ifacesToImport, AddPollers pollers);
	}
	#endregion
}
