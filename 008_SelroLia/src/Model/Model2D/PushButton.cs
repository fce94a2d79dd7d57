/*
 * Push button wrapper that Control.Create builds for the native Button kind. It inherits from the
 * static text wrapper and adds removal of a button action by index.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class PushButton : StaticTextControl
	{
		internal PushButton(IntPtr Handle) : base(Handle, false)
		{
		}
	public void RemoveAction(Int32 index)
	{
		// Negative indices are ignored without error; 0 and above go to the native call on the
		// write handle.
		if (index > -1)
		{
			unsafe { Module1.pyj(((SelroLia.Model.Model2D.Controls.Button*)HandleForSet), index); }
			GC.KeepAlive(this);
		}
	}
		#region Internals

		// The backing C-object for read-only access.
		internal unsafe SelroLia.Model.Model2D.Controls.Button* repGet
		{
			get { SelroLia.Model.Model2D.Controls.Button* Result; unsafe { Result = ((SelroLia.Model.Model2D.Controls.Button*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe SelroLia.Model.Model2D.Controls.Button* repSet
		{
			get { SelroLia.Model.Model2D.Controls.Button* Result; unsafe { Result = ((SelroLia.Model.Model2D.Controls.Button*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion
	}

}
