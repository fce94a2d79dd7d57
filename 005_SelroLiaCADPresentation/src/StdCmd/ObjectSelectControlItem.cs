namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// A row of ObjectSelectControl: the host object it stands for and the cells of the extra columns.
	/// </summary>
	public class ObjectSelectControlItem : CustomListViewItem
	{
		private INativeObject _nativeObj;

		/// <summary>
		/// The selected object; null while the row is empty.
		/// </summary>
		public INativeObject NativeObj
		{
			get => _nativeObj;
			set => ChangeAndRaise( ref _nativeObj, value );
		}
	}

	/// <summary>
	/// The callbacks of a control whose owner is gone: every report is dropped and there is
	/// nothing to suggest.
	/// </summary>
	internal class ObjectSelectControlCallbacksStub : IObjectSelectControlCallbacks
	{
		public void AddBefore() { }

		public void AddAfter() { }

		public void Remove() { }

		public void RemoveAll() { }

		public void SelectionChangedByUser( System.Collections.Generic.IList<int> selectedIndexes ) { }

		public void ExpandedChanged( bool isExpanded ) { }

		public void Highlight( int index ) { }

		public void ResizingStateChanged( bool isResizing ) { }

		public void OnCellIconClicked( int row, int column ) { }

		public void GridLinesChanged( System.Windows.Controls.DataGridGridLinesVisibility visibility ) { }

		public bool IsFilterInValidState() => true;

		public void ResetSuggestions( string text ) { }

		public bool GetMoreSuggestions( System.Windows.Controls.ItemCollection items, int count ) => false;

		public void SuggestionSelectedByUser( int index, INativeObject item, bool apply ) { }
	}
}
