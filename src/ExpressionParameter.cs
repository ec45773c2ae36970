/*
 * Holds a named expression parameter whose value is kept only as its string form.
 */
using System;

namespace ValteMex.NPM.Common
{
	public class ExpressionParameter
	{
		public string Name;
		public string Value;

		public ExpressionParameter(string name, object value)
		{
			Name = name;
			Value = Convert.ToString(value);
		}
	}
}
