/*
 * Represents the interface errors statistics poller as a discovered object that sits beneath one
 * discovered interface. It keeps that interface's node ID, interface index and subtype, which the
 * second constructor copies, and IsChildOf accepts a parent only when all three agree. The other
 * members return constants: a display name from the Resources strings, a fixed icon path, the
 * poller identifier and the selection tag "statistic".
 */
using System;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Models.Interfaces;
using ValteMex.Orion.Core.Models.DiscoveredObjects;
using ValteMex.NPM.Common.Enums;
using ValteMex.NPM.Strings;

namespace ValteMex.NPM.Common.Models.Discovery
{
    /// <summary>
    /// Class describing data about discovered interface errors poller
    /// </summary>
    [DataContract(Name = "DEP", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    [Serializable()]
    public class DiscoveredErrorsPoller : 
        DiscoveredObjectBase,
        IDiscoveredObjectWithIcon, IDiscoveredPollerIdentifier,
        IDisoveredObjectSelectionTag
    {
        /// <summary>
        /// Shared by every instance and handed out through Identifier.
        /// </summary>
        public const string PollerIdentifier = "I.StatisticsErrors";

        [DataMember(Name = "NID")]
        public int NodeID { get; set; }
        [DataMember(Name = "II")]
        public int InterfaceIndex { get; set; }
        [DataMember(Name = "NST")]
        public int InterfaceSubType { get; set; }

        /// <summary>
        /// Starts with all three matching keys at 0.
        /// </summary>
        public DiscoveredErrorsPoller()
        {
            NodeID = 0;
            InterfaceIndex = 0;
            InterfaceSubType = 0;
        }

        /// <summary>
        /// Copies the three keys from the interface, so a poller built from interface x answers
        /// IsChildOf(x) with true; for example node 5, index 3, subtype 0 matches only an interface
        /// carrying those same three values.
        /// </summary>
        public DiscoveredErrorsPoller(DiscoveredInterface i)
        {
            NodeID = i.DiscoveredNodeID;
            InterfaceIndex = i.InterfaceIndex;
            InterfaceSubType = i.InterfaceSubType;
        }

        public override string DisplayName
        {
            get
            {
                return Resources.NPMLIBCODE_TM0_16;
            }
        }

        /// <summary>
        /// A parent that is not a DiscoveredInterface, or is null, gives false through the 'as'
        /// cast; the subtype comparison separates interfaces that share a node and an index.
        /// </summary>
        public override bool IsChildOf(IDiscoveredObject parent)
        {
            DiscoveredInterface iface = parent as DiscoveredInterface;
            return iface != null && 
                iface.DiscoveredNodeID == NodeID && 
                iface.InterfaceIndex == InterfaceIndex && 
                iface.InterfaceSubType == InterfaceSubType;
        }

        public override bool IsListedAsResource
        {
            get { return true; }
        }

        public override bool IsRootObject
        {
            get { return false; }
        }

        #region IDiscoveredObjectWithIcon Members

        public string Icon
        {
            get 
            {
                // The format string has no placeholders, so the fixed path comes back unchanged.
                return String.Format("/Orion/Nodes/images/statusicons/Interfaces/InterfaceErrorCharts.png");
            }
        }

        #endregion

        #region IDiscoveredPollerIdentifier Members

        public string Identifier
        {
            get { return PollerIdentifier;}
        }

        #endregion

        #region IDisoveredObjectSelectionTag Members

        public string SelectionTag
        {
            get { return "statistic"; }
        }

        #endregion
    }
}
