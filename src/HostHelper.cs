using System;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace ValteMex.NPM.Common
{
    public static class HostHelper
    {
        /// <summary>
        /// This is read once, when the type is first used, so a changed setting needs a process
        /// restart. The key is looked up exactly as spelled.
        /// </summary>
        static readonly string ApresiaDevices = ConfigSettingHelper.GetString("AppresiaDevices",
                                                                    @"^1\.3\.6\.1\.4\.1\.278\.1\.27\..*$");
                                                                    
        /// <summary>
        /// Recognize Apresia products with hardware without support for interface ifSpeed property
        /// </summary>
        /// <param name="sysObjectId">SNMP system object id - identifies vendor and device kind</param>
        /// <returns><code>true</code> if device has buggy Apresia hardware that does not fullfill DSM interface speed expectations</returns>
        public static bool IsBuggyAppresia(string sysObjectId)
        {
            // Empty input also raises ArgumentNullException here, not ArgumentException.
            if (string.IsNullOrEmpty(sysObjectId))
                throw new ArgumentNullException("sysObjectId");
        
            // The pattern's own ^ and $ anchor the match to the whole sysObjectId.
            return new Regex(ApresiaDevices).Match(sysObjectId).Success;
        }

        public static bool IsLocal(string hostName)
        {
            if (hostName == null)
                throw new ArgumentNullException("hostName");
            if (hostName.Length == 0)
                throw new ArgumentException("host name is empty", "hostName");

            IPAddress[] ips;
            try
            {
                // An unknown host means "not local". Every other resolution failure is rethrown.
                ips = Dns.GetHostAddresses(hostName);
            }
            catch (SocketException ex)
            {
                // 11001 - No such host is known.
                if (ex.ErrorCode == (int)SocketError.HostNotFound)
                {
                    return false;
                }
                throw;
            }
            IPAddress[] localAddresses = Dns.GetHostAddresses(string.Empty);
            foreach (IPAddress assignedIp in ips)
            {
                if (IPAddress.IsLoopback(assignedIp))
                {
                    return true;
                }
                foreach (IPAddress localIp in localAddresses)
                {
                    if (assignedIp.Equals(localIp))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}
