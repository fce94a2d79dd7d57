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

		/// <summary>
		/// Read-only. The native compound string is converted to a managed string on every read.
		/// </summary>
		public unsafe string Value
		{
			get
			{
				MM.CompoundString* str = NativeSettings.GetCompStrParamValue((NativeSettings.CompoundStringParameter*)GetParameter(false));
				string result = WrapUtils.ToString(str);
				GC.KeepAlive(this);

				return result;
			}
		}

		/// <summary>
		/// Convenience overload that passes true and null for the extra arguments of the full
		/// overload.
		/// </summary>
		public static Image GetExplodedImage(Document document, string str)
		{
			return GetExplodedImage(document, str, true, null);
		}
	}
}
