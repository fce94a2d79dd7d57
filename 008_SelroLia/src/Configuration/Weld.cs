/*
 * Registers the metadata for the single UserWeldTypeSourcePath property and wraps a native weld
 * options block. The static constructor runs before first use of the type, so the property
 * attributes exist before any instance. Assign copies a source block into this one and refreshes
 * the managed state, while AssignBaseOptions copies only from a group of exactly the same type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Linq;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;
using System.Configuration;
using SelroLia;

namespace SelroLia.Configuration
{
	/// <summary> Параметры, относящиеся к созданию сварных соединений </summary>
	public partial class Weld : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Weld* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.Weld>(writable);
		}

		internal static SortedSet<String> s_createMap = new SortedSet<String>();

		#region Свойства

        #region Путь к файлу конфигурации типов пользовательских сварных соединений

        private static void CreateUserWeldTypeSourcePath()
        {
            List<Attribute> options = new List<Attribute>();
            options.Add(new CustomOrderPropertyAttribute(1));

            options.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation"));
			// The file path attribute takes its three values from resources: initial directory,
			// file filter and dialog title.
			options.Add(new CustomFilePathAttribute(SelroLia.CAD.Strings.Resources.PD_InitialDirectory, SelroLia.CAD.Strings.Resources.PD_UserWeldTypeSourcePath_Filter, SelroLia.CAD.Strings.Resources.PD_UserWeldTypeSourcePathForm_Title));
			string cat = SelroLia.CAD.Strings.Resources.PD_WeldFolders_Caption;
			// With an empty or null category string the property gets no CategoryAttribute.
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_UserWeldTypeSourcePath_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_UserWeldTypeSourcePath_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(Weld), "UserWeldTypeSourcePath", refOptions);
            options.Clear();
        }

        #endregion //Путь к файлу конфигурации типов пользовательских сварных соединений

		#endregion //Свойства

		static Weld()
        {
			List<Attribute> classOptions = new List<Attribute>();

            CreateUserWeldTypeSourcePath();

            // classOptions is never filled in this constructor, so an empty array is registered.
            AttributePropertyManager.AddClassAttributes(typeof(Weld), classOptions.ToArray());
        }

		#region Конструкторы
		
		/// <summary>Ее члены не может использовать пользовательский код напрямую!</summary>
		public Weld(System.IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned): base(nativeOptionsPointer, isOwned)
        {
            bool success = false;
            try
            {
				
				// If Init throws, the finally block disposes this object before the exception
				// escapes, since no caller holds a reference to it yet.
				Init();

				success = true;
            }
            finally
            {
                if (! success)
                {
                    Dispose(true);
                }
            }
        }
		/// <summary> Метод для копирования объекта </summary>
        public unsafe void Assign(Weld source)
		{
			// The source block is taken read-only and this block writable; the native copy then
			// goes from source into this object.
			NativeSettings.Weld* o = source.GetCastedOptionsWithException(false);

			NativeSettings.Assign(GetCastedOptionsWithException(true), o);

			ApplyToObjectParams();
			// The context saved here is restored after RefillCollections, so it survives the
			// refill.
			OptionsContext _context = Context;
			RefillCollections();
			SetContextToOptions(_context);
		}
		
		/// <summary> Метод для копирования объекта </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type _type = this.GetType();
				// An exact type match is required, so null, other groups and subclasses of Weld
				// are ignored.
				if (source.GetType() == _type)
				{
					this.Assign((Weld)source);
				}
			}
		}

		#endregion
	}

}
