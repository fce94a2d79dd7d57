
namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// The class of guides calling COM methods of the tolerance frame of form and position
	/// tolerances, an object of a graphics document.
	/// </summary>
	public partial class FormlimitsSymbol : Formlimits
	{
		public FormlimitsSymbol( Document Doc ) : base( Doc ) { }
		internal FormlimitsSymbol( System.IntPtr Handle ) : base( Handle ) { }
		#region ENUMS

		/// <summary>
		/// Tolerance type in tolerance frame
		/// </summary>
		public enum ToleranceTypes
		{
			/// <summary>
			/// Straightness
			/// </summary>
			Straightness = 1,
			/// <summary>
			/// Flatness
			/// </summary>
			Flatness = 2,
			/// <summary>
			/// Circularity
			/// </summary>
			Circularity = 3,
			/// <summary>
			/// Cylindricity
			/// </summary>
			Cylindricity = 4,
			/// <summary>
			/// Profile of any section
			/// </summary>
			SectionProfile = 5,
			/// <summary>
			/// Parallelism
			/// </summary>
			Parallelism = 6,
			/// <summary>
			/// Perpendecularity
			/// </summary>
			Perpendecularity = 7,
			/// <summary>
			/// Angularity
			/// </summary>
			Angularity = 8,
			/// <summary>
			/// Coaxiality
			/// </summary>
			Coaxiality = 9,
			/// <summary>
			/// Symmetry
			/// </summary>
			Symmetry = 10,
			/// <summary>
			/// Position
			/// </summary>
			Positional = 11,
			/// <summary>
			/// Axis crossing
			/// </summary>
			AxisCrossing = 12,
			/// <summary>
			/// Circular run-out
			/// </summary>
			RadialRunOut = 13,
			/// <summary>
			/// Axial run-out
			/// </summary>
			AxialRunOut = 14,
			/// <summary>
			/// Run-out in given direction
			/// </summary>
			DirectionBeating = 15,
			/// <summary>
			/// Radial (total) run-out
			/// </summary>
			TotalRadialRunOut = 16,
			/// <summary>
			/// Axial (total) run-out
			/// </summary>
			TotalAxialRunOut = 17,
			/// <summary>
			/// Any line shape
			/// </summary>
			ProfileForm = 18,
			/// <summary>
			/// Any surface shape
			/// </summary>
			SurfaceForm = 19,
			/// <summary>
			/// Parallelism and flatness combined
			/// </summary>
			ParallelismAndFlatness = 20,
			/// <summary>
			/// Perpendicularity and flatness combined
			/// </summary>
			PerpendicularityAndFlatness = 21,
			/// <summary>
			/// Angularity and flatness combined
			/// </summary>
			AngularityAndFlatness = 22,
		}
		/// <summary>
		/// Compound tolerance type
		/// </summary>
		public enum CompoundToleranceType
		{
			/// <summary>
			/// None
			/// </summary>
			None = 0,
			/// <summary>
			/// First tolerance is compound
			/// </summary>
			First,
			/// <summary>
			/// Second tolerance is compound
			/// </summary>
			Second,
		}
		/// <summary>
		/// Expression type
		/// </summary>
		public enum ExpressionType
		{
			/// <summary>
			/// None
			/// </summary>
			None = 0,
			/// <summary>
			/// Radius R
			/// </summary>
			Radius,
			/// <summary>
			/// Diameter D.
			/// </summary>
			Diameter,
			/// <summary>
			/// Radius R to symbol "sphere"
			/// </summary>
			SphereR,
			/// <summary>
			/// Diameter D to symbol "sphere"
			/// </summary>
			SphereD,
			/// <summary>
			/// Width T
			/// </summary>
			Tolerance,
			/// <summary>
			/// T/2 
			/// </summary>
			Tdiv2,
		}
		/// <summary>
		/// Symbol's setting method
		/// </summary>
		public enum SettingMethodType
		{
			/// <summary>
			/// On your own
			/// </summary>
			Manual,
			/// <summary>
			/// Automatically
			/// </summary>
			Auto,
		}

		#endregion // ENUMS

		/// <summary>
		/// Subtype of the symbol
		/// </summary>
		public override FormlimitsType SubType
		{
			get
			{
				return FormlimitsType.FormlimitsSymbol;
			}
		}
		/// <summary>
		/// Set complex tolerance of the symbol
		/// </summary>
		public unsafe CompoundToleranceType CompoundTolerance
		{
			set
			{
				// Write-only: the enum is cast straight to TOLER.CompositeToleranceType, so None,
				// First and Second must keep values 0, 1 and 2 to match it.
				repSet->SetComposite( (TOLER.CompositeToleranceType) value );
			}
		}
		/// <summary>
		/// Tolerance type
		/// </summary>
		public unsafe ToleranceTypes ToleranceType
		{
			get
			{
				// The raw code is cast without a range check; a code outside 1 to 22 comes back as
				// an unnamed ToleranceTypes value.
				return (ToleranceTypes) repGet->GetType_();
			}
			set
			{
				// ToleranceTypes numbers are passed as TOLER.TolerCode, so the explicit values 1
				// to 22 must not be renumbered; there is no zero member.
				repSet->SetType_( (TOLER.TolerCode) value );
			}
		}


	}
}
