using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Local coordinate system of the 3D model.
	/// </summary>
	public partial class LCS : Construction3D
	{
		internal LCS(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAutoDelete)
			: base(Handle, fAutoDelete)
		{
		}

		public LCS(Document document)
			: base(document)
		{
		}

		public override ObjectType GroupType => ObjectType.LCS;
	}
}
