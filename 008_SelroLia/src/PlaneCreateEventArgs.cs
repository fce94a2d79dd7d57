/*
 * Carries the origin and normal of a plane being created, each a Coords triple fixed at
 * construction.
 */
using SelroLia.Model;

namespace SelroLia
{
	public class PlaneCreateEventArgs : DocumentEventArgs
	{
		Coords m_Origin;
		Coords m_Normal;

		internal PlaneCreateEventArgs(Document document, Coords origin, Coords normal)
			: base(document)
		{
			m_Origin = origin;
			m_Normal = normal;
		}

		public Coords Origin
		{
			get
			{
				return m_Origin;
			}
		}

		public Coords Normal
		{
			get
			{
				return m_Normal;
			}
		}
	}
}
