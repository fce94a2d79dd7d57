/*
 * A drawing projection that can carry a section. Assigning a section stores it on the view data
 * and also adds it to the scene as an element.
 */
namespace SelroLia.Model.Model3D
{
	public class ProjectionWithSection : SimpleDrawingProjection
	{
		internal ProjectionWithSection(System.IntPtr Handle)
			: base(Handle)
		{
		}

		public unsafe Section3D ViewSection
		{
			get
			{
				CViewData* projectionGet = ProjectionGet;
				// Returns null unless the projection exists, is a section view and has a section
				// attached.
				if (projectionGet != null && NativeMethods.IsSectionView((CTFObject*)projectionGet))
				{
					Section* ptr = NativeMethods.GetViewSection(projectionGet);
					if (ptr == null)
					{
						return null;
					}
					System.IntPtr Handle = new System.IntPtr(ptr);
					return (Section3D)ModelObject.FromHandle(Handle);
				}
				return null;
			}
			set
			{
				CViewData* projectionSet = ProjectionSet;
				// A null value is ignored, so the section cannot be removed through this property.
				if (projectionSet != null && value != null)
				{
					Section* hObj = (Section*)(void*)value.HandleForGet;
					if (hObj != null)
					{
						NativeMethods.SetViewSection(projectionSet, hObj);
						NativeMethods.AddSceneObjectElement(projectionSet, (CTFObject*)hObj, (TProjectionsElements)1);
					}
				}
			}
		}
	}
}
