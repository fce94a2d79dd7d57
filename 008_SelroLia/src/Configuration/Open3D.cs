/*
 * Wraps a native options block for opening a 3D model. A static constructor registers
 * property-grid metadata once, for ReadOnlyMode only. Each instance wraps a native pointer, runs
 * Init and disposes itself if Init throws. Assign copies native settings from another Open3D,
 * re-applies them, rebuilds collections and restores the option context saved before the rebuild.
 */
using System;
using System.Collections.Generic;

namespace SelroLia.Configuration
{
	/// <summary>
	/// Класс опций, связанных с параметрами открытия 3D-модели.
	/// </summary>
	public partial class Open3D : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Open3D* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.Open3D>(writable);
		}

		internal static SortedSet<string> s_createMap;

		static Open3D()
		{
			s_createMap = new SortedSet<string>();

			var items = new List<Attribute>
			{
			};

			var open3Dfield = typeof( Open3D );

			items.Clear();
			// nameof gives the resource key, not its text. GetString looks that key up for
			// Resources.Culture, and a null or empty result adds no Category attribute.
			const string category = nameof( SelroLia.CAD.Strings.Resources.PD_Open3D_Item_Caption );
			string categoryName = SelroLia.CAD.Strings.Resources.ResourceManager.GetString( category, SelroLia.CAD.Strings.Resources.Culture );

			if ( !string.IsNullOrEmpty( categoryName ) )
				items.Add( new System.ComponentModel.CategoryAttribute( categoryName ) );

			string displayName = SelroLia.CAD.Strings.Resources.PD_ReadOnlyMode_Caption;
			items.Add( new System.ComponentModel.DisplayNameAttribute( displayName ) );

			string description = SelroLia.CAD.Strings.Resources.PD_ReadOnlyMode_Description;
			items.Add( new System.ComponentModel.DescriptionAttribute( description ) );

			AttributePropertyManager.AddAttributes( open3Dfield, "ReadOnlyMode", items.ToArray() );

			items.Clear();

			AttributePropertyManager.AddClassAttributes( open3Dfield, items.ToArray() );
		}

		public Open3D(IntPtr nativeOptionsPointer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
		{
			// ok becomes true only after Init returns. If Init throws, the finally block calls
			// Dispose(true) before the exception leaves the constructor.
			bool ok = false;

			try
			{
				Init();
				ok = true;
			}
			finally
			{
				if( !ok )
					Dispose( true );
			}
		}

		/// <summary>
		/// Копирует все настройки с указанного объекта в текущий.
		/// </summary>
		/// <param name="source">Объект, настройки которого будут скопированы.</param>
		public unsafe void Assign(Open3D source)
		{
			// The source is fetched first and read-only, so a disposed source throws before the
			// target's native options are written.
			var sourceNativePointer = source.GetCastedOptionsWithException( false );
			NativeSettings.Assign(GetCastedOptionsWithException( true ), sourceNativePointer);

			ApplyToObjectParams();

			OptionsContext context = Context;

			RefillCollections();

			SetContextToOptions( context );
		}


		public override void AssignBaseOptions(SettingsGroup source)
		{
			if( source != null )
			{
				var type = GetType();

				// Only an exact type match is copied. Null, another group type or a subclass of
				// Open3D is ignored without error.
				if( source.GetType() == type )
					Assign( (Open3D)source );
			}
		}
	}
}
