using System;

namespace SelroLia
{
	/// <summary>
	/// Base of the data that the host's events carry to a plugin's event handler.
	/// </summary>
	public class PluginEventArgs : EventArgs
	{
		internal PluginEventArgs()
		{
		}
	}
}
