namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Kind of a sheet-metal bend (passed to the native bend type by value).
	/// </summary>
	public enum OperationType
	{
	}

	/// <summary>
	/// Side of a spatial work surface the sketch is mapped on.
	/// </summary>
	public enum OrientationType
	{
		standard,
		toBack
	}

	/// <summary>
	/// How a cylindrical work surface is parameterised.
	/// </summary>
	public enum ParamType
	{
		Cylindrical,
		Spiral
	}

	/// <summary>
	/// Placement of a thin-walled profile's wall relative to the profile.
	/// </summary>
	public enum Thickness
	{
		None,
		Outward,
		Inward,
		Symmetrical,
		DoubleSided
	}

	/// <summary>
	/// Filling of the gaps between the profiles of a thin-walled object.
	/// </summary>
	public enum GapFill
	{
		None,
		RoundGap,
		LinearGap,
		NaturalGap
	}

	/// <summary>
	/// Filling of the corners of a thin-walled object.
	/// </summary>
	public enum CornerFill
	{
		None,
		RoundCorner,
		LinearCorner
	}

	/// <summary>
	/// Which loops of a profile are kept separate.
	/// </summary>
	public enum SeparateLoop
	{
		None,
		ThicknessLoop,
		WireLoop
	}

	/// <summary>
	/// What a drawing projection draws of its edges and outlines.
	/// </summary>
	public enum ProjectionClass
	{
		AllVisible,
		DrawEdge,
		DrawOutlines
	}
}
