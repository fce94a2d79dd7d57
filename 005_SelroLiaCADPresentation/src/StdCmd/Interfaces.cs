using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// A column header of CustomListView and ObjectSelectControl.
	/// </summary>
	public interface ICustomListViewHeader
	{
		string ToolTip { get; }

		/// <summary>
		/// Positive: a star share of the width; negative: a width in pixels; zero: sized to content.
		/// </summary>
		double Weight { get; set; }

		bool IsVisible { get; set; }

		bool IsGroup { get; }

		bool IsTree { get; }

		bool IsSortable { get; }

		string ColumnName { get; }
	}

	/// <summary>
	/// A cell of a CustomListViewItem row.
	/// </summary>
	public interface ICustomListViewSingleCell
	{
		bool IsSelected { get; set; }

		string SortingString { get; }
	}

	/// <summary>
	/// An item that knows its own position in the ObservableCollectionEx holding it.
	/// </summary>
	public interface ICollectionIndexed
	{
		int CollectionIndex { get; set; }
	}

	/// <summary>
	/// A row of a flat list that is shown as a tree: each row names its parent.
	/// </summary>
	public interface ITreeLikeItem
	{
		ITreeLikeItem Parent { get; }

		bool IsExpanded { get; }

		ITreeLikeItem Root { get; }

		bool IsVisibleRow();

		IEnumerable<ITreeLikeItem> GetParentsChain( bool includeSelf );
	}

	/// <summary>
	/// An object of the host that the object-select control lists or suggests.
	/// </summary>
	public interface INativeObject
	{
	}

	/// <summary>
	/// What ObjectSelectControl reports to its owner (the host's object-select command).
	/// </summary>
	public interface IObjectSelectControlCallbacks
	{
		void AddBefore();

		void AddAfter();

		void Remove();

		void RemoveAll();

		void SelectionChangedByUser( IList<int> selectedIndexes );

		void ExpandedChanged( bool isExpanded );

		void Highlight( int index );

		void ResizingStateChanged( bool isResizing );

		void OnCellIconClicked( int row, int column );

		void GridLinesChanged( DataGridGridLinesVisibility visibility );

		/// <summary>
		/// False when the suggestions given so far no longer match the filter and must be started again.
		/// </summary>
		bool IsFilterInValidState();

		void ResetSuggestions( string text );

		/// <summary>
		/// Adds up to count suggestions to items; returns whether more remain.
		/// </summary>
		bool GetMoreSuggestions( ItemCollection items, int count );

		void SuggestionSelectedByUser( int index, INativeObject item, bool apply );
	}

	/// <summary>
	/// A colour offered by ColorListPopup: the colour and the text written for it.
	/// </summary>
	public interface IColorEntry
	{
		Color Color { get; }

		string Value { get; }
	}
}
