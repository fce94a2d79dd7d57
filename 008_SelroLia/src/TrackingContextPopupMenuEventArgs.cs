/*
 * Passes the view, a model object and a popup menu to handlers, alongside the document that the
 * base holds.
 */
using SelroLia.Model;

namespace SelroLia
{
	public class TrackingContextPopupMenuEventArgs : DocumentEventArgs
	{
		View repView;
		ModelObject repObject;
		Menu repMenu;

		internal TrackingContextPopupMenuEventArgs(Document document, View view, ModelObject @object, Menu menu)
			: base(document)
		{
			repView = view;
			repObject = @object;
			repMenu = menu;
		}
		
		public View View
		{
			get
			{
				return repView;
			}
		}
		
		public ModelObject Object
		{
			get
			{
				return repObject;
			}
		}
		
		public Menu Menu
		{
			get
			{
				return repMenu;
			}
		}
	}
}
