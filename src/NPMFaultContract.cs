/*
 * Defines a fault detail contract that callers fill from an exception. It exposes the stored
 * message, fault type and stack trace through getters only.
 */
using System;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common
{
    [DataContract(Name = "NPMFaultContract", Namespace = "http://schemas.valtemex.com/2008/NPM")]
    public class NPMFaultContract
    {
        /// <summary>
        /// These members are private and have no setters, so they can be filled only through
        /// SetFaultDetails or through deserialization.
        /// </summary>
        [DataMember(Name = "Message", Order = 1)]
        private string _message;

        [DataMember(Name = "FaultType", Order = 1)]
        private NPMFaultType _faultType;

        [DataMember(Name = "StackTrace", Order = 1)]
        private string _stackTrace;

        public string Message
        {
            get
            {
                return _message;
            }
        }

        public NPMFaultType FaultType
        {
            get
            {
                return _faultType;
            }
        }

        public string StackTrace
        {
            get
            {
                return _stackTrace;
            }
        }

        /// <summary>
        /// Virtual so that subclasses can choose another fault type. This base version always
        /// records Unknown.
        /// </summary>
        public virtual void SetFaultDetails(Exception ex)
        {
            SetExceptionInfo(NPMFaultType.Unknown, ex);
        }

        private void SetExceptionInfo(NPMFaultType faultType, Exception ex)
        {
            _faultType = faultType;
            // A null ex causes a NullReferenceException here. StackTrace can be null if the
            // exception was never thrown.
            _message = ex.Message;
            _stackTrace = ex.StackTrace;
        }
    } // end NPMFaultContract
}
