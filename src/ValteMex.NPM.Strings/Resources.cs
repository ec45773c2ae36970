/*
 * Exposes ten fixed resource keys as static string properties, each named as its key. Every access
 * asks one shared ResourceManager again, so each read follows the current UI culture.
 */
using System.Resources;

namespace ValteMex.NPM.Strings
{
	/// <summary>
	/// NPM's string resources, read from the embedded Resources.resx.
	/// </summary>
	public static class Resources
	{
		/// <summary>
		/// Built from this type, the manager looks for the resource named
		/// ValteMex.NPM.Strings.Resources in this assembly. If that resource is absent, GetString
		/// throws MissingManifestResourceException.
		/// </summary>
		private static readonly ResourceManager resourceManager = new ResourceManager(typeof(Resources));

		/// <summary>
		/// A key missing from an otherwise found resource reads as null.
		/// </summary>
		public static string NPMLIBCODE_LF0_13 { get { return resourceManager.GetString("NPMLIBCODE_LF0_13"); } }
		public static string NPMLIBCODE_LF0_14 { get { return resourceManager.GetString("NPMLIBCODE_LF0_14"); } }
		public static string NPMLIBCODE_LF0_15 { get { return resourceManager.GetString("NPMLIBCODE_LF0_15"); } }
		public static string NPMLIBCODE_LF0_16 { get { return resourceManager.GetString("NPMLIBCODE_LF0_16"); } }
		public static string NPMLIBCODE_LF0_17 { get { return resourceManager.GetString("NPMLIBCODE_LF0_17"); } }
		public static string NPMLIBCODE_LF0_18 { get { return resourceManager.GetString("NPMLIBCODE_LF0_18"); } }
		public static string NPMLIBCODE_MP0_6 { get { return resourceManager.GetString("NPMLIBCODE_MP0_6"); } }
		public static string NPMLIBCODE_VB0_24 { get { return resourceManager.GetString("NPMLIBCODE_VB0_24"); } }
		public static string NPMLIBCODE_TM0_16 { get { return resourceManager.GetString("NPMLIBCODE_TM0_16"); } }
		public static string NPMLIBCODE_TM0_18 { get { return resourceManager.GetString("NPMLIBCODE_TM0_18"); } }
	}
}
