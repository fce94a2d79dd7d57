using System;
using SelroLia.Model.Model3D.Geometry;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Represents the imported local coordinate system.
	/// </summary>
	public class ImportedLCS : LCS
	{
		/// <summary>
		/// Only wraps an existing native handle; there is no public constructor, so instances come
		/// from the native side.
		/// </summary>
		internal ImportedLCS(IntPtr Handle, bool fAutoDelete) : base(Handle, fAutoDelete) { }
	}
}
