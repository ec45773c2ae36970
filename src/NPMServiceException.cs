/*
 * An ApplicationException made from a message or wrapping another exception.
 */
using System;

namespace ValteMex.NPM.Common
{
	public class NPMServiceException:System.ApplicationException 
	{
		public NPMServiceException(string message):base(message)
		{
		}
        /// <summary>
        /// Reuses the inner exception's message.
        /// </summary>
        public NPMServiceException(Exception innerException)
            : base(innerException.Message, innerException)
		{
		}
	}
}
