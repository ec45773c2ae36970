/*
 * Declares shared enumerations and const string sets for OID polling, SNMP settings, node and
 * object status, Fibre Channel units, ports and sensors, VSANs and UCS equipment. Twenty enums
 * carry DataContract with Strings.NPMServiceNamespace and an EnumMember on every member, so the
 * data-contract serializer writes each value as its EnumMember text under the contract name rather
 * than as a number. Nine enums are marked Obsolete, so the compiler warns wherever they are used.
 * Members without explicit numbers take integers from declaration order, so inserting or
 * reordering them shifts the integers of later members.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using ValteMex.Orion.Core.Models.Credentials;
using ValteMex.Orion.Common;
using ValteMex.Orion.Core.Common.Models;
using ValteMex.NPM.Common.Enums;

namespace ValteMex.NPM.Common.Models
{
	/// <summary>
	/// Poll kinds for an OID. Members have no explicit numbers, so Counter is 0 and the default
	/// value, and Table is 3.
	/// </summary>
	[DataContract(Name = "OidPollType", Namespace = Strings.NPMServiceNamespace)]
	public enum OidPollType
	{
		/// <summary>
		/// The EnumMember Value is the text written on serialization, so renaming a C# member
		/// leaves the serialized form unchanged as long as Value stays the same. A member added
		/// without EnumMember would not be part of the contract.
		/// </summary>
		[EnumMember(Value = "Counter")]
		Counter,

		[EnumMember(Value = "Rate")]
		Rate,

		[EnumMember(Value = "Status")]
		Status,

		[EnumMember(Value = "Table")]
		Table
	}

	/// <summary>
	/// Access kinds numbered 0 to 4 by declaration order. Unknown comes first, so a field that is
	/// never set reads as Unknown.
	/// </summary>
	[DataContract(Name = "AccessType", Namespace = Strings.NPMServiceNamespace)]
	public enum AccessType
	{
		[EnumMember(Value = "Unknown")]
		Unknown,

		[EnumMember(Value = "ReadOnly")]
		ReadOnly,

		[EnumMember(Value = "ReadWrite")]
		ReadWrite,

		[EnumMember(Value = "WriteOnly")]
		WriteOnly,

		[EnumMember(Value = "NotAvailable")]
		NotAvailable
	}

	/// <summary>
	/// Status kinds numbered 0 to 5 by order. Inserting a member anywhere shifts every later
	/// integer; for example, inserting one before Current moves Current from 5 to 6.
	/// </summary>
	[DataContract(Name = "StatusType", Namespace = Strings.NPMServiceNamespace)]
	public enum StatusType
	{
		[EnumMember(Value = "Unknown")]
		Unknown,

		[EnumMember(Value = "Mandatory")]
		Mandatory,

		[EnumMember(Value = "Optional")]
		Optional,

		[EnumMember(Value = "Obsolete")]
		Obsolete,

		[EnumMember(Value = "Deprecated")]
		Deprecated,

		[EnumMember(Value = "Current")]
		Current
	}

	/// <summary>
	/// Variable kinds with explicit numbers, so each name keeps its integer regardless of
	/// declaration order. None is 0 and is the default value.
	/// </summary>
	[DataContract(Name = "OidVariableType", Namespace = Strings.NPMServiceNamespace)]
	public enum OidVariableType
	{		
		[EnumMember(Value = "None")]
		None = 0,

		[EnumMember(Value = "Text")]
		Text = 1,

		/// <summary>
		/// No member has 2, so casting 2 to this type yields an unnamed value, and Enum.IsDefined
		/// reports it as undefined.
		/// </summary>
		[EnumMember(Value = "MacAddress")]
		MacAddress = 3,

		[EnumMember(Value = "IPAddress")]
		IPAddress = 4,

		[EnumMember(Value = "Counter")]
		Counter = 5,

		[EnumMember(Value = "Gauge")]
		Gauge = 6,

		/// <summary>
		/// 7 is unnamed as well: Gauge is 6 and WirelessRate is 8.
		/// </summary>
		[EnumMember(Value = "WirelessRate")]
		WirelessRate = 8,

		[EnumMember(Value = "TrueFalse")]
		TrueFalse = 9,

		[EnumMember(Value = "FalseTrue")]
		FalseTrue = 10,		

		[EnumMember(Value = "CleanMacAddress")]
		CleanMacAddress = 11,
		
		[EnumMember(Value = "Enumeration")]
		Enumeration = 12,

		[EnumMember(Value = "HexValue")]
		HexValue = 12,

		[EnumMember(Value = "TimeTicks")]
		TimeTicks = 13,
		
		[EnumMember(Value = "HighBandwidth")]
		HighBandwidth = 14,

		[EnumMember(Value = "AdminStatus")]
		AdminStatus = 15,
		
		[EnumMember(Value = "OperationalStatus")]
		OperationalStatus = 16,
		
		[EnumMember(Value = "ByteValue")]
		ByteValue = 17,

		[EnumMember(Value = "Sequence")]
		Sequence = 17
	}

	/// <summary>
	/// Any use raises a compiler warning. MD5 is 0 and SHA is 1 by declaration order.
	/// </summary>
	[Obsolete("This enum is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SnmpAuthMethod instead")]
	public enum SnmpAuthMethod
	{
		MD5,
		SHA
	}

	/// <summary>
	/// Levels numbered 0 to 2 by order; NoAuthNoPriv is first and therefore the default.
	/// </summary>
	[Obsolete("This enum is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SnmpAuthenticationLevel instead")]
	public enum SnmpAuthenticationLevel
	{
		NoAuthNoPriv,
		AuthNoPriv,
		AuthPriv
	}

	/// <summary>
	/// DES is 0 and AES is 1 by declaration order.
	/// </summary>
	[Obsolete("This enum is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SnmpPrivMethod instead")]
	public enum SnmpPrivMethod
	{
		DES,
		AES
	}

	/// <summary>
	/// Host states numbered 0 to 4 by order. Unknown is 0, so a field that is never set reads as
	/// Unknown.
	/// </summary>
	[Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.VMwareHostStatus instead")]
	public enum VMwareHostStatus
	{
		Unknown,
		NeedCredentials,
		Polling,
		Disabled,
		BadCredentials
	}

	/// <summary>
	/// Unknown is 0 and the default, JobCreated is 1, and UnableToChangeRunningJob is 2.
	/// </summary>
	[Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.CreateDiscoveryJobResult instead")]
	public enum CreateDiscoveryJobResult
	{
		Unknown,
		JobCreated,
		UnableToChangeRunningJob
	}

    /// <summary>
    /// Subtypes with explicit numbers 0 to 2; None is the default value.
    /// </summary>
    [Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.NodeSubType instead")]
    public enum NodeSubType
    {
        None = 0,
        SNMP = 1,
        ICMP = 2,
    }

    /// <summary>
    /// Object states numbered explicitly 0 to 9, with no serialization attributes. The numbers
    /// differ from IfOperStatus: there Testing is 3, while here 3 is WARNING and TESTING is 5.
    /// Converting between the two by casting the integer therefore changes the meaning, and a
    /// mapping has to go by name; for example, IfOperStatus.Dormant (5) matches DORMANT (6).
    /// </summary>
    public enum ObjectStatus
    {
        UNKNOWN = 0,
        UP = 1,
        DOWN = 2,
        WARNING = 3,
        SHUTDOWN = 4,
        TESTING = 5,
        DORMANT = 6,
        NOTPRESENT = 7,
        LOWERLAYERDOWN = 8,
        /// <summary>
        /// 9 has no counterpart in IfOperStatus, whose highest value is 7.
        /// </summary>
        UNMANAGED = 9,
    }

    /// <summary>
    /// The numbers are explicit and equal the version digits, so casting 1, 2 or 3 gives SNMP1,
    /// SNMP2c or SNMP3, and 0 gives None.
    /// </summary>
    [Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SNMPVersion instead")]
    public enum SNMPVersion { None = 0, SNMP1 = 1, SNMP2c = 2, SNMP3 = 3 }

    /// <summary>
    /// Still a data contract, so serialization writes None, MD5 or SHA1 as text. The SHA1 text
    /// differs from the SHA name used in SnmpAuthMethod.
    /// </summary>
    [Obsolete("This enum is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SNMPv3AuthType instead")]
    [DataContract(Name = "SNMPv3AuthType", Namespace = Strings.NPMServiceNamespace)]
	public enum SNMPv3AuthType
	{
		[EnumMember(Value = "None")]
		None,

		[EnumMember(Value = "MD5")]
		MD5,

		[EnumMember(Value = "SHA1")]
		SHA1
	}	
	
	/// <summary>
	/// Serialized as None, DES56 or AES128. None is 0 and the default.
	/// </summary>
	[Obsolete("This enum is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.SNMPv3PrivacyType instead")]
	[DataContract(Name = "SNMPv3PrivacyType", Namespace = Strings.NPMServiceNamespace)]
	public enum SNMPv3PrivacyType
	{
		[EnumMember(Value = "None")]
		None,

		[EnumMember(Value = "DES56")]
		DES56,

		[EnumMember(Value = "AES128")]
		AES128,
	}

	/// <summary>
	/// FiberChannel is 0 and the default; UCS is 1.
	/// </summary>
	[DataContract(Name = "NPMTechnology", Namespace = Strings.NPMServiceNamespace)]
	public enum NPMTechnology
	{
		[EnumMember(Value = "FiberChannel")]
		FiberChannel,

        [EnumMember(Value = "UCS")]
        UCS,
	}

	/// <summary>
	/// Fibre Channel Units MIB
	/// </summary>
	[DataContract(Name = "FCUnitStatus", Namespace = Strings.NPMServiceNamespace)]
	public enum FCUnitStatus
	{
		/// <summary>
		/// Unknown is 1 here, not 0, and every Fibre Channel enum below also starts at 1. The
		/// default value 0 therefore has no name, Enum.IsDefined returns false for it, and a field
		/// that is never set does not read as Unknown.
		/// </summary>
		[EnumMember(Value = "Unknown")]
		Unknown = 1,

		[EnumMember(Value = "Unused")]
		Unused = 2,

		[EnumMember(Value = "Ok")]
		Ok = 3,

		[EnumMember(Value = "Warning")]
		Warning = 4,

		[EnumMember(Value = "Failed")]
		Failed = 5
	}

	/// <summary>
	/// Unit types numbered 1 to 17. Every EnumMember string equals its member name, so the
	/// serialized text and ToString output agree.
	/// </summary>
	[DataContract(Name = "FCUnitType", Namespace = Strings.NPMServiceNamespace)]
	public enum FCUnitType
	{
		[EnumMember(Value = "Unknown")]
		Unknown = 1,

		[EnumMember(Value = "Other")]
		Other = 2,

		[EnumMember(Value = "Hub")]
		Hub = 3,

		[EnumMember(Value = "Switch")]
		Switch = 4,

		[EnumMember(Value = "Gateway")]
		Gateway = 5,

		[EnumMember(Value = "Converter")]
		Converter = 6,

		[EnumMember(Value = "Hba")]
		Hba = 7,

		[EnumMember(Value = "ProxyAgent")]
		ProxyAgent = 8,

		[EnumMember(Value = "StorageDevice")]
		StorageDevice = 9,

		[EnumMember(Value = "Host")]
		Host = 10,

		[EnumMember(Value = "StorageSubsystem")]
		StorageSubsystem = 11,

		[EnumMember(Value = "Module")]
		Module = 12,

		[EnumMember(Value = "Swdriver")]
		Swdriver = 13,

		[EnumMember(Value = "StorageAccessDevice")]
		StorageAccessDevice = 14,

		[EnumMember(Value = "Wdm")]
		Wdm = 15,

		[EnumMember(Value = "Ups")]
		Ups = 16,

		[EnumMember(Value = "Nas")]
		Nas = 17,
	}

	/// <summary>
	/// States numbered 1 to 3; as with FCUnitStatus, 0 is unnamed.
	/// </summary>
	[DataContract(Name = "FCUnitState", Namespace = Strings.NPMServiceNamespace)]
	public enum FCUnitState
	{
		[EnumMember(Value = "Unknown")]
		Unknown = 1,

		[EnumMember(Value = "Online")]
		Online = 2,

		[EnumMember(Value = "Offline")]
		Offline = 3,	
	}

	/// <summary>
	/// Fibre Channel Ports
	/// </summary>
	[DataContract(Name = "FCPortType", Namespace = Strings.NPMServiceNamespace)]
	public enum FCPortType
	{
		/// <summary>
		/// Explicit numbers 1 to 22 with no gaps, so any integer from 1 to 22 cast to this type is
		/// a named member and any other integer is not.
		/// </summary>
		[EnumMember(Value = "Unknown")]
		Unknown = 1,
	
		[EnumMember(Value = "Other")]
		Other = 2,
	
		[EnumMember(Value = "NotPresent")]
		NotPresent = 3,
	
		[EnumMember(Value = "HubPort")]
		HubPort = 4,
	
		[EnumMember(Value = "N_Port")]
		N_Port = 5,

		[EnumMember(Value = "NL_Port")]
		NL_Port = 6,		// node loop port.

		[EnumMember(Value = "FL_Port")]
		FL_Port = 7,		// port connected to an f_l hub.
	
		[EnumMember(Value = "F_Port")]
		F_Port = 8,			// fabric port.

		[EnumMember(Value = "E_Port")]
		E_Port = 9,			// expansion port.

		[EnumMember(Value = "G_Port")]
		G_Port = 10,		// generic fabric port.
	
		[EnumMember(Value = "DomainCtl")]
		DomainCtl = 11,		// domain controller port.

		[EnumMember(Value = "HubController")]
		HubController = 12,	// hub or loop controller port.
	
		[EnumMember(Value = "SCSI")]
		SCSI = 13,			// fibre channel to scsi bridge port.
	
		[EnumMember(Value = "Escon")]
		Escon = 14,			// fibre channel to escon bridge port.

		[EnumMember(Value = "LAN")]
		LAN = 15,			// fibre channel over lan nic port.
	
		[EnumMember(Value = "WAN")]
		WAN = 16,			// fibre channel over wan nic port.
	
		[EnumMember(Value = "AC")]
		AC = 17,			// alternating current power port. powered power supply.
	
		[EnumMember(Value = "DC")]
		DC = 18,			// direct current power port. powered power supply.
	
		[EnumMember(Value = "SSA")]
		SSA = 19,			// IBM serial storage architecture bridge port.

		[EnumMember(Value = "WDM")]
		WDM = 20,
        
		[EnumMember(Value = "IB")]
		IB = 21,

		[EnumMember(Value = "IPStore")]
		IPStore = 22,

	}

	/// <summary>
	/// Fibre Channel Port Hardware State
	/// </summary>
	[DataContract(Name = "FCPortHWState", Namespace = Strings.NPMServiceNamespace)]
	public enum FCPortHWState
	{
		/// <summary>
		/// Hardware states numbered 1 to 8, leaving 0 unnamed as in the other Fibre Channel enums.
		/// </summary>
		[EnumMember(Value = "Unknown")]
		Unknown = 1,
	
		[EnumMember(Value = "Failed")]
		Failed = 2,
	
		[EnumMember(Value = "Bypassed")]
		Bypassed = 3,	// not used in loopBack ports.
	
		[EnumMember(Value = "Active")]
		Active = 4,

		[EnumMember(Value = "Loopback")]
		Loopback = 5,

		[EnumMember(Value = "TxFault")]
		TxFault = 6,

		[EnumMember(Value = "NoMedia")]
		NoMedia = 7,

		[EnumMember(Value = "LinkDown")]
		LinkDown = 8,
	}

	/// <summary>
	/// Fibre Channel Sensors
	/// </summary>
	[DataContract(Name = "FCSensorCharacteristics", Namespace = Strings.NPMServiceNamespace)]
	public enum FCSensorCharacteristics
	{
		/// <summary>
		/// Measured quantities numbered 1 to 10. FCSensorType shares 1 Unknown and 2 Other, but
		/// from 3 on the same number names different things; for example, 3 is Temperature here and
		/// Battery there, so values cannot be exchanged by number.
		/// </summary>
		[EnumMember(Value = "Unknown")]
		Unknown = 1,

		[EnumMember(Value = "Other")]
		Other = 2,

		[EnumMember(Value = "Temperature")]
		Temperature = 3,

		[EnumMember(Value = "Pressure")]
		Pressure = 4,

		[EnumMember(Value = "Emf")]
		Emf = 5,

		[EnumMember(Value = "CurrentValue")]
		CurrentValue = 6,

		[EnumMember(Value = "Airflow")]
		Airflow = 7,

		[EnumMember(Value = "Frequency")]
		Frequency = 8,

		[EnumMember(Value = "Power")]
		Power = 9,

		[EnumMember(Value = "Door")]
		Door = 10,
	}

	/// <summary>
	/// Uses the same numbers and names as FCUnitStatus, except that 2 is Other here and Unused
	/// there.
	/// </summary>
	[DataContract(Name = "FCSensorStatus", Namespace = Strings.NPMServiceNamespace)]
	public enum FCSensorStatus
	{
		[EnumMember(Value = "Unknown")]
		Unknown = 1,

		[EnumMember(Value = "Other")]
		Other = 2,

		[EnumMember(Value = "Ok")]
		Ok = 3,

		[EnumMember(Value = "Warning")]
		Warning = 4,

		[EnumMember(Value = "Failed")]
		Failed = 5,
	}

	/// <summary>
	/// Sensor kinds numbered 1 to 9; 0 and values above 9 are unnamed.
	/// </summary>
	[DataContract(Name = "FCSensorType", Namespace = Strings.NPMServiceNamespace)]
	public enum FCSensorType
	{
		[EnumMember(Value = "Unknown")]
		Unknown = 1,

		[EnumMember(Value = "Other")]
		Other = 2,

		[EnumMember(Value = "Battery")]
		Battery = 3,

		[EnumMember(Value = "Fan")]
		Fan = 4,

		[EnumMember(Value = "PowerSupply")]
		PowerSupply = 5,

		[EnumMember(Value = "Transmitter")]
		Transmitter = 6,

		[EnumMember(Value = "Enclosure")]
		Enclosure = 7,

		[EnumMember(Value = "Board")]
		Board = 8,

		[EnumMember(Value = "Receiver")]
		Receiver = 9,
	}

	/// <summary>
	/// Numbers come from order: Unknown is 0, Up is 1 and Down is 2. Unlike the Fibre Channel
	/// enums, 0 is named here, so a value that is never set reads as Unknown.
	/// </summary>
	[DataContract(Name = "VsanOperationalState", Namespace = Strings.NPMServiceNamespace)]
	public enum VsanOperationalState
	{
		[EnumMember(Value = "Unknown")]
		Unknown,

		[EnumMember(Value = "Up")]
		Up,

		[EnumMember(Value = "Down")]
		Down
	}

	/// <summary>
	/// Media types numbered 0 to 4 by order, with Unknown first. Adding a member before Other would
	/// move Other from 4 to 5.
	/// </summary>
	[DataContract(Name = "VsanMediaType", Namespace = Strings.NPMServiceNamespace)]
	public enum VsanMediaType
	{
		[EnumMember(Value = "Unknown")]
		Unknown,

		[EnumMember(Value = "FiberChannel")]
		FiberChannel,

		[EnumMember(Value = "Ethernet")]
		Ethernet,

		[EnumMember(Value = "Infinityband")]
		Infinityband,

		[EnumMember(Value = "Other")]
		Other
	}

	/// <summary>
	/// Explicit numbers 0 to 2, with Unknown at 0 as the default.
	/// </summary>
	[DataContract(Name = "VsanAdminState", Namespace = Strings.NPMServiceNamespace)]
	public enum VsanAdminState
	{
		[EnumMember(Value = "Unknown")]
		Unknown = 0,

		[EnumMember(Value = "Active")]
		Active = 1,

		[EnumMember(Value = "Suspended")]
		Suspended = 2
	}

	/// <summary>
	/// Only Unknown has an explicit number; srcIdDestId follows as 1 and srcIdDestIdOxId as 2.
	/// </summary>
	[DataContract(Name = "VsanLoadBalancingType", Namespace = Strings.NPMServiceNamespace)]
	public enum VsanLoadBalancingType
	{
		[EnumMember(Value = "Unknown")]
		Unknown = 0,

		[EnumMember(Value = "srcIdDestId")]
		srcIdDestId,

		[EnumMember(Value = "srcIdDestIdOxId")]
		srcIdDestIdOxId
	}

	/// <summary>
	/// Holds 30 blade states as lowercase, hyphenated const strings rather than enum members. A
	/// case-sensitive comparison matches only text in exactly this form. Because const values are
	/// compiled into the code that uses them, changing one takes effect there only after that code
	/// is rebuilt.
	/// </summary>
	public static class UCSBladeStatus
	{
		public const String Indeterminate = "indeterminate";
		public const String Unassociated = "unassociated";
		public const String Ok = "ok";
		public const String Discovery = "discovery";
		public const String Config = "config";
		public const String Unconfig = "unconfig";
		public const String PowerOff = "power-off";
		public const String Restart = "restart";
		public const String Maintenance = "maintenance";
		public const String Test = "test";
		public const String ComputeMismatch = "compute-mismatch";
		public const String ComputeFailed = "compute-failed";
		public const String Degraded = "degraded";
		public const String DiscoveryFailed = "discovery-failed";
		public const String ConfigFailure = "config-failure";
		public const String UnconfigFailed = "unconfig-failed";
		public const String TestFailed = "test-failed";
		public const String MaintenanceFailed = "maintenance-failed";
		public const String Removed = "removed";
		public const String Disabled = "disabled";
		public const String Inaccessible = "inaccessible";
		public const String ThermalProblem = "thermal-problem";
		public const String PowerProblem = "power-problem";
		public const String VoltageProblem = "voltage-problem";
		public const String Inoperable = "inoperable";
		public const String Decomissioning = "decomissioning";
		public const String BiosRestore = "bios-restore";
		public const String CmosReset = "cmos-reset";
		public const String Diagnostics = "diagnostics";
		public const String DiagnosticsFailed = "diagnostics-failed";
	}

	/// <summary>
	/// Holds 28 chassis state strings. UCSFanStatus and UCSPsuStatus hold the same 28 names and
	/// values in separate classes, so a change here does not reach them.
	/// </summary>
	public static class UCSChassisStatus
	{
		public const String Unknown = "unknown";
		public const String Operable = "operable";
		public const String Inoperable = "inoperable";
		public const String Degraded = "degraded";
		public const String PoweredOff = "powered-off";
		public const String PowerProblem = "power-problem";
		public const String Removed = "removed";
		public const String VoltageProblem = "voltage-problem";
		public const String ThermalProblem = "thermal-problem";
		public const String PerformanceProblem = "performance-problem";
		public const String AccessibilityProblem = "accessibility-problem";
		public const String IdentityUnestablishable = "identity-unestablishable";
		public const String BiosPostTimeout = "bios-post-timeout";
		public const String Disabled = "disabled";
		public const String FabricConnProblem = "fabric-conn-problem";
		public const String FabricUnsupportedConn = "fabric-unsupported-conn";
		public const String Config = "config";
		public const String EquipmentProblem = "equipment-problem";
		public const String Decomissioning = "decomissioning";
		public const String ChassisLimitExceeded = "chassis-limit-exceeded";
		public const String NotSupported = "not-supported";
		public const String Discovery = "discovery";
		public const String DiscoveryFailed = "discovery-failed";
		public const String Identify = "identify";
		public const String PostFailure = "post-failure";
		public const String UpgradeProblem = "upgrade-problem";
		public const String PeerCommProblem = "peer-comm-problem";
		public const String AutoUpgrade = "auto-upgrade";
	}

	/// <summary>
	/// Holds seven severity strings. As strings they carry no order, so ranking cleared below
	/// critical needs logic outside this class.
	/// </summary>
	public static class UCSEventSeverity
	{
		public const String Cleared = "cleared";
		public const String Info = "info";
		public const String Condition = "condition";
		public const String Warning = "warning";
		public const String Minor = "minor";
		public const String Major = "major";
		public const String Critical = "critical";
	}

	/// <summary>
	/// These three values also appear in UCSChassisStatus with identical text.
	/// </summary>
	public static class UCSFabricStatus
	{
		public const String Unknown = "unknown";
		public const String Operable = "operable";
		public const String Inoperable = "inoperable";
	}

	/// <summary>
	/// Holds eleven power states; UCSPsuPower repeats the same names and values in a separate
	/// class.
	/// </summary>
	public static class UCSFanPower
	{
		public const String Unknown = "unknown";
		public const String On = "on";
		public const String Test = "test";
		public const String Off = "off";
		public const String Online = "online";
		public const String Offline = "offline";
		public const String Offduty = "offduty";
		public const String Degraded = "degraded";
		public const String PowerSave = "power-save";
		public const String Error = "error";
		public const String NotSupported = "not-supported";
	}

	/// <summary>
	/// Holds the same 28 entries as UCSChassisStatus, kept separately.
	/// </summary>
	public static class UCSFanStatus
	{
		public const String Unknown = "unknown";
		public const String Operable = "operable";
		public const String Inoperable = "inoperable";
		public const String Degraded = "degraded";
		public const String PoweredOff = "powered-off";
		public const String PowerProblem = "power-problem";
		public const String Removed = "removed";
		public const String VoltageProblem = "voltage-problem";
		public const String ThermalProblem = "thermal-problem";
		public const String PerformanceProblem = "performance-problem";
		public const String AccessibilityProblem = "accessibility-problem";
		public const String IdentityUnestablishable = "identity-unestablishable";
		public const String BiosPostTimeout = "bios-post-timeout";
		public const String Disabled = "disabled";
		public const String FabricConnProblem = "fabric-conn-problem";
		public const String FabricUnsupportedConn = "fabric-unsupported-conn";
		public const String Config = "config";
		public const String EquipmentProblem = "equipment-problem";
		public const String Decomissioning = "decomissioning";
		public const String ChassisLimitExceeded = "chassis-limit-exceeded";
		public const String NotSupported = "not-supported";
		public const String Discovery = "discovery";
		public const String DiscoveryFailed = "discovery-failed";
		public const String Identify = "identify";
		public const String PostFailure = "post-failure";
		public const String UpgradeProblem = "upgrade-problem";
		public const String PeerCommProblem = "peer-comm-problem";
		public const String AutoUpgrade = "auto-upgrade";
	}

	/// <summary>
	/// Manager modes as text: unspecified, stand-alone or cluster.
	/// </summary>
	public static class UCSManagerStatus
	{
		public const String Unspecified = "unspecified";
		public const String StandAlone = "stand-alone";
		public const String Cluster = "cluster";
    }

	public static class UCSPsuPower
	{
		public const String Unknown = "unknown";
		public const String On = "on";
		public const String Test = "test";
		public const String Off = "off";
		public const String Online = "online";
		public const String Offline = "offline";
		public const String Offduty = "offduty";
		public const String Degraded = "degraded";
		public const String PowerSave = "power-save";
		public const String Error = "error";
		public const String NotSupported = "not-supported";
	}

	/// <summary>
	/// Holds the same 28 entries as UCSChassisStatus, kept separately.
	/// </summary>
	public static class UCSPsuStatus
	{
		public const String Unknown = "unknown";
		public const String Operable = "operable";
		public const String Inoperable = "inoperable";
		public const String Degraded = "degraded";
		public const String PoweredOff = "powered-off";
		public const String PowerProblem = "power-problem";
		public const String Removed = "removed";
		public const String VoltageProblem = "voltage-problem";
		public const String ThermalProblem = "thermal-problem";
		public const String PerformanceProblem = "performance-problem";
		public const String AccessibilityProblem = "accessibility-problem";
		public const String IdentityUnestablishable = "identity-unestablishable";
		public const String BiosPostTimeout = "bios-post-timeout";
		public const String Disabled = "disabled";
		public const String FabricConnProblem = "fabric-conn-problem";
		public const String FabricUnsupportedConn = "fabric-unsupported-conn";
		public const String Config = "config";
		public const String EquipmentProblem = "equipment-problem";
		public const String Decomissioning = "decomissioning";
		public const String ChassisLimitExceeded = "chassis-limit-exceeded";
		public const String NotSupported = "not-supported";
		public const String Discovery = "discovery";
		public const String DiscoveryFailed = "discovery-failed";
		public const String Identify = "identify";
		public const String PostFailure = "post-failure";
		public const String UpgradeProblem = "upgrade-problem";
		public const String PeerCommProblem = "peer-comm-problem";
		public const String AutoUpgrade = "auto-upgrade";
	}

	/// <summary>
	/// Chassis, Fabric and Manager take 0, 1 and 2 by order, while Unknown is set to 99. The
	/// default value is therefore Chassis, not Unknown, and a member added after Manager would get
	/// 3.
	/// </summary>
	[DataContract(Name = "UcsParentType", Namespace = Strings.NPMServiceNamespace)]
	public enum UcsParentType
	{
		[EnumMember(Value = "Chassis")]
		Chassis,

		[EnumMember(Value = "Fabric")]
		Fabric,

		[EnumMember(Value = "Manager")]
		Manager,

		[EnumMember(Value = "Unknown")]
		Unknown = 99
	}
}
