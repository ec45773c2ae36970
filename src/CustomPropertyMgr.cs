/*
 * Exposes the custom-property operations as static methods, each of which passes its arguments
 * unchanged to the method of the same name on Orion.Core.Common.CustomPropertyMgr and returns that
 * method's result. No state is held here, so call order and behavior are those of the target
 * class.
 */
using System;
using System.Collections.Generic;
using ValteMex.Logging;

namespace ValteMex.NPM.Common
{
	/// <summary>
	/// The false argument makes use of this class a compiler warning rather than an error, so
	/// existing callers still build.
	/// </summary>
	[Obsolete("This class will be removed after Orion 9.6. Please use ValteMex.Orion.Core.Common.CustomPropertyMgr.", false)]
	public class CustomPropertyMgr
	{
		public static bool IsCustom(string tableName, string fieldName)
		{
			return Orion.Core.Common.CustomPropertyMgr.IsCustom(tableName, fieldName);
		}

		public static IList<string> GetPropNamesForTable(string tableName, bool includeUnsortable)
		{
			return Orion.Core.Common.CustomPropertyMgr.GetPropNamesForTable(tableName, includeUnsortable);
		}

		public static IList<string> GetPropNamesForTableClean(string tableName)
		{
			return Orion.Core.Common.CustomPropertyMgr.GetPropNamesForTableClean(tableName);
		}

		public static Type GetTypeForProp(string tableName, string propName)
		{
			return Orion.Core.Common.CustomPropertyMgr.GetTypeForProp(tableName, propName);
		}

        public static string GetCustomProp(string tableName, string propName, int objectID)
		{
			return Orion.Core.Common.CustomPropertyMgr.GetCustomProp(tableName, propName, objectID);
		}

		public static int GetCustomPropSize(string tableName, string propName)
		{
			return Orion.Core.Common.CustomPropertyMgr.GetCustomPropSize(tableName, propName);
		}

        public static void SetCustomProp(string tableName, string propName, int objectID, object value)
		{
			Orion.Core.Common.CustomPropertyMgr.SetCustomProp(tableName, propName, objectID, value);
		}

		/// <summary>
		/// Takes object and Type, so any conversion failure surfaces from the target method, not
		/// from here.
		/// </summary>
		public static object ChangeType(object value, Type type)
		{
			return Orion.Core.Common.CustomPropertyMgr.ChangeType(value, type);
		}
	}
}
