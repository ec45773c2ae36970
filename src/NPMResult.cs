/*
 * Collects errors for an operation and keeps an overall result code. AddError builds an NPMError,
 * which resolves its message from resources. It then raises Result whenever the new code compares
 * higher, so Result ends at the highest code added. HasError searches the list by error code. The
 * two GetFullError methods join all messages into plain text or HTML.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common
{
    [DataContract(Name = "NPMResult", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class NPMResult
    {
        [DataMember(Name = "Result", Order = 1)]
        public NPMResultCode Result;
        [DataMember(Name = "Errors", Order = 1)]
        public List<NPMError> Errors = new List<NPMError>();
        
        public NPMResult()
        {
        }

        public NPMResult(NPMResultCode Result)
        {
            this.Result = Result;
        }

        public static NPMResult Success()
        {
            return new NPMResult(NPMResultCode.Ok);
        }

        public void AddError(NPMResultCode result, NPMCommonErrorCode code, params object[] args)
        {
            NPMError error = new NPMError(code, result, args);

            // The enums are compared by their underlying values. Adding a lower code never lowers
            // Result, so the order in which errors are added does not change the final Result.
            if (this.Result < result)
            {
                this.Result= result;
            }

            this.Errors.Add(error);
        }

        public bool HasError(NPMCommonErrorCode Code)
        {
            // This is a linear scan that stops at the first match. Duplicate codes are allowed in
            // the list.
            foreach(NPMError error in Errors)
            {
                if (error.code == Code)
                    return true;
            }
            return false;
        }

        public string GetFullErrorText()
        {
            if (Errors == null)
                return "";

            string resultMessage = "";
            for (int i = 0; i < Errors.Count; i++)
            {
                // Every message gets a trailing CRLF, including the last one. For example, two
                // errors "A" and "B" give "A\r\nB\r\n", and no errors give "".
                resultMessage += Errors[i].message + "\r\n";
            }
            return resultMessage;

        }

        public string GetFullErrorHtml()
        {
            if (Errors == null)
                return "";

            string resultMessage = "";
            for (int i = 0; i < Errors.Count; i++)
            {
                // Uses the same joining rule with "<br />" as the separator, so a trailing break
                // follows the last message.
                resultMessage += Errors[i].message + "<br />";
            }
            return resultMessage;

        }
    }
}
