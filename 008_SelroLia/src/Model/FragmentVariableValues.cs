/*
 * Gives a non-generic walk over a copy of a fragment's variables, taken into an ArrayList at
 * construction. The object is its own enumerator, so every loop that uses it shares one position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SelroLia.Model.Model2D;

namespace SelroLia.Model
{
	public class FragmentVariableValues : IEnumerable, IEnumerator
	{
		private ArrayList m_Array;

		private int m_Current;

		private Fragment m_Fragment;

		/// <summary>
		/// Takes the fragment's external variables; the enumeration starts before the first.
		/// </summary>
		internal FragmentVariableValues(Fragment fragment)
		{
			m_Fragment = fragment;
			m_Array = new ArrayList((ICollection)fragment.GetVariables(false));
			m_Current = -1;
		}

		public virtual IEnumerator GetEnumerator()
		{
			// Returns this object without resetting it, so a loop after a finished one sees no
			// items until Reset is called.
			return this;
		}

		public virtual object Current
		{
			get
			{
				object result;
				// Before the first MoveNext or past the end, Current yields null rather than
				// throwing.
				if (m_Current >= 0 && m_Current < m_Array.Count)
				{
					result = m_Array[m_Current];
				}
				else
				{
					result = null;
				}
				GC.KeepAlive(this);
				return result;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool MoveNext()
		{
			m_Current++;
			bool result = m_Current < m_Array.Count;
			GC.KeepAlive(this);
			return result;
		}

		public virtual void Reset()
		{
			m_Current = -1;
		}

		internal Fragment Fragment => m_Fragment;
	}
}
