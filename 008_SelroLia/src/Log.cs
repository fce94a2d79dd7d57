using System.Diagnostics;

namespace SelroLia
{
	/// <summary>
	/// The API's log: messages go to the trace listeners with their level.
	/// </summary>
	internal static class Log
	{
		internal static void Trace(string format, params object[] args)
		{
			System.Diagnostics.Trace.WriteLine(string.Format(format, args), "Trace");
		}

		internal static void Error(string message)
		{
			System.Diagnostics.Trace.WriteLine(message, "Error");
		}

		internal static void Fatal(string format, params object[] args)
		{
			System.Diagnostics.Trace.WriteLine(string.Format(format, args), "Fatal");
		}
	}
}
