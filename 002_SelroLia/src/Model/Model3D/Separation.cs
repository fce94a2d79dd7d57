/*
 * Wraps a native separation operation. Its one exposed input is the base operation it starts from,
 * read and written as a managed Operation.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	public class Separation : Operation
	{
		public override ObjectType GroupType => ObjectType.Separation;

		private unsafe SeparationOper* ExplOperGet
		{
			get
			{
				SeparationOper* ptr = (SeparationOper*)(void*)HandleForGet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		private unsafe SeparationOper* ExplOperSet
		{
			get
			{
				SeparationOper* ptr = (SeparationOper*)(void*)HandleForSet;
				if (ptr == null)
				{
					throw new NullReferenceException();
				}
				return ptr;
			}
		}

		public unsafe Operation Source
		{
			get
			{
				// GetBaseOperation is called twice: once to test for null and once to wrap the
				// pointer. A null base gives null.
				if (ExplOperGet->GetBaseOperation() != null)
				{
					IntPtr handle = (IntPtr)(void*)ExplOperGet->GetBaseOperation();
					return (Operation)ModelObject.FromHandle(handle);
				}
				return null;
			}
			set
			{
				// The write pointer is fetched before value is checked, so a wrapper without a
				// handle throws even when null is assigned. A null value passes a null base
				// pointer.
				SeparationOper* explOperSet = ExplOperSet;
				Operation3DBase* hBaseOper;
				if (value != null)
				{
					hBaseOper = (Operation3DBase*)(void*)value.HandleForGet;
				}
				else
				{
					hBaseOper = null;
				}
				explOperSet->SetBaseOperation(hBaseOper);
			}
		}

		internal Separation(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}
	}
}
