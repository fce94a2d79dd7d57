/*
 * Carries no data; raising the event is itself the signal.
 */
using SelroLia.Model;

namespace SelroLia
{
	public class SessionInitializedEventArgs : PluginEventArgs
	{
		internal SessionInitializedEventArgs()
		{
		}
	}
}
