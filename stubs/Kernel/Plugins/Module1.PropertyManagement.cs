// Stand-in for the host CAD program's native kernel: the property editors' default ranges and the host's
// parameter descriptors (the properties the host knows, by index). The stand-in knows no built-in
// properties: its list holds what is put in it.
using System.Collections.Generic;

namespace tfeval
{
	/// <summary>The kind of a parameter's value.</summary>
	internal enum ValueType
	{
		REAL_PAR_VALUE,
		INT_PAR_VALUE,
		LONG_INT_PAR_VALUE,
		COLOR_PAR_VALUE,
		BOOL_PAR_VALUE,
		CHECK_PAR_VALUE,
		STRING_PAR_VALUE,
		TEXT_PAR_VALUE,
	}
}

/// <summary>A parameter descriptor the host keeps.</summary>
internal sealed class HostParamDescriptor
{
	public string SystemName;
	public string DisplayName;
	public tfeval.ValueType Type;
}

internal static unsafe partial class Host
{
	internal static readonly List<HostParamDescriptor> ParamDescriptors = new List<HostParamDescriptor>();
}

internal static unsafe partial class NativeApi
{
	internal static string GetParamDescriptorName(uint index) { return Host.ParamDescriptors[(int)index].SystemName; }

	internal static string GetParamDescriptorDisplayName(uint index) { return Host.ParamDescriptors[(int)index].DisplayName; }

	internal static tfeval.ValueType GetParamDescriptorType(uint index) { return Host.ParamDescriptors[(int)index].Type; }
}

internal static unsafe partial class Module1
{
	/// <summary>The lowest value an integer property takes by default.</summary>
	internal static int omy() { return int.MinValue; }

	/// <summary>The highest value an integer property takes by default.</summary>
	internal static int lng() { return int.MaxValue; }

	/// <summary>The lowest value a real property takes by default.</summary>
	internal static double omz() { return -double.MaxValue; }

	/// <summary>The highest value a real property takes by default.</summary>
	internal static double ona() { return double.MaxValue; }
}
