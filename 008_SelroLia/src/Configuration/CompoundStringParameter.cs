/*
 * Reads and writes a compound-string parameter through native calls, turning the native value into
 * a managed string with WrapUtils. It also renders a compound string of a document into a
 * System.Drawing image.
 */
using System;
using System.Drawing;
using SelroLia.Model;

namespace SelroLia.Configuration
{
	public partial class CompoundStringParameter : BaseParameter
	{
		internal CompoundStringParameter(SettingsGroup options, IntPtr pParameter)
			: base(options, pParameter)
		{ }

		internal unsafe NativeSettings.CompoundStringParameter *GetCompoundStringParameter(bool forSet)
		{
			return (NativeSettings.CompoundStringParameter*)GetParameter(forSet);
		}

		public unsafe string Value
		{
			get
			{
				MM.CompoundString* str = NativeSettings.GetCompStrParamValue((NativeSettings.CompoundStringParameter*)GetParameter(false));
				string result = WrapUtils.ToString(str);
				GC.KeepAlive(this);

				return result;
			}
			set
			{
				// The parameter is fetched with forSet true, so the owning group is requested for
				// writing.
				NativeSettings.SetCompStrParamValue((NativeSettings.CompoundStringParameter*)GetParameter(true), value);
				GC.KeepAlive(this);
			}
		}

		public static Image GetExplodedImage(Document document, string str)
		{
			// Shorthand for the full overload with explode set to true and no font.
			return GetExplodedImage(document, str, true, null);
		}

		/// <summary>
		/// The image of the compound string str as the document draws it; null when no image is drawn.
		/// </summary>
		public static unsafe Image GetExplodedImage(Document document, string str, bool explode, Font font)
		{
			// A zero handle means nothing was drawn. Otherwise FromHbitmap copies the GDI bitmap
			// into a managed Image and the native handle is deleted at once, so the returned Image
			// does not depend on that handle.
			long bitmap = NativeSettings.CreateCompoundStringImage(document.GetDocument(), str, explode, font != null ? font.GetCastedOptionsWithException(false) : null);
			if (bitmap == 0)
				return null;
			Image image = Image.FromHbitmap(new IntPtr(bitmap));
			NativeSettings.DeleteObject(bitmap);
			return image;
		}
	}
}
