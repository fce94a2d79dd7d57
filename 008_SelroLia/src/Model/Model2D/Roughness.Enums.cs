namespace SelroLia.Model.Model2D
{
	/// <summary>Height parameter of a roughness symbol.</summary>
	public enum RoughnessHeightParameterType
	{
		Ra,
		Rz,
		Rmax
	}

	/// <summary>Step parameter of a roughness symbol.</summary>
	public enum RoughnessStepParameterType
	{
		Sm,
		S
	}

	/// <summary>Relative bearing length parameter of a roughness symbol.</summary>
	public enum RoughnessRelativeLengthType
	{
		tp
	}
}
