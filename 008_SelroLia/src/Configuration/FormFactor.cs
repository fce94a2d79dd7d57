/*
 * Registers property-grid metadata for the one FormFactorName property and wraps a native options
 * block handed in by the caller. The static constructor runs CreateFormFactorName once, before the
 * type is first used, so the attributes exist before any instance does. Assign copies another
 * group's native block into this one and then refreshes the managed side, keeping Context across
 * the collection refill; AssignBaseOptions is the type-checked way in.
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
	/// <summary> Формат документа </summary>
	public partial class FormFactor : SettingsGroup
	{
		/// <summary>
		/// The native options of this group; throws when they are disposed.
		/// </summary>
		internal unsafe NativeSettings.FormFactor* GetCastedOptionsWithException(bool writable = true)
		{
			return GetCastedOptionsWithException<NativeSettings.FormFactor>(writable);
		}

		internal static SortedSet<String> s_createMap = new SortedSet<String>();

		#region Свойства

        #region Имя формата

        private static void CreateFormFactorName()
        {
            List<Attribute> options = new List<Attribute>();
            options.Add(new CustomOrderPropertyAttribute(1));

			string cat = SelroLia.CAD.Strings.Resources.PD_FormFactor_Item_Caption;
			// The category is attached only when the resource string is non-null and non-empty;
			// otherwise this method adds no CategoryAttribute.
			if (! String.IsNullOrEmpty(cat))
				options.Add(new System.ComponentModel.CategoryAttribute(cat));
			options.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_FormFactorName_Caption));
			options.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_FormFactorName_Description));
			
			Attribute[] refOptions = options.ToArray();
            
			AttributePropertyManager.AddAttributes(typeof(FormFactor), "FormFactorName", refOptions);
            options.Clear();
        }

        #endregion //Имя формата

		#endregion //Свойства

		static FormFactor()
        {
			List<Attribute> classOptions = new List<Attribute>();

            CreateFormFactorName();

            AttributePropertyManager.AddClassAttributes(typeof(FormFactor), classOptions.ToArray());
        }

		#region Конструкторы
		
		/// <summary>Ее члены не может использовать пользовательский код напрямую!</summary>
		public FormFactor(System.IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned): base(nativeOptionsPointer, isOwned)
        {
            bool success = false;
            try
            {
				
				// If Init throws, success stays false and the finally block disposes this instance
				// before the exception leaves the constructor, because the caller never receives a
				// reference it could dispose.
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
        public unsafe void Assign(FormFactor source)
		{
			NativeSettings.FormFactor* o = source.GetCastedOptionsWithException(false);

			NativeSettings.Assign(GetCastedOptionsWithException(true), o);

			ApplyToObjectParams();
			OptionsContext _context = Context;
			RefillCollections();
			// Context is read before RefillCollections and written back after it, so the refill
			// cannot leave the group with a different context.
			SetContextToOptions(_context);
		}
		
		/// <summary> Метод для копирования объекта </summary>
		public override void AssignBaseOptions(SettingsGroup source)
		{
			if (source != null)
			{
				Type _type = this.GetType();
				// The types must match exactly: a null source, another group type or a subclass of
				// FormFactor is ignored without an error.
				if (source.GetType() == _type)
				{
					this.Assign((FormFactor)source);
				}
			}
		}

		#endregion
	}

}
