/*
 * A button whose empty OnGotFocus skips base handling, so GotFocus is not raised.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SelroLia
{
	class ControlButton: System.Windows.Forms.Button
	{
		protected override void OnGotFocus (EventArgs e)
		{
		}
	}
}
