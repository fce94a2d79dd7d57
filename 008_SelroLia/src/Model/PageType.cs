namespace SelroLia.Model
{
	/// <summary>
	/// The kind of a page; every kind but Normal and Projection can be shown in the document's tabs.
	/// </summary>
	public enum PageType
	{
		Normal,
		Workplane,
		Dialog,
		Auxiliary,
		Text,
		BillOfMaterials,
		Circuit,
		Projection,
	}
}
