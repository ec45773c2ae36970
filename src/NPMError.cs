/*
 * Builds a serializable error entry that holds a result code, an error code and a message. The
 * message text comes from a resource lookup keyed by the error code and is then formatted with the
 * caller's arguments.
 */
using System.Text;
using System.Runtime.Serialization;
using System.Resources;

namespace ValteMex.NPM.Common
{
    [DataContract(Name = "NPMError", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class NPMError
    {
        [DataMember(Name = "Result", Order = 1)]
        public NPMResultCode result;
        [DataMember(Name = "ErrorCode", Order = 1)]
        public NPMCommonErrorCode code;
        [DataMember(Name = "Message", Order = 1)]
        public string message;
        /// <summary>
        /// Static and not a DataMember, so it is shared by every instance and never sent over the
        /// wire.
        /// </summary>
        public static ResourceManager Messages = new ResourceManager("ValteMex.NPM.Common.Resources.ResourceStrings", typeof(NPMError).Assembly);

        public NPMError()
        {
        }

        public NPMError(NPMCommonErrorCode code, NPMResultCode result, params object[] args)
        {
          
            this.code = code;
            this.result = result;

            // The key is "strErr" followed by the enum member's name. A missing key gives null,
            // and string.Format then throws ArgumentNullException.
            string template = Messages.GetString("strErr" + code.ToString());
           


            message = string.Format(template, args);
        }
    }
}
