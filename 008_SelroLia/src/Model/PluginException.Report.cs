using System;

namespace SelroLia
{
	public partial class PluginException
	{
		/// <summary>
		/// Hands the error of the named application to the host, which shows it to the user.
		/// </summary>
		internal static void ReportError(string appName, Exception e)
		{
			ReportError(appName, e.Message);
		}

		internal static void ReportError(string appName, string message)
		{
			NativeMethods.ReportPluginError(appName, message);
		}

		internal static void ReportUnknownError(string appName)
		{
			ReportError(appName, "Unknown error");
		}
	}
}
