/*
 * Holds a single constant flag, IsObsoleteAnError, set to false.
 */
using System.Data.SqlClient;
using ValteMex.Orion.Common;
using System.Xml.Serialization;
using System.ServiceModel;

namespace ValteMex.NPM.Common
{
    public class Settings
    {
        /// <summary>
        /// A const is compiled into the code of every caller that uses it.
        /// </summary>
        public const bool IsObsoleteAnError = false;
    }
}
