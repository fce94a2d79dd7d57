// Stand-in for the host CAD program's native kernel: document variables (FORMULA). A variable is an object block of
// type Variable; its name is the object's name, the rest sits in the object's values. Expressions are kept as given:
// a constant expression (a number) gives the value, anything else keeps the value last set (the kernel's solver is
// not rebuilt).
using System;
using System.Collections.Generic;
using System.Globalization;
using SelroLia;
using tfmdl;

namespace tfmdl
{
	internal struct FORMULA
	{
		internal enum LIST_TYPE { NONE = 0, ADDING = 1, FIXED = 2 }

		internal enum EDOCsConnectionDirection { CONNECTION_NONE = 0, CONNECTION_FROM_PDM = 1, CONNECTION_FROM_CAD = 2 }

		internal enum DOCsParameterType { DOCP_NONE = 0, DOCP_NOMENCLATURE, DOCP_DOCUMENT, DOCP_FILE, DOCP_CONFIGURATIONSETTINGS }
	}

	/// <summary>What an assembly variable is linked to.</summary>
	internal enum AssemblyLinkType { None = 0, ModelVariable = 1 }
}

internal static unsafe partial class Host
{
	internal static FORMULA* NewVariable(CTfw32Doc* doc, string name, string expression, double value)
	{
		CTFObject* obj = NewObject(doc, ObjectType.Variable, 0);
		HostObj o = Obj(obj);
		o.Name = name ?? string.Empty;
		o.Values["Expression"] = expression ?? string.Empty;
		o.Values["Value"] = value;
		return (FORMULA*)obj;
	}

	/// <summary>A constant expression is a plain number (or a quoted text).</summary>
	internal static bool IsConstantExpression(string expression)
	{
		double number;
		expression = (expression ?? string.Empty).Trim();
		return expression.Length == 0 || double.TryParse(expression, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
			|| (expression.Length >= 2 && expression[0] == '"' && expression[expression.Length - 1] == '"');
	}
}

internal static unsafe partial class NativeMethods
{
	/// <summary>The variable named by the expression, or a new one with the default value; value receives its value.</summary>
	internal static FORMULA* CreateRealVariable(CTfw32Doc* doc, string expression, ref double value, int mode)
	{
		CTFObject* found = Host.FindObject(doc, ObjectType.Variable, expression);
		if (found != null)
		{
			value = Host.Obj(found).Get("Value", 0.0);
			return (FORMULA*)found;
		}
		return Host.NewVariable(doc, expression, value.ToString("R", CultureInfo.InvariantCulture), value);
	}
}

internal static unsafe partial class Module1
{
	static HostObj Var(FORMULA* f) { return Host.Obj(f); }

	/// <summary>The variable's index among its document's variables.</summary>
	internal static int pkm(FORMULA* f)
	{
		HostObj o = Var(f);
		return Host.Objects((CTfw32Doc*)o.Doc, ObjectType.Variable).IndexOf((IntPtr)f);
	}

	internal static uint ptx(FORMULA* f) { return Var(f).Get("DocumentProperty", 0u); }

	internal static void ptw(FORMULA* f, uint value) { Var(f).Values["DocumentProperty"] = value; }

	internal static FORMULA.LIST_TYPE nmi(FORMULA* f) { return (FORMULA.LIST_TYPE)Var(f).Get("ListType", 0); }

	internal static NativeHandleBox8* nmb(FORMULA* f) { return Host.AtlString(Var(f).Name); }

	internal static double nma(FORMULA* f) { return Var(f).Get("Value", 0.0); }

	internal static void ptt(FORMULA* f, double value) { Var(f).Values["Value"] = value; }

	internal static NativeHandleBox8* nlz(FORMULA* f) { return Host.AtlString(Var(f).Get("Text", string.Empty)); }

	internal static bool pts(FORMULA* f) { return !Var(f).Get("IsText", false); }

	internal static bool ptq(FORMULA* f) { return Var(f).Get("IsText", false); }

	internal static bool nmc(FORMULA* f) { return Var(f).Get("External", false); }

	internal static void ptp(FORMULA* f, bool value) { Var(f).Values["External"] = value; }

	internal static bool pto(FORMULA* f) { return Host.IsConstantExpression(Var(f).Get("Expression", string.Empty)); }

	internal static bool ptn(FORMULA* f) { return Var(f).Get("Used", false); }

	internal static NativeHandleBox8* mlb(FORMULA* f) { return Host.AtlString(Var(f).Get("Expression", string.Empty)); }

	internal static NativeHandleBox8* ptl(FORMULA* f) { return Host.AtlString(Var(f).Get("Comment", string.Empty)); }

	internal static tftypes.Unit* ptj(FORMULA* f) { return (tftypes.Unit*)Var(f).Get("Unit", IntPtr.Zero); }

	internal static void pti(FORMULA* f, tftypes.Unit* unit) { Var(f).Values["Unit"] = (IntPtr)unit; }

	internal static bool pth(FORMULA* f) { return Var(f).Get("AutoUnit", false); }

	internal static void ptg(FORMULA* f, bool value) { Var(f).Values["AutoUnit"] = value; }

	internal static bool pta(FORMULA* f) { return Var(f).Get("Hidden", false); }

	internal static void psz(FORMULA* f, bool value) { Var(f).Values["Hidden"] = value; }

	internal static void psp(FORMULA* f) { Var(f).Values.Remove("ListValues"); }

	internal static tfmdl.AssemblyLinkType ptf(FORMULA* f) { return (tfmdl.AssemblyLinkType)Var(f).Get("AssemblyLink", 0); }

	internal static char* pte(FORMULA* f) { return (char*)Host.AtlString(Var(f).Get("AssemblyVariable", string.Empty)); }

	internal static bool ptd(FORMULA* f) { return Var(f).Get("IsFunction", false); }

	internal static void ptc(FORMULA* f, bool value) { Var(f).Values["IsFunction"] = value; }

	internal static NativeHandleBox8* pso(FORMULA* f) { return Host.AtlString(Var(f).Get("Group", string.Empty)); }

	/// <summary>The characters of a native string block (null-terminated).</summary>
	internal static char* lrq(NativeCharBuffer* buffer) { return mmo(buffer); }

	internal static NativeHandleBox8* psm(FORMULA* f) { return Host.AtlString(Var(f).Get("PdmDescription", string.Empty)); }

	internal static FORMULA.EDOCsConnectionDirection psk(FORMULA* f) { return (FORMULA.EDOCsConnectionDirection)Var(f).Get("PdmDirection", 0); }

	internal static void psj(FORMULA* f, FORMULA.EDOCsConnectionDirection value) { Var(f).Values["PdmDirection"] = (int)value; }

	internal static FORMULA.DOCsParameterType psi(FORMULA* f) { return (FORMULA.DOCsParameterType)Var(f).Get("PdmType", 0); }

	internal static void psh(FORMULA* f, FORMULA.DOCsParameterType value) { Var(f).Values["PdmType"] = (int)value; }

	internal static NativeHandleBox8* psg(FORMULA* f) { return Host.AtlString(Var(f).Get("PdmFormat", string.Empty)); }

	internal static int pse(FORMULA* f) { return Var(f).Get("Error", 0); }

	internal static NativeHandleBox8* psd(FORMULA* f) { return Host.AtlString(Var(f).Get("ErrorText", string.Empty)); }
}
