/*
 * Builds the property-grid metadata for five specification settings and wraps a native options
 * block. Four path properties share the folder category and are ordered 1 to 4; one color property
 * sits in the color category with no order. The static constructor adds the two category orders,
 * runs the five Create methods in turn and then registers the class attributes. Instances take a
 * native pointer, run Init and dispose themselves if Init fails. Assign overwrites this block from
 * a source read without write access and then rebuilds the managed state, keeping Context as it
 * was.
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
	/// <summary> Параметры, относящиеся к алгоритмам преобразования спецификации </summary>
	public partial class Specification : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.Specification* GetCastedOptionsWithException(bool writable = true)
		{
			// Fixes the generic base helper to the native Specification struct, so callers get a
			// typed pointer; writable is passed through unchanged.
			return GetCastedOptionsWithException<NativeSettings.Specification>(writable);
		}

		internal static SortedSet<String> s_createMap = new SortedSet<String>();

		#region Свойства

        #region Путь к файлу с альтернативным набором разделов базы данных спецификации

        private static void CreateBOMSectionsDatabase()
        {
            List<Attribute> options = new List<Attribute>();
            // The order value places this property first among the folder-category entries; the
            // next three Create methods use 2, 3 and 4.
            options.Add(new CustomOrderPropertyAttribute(1));

            // The editor is named by an assembly-qualified string, not a Type, and the same name
            // is given as both the editor type and its base type.
            options.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FilePathEditor, SelroLia.CAD.Presentation"));
			// The file path attribute takes all three of its arguments from resource strings,
			// including the filter for the sections database file.
			options.Add(new CustomFilePathAttribute(SelroLia.CAD.Strings.Resources.PD_InitialDirectory, SelroLia.CAD.Strings.Resources.PD_BOMSectionsDatabase_Filter, SelroLia.CAD.Strings.Resources.PD_NULL_string));
			// All four path properties read this same resource for their category, so they land
			// together; an empty or null value leaves them uncategorized here.
			string cat = SelroLia.CAD.Strings.Resources.PD_FolderCategory;
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_BOMSectionsDatabase_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_BOMSectionsDatabase_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(Specification), "BOMSectionsDatabase", refOptions);
            // ToArray produced a separate array, so clearing the list does not affect the
            // attributes just registered.
            options.Clear();
        }

        #endregion //Путь к файлу с альтернативным набором разделов базы данных спецификации

        #region Каталог с шаблонами спецификаций

        private static void CreateBOMTemplateFolder()
        {
            List<Attribute> options = new List<Attribute>();
            options.Add(new CustomOrderPropertyAttribute(2));

            // Uses the folder editor rather than the file path editor, and adds no
            // CustomFilePathAttribute.
            options.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation"));
			string cat = SelroLia.CAD.Strings.Resources.PD_FolderCategory;
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_BOMTemplateFolder_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_BOMTemplateFolder_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(Specification), "BOMTemplateFolder", refOptions);
            options.Clear();
        }

        #endregion //Каталог с шаблонами спецификаций

        #region Путь к папке шаблонов для ТВ

        private static void CreatePSSchemeFolder()
        {
            List<Attribute> options = new List<Attribute>();
            options.Add(new CustomOrderPropertyAttribute(3));

            options.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation"));
			string cat = SelroLia.CAD.Strings.Resources.PD_FolderCategory;
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_PSSchemeFolder_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_PSSchemeFolder_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(Specification), "PSSchemeFolder", refOptions);
            options.Clear();
        }

        #endregion //Путь к папке шаблонов для ТВ

        #region Путь к папке с шаблонами ведомостей вхождения

        private static void CreatePSReportTemplatesFolder()
        {
            List<Attribute> options = new List<Attribute>();
            options.Add(new CustomOrderPropertyAttribute(4));

            // Same folder editor and category as the two folder properties above; only the order
            // value 4 and the captions differ.
            options.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.FolderEditor, SelroLia.CAD.Presentation"));
			string cat = SelroLia.CAD.Strings.Resources.PD_FolderCategory;
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_PSReportTemplatesFolder_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_PSReportTemplatesFolder_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(Specification), "PSReportTemplatesFolder", refOptions);
            options.Clear();
        }

        #endregion //Путь к папке с шаблонами ведомостей вхождения

        #region Цвет помеченых на скрытие элементов в БС

        private static void CreateBOMHiddenRecsColor()
        {
            // No CustomOrderPropertyAttribute is added here, unlike the four path properties.
            List<Attribute> options = new List<Attribute>();

            // The color editor is the one editor of this type's five properties that is neither a
            // file nor a folder editor.
            options.Add(new System.ComponentModel.EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.Editors.ColorEditor, SelroLia.CAD.Presentation"));
			string cat = SelroLia.CAD.Strings.Resources.PD_ColorCategory;
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_BOMHiddenRecsColor_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_BOMHiddenRecsColor_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(Specification), "BOMHiddenRecsColor", refOptions);
            options.Clear();
        }

        #endregion //Цвет помеченых на скрытие элементов в БС

		#endregion //Свойства

		static Specification()
        {
			List<Attribute> classOptions = new List<Attribute>();

            // The folder category is ordered before the color category; both use the same
            // resources the Create methods read, so the names match.
            classOptions.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_FolderCategory, 1));
            classOptions.Add(new CustomCategoryOrderAttribute(SelroLia.CAD.Strings.Resources.PD_ColorCategory, 2));
            

            // These calls register per-property attributes before AddClassAttributes runs on the
            // last line of this constructor.
            CreateBOMSectionsDatabase();
            CreateBOMTemplateFolder();
            CreatePSSchemeFolder();
            CreatePSReportTemplatesFolder();
            CreateBOMHiddenRecsColor();

            AttributePropertyManager.AddClassAttributes(typeof(Specification), classOptions.ToArray());
        }

		#region Конструкторы
		
		/// <summary>Ее члены не может использовать пользовательский код напрямую!</summary>
		public Specification(System.IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned): base(nativeOptionsPointer, isOwned)
        {
            bool success = false;
            try
            {
				
				// On an exception from Init the flag is still false, so the finally block calls
				// Dispose(true) and then the exception continues.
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
        public unsafe void Assign(Specification source)
		{
			// The source is read with writable false; only this instance's block is requested
			// writable for the native copy.
			NativeSettings.Specification* o = source.GetCastedOptionsWithException(false);

			NativeSettings.Assign(GetCastedOptionsWithException(true), o);

			ApplyToObjectParams();
			// The context is saved before RefillCollections and restored afterwards, so that call
			// cannot change which context the group keeps.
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
				// Only an exact Specification type is copied; null or any other SettingsGroup type
				// returns without doing anything.
				if (source.GetType() == _type)
				{
					this.Assign((Specification)source);
				}
			}
		}

		#endregion
	}

}
