/*
 * An ApplicationException built from a message or around an inner exception.
 */
using System;

namespace ValteMex.NPM.Common
{
	public class InvalidParamaterValueException:System.ApplicationException 
	{
		public InvalidParamaterValueException(string message):base(message)
		{
		}
        /// <summary>
        /// Takes the inner exception's message as its own.
        /// </summary>
        public InvalidParamaterValueException(Exception innerException)
            : base(innerException.Message, innerException)
		{
		}
	}
}
