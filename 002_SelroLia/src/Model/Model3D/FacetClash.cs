/*
 * Exposes clash results as an enumeration over the private list _results. The parameterless
 * constructor does nothing, so it does not create that list.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using SelroLia.Model.Model3D;


using SelroLia.Model.Model3D.Geometry;
using SelroLia.XmlDB;
using SelroLia.XmlDB.CheckModel;
using SelroLia.Model;


namespace SelroLia.Model.Model3D
{
	public class FacetClash
	{
		#region Ctor
		public FacetClash()
		{
		}
		#endregion
		#region Properties
		public IEnumerable<FacetClashData> Results
		{
			get
			{
				return	_results;
			}
		}
		#endregion
		#region Fields
		private List<FacetClashData>																_results;
		#endregion
	}
}
