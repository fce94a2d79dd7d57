using System;
using SelroLia.Model;

namespace SelroLia.Configuration
{
	partial class VarParameter
	{
		/// <summary>
		/// The document variable the parameter's value is linked to; null when the value is plain.
		/// </summary>
		public unsafe Variable Variable
		{
			get
			{
				Variable result = ModelObject.FromHandle(new IntPtr(NativeSettings.GetVarParamVariable(GetVarParameter(false)))) as Variable;
				GC.KeepAlive(this);

				return result;
			}
			set
			{
				NativeSettings.SetVarParamVariable(GetVarParameter(true), value == null ? null : (CTFObject*)value.HandleForGet);
				GC.KeepAlive(this);
			}
		}
	}
}
