// Stand-in for the host CAD program's native kernel: the errors that plugins report. The host keeps each one
// (application name and text) and writes it to the error output, where the real program shows a message box.
using System;
using System.Collections.Generic;

internal static partial class Host
{
	internal static readonly List<KeyValuePair<string, string>> PluginErrors = new List<KeyValuePair<string, string>>();
}

internal static partial class NativeMethods
{
	internal static void ReportPluginError(string appName, string message)
	{
		Host.PluginErrors.Add(new KeyValuePair<string, string>(appName, message));
		Console.Error.WriteLine(appName + ": " + message);
	}
}
