/*
 * Adds a numeric offset, fixed at construction, to the document and object that the base event
 * carries.
 */
using SelroLia.Model;
using SelroLia.Model.Model3D;

namespace SelroLia
{
	public class PlaneEventArgs : ObjectEventArgs
	{
		double m_Offset;

		internal PlaneEventArgs(Document document, ModelObject @object, double offset) : base(document, @object)
		{
			m_Offset = offset;
		}

		public double Offset
		{
			get
			{
				return m_Offset;
			}
		}
	}
}
