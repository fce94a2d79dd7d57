using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// The operations an operation (a copy) works on, read from the native object on each enumeration.
	/// </summary>
	unsafe public class OperationCollection : IEnumerable<Operation>
	{
		private readonly Operation m_owner;

		internal OperationCollection(Operation owner)
		{
			m_owner = owner;
		}

		public IEnumerator<Operation> GetEnumerator()
		{
			var result = new List<Operation>();
			foreach (IntPtr handle in NativeMethods.CopyOperGetOperations((CTFObject*)m_owner.HandleForGet))
				result.Add(ModelObject.FromHandle(handle) as Operation);
			return result.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// The construction elements an operation (a copy) works on.
	/// </summary>
	unsafe public class ConstructionCollection : IEnumerable<Construction3D>
	{
		private readonly Operation m_owner;

		internal ConstructionCollection(Operation owner)
		{
			m_owner = owner;
		}

		public IEnumerator<Construction3D> GetEnumerator()
		{
			var result = new List<Construction3D>();
			foreach (IntPtr handle in NativeMethods.CopyOperGetConstructions((CTFObject*)m_owner.HandleForGet))
				result.Add(ModelObject.FromHandle(handle) as Construction3D);
			return result.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
