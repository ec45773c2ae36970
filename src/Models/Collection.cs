using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;

using ValteMex.Orion.Core.Common.Models;

namespace ValteMex.NPM.Common.Models
{
	/// <typeparam name="K">The key type of the object.</typeparam>
	/// <typeparam name="V">The value type of the object.</typeparam>
	[Serializable]
	[DataContract(Name = "Collection", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	[Obsolete("This class is obsolete and will go away post 9.6.  Use Orion.Core.Common.Models.Collection instead", false)]
	public class Collection<K, V> : ValteMex.Orion.Core.Common.Models.Collection<K, V>
		where V : class, IGetIdentifier<K>
	{
	}

	/// <summary>
	/// Collection of Interface objects that can be sorted.
	/// </summary>
	[Serializable]
	[Obsolete("This class is obsolete and will go away post 9.6.  Use ValteMex.Orion.Core.Common.Models.Interfaces instead", false)]
	[DataContract(Name = "Interfaces", Namespace = "http://schemas.valtemex.com/2008/NPM")]
	public class Interfaces : Collection<int, Interface>
	{
		/// <summary>
		/// Retrieves the interfaces linking to a given node id.
		/// </summary>
		/// <param name="nodeID">The NodeID for which to get interfaces.</param>
		/// <returns>Returns any interface for the node or an empty HybridDictionary if none exist.</returns>
		public HybridDictionary FindByNodeID(int nodeID)
		{
			// A new dictionary is built on each call, so callers can add to or remove from it
			// without changing this collection. The Interface objects inside are shared with this
			// collection. It is empty when no interface matches.
			HybridDictionary tempCollection = new HybridDictionary();

			// Every call scans all entries, so cost grows with collection size.
			foreach (KeyValuePair<int, Interface> pair in _values)
			{
				if (pair.Value.NodeID == nodeID)
				{
					// Keys are kept as they are here. HybridDictionary.Add throws on a key it
					// already holds.
					tempCollection.Add(pair.Key, pair.Value);
				}
			}

			// The result is untyped, so callers cast keys to int and values to Interface.
			return tempCollection;
		}
	}
}
