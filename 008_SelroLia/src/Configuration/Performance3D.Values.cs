/*
 * Exposes 3D performance options: three geometry flags and two int values, Step and Max, each
 * stored under its property name through GetValue and SetValue.
 */
namespace SelroLia.Configuration
{
	partial class Performance3D
	{
		/// <summary>Save geometry.</summary>
		public bool SaveGeometry
		{
			get { return GetValue<bool>("SaveGeometry"); }
			set { SetValue("SaveGeometry", false, value); }
		}

		/// <summary>Step.</summary>
		public int Step
		{
			// Step and Max are independent ints here. Nothing in these accessors keeps Step below
			// Max or keeps either one positive.
			get { return GetValue<int>("Step"); }
			set { SetValue("Step", false, value); }
		}

		/// <summary>Max.</summary>
		public int Max
		{
			get { return GetValue<int>("Max"); }
			set { SetValue("Max", false, value); }
		}

		/// <summary>Write geometry.</summary>
		public bool WriteGeometry
		{
			get { return GetValue<bool>("WriteGeometry"); }
			set { SetValue("WriteGeometry", false, value); }
		}

		/// <summary>Simplify geometry.</summary>
		public bool SimplifyGeometry
		{
			get { return GetValue<bool>("SimplifyGeometry"); }
			set { SetValue("SimplifyGeometry", false, value); }
		}
	}
}
