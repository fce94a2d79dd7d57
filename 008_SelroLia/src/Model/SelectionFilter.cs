using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	/// Class represents a selection filter
	public partial class SelectionFilter : IDisposable
	{
		private unsafe CSearchFilter* m_pFilter;
		private ulong m_memoryPressure;
		/// <summary>
		/// Explicit disposal and finalization both end in Release_internal.
		/// </summary>
		private void Dispose_internal() { Release_internal(); }
		/// Enables to select all object types
		public void EnableAllTypes() { EnableAllTypesImpl(); }
		/// Disables to select all object types
		public void DisableAllTypes() { DisableAllTypesImpl(); }
		/// Enables to select specified object type
		/// \param type object type to enable
		public void Enable(ObjectType type) { EnableImpl(type); }
		/// Disables to select specified object type
		/// \param type object type to disable
		public void Disable(ObjectType type) { DisableImpl(type); }

		internal unsafe CSearchFilter* GetNativeFilter()
		{
			// This returns the raw pointer without checking it, so it may still be used after the
			// filter has been released.
			return m_pFilter;
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				Dispose_internal();
			}
			else
			{
				Release_internal();
			}
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

	}

	/// <summary>
	/// This is a filter whose answers come from managed overrides. By default it rejects every type
	/// and every object until a subclass overrides the two methods.
	/// </summary>
	public class CustomFilter : SelectionFilter
	{
		internal unsafe CustomFilter(CSearchFilter *filter, ulong memoryPressure) : base(filter, memoryPressure)
		{
		}

		/// This method is used when someone asks filter about object type.
		/// \param Type checking object type
		/// \return Returns true if object with this type can be selected, false otherwise
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CanSelectType(ObjectType Type)
		{
			// The base implementation selects nothing. Subclasses must override this to allow any
			// type.
			return false;
		}

		/// This method is used when someone asks filter about object itself.
		/// \param Type checking object
		/// \return Returns true if this object can be selected, false otherwise
		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CanSelectObject(ModelObject Object)
		{
			return false;
		}
	}
}
