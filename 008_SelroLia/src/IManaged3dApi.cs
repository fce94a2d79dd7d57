namespace SelroLia
{
	/// <summary>
	/// The 3D API that the SelroLiaAPI3D assembly registers with the manager when it is loaded.
	/// </summary>
	internal interface IManaged3dApi
	{
		Configuration.I3DManagedFuncImpl Create3DManagedFuncImpl();
	}
}
