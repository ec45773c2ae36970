// Stand-in for Orion Core's common services and markers (ValteMex.Orion.Core.Common and its Proxy namespaces):
// the fault contract and the contract attributes that NPM's Business Layer contract names, and the custom
// property manager, here over an in-memory store instead of the Orion database.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace ValteMex.Orion.Core.Common
{
    [DataContract(Namespace = "http://schemas.valtemex.com/2008/Orion")]
    public class CoreFaultContract
    {
    }

    /// <summary>Marks an operation that Orion serializes with the NetDataContractSerializer (a marker here).</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class NetDataContractFormatAttribute : Attribute
    {
    }

    /// <summary>Custom properties of Orion's tables (Nodes, Interfaces, Volumes), kept in memory.</summary>
    public static class CustomPropertyMgr
    {
        // nvarchar(max) and larger: such a column cannot be sorted on
        private const int MaxSortableSize = 4000;

        private class Property
        {
            public Type Type;
            public int Size;
            public readonly Dictionary<int, object> Values = new Dictionary<int, object>();
        }

        private static readonly Dictionary<string, Dictionary<string, Property>> tables =
            new Dictionary<string, Dictionary<string, Property>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Defines a custom property of a table, as Orion's property editor does.</summary>
        public static void DefineCustomProp(string tableName, string propName, Type type, int size)
        {
            lock (tables)
            {
                Dictionary<string, Property> table;
                if (!tables.TryGetValue(tableName, out table))
                    tables[tableName] = table = new Dictionary<string, Property>(StringComparer.OrdinalIgnoreCase);
                table[propName] = new Property { Type = type, Size = size };
            }
        }

        private static Property Find(string tableName, string propName)
        {
            lock (tables)
            {
                Dictionary<string, Property> table;
                Property property;
                if (tables.TryGetValue(tableName, out table) && table.TryGetValue(propName, out property))
                    return property;
                return null;
            }
        }

        public static bool IsCustom(string tableName, string fieldName)
        {
            return Find(tableName, fieldName) != null;
        }

        public static IList<string> GetPropNamesForTable(string tableName, bool includeUnsortable)
        {
            lock (tables)
            {
                Dictionary<string, Property> table;
                if (!tables.TryGetValue(tableName, out table))
                    return new List<string>();
                return table.Where(p => includeUnsortable || p.Value.Size <= MaxSortableSize)
                    .Select(p => p.Key).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
            }
        }

        /// <summary>The names that can be used in a query's ORDER BY.</summary>
        public static IList<string> GetPropNamesForTableClean(string tableName)
        {
            return GetPropNamesForTable(tableName, false);
        }

        public static Type GetTypeForProp(string tableName, string propName)
        {
            Property property = Find(tableName, propName);
            return property == null ? null : property.Type;
        }

        public static int GetCustomPropSize(string tableName, string propName)
        {
            Property property = Find(tableName, propName);
            return property == null ? 0 : property.Size;
        }

        public static string GetCustomProp(string tableName, string propName, int objectID)
        {
            Property property = Find(tableName, propName);
            object value;
            lock (tables)
            {
                if (property == null || !property.Values.TryGetValue(objectID, out value))
                    return null;
            }
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static void SetCustomProp(string tableName, string propName, int objectID, object value)
        {
            Property property = Find(tableName, propName);
            if (property == null)
                throw new ArgumentException(string.Format("{0} is not a custom property of {1}", propName, tableName), "propName");
            object typed = ChangeType(value, property.Type);
            lock (tables)
                property.Values[objectID] = typed;
        }

        public static object ChangeType(object value, Type type)
        {
            if (value == null || value is DBNull)
                return null;
            if (type.IsInstanceOfType(value))
                return value;
            if (value is string && ((string)value).Length == 0)
                return null;
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}

namespace ValteMex.Orion.Core.Common.Proxy.I18N
{
    /// <summary>Marks a contract whose texts Orion localizes (a marker here).</summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class I18NAttribute : Attribute
    {
    }
}

namespace ValteMex.Orion.Core.Common.Proxy.Hubble
{
    /// <summary>Marks a contract whose calls Orion times (a marker here).</summary>
    [AttributeUsage(AttributeTargets.Interface)]
    public class HubbleAttribute : Attribute
    {
    }
}

namespace ValteMex.Orion.Core.Models.Credentials
{
    [Serializable]
    public class SnmpCredentials
    {
    }
}
