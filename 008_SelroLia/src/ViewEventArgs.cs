using SelroLia.Model;

namespace SelroLia
{
	/// <summary>
	/// Event data of an event raised for a view of a document.
	/// </summary>
	public class ViewEventArgs : DocumentEventArgs
	{
		internal View repView;

		internal ViewEventArgs()
		{
		}

		internal ViewEventArgs(Document document, View view) : base(document)
		{
			repView = view;
		}

		public View View
		{
			get
			{
				return repView;
			}
		}
	}
}
