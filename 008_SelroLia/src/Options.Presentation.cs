using System;

namespace SelroLia
{
	partial class Options
	{
		/// <summary>
		/// Whether tooltips extend to their long text after a pause (a user option of the host).
		/// </summary>
		public bool ShowExtendedToolTips
		{
			get { return NativeMethods.GetShowExtendedToolTips(); }
			set { NativeMethods.SetShowExtendedToolTips(value); }
		}
	}
}
