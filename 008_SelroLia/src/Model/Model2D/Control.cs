/*
 * Base wrapper for native controls, plus the factory that chooses the concrete wrapper. Create
 * reads the native object subtype and returns an edit, checkbox, static text or push button
 * wrapper, or a plain Control for any other kind. Each of those four subclasses reports its own
 * kind through ControlType, while the base reports Unknown.
 */
using System;

namespace SelroLia.Model.Model2D
{
	public class Control : Object2D, IModelObjectWithLayer
	{
		internal Control(IntPtr Handle) : base(Handle, false)
		{
		}
		internal Control(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
		{
		}
		/// <summary>
		/// Picks the wrapper class from the native control kind; a null handle yields null.
		/// </summary>
		internal static unsafe Control Create(IntPtr Handle)
		{
			CTFObject* control = (CTFObject*)(void*)Handle;
			if (null == control)
				return null;

			// Kinds without a case here fall through to a plain Control, whose ControlType is
			// Unknown.
			switch ((Controls.ControlKind)NativeMethods.GetObjectSubType(control))
			{
				case Controls.ControlKind.Edit:
					return new EditControl(Handle);
				case Controls.ControlKind.CheckBox:
					return new CheckBoxControl(Handle);
				case Controls.ControlKind.StaticText:
					return new StaticTextControl(Handle, false);
				case Controls.ControlKind.Button:
					return new PushButton(Handle);
			}
			return new Control(Handle);
		}
		/// <summary>
		/// Native position of the control, read through the FlatObject view of the read handle.
		/// </summary>
		internal unsafe int Index
		{
			get { int Result; unsafe { Result = Module1.lsa(((FlatObject*)HandleForGet)); } GC.KeepAlive(this); return Result; }
		}
		public override ObjectType GroupType
		{
			get { return ObjectType.Control; }
		}
		/// <summary>
		/// The wrappers built by Create for known kinds override this; a plain Control answers
		/// Unknown.
		/// </summary>
		public
		virtual ControlType ControlType
		{
			get { return ControlType.Unknown; }
		}
		#region Internals

		// The backing C-object for read-only access.
		internal unsafe SelroLia.Model.Model2D.Controls.Control* repGet
		{
			get { SelroLia.Model.Model2D.Controls.Control* Result; unsafe { Result = ((SelroLia.Model.Model2D.Controls.Control*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe SelroLia.Model.Model2D.Controls.Control* repSet
		{
			get { SelroLia.Model.Model2D.Controls.Control* Result; unsafe { Result = ((SelroLia.Model.Model2D.Controls.Control*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion
	}

}
