/*
 * Declares a delegate type that maps a parameter name to an object value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using ValteMex.NPM.Common;

namespace ValteMex.NPM.Common
{
	public delegate object ParameterResolverDelegate(String name);
}
