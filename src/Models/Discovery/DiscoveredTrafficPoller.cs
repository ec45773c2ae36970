/*
 * Describes a traffic-statistics poller offered for one discovered interface, identified by node
 * ID, interface index and interface subtype copied from that interface. It is never a root object,
 * is listed as a resource, and reports a fixed poller identifier, selection tag and icon.
 */
using System;
using System.Runtime.Serialization;
using ValteMex.NPM.Common;
using ValteMex.Orion.Core.Models.DiscoveredObjects;
using ValteMex.Orion.Core.Models.Interfaces;
using Resource = ValteMex.NPM.Strings.Resources;
using ValteMex.NPM.Common.Models;
using ValteMex.NPM.Common.Models.Discovery;

namespace ValteMex.NPM.Common.Models.Discovery
{
	[Serializable]
	[DataContract(Name = "DTP", Namespace = Constants.NameSpace)]
	public class DiscoveredTrafficPoller : DiscoveredObjectBase, IDiscoveredObjectWithIcon, IDiscoveredPollerIdentifier, IDisoveredObjectSelectionTag
	{
        public const string PollerIdentifier = "I.StatisticsTraffic";

		#region Serialized Attributes
		/// <summary>
		/// Renaming these short member names changes the serialized contract.
		/// </summary>
		[DataMember(Name = "NID")]
		public int NodeID { get; set; }
		
		[DataMember(Name = "II")]
		public int InterfaceIndex { get; set; }
		
		[DataMember(Name = "IST")]
		public int InterfaceSubType { get; set; }
		#endregion

		#region Constructors
		/// <summary>
		/// All three keys start at 0 until the properties are assigned.
		/// </summary>
		public DiscoveredTrafficPoller() : base()
		{
			NodeID = 0;
			InterfaceIndex = 0;
			InterfaceSubType = 0;
		}
		
		/// <summary>
		/// Copies the three keys that IsChildOf later compares, so the poller counts as a child of
		/// this interface as long as neither side's keys change.
		/// </summary>
		public DiscoveredTrafficPoller(DiscoveredInterface i)
		{
			// Node Identification Values
			NodeID = i.DiscoveredNodeID;
			InterfaceIndex = i.InterfaceIndex;
			InterfaceSubType = i.InterfaceSubType;
		}
		#endregion

        #region DiscoveredObjectBase implementation
        public override string DisplayName
        {
            get { return Resource.NPMLIBCODE_TM0_18; }
        }

        /// <summary>
        /// Only a DiscoveredInterface can be the parent, and all three keys must match. Any other
        /// parent type, or null, yields false.
        /// </summary>
        public override bool IsChildOf(IDiscoveredObject parent)
        {
            var parentInterface = parent as DiscoveredInterface;
            return parentInterface != null &&
                   (parentInterface.DiscoveredNodeID == NodeID &&
                    parentInterface.InterfaceIndex == InterfaceIndex &&
                    parentInterface.InterfaceSubType == InterfaceSubType);
        }

        public override bool IsListedAsResource
        {
            get { return true; }
        }

        public override bool IsRootObject
        {
            get { return false; }
        }
        #endregion

		#region IDiscoveredObjectWithIcon Members

		public string Icon
		{
			get
			{
                return string.Format("/Orion/Nodes/images/statusicons/Interfaces/InterfaceTrafficCharts.png");
			}
		}

		#endregion

        #region IDiscoveredPollerIdentifier Members

        public string Identifier
        {
            get { return PollerIdentifier; }
        }

        #endregion

        #region IDisoveredObjectSelectionTag Members

        /// <summary>
        /// Puts this object in the "statistic" selection group.
        /// </summary>
        public string SelectionTag
        {
            get { return "statistic"; }
        }

        #endregion
	}
}
