/*
 * Exposes four camera motion settings as double properties kept under string keys through GetValue
 * and SetValue.
 */
namespace SelroLia.Configuration
{
	partial class UserCamera
	{
		/// <summary>Walk info speed.</summary>
		public double WalkInfoSpeed
		{
			get { return GetValue<double>("WalkInfoSpeed"); }
			set { SetValue("WalkInfoSpeed", false, value); }
		}

		/// <summary>Walk info angle speed.</summary>
		public double WalkInfoAngleSpeed
		{
			get { return GetValue<double>("WalkInfoAngleSpeed"); }
			set { SetValue("WalkInfoAngleSpeed", false, value); }
		}

		/// <summary>Screen plane speed.</summary>
		public double ScreenPlaneSpeed
		{
			get { return GetValue<double>("ScreenPlaneSpeed"); }
			set { SetValue("ScreenPlaneSpeed", false, value); }
		}

		/// <summary>WASD step.</summary>
		public double WasdStep
		{
			// No bounds are checked here, so any double, zero or negative included, is handed to
			// SetValue as given.
			get { return GetValue<double>("WasdStep"); }
			set { SetValue("WasdStep", false, value); }
		}
	}
}
