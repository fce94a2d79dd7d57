/*
 * Sheet name, width, height and Std, each read and written in the native options block under the
 * property's own name; a read of a missing or differently typed value gives the type's default.
 */
namespace SelroLia.Configuration
{
	partial class SheetList
	{
		/// <summary>Name.</summary>
		public string Name
		{
			get { return GetValue<string>("Name"); }
			set { SetValue("Name", false, value); }
		}

		/// <summary>Width.</summary>
		public double Width
		{
			get { return GetValue<double>("Width"); }
			set { SetValue("Width", false, value); }
		}

		/// <summary>Height.</summary>
		public double Height
		{
			get { return GetValue<double>("Height"); }
			set { SetValue("Height", false, value); }
		}

		/// <summary>Std.</summary>
		public WorkplaneStandart Std
		{
			get { return GetValue<WorkplaneStandart>("Std"); }
			set { SetValue("Std", false, value); }
		}
	}
}
