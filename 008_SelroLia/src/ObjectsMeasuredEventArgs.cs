/*
 * Hands measured objects and their values to handlers and collects whether the command should keep
 * running.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia.Model;
using SelroLia.Model.Measure;

namespace SelroLia
{
	public class ObjectsMeasuredEventArgs : DocumentEventArgs
	{
		private IReadOnlyList<ModelObject> _objects;
		private IReadOnlyList<Value> _values;
		private bool m_keepCommandRunning;

		public IReadOnlyList<ModelObject> Objects
		{
			get
			{
				return _objects;
			}
		}

		public IReadOnlyList<Value> Values
		{
			get
			{
				return _values;
			}
		}

		public bool KeepCommandRunning
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_keepCommandRunning;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// The setter ORs the value in. Once any handler sets true, later assignments of
				// false leave it true.
				m_keepCommandRunning |= value;
			}
		}
	};
}
