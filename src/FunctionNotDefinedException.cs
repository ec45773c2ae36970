/*
 * Exception raised with a message, or wrapping another exception and reusing that exception's
 * message as its own.
 */
using System;

namespace ValteMex.NPM.Common
{
	public class FunctionNotDefinedException:System.ApplicationException 
	{
		public FunctionNotDefinedException(string message):base(message)
		{
		}
        public FunctionNotDefinedException(Exception innerException)
            : base(innerException.Message, innerException)
		{
		}
	}
}
