/*
 * Describes one named fragment variable tied to a native parameter owner. It keeps the variable's
 * original text or real value and whether it is external, and is disposable through Release.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	public partial class FragmentVariableValue : IDisposable
	{
		private int m_VarIndex;

		private unsafe IParameterOwner* m_Owner;

		private string m_Name;

		private double m_OriginalRealValue;

		private string m_OriginalTextValue;

		private bool m_IsExternal;

		internal unsafe FragmentVariableValue(IParameterOwner* owner, string name, string value, [MarshalAs(UnmanagedType.U1)] bool isExternal)
		{
			m_VarIndex = -1;
			m_Owner = owner;
			m_Name = name;
			// A text variable keeps 0.0 as its original real value; the real constructor below
			// likewise stores string.Empty as the original text.
			m_OriginalRealValue = 0.0;
			m_OriginalTextValue = value;
			m_IsExternal = isExternal;
		}

		internal unsafe FragmentVariableValue(IParameterOwner* owner, string name, double value, [MarshalAs(UnmanagedType.U1)] bool isExternal)
		{
			m_VarIndex = -1;
			m_Owner = owner;
			m_Name = name;
			m_OriginalRealValue = value;
			m_OriginalTextValue = string.Empty;
			m_IsExternal = isExternal;
		}

		public string Name => m_Name;

		public bool IsReal
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return !IsText;
			}
		}

		/// <summary>
		/// Writes IsSet false and then true, so its setter runs for both states even when the flag
		/// already held true.
		/// </summary>
		public void SetDefaultValue()
		{
			IsSet = false;
			IsSet = true;
		}

		public bool IsExternal => m_IsExternal;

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
