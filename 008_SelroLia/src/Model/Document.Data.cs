using System;

namespace SelroLia.Model
{
	public sealed partial class Document
	{
		/// <summary>
		/// Gets the object of the page closest to the point within radius that the filter lets be selected.
		/// </summary>
		public unsafe ModelObject GetClosestObject(SelroLia.Drawing.Point point, Page page, SelectionFilter filter, double radius)
		{
			CTFObject* pPage = page != null ? (CTFObject*)(void*)page.HandleForGet : null;
			CSearchFilter* pFilter = filter != null ? filter.GetNativeFilter() : null;
			ModelObject result = ModelObject.FromHandle(new IntPtr(Module1.GetClosestObject(GetDocument(), point.X, point.Y, pPage, pFilter, radius)));
			GC.KeepAlive(filter);
			GC.KeepAlive(this);
			return result;
		}
	}
}
