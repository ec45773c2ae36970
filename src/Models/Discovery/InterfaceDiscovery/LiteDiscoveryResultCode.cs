/*
 * Status codes for a lite discovery result; DataContract and EnumMember make serializers write
 * each member by name under the given namespace.
 */
#region using

using System;
using System.Runtime.Serialization;

#endregion

namespace ValteMex.NPM.Common.Models.Discovery.InterfaceDiscovery
{
    /// <summary>
    /// Codes to represent discovery result status.
    /// </summary>
    [Serializable]
    [DataContract(Name = "LiteDiscoveryResultCode", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public enum LiteDiscoveryResultCode
    {
        /// <summary>
        /// Succeed is value zero, so an unset code reads as success.
        /// </summary>
        [EnumMember]
        Succeed,
        [EnumMember]
        InvalidNode,
        [EnumMember]
        GenericError,
    }
}
