using System;
using System.Runtime.InteropServices;
using SelroLia.Model.Model2D;

namespace SelroLia.Model
{
	public partial class DeepFragmentVariableValue
	{
		/// <summary>
		/// The variable of the fragment the chain leads to (through each fragment's part) holds a real value.
		/// </summary>
		public unsafe bool IsReal
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				Fragment fragment = m_fragment;
				foreach (ObjectId id in m_fragmentChain)
					fragment = (Fragment)ModelObject.FromHandle((IntPtr)NativeMethods.GetPartFragment(fragment.repGet, id.Value));
				IParameterOwner* owner = Fragment.CreateFragmentParameterOwner(fragment);
				bool result = !owner->IsTextVariable(m_Name);
				Host.Free(owner);
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
