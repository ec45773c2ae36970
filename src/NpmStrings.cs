/*
 * Holds the XML namespace that this library's DataContract attributes reference.
 */
namespace ValteMex.NPM.Common
{
	public static class Strings
	{
		public const string NPMServiceNamespace = "http://schemas.valtemex.com/2008/NPM";
	}
}
