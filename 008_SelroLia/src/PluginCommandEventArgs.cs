/*
 * Passes a command string with its document to handlers; the string is fixed at construction.
 */
using SelroLia.Model;

namespace SelroLia
{
	public class PluginCommandEventArgs : DocumentEventArgs
	{
		string repCommand;

		internal PluginCommandEventArgs(Document document, string command) : base(document)
		{
			repCommand = command;
		}

		public string Command
		{
			get
			{
				return repCommand;
			}
		}
	}
}
