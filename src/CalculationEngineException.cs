/*
 * Exception raised with a message, or wrapping another exception and reusing that exception's
 * message.
 */
using System;

namespace  ValteMex.NPM.Common
{
	public class CalculationEngineException:System.ApplicationException 
	{
		public CalculationEngineException(string message):base(message)
		{
		}
		
        public CalculationEngineException(Exception innerException)
            : base(innerException.Message, innerException)
		{
		}
	}
}
