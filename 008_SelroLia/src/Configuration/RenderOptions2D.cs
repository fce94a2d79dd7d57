/*
 * Wraps a native render-options block as a SettingsGroup and, once per type in the static
 * constructor, registers property-grid attributes for its ShowDebugInfo property. Assign gives
 * NativeSettings.Assign a read-only pointer from the source and a writable one for this instance,
 * then calls ApplyToObjectParams and RefillCollections and restores the earlier Context.
 * AssignBaseOptions reaches Assign only when the runtime types match exactly. The constructor
 * disposes the base object if Init throws.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SelroLia.Configuration.Attributes;
using Internal = SelroLia.Configuration.Settings;
using System.Drawing.Design;
using SelroLia.CAD.Strings;

namespace SelroLia.Configuration
{
	public partial class RenderOptions2D : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.RenderOptions2D* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.RenderOptions2D>(writable);
		}

		#region public method 'AssignBaseOptions'
		/// <summary>
		/// Null sources, and sources of any other runtime type including subclasses, are ignored
		/// without error.
		/// </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type type = this.GetType();
				Type sourceType = source.GetType();
				if (sourceType == type)
					this.Assign((RenderOptions2D)source);
			}
		}
		#endregion

		#region public method 'Assign'
		public unsafe void Assign(RenderOptions2D source)
		{
			// The source pointer is requested first, so a disposed source throws before this
			// group's writable pointer is requested; a null source throws NullReferenceException
			// here.
			NativeSettings.RenderOptions2D* pSource = source.GetCastedOptionsWithException(false);
			NativeSettings.Assign(this.GetCastedOptionsWithException(true), pSource);
			this.ApplyToObjectParams();

			// Context is captured before RefillCollections runs; capturing it afterwards would
			// pass on whatever Context the refill leaves.
			OptionsContext context = this.Context;
			{
				this.RefillCollections();
			}
			this.SetContextToOptions(context);
		}
		#endregion

		#region public constructor
		public RenderOptions2D(IntPtr nativeOptionsPointer, bool isOwned)
			: base(nativeOptionsPointer, isOwned)
		{
			bool success = false;
			// If Init throws, success stays false and the finally block runs base.Dispose(true)
			// while the exception travels to the caller, who never receives an instance to
			// dispose.
			try
			{
				this.Init();
				success = true;
			}
			finally
			{
				if (!success)
					base.Dispose(true);
			}
		}
		#endregion

		static RenderOptions2D()
		{
			s_createMap = new System.Collections.Generic.SortedSet<String>();
			Attribute[] category;
			var _renderOptions2D_Category = new System.Collections.Generic.List<System.Attribute>();

			// 'ShowDebugInfo'
			_renderOptions2D_Category.Add(new CustomOrderPropertyAttribute(3));
			// 'Category'
			const String ShowDebugInfo_Category = "PD_NULL_String";
			if (!String.IsNullOrEmpty(Resources.ResourceManager.GetString(ShowDebugInfo_Category, Resources.Culture)))
				_renderOptions2D_Category.Add(new CategoryAttribute(Resources.ResourceManager.GetString(ShowDebugInfo_Category, Resources.Culture)));
			// 'DisplayNameAttribute'
			_renderOptions2D_Category.Add(new DisplayNameAttribute(Resources.ResourceManager.GetString("PD_ShowDebugInfo_Caption", Resources.Culture)));
			// 'DescriptionAttribute'
			_renderOptions2D_Category.Add(new DescriptionAttribute(Resources.ResourceManager.GetString("PD_ShowDebugInfo_Description", Resources.Culture)));
			category = _renderOptions2D_Category.ToArray();
			AttributePropertyManager.AddAttributes(typeof(RenderOptions2D), "ShowDebugInfo", category);
			_renderOptions2D_Category.Clear();
			// The list was cleared just above, so the class-level registration receives an empty
			// array.
			AttributePropertyManager.AddClassAttributes(typeof(RenderOptions2D), _renderOptions2D_Category.ToArray());
		}
		internal static System.Collections.Generic.SortedSet<String> s_createMap;
	}
}
