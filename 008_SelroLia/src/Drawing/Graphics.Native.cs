using System;

namespace SelroLia.Drawing
{
	public sealed partial class Graphics
	{
		///Returns on success the previous color. Sets the pen color to the given RGB value
		///(red in the low byte).
		public unsafe int SetRGBColor(int rgb) { int val = Module1.ContextSetColor(GetGC(), rgb); GC.KeepAlive(this); return val; }

		///Returns on success the previous background color.
		public unsafe int SetRGBBkColor(int rgb) { int val = Module1.ContextSetBkColor(GetGC(), rgb); GC.KeepAlive(this); return val; }

		private unsafe IntPtr GetDeviceContext() { IntPtr val = Module1.ContextGetDeviceContext(GetGC()); GC.KeepAlive(this); return val; }

		/// <summary>
		/// Forgets the native context; an owned one (fAutoDelete) is deleted with it.
		/// </summary>
		private unsafe void Destroy_internal()
		{
			if (fAutoDelete && rep != null)
			{
				Module1.ContextDelete(rep);
			}
			rep = null;
		}
	}
}
