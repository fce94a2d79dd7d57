/*
 * Rebuilds m_cont from the native collection. It clears the list, then wraps each native item
 * pointer, index 0 to count-1, in a new instance of the collection's item type.
 */
using System;
using System.Reflection;

namespace SelroLia.Configuration
{
	public partial class Collection
	{
		/// <summary>
		/// Wraps each group of the native collection, in its order.
		/// </summary>
		private unsafe void RefillManagedCollection()
		{
			m_cont.Clear();
			Type itemType = NativeSettings.CollectionItemType(m_pCollection);
			int count = NativeSettings.CollectionCount(m_pCollection);
			for (int i = 0; i < count; i++)
			{
				IntPtr item = (IntPtr)NativeSettings.CollectionGetAt(m_pCollection, i);
				// The item type needs a constructor taking a pointer and a bool, public or not.
				m_cont.Add((SettingsGroup)Activator.CreateInstance(itemType, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { item, false }, null));
			}
			GC.KeepAlive(this);
		}
	}
}
