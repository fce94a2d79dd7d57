/*
 * Read-only holder for three values, where index 0, 1 and 2 return x, y and z.
 */
namespace SelroLia
{
	public class Coords
	{
		double[] m_Coords;
		internal Coords(double x, double y, double z)
		{
			m_Coords = new double[3];
			m_Coords[0] = x;
			m_Coords[1] = y;
			m_Coords[2] = z;
		}

		/// <summary>
		/// Any other index throws IndexOutOfRangeException from the backing array. IndexerName
		/// exposes the indexer as Coord to other .NET languages.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Coord")]
		public double this[int coord]
		{
			get
			{
				return m_Coords[coord];
			}
		}
	}
}
