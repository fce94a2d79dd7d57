using System;

namespace SelroLia.Model
{
	public partial class SelectionFilter
	{
		/// Creates a filter that lets no object type be selected until types are enabled.
		public unsafe SelectionFilter() : this(Module1.CreateSearchFilter(null), (ulong)Module1.SearchFilterSize)
		{
		}

		/// <summary>
		/// Wraps a native filter made for this wrapper and tells the collector how much native memory it holds.
		/// </summary>
		internal unsafe SelectionFilter(CSearchFilter* filter, ulong memoryPressure)
		{
			m_pFilter = filter;
			m_memoryPressure = memoryPressure;
			if (memoryPressure != 0)
			{
				GC.AddMemoryPressure((long)memoryPressure);
			}
		}

		~SelectionFilter()
		{
			Dispose(false);
		}

		private unsafe void Release_internal()
		{
			if (m_pFilter != null)
			{
				Module1.DeleteSearchFilter(m_pFilter);
				m_pFilter = null;
				if (m_memoryPressure != 0)
				{
					GC.RemoveMemoryPressure((long)m_memoryPressure);
					m_memoryPressure = 0;
				}
			}
		}

		private unsafe void EnableAllTypesImpl() { Module1.SearchFilterEnableAll(GetNativeFilter(), true); GC.KeepAlive(this); }

		private unsafe void DisableAllTypesImpl() { Module1.SearchFilterEnableAll(GetNativeFilter(), false); GC.KeepAlive(this); }

		private unsafe void EnableImpl(ObjectType type) { Module1.SearchFilterEnable(GetNativeFilter(), type, true); GC.KeepAlive(this); }

		private unsafe void DisableImpl(ObjectType type) { Module1.SearchFilterEnable(GetNativeFilter(), type, false); GC.KeepAlive(this); }
	}
}
