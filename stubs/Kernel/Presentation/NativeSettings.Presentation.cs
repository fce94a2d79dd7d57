// Stand-in for the host CAD program's native kernel (absent here): the variable a settings parameter is linked to.
using System;

namespace SelroLia
{
	internal static unsafe partial class NativeSettings
	{
		internal static CTFObject* GetVarParamVariable(VarParameter* parameter) { return (CTFObject*)Host.Data<HostParameter>(parameter).Variable; }

		internal static void SetVarParamVariable(VarParameter* parameter, CTFObject* variable) { Host.Data<HostParameter>(parameter).Variable = (IntPtr)variable; }
	}
}
