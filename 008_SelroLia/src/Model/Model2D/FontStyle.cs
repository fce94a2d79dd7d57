namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Holds only the owning object, which is set once by internal code.
	/// </summary>
	public class FontStyle
	{
		private ModelObject m_Owner;

		internal FontStyle(ModelObject Owner)
		{
			m_Owner = Owner;
		}
	}
}
