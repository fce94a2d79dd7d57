/*
 * Typed parameter wrappers over BaseParameter. VarParameter adds a cast accessor, and
 * IntParameter, DoubleParameter and StringParameter expose Value through native get and set calls.
 * Reads fetch the parameter with forSet false and writes with forSet true. Every access first
 * checks that the owning group is alive and throws ObjectDisposedException otherwise.
 */
using System;

namespace SelroLia.Configuration
{
	public partial class VarParameter : BaseParameter
	{
		internal VarParameter(SettingsGroup options, IntPtr pParameter)
			: base(options, pParameter)
		{}

		internal unsafe NativeSettings.VarParameter *GetVarParameter(bool forSet)
		{
			// Only reinterprets the pointer BaseParameter holds, with no type check. This wrapper
			// must therefore have been built over a native parameter of the matching kind.
			return (NativeSettings.VarParameter*)GetParameter(forSet);
		}
	}

	public partial class IntParameter : VarParameter
	{
		internal IntParameter(SettingsGroup options, IntPtr pParameter)
			: base(options, pParameter)
		{}

		internal unsafe NativeSettings.IntParameter *GetIntParameter(bool forSet)
		{
			return (NativeSettings.IntParameter*)GetParameter(forSet);
		}

		public unsafe int Value
		{
			get
			{
				int result = NativeSettings.GetIntParamValue((NativeSettings.IntParameter*)GetParameter(false));
				// KeepAlive follows the native read so the wrapper is not collected while its
				// native pointer is in use.
				GC.KeepAlive(this);

				return result;
			}
			set
			{
				NativeSettings.SetIntParamValue((NativeSettings.IntParameter*)GetParameter(true), value);
				GC.KeepAlive(this);
			}
		}
	}

	public partial class DoubleParameter : VarParameter
	{
		internal DoubleParameter(SettingsGroup options, IntPtr pParameter)
			: base(options, pParameter)
		{}

		internal unsafe NativeSettings.DoubleParameter *GetDoubleParameter(bool forSet)
		{
			return (NativeSettings.DoubleParameter*)GetParameter(forSet);
		}

		public unsafe double Value
		{
			get
			{
				double result = NativeSettings.GetDoubleParamValue((NativeSettings.DoubleParameter*)GetParameter(false));
				GC.KeepAlive(this);

				return result;
			}
			set
			{
				// The double is passed through as is, with no range or precision applied here.
				NativeSettings.SetDoubleParamValue((NativeSettings.DoubleParameter*)GetParameter(true), value);
				GC.KeepAlive(this);
			}
		}
	}

	public partial class StringParameter : VarParameter
	{
		internal StringParameter(SettingsGroup options, IntPtr pParameter)
			: base(options, pParameter)
		{}

		internal unsafe NativeSettings.StringParameter * GetStringParameter(bool forSet)
		{
			return (NativeSettings.StringParameter*)GetParameter(forSet);
		}

		public unsafe string Value
		{
			get
			{
				string result = NativeSettings.GetStringParamValue((NativeSettings.StringParameter*)GetParameter(false));
				GC.KeepAlive(this);

				return result;
			}
			set
			{
				NativeSettings.SetStringParamValue((NativeSettings.StringParameter*)GetParameter(true), value);
				GC.KeepAlive(this);
			}
		}
	}
}
