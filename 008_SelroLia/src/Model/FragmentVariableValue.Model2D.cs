using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	public partial class FragmentVariableValue
	{
		/// <summary>
		/// The variable holds text (its part's own value is a text).
		/// </summary>
		public unsafe bool IsText
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = m_Owner->IsTextVariable(m_Name);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// A value is given to the variable on the fragment; clearing it drops the given value.
		/// </summary>
		public unsafe bool IsSet
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				bool result = m_Owner->IsVariableSet(m_Name);
				GC.KeepAlive(this);
				return result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_Owner->SetVariableSet(m_Name, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Lets go of the owner; the collection that made the owner frees it.
		/// </summary>
		private unsafe void Release()
		{
			m_Owner = null;
		}
	}
}
