/*
 * Helpers for the business-layer service: turning an exception into a typed WCF fault, deriving a
 * value from a host name, and shutting down a WCF channel according to its state.
 */
using System;
using System.ServiceModel;
using ValteMex.Logging;
using ValteMex.NPM.Common;

namespace ValteMex.NPM.BusinessLayer
{
	public class MessageUtilities
	{
        private static readonly Log log = new Log();
        
        
        /// <summary>
        /// Unwraps an NPMServiceException to its inner exception and names the direct caller via
        /// StackFrame(1). It then fills T by calling its public SetFaultDetails(Exception) through
        /// reflection, logs the error, and builds the fault.
        /// </summary>
        public static FaultException<T> NewFaultException<T>(Exception ex)
			where T: NPMFaultContract, new()
		{
			Exception innerEx = ex;
			NPMServiceException svcEx = ex as NPMServiceException;
			if (svcEx != null && svcEx.InnerException != null)
				innerEx = svcEx.InnerException;
        
        	System.Diagnostics.StackFrame sf = new System.Diagnostics.StackFrame(1);
			string methodName = sf.GetMethod().Name;
		
			T localResult = new T();
			Type resType = localResult.GetType();
			resType.InvokeMember("SetFaultDetails", 
				System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public |
				System.Reflection.BindingFlags.InvokeMethod, null, localResult, new object[] { innerEx });
				
			log.Error("Exception caught in method " + methodName, innerEx);
			return new FaultException<T>(localResult, new FaultReason(methodName + " failed, check fault information."));
		}
		
		public static string GetPassword(string host)
		{
			// Returns the SHA-1 of the host's ASCII bytes, Base64-encoded, which is always 28
			// characters; non-ASCII characters become '?' before hashing.
			return Convert.ToBase64String(System.Security.Cryptography.HashAlgorithm
				.Create("SHA1")
				.ComputeHash(System.Text.Encoding.ASCII.GetBytes(host)));
		}

		public static void ShutdownCommunicationObject(ICommunicationObject communicationObject)
		{
			if (communicationObject == null) return;

			// A channel already closing, closed or faulted cannot be closed gracefully, so it is
			// aborted. Otherwise Close is tried, with Abort if Close throws.
			if (communicationObject.State == CommunicationState.Closing || communicationObject.State == CommunicationState.Closed || communicationObject.State == CommunicationState.Faulted)
			{
				communicationObject.Abort();
			}
			else
			{
				try
				{
					communicationObject.Close();
				}
				catch
				{
					communicationObject.Abort();
				}
			}
		}
	}
}
