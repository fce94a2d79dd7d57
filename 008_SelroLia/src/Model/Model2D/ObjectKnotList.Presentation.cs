using System;

namespace SelroLia.Model.Model2D
{
	public partial class ObjectKnotList
	{
		/// <summary>
		/// The arrow at the knot index of the parent object (null for a released object).
		/// </summary>
		private unsafe TFArrow* GetArrow()
		{
			TFArrow* Result = Module1.GetKnotArrow((CTFObject*)_parentObject.HandleForGet, _index);
			GC.KeepAlive(_parentObject);
			return Result;
		}
	}
}
