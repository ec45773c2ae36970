// --------------------------------------------------------------------------------------------------------------------
// <summary>
//   Contains Globally defined Constants used throughout NPM
// </summary>
// --------------------------------------------------------------------------------------------------------------------

namespace ValteMex.NPM.Common
{
    /// <summary>
    /// Holds only string constants, with no behavior.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// The NetScreen and Apresia poller names extend this base remap poller name with a suffix.
        /// </summary>
        public const string REMAP_POLLER_NAME = "N.Remap.SNMP";
        public const string NETSCREEN_REMAP_POLLER_NAME = "N.Remap.SNMP.NetScreen";
        public const string APRESIA_REMAP_POLLER_NAME = "N.Remap.SNMP.Apresia";
        public const string POLLERS_PROPERTY = "Pollers";
        /// <summary>
        /// Matches the URI written out literally in the DataContract attributes of the model
        /// classes.
        /// </summary>
        public const string NameSpace = "http://schemas.valtemex.com/2008/NPM";
    }
}
