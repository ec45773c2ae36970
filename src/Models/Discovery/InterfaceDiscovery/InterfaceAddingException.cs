/*
 * Marks errors by type alone; it adds no members, offering the standard constructors plus the
 * protected one the runtime uses to deserialize it.
 */
using System;
using System.Runtime.Serialization;

namespace ValteMex.NPM.Common.Models.Discovery.InterfaceDiscovery
{
	[Serializable]
	public class InterfaceAddingException : Exception
	{
		public InterfaceAddingException()
		{
		}

		public InterfaceAddingException(string message) : base(message)
		{
		}

		public InterfaceAddingException(string message, Exception inner) : base(message, inner)
		{
		}

		protected InterfaceAddingException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
