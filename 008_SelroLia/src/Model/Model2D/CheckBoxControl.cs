/*
 * Checkbox control wrapper that Control.Create builds for the native CheckBox kind. It reports
 * ControlType.CheckBox and exposes the native object as a CheckBox pointer through the read and
 * write handles.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class CheckBoxControl : VariableControl
	{
		internal CheckBoxControl(IntPtr Handle) : base(Handle, false)
		{
		}
		#region Internals

		// The backing C-object for read-only access.
		internal unsafe SelroLia.Model.Model2D.Controls.CheckBox* repCheckGet
		{
			get { SelroLia.Model.Model2D.Controls.CheckBox* Result; unsafe { Result = ((SelroLia.Model.Model2D.Controls.CheckBox*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe SelroLia.Model.Model2D.Controls.CheckBox* repCheckSet
		{
			get { SelroLia.Model.Model2D.Controls.CheckBox* Result; unsafe { Result = ((SelroLia.Model.Model2D.Controls.CheckBox*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion

		/// <summary>
		/// Overrides the base Unknown answer so callers can tell this kind apart without a native
		/// call.
		/// </summary>
		public override ControlType ControlType
		{
			get { return ControlType.CheckBox; }
		}
	}

}
