/*
 * Edit control wrapper that Control.Create builds for the native Edit kind and that reports
 * ControlType.Edit.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class EditControl : VariableControl
	{
		internal EditControl(IntPtr Handle) : base(Handle, false)
		{
		}
		public override ControlType ControlType
		{
			get { return ControlType.Edit; }
		}
	}

}
