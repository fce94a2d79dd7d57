namespace SelroLia
{
	public sealed partial class Container
	{
		/// <summary>
		/// The geometry of the marker the view shows for the object under the cursor; false when
		/// the view shows none.
		/// </summary>
		internal unsafe bool GetMarkGeom(CTFView* view, MarkGeomDataHolder* geom)
		{
			return NativeApi.GetMarkGeom(view, geom);
		}

		/// <summary>
		/// The kind of the selection filter the view works with.
		/// </summary>
		internal unsafe CTFFilterType GetFilterType(CTFView* view)
		{
			return NativeApi.GetFilterType(view);
		}
	}
}
