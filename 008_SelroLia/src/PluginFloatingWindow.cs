using System;

namespace SelroLia
{
	/// <summary>
	/// How a plugin's floating window is placed when it is first shown.
	/// </summary>
	public enum FloatingWindowParameters
	{
		Floating,
		DockedLeft,
		DockedRight,
		DockedTop,
		DockedBottom
	}

	/// <summary>
	/// A floating window of a plugin. The manager keeps one per plugin and id; its control comes
	/// from the plugin's CreateFloatingWindowControl.
	/// </summary>
	public sealed class PluginFloatingWindow
	{
		private Plugin repOwner;
		private uint repID;
		private string repTitle;
		private FloatingWindowParameters repParameters;
		private System.Windows.Forms.Control repControl;

		internal PluginFloatingWindow(Plugin owner, uint id, string title, FloatingWindowParameters parameters)
		{
			repOwner = owner;
			repID = id;
			repTitle = title;
			repParameters = parameters;
		}

		public Plugin Owner
		{
			get { return repOwner; }
		}

		public uint ID
		{
			get { return repID; }
		}

		public string Title
		{
			get { return repTitle; }
		}

		public FloatingWindowParameters Parameters
		{
			get { return repParameters; }
		}

		/// <summary>
		/// The control the plugin shows in the window, asked of the plugin on first use.
		/// </summary>
		public System.Windows.Forms.Control Control
		{
			get
			{
				if (repControl == null)
					repControl = repOwner.CreateFloatingWindowControl(repID);

				return repControl;
			}
		}
	}

	/// <summary>
	/// Called when a system command that a plugin waits for has finished.
	/// </summary>
	public delegate void SystemCommandFinishedCallback(SystemCommandFinishedResult result);
}
