using System;
using SelroLia.Command;

namespace SelroLia
{
	public abstract partial class Plugin
	{
		/// <summary> Создаёт панель инструментов из команд плагина. </summary>
		protected internal void CreateToolbar(string Caption, int[] CmdIDs, bool Visible)
		{
			NativeMethods.CreatePluginToolbar(this, Caption, CmdIDs, Visible);
		}

		/// <summary>
		/// The host's number of a command the plugin registered under its own id; 0 for an id never
		/// registered.
		/// </summary>
		public int GetCommandID(int id)
		{
			return NativeMethods.GetPluginCommandID(this, id);
		}

		/// <summary> Создаёт плавающее окно плагина. </summary>
		protected internal PluginFloatingWindow CreateFloatingWindow(uint id, string title, FloatingWindowParameters parameters)
		{
			PluginFloatingWindow window = Container.Manager.GetFloatingWindowControl(this, id);

			if (window == null)
			{
				window = new PluginFloatingWindow(this, id, title, parameters);
				Container.Manager.AddFloatingWindow(window);
			}

			return window;
		}
	}
}
