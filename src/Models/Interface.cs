/*
 * Wraps a core Interface object and forwards every property to it, so this type holds no interface
 * data of its own and only adapts the core model to the older namespace. Construction always
 * leaves a non-null core object in place, and the two implicit conversions let code pass either
 * form where the other is expected. Converting back to the core type returns the same wrapped
 * object, so writes made through the wrapper are seen by any holder of that core object and the
 * reverse. Serialization goes through the single private field rather than the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	/// <summary>
	/// Being both serializable and a data contract, it is saved through its fields; the public
	/// properties carry no DataMember and are not written.
	/// </summary>
	[Serializable]
	[DataContract(Name = "Interface", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	[Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.Interface instead", false)]
	public class Interface : IGetIdentifier<int>
	{
		/// <summary>
		/// Serialized under the name CoreInterface as one nested object; on data-contract
		/// deserialization no constructor runs, so its value comes only from the payload.
		/// </summary>
		[DataMember(Name = "CoreInterface", Order = 1)]
		private ValteMex.Orion.Core.Common.Models.Interface _interface;

		/// <summary>
		/// Starts with a fresh core object so every property accessor has a target before anything
		/// is set.
		/// </summary>
		public Interface()
		{
			this._interface = new ValteMex.Orion.Core.Common.Models.Interface();
		}

		/// <summary>
		/// Chains to the parameterless constructor first; a null argument therefore keeps the fresh
		/// core object instead of leaving the field null.
		/// </summary>
		public Interface(ValteMex.Orion.Core.Common.Models.Interface coreInterface) : this()
		{
			if (coreInterface != null)
			{
				this._interface = coreInterface;
			}
		}

		/// <summary>
		/// Lets a core Interface be used where this type is expected; each conversion builds a new
		/// wrapper, and null converts to a wrapper around an empty core object rather than to null.
		/// </summary>
		public static implicit operator Interface(ValteMex.Orion.Core.Common.Models.Interface coreInerface)
		{
			return new Interface(coreInerface);
		}

		/// <summary>
		/// Returns the same wrapped object that this instance holds and reads the field directly,
		/// so the argument must not be null.
		/// </summary>
		public static implicit operator ValteMex.Orion.Core.Common.Models.Interface(Interface npmInterface)
		{
			return npmInterface._interface;
		}

		/// <summary>
		/// Read-only here: the wrapper offers no setter, so the dictionary is reached only through
		/// the core object's getter.
		/// </summary>
		public IDictionary<string, object> CustomProperties
		{
			get { return _interface.CustomProperties; }
		}

		/// <summary>
		/// Like each property down to UnPluggable, reads and writes the core object's member of the
		/// same name with no checks or conversion of its own.
		/// </summary>
		public CustomPollers CustomPollers
		{
			get { return _interface.CustomPollers; }
			set { _interface.CustomPollers = value; }
		}

		/// <summary>
		/// InterfaceID is also what ID returns, so setting it changes the identifier this object
		/// reports.
		/// </summary>
		public int InterfaceID
		{
			get { return _interface.InterfaceID; }
			set { _interface.InterfaceID = value; }
		}

		/// <summary>
		/// NodeID is the field Interfaces.FindByNodeID compares against when gathering a node's
		/// interfaces.
		/// </summary>
		public int NodeID
		{
			get { return _interface.NodeID; }
			set { _interface.NodeID = value; }
		}

		/// <summary>
		/// Most properties from here on carry a NetworkObjectDisplay caption as attribute data;
		/// InterfaceIcon and ID do not, and the accessors never read these captions.
		/// </summary>
		[NetworkObjectDisplay(Caption = "ObjectSubType")]
		public string ObjectSubType
		{
			get { return _interface.ObjectSubType; }
			set { _interface.ObjectSubType = value; }
		}

		[NetworkObjectDisplay(Caption = "InterfaceName")]
		public string InterfaceName
		{
			get { return _interface.InterfaceName; }
			set { _interface.InterfaceName = value; }
		}

		[NetworkObjectDisplay(Caption = "Interface Index")]
		public int InterfaceIndex
		{
			get { return _interface.InterfaceIndex; }
			set { _interface.InterfaceIndex = value; }
		}

		[NetworkObjectDisplay(Caption = "Interface Type")]
		public int InterfaceType
		{
			get { return _interface.InterfaceType; }
			set { _interface.InterfaceType = value; }
		}

		[NetworkObjectDisplay(Caption = "Interface Type Name")]
		public string InterfaceTypeName
		{
			get { return _interface.InterfaceTypeName; }
			set { _interface.InterfaceTypeName = value; }
		}

		[NetworkObjectDisplay(Caption = "Interface Type Description")]
		public string InterfaceTypeDescription
		{
			get { return _interface.InterfaceTypeDescription; }
			set { _interface.InterfaceTypeDescription = value; }
		}

		/// <summary>
		/// Speed is a double, unlike the per-second rates further down, which are floats.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Interface Speed")]
		public double InterfaceSpeed
		{
			get { return _interface.InterfaceSpeed; }
			set { _interface.InterfaceSpeed = value; }
		}

		[NetworkObjectDisplay(Caption = "Interface MTU")]
		public int InterfaceMTU
		{
			get { return _interface.InterfaceMTU; }
			set { _interface.InterfaceMTU = value; }
		}

		/// <summary>
		/// DateTime values pass through as is; no time-zone conversion happens in the wrapper.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Interface Last Change")]
		public DateTime InterfaceLastChange
		{
			get { return _interface.InterfaceLastChange; }
			set { _interface.InterfaceLastChange = value; }
		}

		[NetworkObjectDisplay(Caption = "Physical Address")]
		public string PhysicalAddress
		{
			get { return _interface.PhysicalAddress; }
			set { _interface.PhysicalAddress = value; }
		}

		/// <summary>
		/// UnManaged and the UnManageFrom/UnManageUntil window are separate members; the wrapper
		/// does not keep them consistent with one another.
		/// </summary>
		[NetworkObjectDisplay(Caption = "UnManaged")]
		public bool UnManaged
		{
			get { return _interface.UnManaged; }
			set { _interface.UnManaged = value; }
		}

		[NetworkObjectDisplay(Caption = "UnManage From")]
		public DateTime UnManageFrom
		{
			get { return _interface.UnManageFrom; }
			set { _interface.UnManageFrom = value; }
		}

		[NetworkObjectDisplay(Caption = "UnManage Until")]
		public DateTime UnManageUntil
		{
			get { return _interface.UnManageUntil; }
			set { _interface.UnManageUntil = value; }
		}

		/// <summary>
		/// Admin and operational status are short values, and their LED counterparts further down
		/// are separate strings that are not derived from them here.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Admin Status")]
		public short AdminStatus
		{
			get { return _interface.AdminStatus; }
			set { _interface.AdminStatus = value; }
		}

		[NetworkObjectDisplay(Caption = "Oper Status")]
		public short OperStatus
		{
			get { return _interface.OperStatus; }
			set { _interface.OperStatus = value; }
		}

		[NetworkObjectDisplay(Caption = "In Bandwidth")]
		public double InBandwidth
		{
			get { return _interface.InBandwidth; }
			set { _interface.InBandwidth = value; }
		}

		[NetworkObjectDisplay(Caption = "Out Bandwidth")]
		public double OutBandwidth
		{
			get { return _interface.OutBandwidth; }
			set { _interface.OutBandwidth = value; }
		}

		[NetworkObjectDisplay(Caption = "Caption")]
		public string Caption
		{
			get { return _interface.Caption; }
			set { _interface.Caption = value; }
		}

		[NetworkObjectDisplay(Caption = "Poll Interval")]
		public int PollInterval
		{
			get { return _interface.PollInterval; }
			set { _interface.PollInterval = value; }
		}

		[NetworkObjectDisplay(Caption = "Rediscovery Interval")]
		public int RediscoveryInterval
		{
			get { return _interface.RediscoveryInterval; }
			set { _interface.RediscoveryInterval = value; }
		}

		[NetworkObjectDisplay(Caption = "Full Name")]
		public string FullName
		{
			get { return _interface.FullName; }
			set { _interface.FullName = value; }
		}

		[NetworkObjectDisplay(Caption = "Status")]
		public string Status
		{
			get { return _interface.Status; }
			set { _interface.Status = value; }
		}

		[NetworkObjectDisplay(Caption = "Status LED")]
		public string StatusLED
		{
			get { return _interface.StatusLED; }
			set { _interface.StatusLED = value; }
		}

		[NetworkObjectDisplay(Caption = "Admin Status LED")]
		public string AdminStatusLED
		{
			get { return _interface.AdminStatusLED; }
			set { _interface.AdminStatusLED = value; }
		}

		[NetworkObjectDisplay(Caption = "Oper Status LED")]
		public string OperStatusLED
		{
			get { return _interface.OperStatusLED; }
			set { _interface.OperStatusLED = value; }
		}

		public string InterfaceIcon
		{
			get { return _interface.InterfaceIcon; }
			set { _interface.InterfaceIcon = value; }
		}

		/// <summary>
		/// Rate and utilization figures are floats stored as given; nothing here computes them from
		/// other properties.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Out Bps")]
		public float OutBps
		{
			get { return _interface.OutBps; }
			set { _interface.OutBps = value; }
		}

		[NetworkObjectDisplay(Caption = "In Bps")]
		public float InBps
		{
			get { return _interface.InBps; }
			set { _interface.InBps = value; }
		}

		[NetworkObjectDisplay(Caption = "Out PercentUtil")]
		public float OutPercentUtil
		{
			get { return _interface.OutPercentUtil; }
			set { _interface.OutPercentUtil = value; }
		}

		[NetworkObjectDisplay(Caption = "In PercentUtil")]
		public float InPercentUtil
		{
			get { return _interface.InPercentUtil; }
			set { _interface.InPercentUtil = value; }
		}

		[NetworkObjectDisplay(Caption = "Out Pps")]
		public float OutPps
		{
			get { return _interface.OutPps; }
			set { _interface.OutPps = value; }
		}

		[NetworkObjectDisplay(Caption = "In Pps")]
		public float InPps
		{
			get { return _interface.InPps; }
			set { _interface.InPps = value; }
		}

		/// <summary>
		/// Packet sizes use short, limiting them to -32768 through 32767 as seen through this
		/// wrapper.
		/// </summary>
		[NetworkObjectDisplay(Caption = "In PktSize")]
		public short InPktSize
		{
			get { return _interface.InPktSize; }
			set { _interface.InPktSize = value; }
		}

		[NetworkObjectDisplay(Caption = "Out PktSize")]
		public short OutPktSize
		{
			get { return _interface.OutPktSize; }
			set { _interface.OutPktSize = value; }
		}

		[NetworkObjectDisplay(Caption = "Out UcastPps")]
		public float OutUcastPps
		{
			get { return _interface.OutUcastPps; }
			set { _interface.OutUcastPps = value; }
		}

		[NetworkObjectDisplay(Caption = "Out McastPps")]
		public float OutMcastPps
		{
			get { return _interface.OutMcastPps; }
			set { _interface.OutMcastPps = value; }
		}

		[NetworkObjectDisplay(Caption = "In UcastPps")]
		public float InUcastPps
		{
			get { return _interface.InUcastPps; }
			set { _interface.InUcastPps = value; }
		}

		[NetworkObjectDisplay(Caption = "In McastPps")]
		public float InMcastPps
		{
			get { return _interface.InMcastPps; }
			set { _interface.InMcastPps = value; }
		}

		/// <summary>
		/// The hourly and daily discard and error figures are independent members; none is summed
		/// from another in this class.
		/// </summary>
		[NetworkObjectDisplay(Caption = "In Discards This Hour")]
		public float InDiscardsThisHour
		{
			get { return _interface.InDiscardsThisHour; }
			set { _interface.InDiscardsThisHour = value; }
		}

		[NetworkObjectDisplay(Caption = "In Discards Today")]
		public float InDiscardsToday
		{
			get { return _interface.InDiscardsToday; }
			set { _interface.InDiscardsToday = value; }
		}

		[NetworkObjectDisplay(Caption = "In Errors This Hour")]
		public float InErrorsThisHour
		{
			get { return _interface.InErrorsThisHour; }
			set { _interface.InErrorsThisHour = value; }
		}

		[NetworkObjectDisplay(Caption = "In Errors Today")]
		public float InErrorsToday
		{
			get { return _interface.InErrorsToday; }
			set { _interface.InErrorsToday = value; }
		}

		[NetworkObjectDisplay(Caption = "Out Discards This Hour")]
		public float OutDiscardsThisHour
		{
			get { return _interface.OutDiscardsThisHour; }
			set { _interface.OutDiscardsThisHour = value; }
		}

		[NetworkObjectDisplay(Caption = "Out Discards Today")]
		public float OutDiscardsToday
		{
			get { return _interface.OutDiscardsToday; }
			set { _interface.OutDiscardsToday = value; }
		}

		[NetworkObjectDisplay(Caption = "Out Errors This Hour")]
		public float OutErrorsThisHour
		{
			get { return _interface.OutErrorsThisHour; }
			set { _interface.OutErrorsThisHour = value; }
		}

		[NetworkObjectDisplay(Caption = "Out Errors Today")]
		public float OutErrorsToday
		{
			get { return _interface.OutErrorsToday; }
			set { _interface.OutErrorsToday = value; }
		}

		/// <summary>
		/// Each daily maximum has its own time member; the wrapper does not tie a maximum to its
		/// time.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Max InBps Today")]
		public float MaxInBpsToday
		{
			get { return _interface.MaxInBpsToday; }
			set { _interface.MaxInBpsToday = value; }
		}

		[NetworkObjectDisplay(Caption = "Max InBps Time")]
		public DateTime MaxInBpsTime
		{
			get { return _interface.MaxInBpsTime; }
			set { _interface.MaxInBpsTime = value; }
		}

		[NetworkObjectDisplay(Caption = "Max OutBps Today")]
		public float MaxOutBpsToday
		{
			get { return _interface.MaxOutBpsToday; }
			set { _interface.MaxOutBpsToday = value; }
		}

		[NetworkObjectDisplay(Caption = "Max OutBps Time")]
		public DateTime MaxOutBpsTime
		{
			get { return _interface.MaxOutBpsTime; }
			set { _interface.MaxOutBpsTime = value; }
		}

		/// <summary>
		/// Schedule times are stored as given; nothing here recomputes NextPoll from PollInterval
		/// or NextRediscovery from RediscoveryInterval.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Next Rediscovery")]
		public DateTime NextRediscovery
		{
			get { return _interface.NextRediscovery; }
			set { _interface.NextRediscovery = value; }
		}

		[NetworkObjectDisplay(Caption = "Next Poll")]
		public DateTime NextPoll
		{
			get { return _interface.NextPoll; }
			set { _interface.NextPoll = value; }
		}

		/// <summary>
		/// Counter64 is typed as a string, so whatever it indicates is kept as text rather than a
		/// flag.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Counter64")]
		public string Counter64
		{
			get { return _interface.Counter64; }
			set { _interface.Counter64 = value; }
		}

		[NetworkObjectDisplay(Caption = "Stat Collection")]
		public short StatCollection
		{
			get { return _interface.StatCollection; }
			set { _interface.StatCollection = value; }
		}

		[NetworkObjectDisplay(Caption = "Last Sync")]
		public DateTime LastSync
		{
			get { return _interface.LastSync; }
			set { _interface.LastSync = value; }
		}

		[NetworkObjectDisplay(Caption = "Interface Alias")]
		public string InterfaceAlias
		{
			get { return _interface.InterfaceAlias; }
			set { _interface.InterfaceAlias = value; }
		}

		/// <summary>
		/// Could be Always null because IfName not used anymore.
		/// </summary>
		[NetworkObjectDisplay(Caption = "IfName")]
		public string IfName
		{
			get { return _interface.IfName; }
			set { _interface.IfName = value; }
		}

		/// <summary>
		/// Severity is a plain int with no range enforced by the wrapper.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Severity")]
		public int Severity
		{
			get { return _interface.Severity; }
			set { _interface.Severity = value; }
		}

		/// <summary>
		/// CustomBandwidth and UnPluggable are plain flags with no side effects in their setters.
		/// </summary>
		[NetworkObjectDisplay(Caption = "Custom Bandwidth")]
		public bool CustomBandwidth
		{
			get { return _interface.CustomBandwidth; }
			set { _interface.CustomBandwidth = value; }
		}

		[NetworkObjectDisplay(Caption = "UnPluggable")]
		public bool UnPluggable
		{
			get { return _interface.UnPluggable; }
			set { _interface.UnPluggable = value; }
		}

        /// <summary>
        /// Satisfies IGetIdentifier&lt;int&gt;, the constraint Collection&lt;K, V&gt; places on its
        /// values, by returning InterfaceID; it has no setter, so change the identifier through
        /// InterfaceID.
        /// </summary>
        public int ID
        {
            get { return _interface.InterfaceID; }
        }
    }
}
