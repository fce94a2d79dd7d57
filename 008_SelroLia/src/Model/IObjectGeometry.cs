namespace SelroLia.Model
{
	/// <summary>
	/// The geometry of an object: of a 2D outline or construction, or of a 3D body's topology.
	/// </summary>
	public interface IObjectGeometry
	{
	}
}
