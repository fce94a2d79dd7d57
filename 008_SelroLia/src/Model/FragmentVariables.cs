/*
 * Exposes a list of FragmentVariableValue objects for a native parameter owner as a read-only
 * ICollection, and releases them on Dispose. Only the reading members work: GetEnumerator, Count
 * and CopyTo use the inner list. Add, Remove, Clear and Contains throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	internal partial class FragmentVariables : ICollection<FragmentVariableValue>, IDisposable
	{
		private List<FragmentVariableValue> _list;

		private unsafe IParameterOwner* m_Owner;

		public virtual IEnumerator<FragmentVariableValue> GetEnumerator()
		{
			IEnumerator<FragmentVariableValue> result = _list.GetEnumerator();
			GC.KeepAlive(this);
			return result;
		}

		public virtual int Count
		{
			get
			{
				int count = _list.Count;
				GC.KeepAlive(this);
				return count;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		/// <summary>
		/// Reports read-only so generic callers can tell that Add, Remove and Clear will throw.
		/// </summary>
		bool ICollection<FragmentVariableValue>.IsReadOnly
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return true;
			}
		}

		void ICollection<FragmentVariableValue>.Add(FragmentVariableValue item)
		{
			throw new NotSupportedException();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		bool ICollection<FragmentVariableValue>.Remove(FragmentVariableValue item)
		{
			throw new NotSupportedException();
		}

		void ICollection<FragmentVariableValue>.Clear()
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Contains throws as well, so membership has to be tested by enumerating.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		bool ICollection<FragmentVariableValue>.Contains(FragmentVariableValue item)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Copies from the inner list, so List&lt;T&gt;.CopyTo's checks apply to a null array, a
		/// negative index or too little room.
		/// </summary>
		void ICollection<FragmentVariableValue>.CopyTo(FragmentVariableValue[] array, int arrayIndex)
		{
			_list.CopyTo(array, arrayIndex);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Calls Release whatever the disposing flag is; the public Dispose also suppresses
		/// finalization.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Release();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
