/*
 * Data models for a custom list view: cells, rows linked into a tree by parent references, and
 * column headers, plus GridView helpers and a row/column coordinate. Cell and header getters call
 * an EnsureField hook with the property name first, so a subclass can fill fields on demand. Their
 * changes are raised through an overridable NotifyPropertyChanged. Rows keep only a parent link
 * and a child count, and a row counts as visible when all of its ancestors are expanded.
 * CustomGridView makes its owning CustomListView recalculate columns whenever it prepares an item
 * container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// Most setters go through ChangeAndRaise, so they notify only on a real change. IsChecked
	/// notifies on every set, and IsSelected raises its event directly.
	/// </summary>
	public class CustomListViewSingleCell : ICustomListViewSingleCell, ICollectionIndexed, INotifyPropertyChanged
	{
		private string _text;
		private string _tooltip;
		private ImageSource _icon;
		private HorizontalAlignment _alignment;

		public string Text
		{
			get
			{
				EnsureField();
				return _text;
			}

			set => ChangeAndRaise( ref _text, value );
		}

		public string ToolTip
		{
			get
			{
				EnsureField();
				return _tooltip;
			}

			set => ChangeAndRaise( ref _tooltip, value );
		}

		public ImageSource Icon
		{
			get
			{
				EnsureField();
				return _icon;
			}

			set => ChangeAndRaise( ref _icon, value );
		}

		public HorizontalAlignment Alignment
		{
			get
			{
				EnsureField();
				return _alignment;
			}

			set => ChangeAndRaise( ref _alignment, value );
		}

		private bool? _isChecked;
		private bool _hasCheckBox;
		private bool _isCheckBoxEnabled;
		private bool _isCheckBoxThreeState;
		private Color _color;
		private Color _bgColor;
		private bool _isSelected;

		public bool? IsChecked
		{
			get
			{
				EnsureField();
				return _isChecked;
			}

			// Notifies on every set, even when the value is unchanged.
			set
			{
				_isChecked = value;
				// Inside the setter, CallerMemberName resolves to "IsChecked". That name passes
				// through NotifyPropertyChanged, so subclasses can override either step.
				IsCheckedChanged();
			}
		}

		public bool HasCheckBox
		{
			get
			{
				EnsureField();
				return _hasCheckBox;
			}

			set => ChangeAndRaise( ref _hasCheckBox, value );
		}

		public bool IsCheckBoxEnabled
		{
			get
			{
				EnsureField();
				return _isCheckBoxEnabled;
			}

			set => ChangeAndRaise( ref _isCheckBoxEnabled, value );
		}

		public bool IsCheckBoxThreeState
		{
			get
			{
				EnsureField();
				return _isCheckBoxThreeState;
			}

			set => ChangeAndRaise( ref _isCheckBoxThreeState, value );
		}

		public Color TextColor
		{
			get
			{
				EnsureField();
				return _color;
			}

			set => ChangeAndRaise( ref _color, value );
		}

		public Color BgColor
		{
			get
			{
				EnsureField();
				return _bgColor;
			}

			set => ChangeAndRaise( ref _bgColor, value );
		}

		public bool IsSelected
		{
			// IsSelected skips EnsureField, and its setter invokes PropertyChanged directly, so
			// overrides of NotifyPropertyChanged never see selection changes.
			get => _isSelected;
			set
			{
				if( _isSelected != value )
				{
					this._isSelected = value;
					this.PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( nameof( this.IsSelected ) ) );

				}
			}
		}

		int ICollectionIndexed.CollectionIndex { get; set; }

		public virtual void OnIconClicked()
		{
		}

		public virtual void OnDoubleClicked()
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void EnsureField( [CallerMemberName] string prop = "" )
		{
		}

		protected virtual void IsCheckedChanged( [CallerMemberName] string prop = "" )
		{
			NotifyPropertyChanged( prop );
		}

		protected void NotifyPropertyChangedImpl( [CallerMemberName] string prop = "" )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( prop ) );
		}

		/// <summary>
		/// NotifyPropertyChangedImpl raises the event directly; this virtual layer is the point a
		/// subclass can intercept or add to notifications.
		/// </summary>
		protected virtual void NotifyPropertyChanged( [CallerMemberName] string prop = "" )
		{
			NotifyPropertyChangedImpl( prop );
		}
		/// <summary>
		/// Uses object.Equals, so null replacing null counts as no change. Example: setting Text
		/// from "a" to "a" returns false and raises nothing; from "a" to "b" stores "b", raises
		/// "Text" and returns true.
		/// </summary>
		protected bool ChangeAndRaise<T>( ref T val, T newValue, [CallerMemberName] string prop = "" )
		{
			if( !Equals( val, newValue ) )
			{
				val = newValue;
				NotifyPropertyChanged( prop );
				return true;
			}

			return false;
		}

		public override string ToString()
		{
			return $"CustomListViewSingleCell {( !string.IsNullOrEmpty( Text ) ? Text : Icon != null ? "[icon]" : "[]" )}";
		}

		[SuppressMessage( "ReSharper", "RedundantCaseLabel" )]
		public string SortingString
		{
			// Fallback order: Text, then ToolTip, then the checkbox state, where both false and
			// null map to "0". Otherwise it builds a key such as
			// "NoIcon_{TextColor}_{BgColor}_Left", so cells with equal looks sort together.
			get
			{
				if( !string.IsNullOrWhiteSpace( Text ) )
					return Text;

				if( !string.IsNullOrWhiteSpace( ToolTip ) )
					return ToolTip;

				if( HasCheckBox )
					return (bool?)true == IsChecked ? "1" : "0";

				var hasIcon = Icon != null ? "HasIcon" : "NoIcon";

				return $"{hasIcon}_{TextColor}_{BgColor}_{Alignment}";
			}
		}
	}

	public class CustomListViewItem : SimpleNotifyPropertyChanged, ICollectionIndexed, ITreeLikeItem
	{
		public ObservableCollectionEx<ICustomListViewSingleCell> Columns { get; } = new ObservableCollectionEx<ICustomListViewSingleCell>();

		int ICollectionIndexed.CollectionIndex { get; set; }

		/// <summary>
		/// The getter returns the index of the first selected cell, or -1 if none. The setter
		/// selects only the matching index, so -1 or an out-of-range value deselects every cell.
		/// </summary>
		public int SelectedCellIndex
		{
			get
			{
				for( var i = 0 ; i < Columns.Count ; i++ )
					if( Columns[i].IsSelected )
						return i;

				return -1;
			}
			set
			{
				for( var i = 0 ; i < Columns.Count ; i++ )
					Columns[i].IsSelected = i == value;
			}
		}

		public ICustomListViewSingleCell SelectedCell
		{
			get { return Columns.FirstOrDefault( c => c.IsSelected ); }
			set
			{
				// Comparison is by reference through the interface, so assigning null deselects
				// all cells.
				foreach( var c in this.Columns )
					c.IsSelected = c == value;
			}
		}

		private CustomListViewItem _parentItem = null;
		public CustomListViewItem ParentItem
		{
			get { return _parentItem; }
			set
			{
				// Assigning a parent that would create a cycle is silently ignored.
				if( _parentItem == value
					|| !CheckRecursion( value ) )
					return;

				var oldParent = _parentItem;
				// Keeps ChildrenCount of the old and new parent in step. It counts the items whose
				// ParentItem points at that row; no child list is stored.
				if( ChangeAndRaise( ref _parentItem, value ) )
				{
					if( oldParent != null )
						--oldParent.ChildrenCount;

					if( _parentItem != null )
						++_parentItem.ChildrenCount;
				}
			}
		}

		/// <summary>
		/// Recurses up the parent links; a row with no parent is its own root.
		/// </summary>
		public CustomListViewItem Root => _parentItem == null ? this : _parentItem.Root;

		private bool _expanded = false;
		public bool IsExpanded
		{
			get { return _expanded; }
			set
			{
				if( ChangeAndRaise( ref _expanded, value ) )
					OnIsExpandedChanged();
			}
		}

		protected virtual void OnIsExpandedChanged()
		{
		}

		private int _childrenCount = 0;
		public int ChildrenCount
		{
			get { return _childrenCount; }
			private set
			{
				if( ChangeAndRaise( ref _childrenCount, value ) )
					NotifyPropertyChanged( "HasChildren" );
			}
		}

		public bool HasChildren => ChildrenCount > 0;

		/// <summary>
		/// The row's own IsExpanded is not checked, only its ancestors'. A root row is always
		/// visible.
		/// </summary>
		public bool IsVisibleRow()
		{
			var highestParent = GetParentsChain( false ).FirstOrDefault( p => !p.IsExpanded );
			return highestParent == null;
		}

		/// <summary>
		/// Lazily yields the row itself (if asked), then the nearest parent outward to the root.
		/// </summary>
		public IEnumerable<CustomListViewItem> GetParentsChain( bool includeSelf )
		{
			if( includeSelf )
				yield return this;

			var res = ParentItem;
			while( res != null )
			{
				yield return res;
				res = res.ParentItem;
			}
		}

		public int Level
		{
			get { return ParentItem == null ? 0 : ParentItem.Level + 1; }
		}

		/// <summary>
		/// Rejects the new parent when it is this row or has this row among its ancestors. Example:
		/// with A as B's parent, setting A.ParentItem = B finds A in B's chain and returns false.
		/// </summary>
		private bool CheckRecursion( CustomListViewItem parentItem )
		{
			if( parentItem == null )
				return true;

			if( parentItem == this )
				return false;

			foreach( var child in parentItem.GetParentsChain( false ) )
				if( child == this )
					return false;

			return true;
		}

		ITreeLikeItem ITreeLikeItem.Parent => ParentItem;

		bool ITreeLikeItem.IsExpanded => IsExpanded;

		ITreeLikeItem ITreeLikeItem.Root => Root;

		bool ITreeLikeItem.IsVisibleRow()
		{
			return IsVisibleRow();
		}

		IEnumerable<ITreeLikeItem> ITreeLikeItem.GetParentsChain( bool includeSelf )
		{
			return GetParentsChain( includeSelf );
		}
	}

	/// <summary>
	/// Name, ToolTip, Icon, ColumnName and TextColor notify on every set through the overridable
	/// path. Weight and the flag properties raise directly, and the flags only on change.
	/// </summary>
	public class CustomListViewHeader : ICustomListViewHeader, INotifyPropertyChanged
	{
		private string _name;
		private string _tooltip;
		private double _weight;
		private ImageSource _icon;
		private bool _group;
		private bool _isTree;
		private bool _visible = true;
		private bool _isSortable;
		private string _columnName;
		private Color _color = Colors.Black;

		public string Name
		{
			get
			{
				EnsureField();
				return _name;
			}

			set
			{
				this._name = value;
				NotifyPropertyChanged();
			}
		}

		public string ToolTip
		{
			get
			{
				EnsureField();
				return _tooltip;
			}

			set
			{
				this._tooltip = value;
				NotifyPropertyChanged();
			}
		}

		public ImageSource Icon
		{
			get
			{
				EnsureField();
				return _icon;
			}

			set
			{
				this._icon = value;
				NotifyPropertyChanged();
			}
		}

		public double Weight
		{
			get { return this._weight; }
			set
			{
				this._weight = value;
				NotifyPropertyChangedImpl();
			}
		}

		public bool IsVisible
		{
			get { return _visible; }
			set
			{
				if( value != _visible )
				{
					this._visible = value;
					NotifyPropertyChangedImpl();
					// Runs after the change notification, giving subclasses a hook for visibility
					// changes only.
					VisibilityChanged();
				}
			}
		}

		public bool IsGroup
		{
			get { return _group; }
			set
			{
				if( this._group != value )
				{
					this._group = value;
					NotifyPropertyChangedImpl();
				}
			}
		}

		public bool IsTree
		{
			get { return _isTree; }
			set
			{
				if( this._isTree != value )
				{
					this._isTree = value;
					NotifyPropertyChangedImpl();
				}
			}
		}

		public bool IsSortable
		{
			get { return _isSortable; }
			set
			{
				if( this._isSortable != value )
				{
					this._isSortable = value;
					NotifyPropertyChangedImpl();
				}
			}
		}

		public string ColumnName
		{
			get
			{
				EnsureField();
				return _columnName;
			}

			set
			{
				this._columnName = value;
				NotifyPropertyChanged();
			}
		}

		public Color TextColor
		{
			get
			{
				EnsureField();
				return _color;
			}

			set
			{
				this._color = value;
				NotifyPropertyChanged();
			}
		}

		protected virtual void EnsureField( [CallerMemberName] string prop = "" )
		{
		}

		protected virtual void VisibilityChanged()
		{
		}

		protected void NotifyPropertyChangedImpl( [CallerMemberName] string prop = "" )
		{
			PropertyChanged?.Invoke( this, new PropertyChangedEventArgs( prop ) );
		}

		protected virtual void NotifyPropertyChanged( [CallerMemberName] string prop = "" )
		{
			NotifyPropertyChangedImpl( prop );
		}

		public override string ToString()
		{
			return $"CustomListViewHeader {_name}";
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}

	public class CustomGridView : GridView
	{
		public CustomListView Owner { get; private set; }

		internal CustomGridView( CustomListView parent )
		{
			Owner = parent;
		}

		/// <summary>
		/// Each item container that is prepared triggers a full column recalculation on the owner.
		/// Owner comes only from the internal constructor.
		/// </summary>
		protected override void PrepareItem( ListViewItem item )
		{
			base.PrepareItem( item );
			Owner.RecalcColumns();
		}
	}

	public class CustomGridViewColumn : GridViewColumn
	{
	}

	public class CustomGridViewColumnThumb : System.Windows.Controls.Primitives.Thumb
	{
		protected override void OnPropertyChanged( DependencyPropertyChangedEventArgs e )
		{
			base.OnPropertyChanged( e );
			// Any other cursor is replaced with SizeWE. The re-entrant call then sees SizeWE and
			// stops, so the reset happens once.
			if( e.Property == CursorProperty && e.NewValue != Cursors.SizeWE )
				Cursor = Cursors.SizeWE;
		}
	}

	public class CellInfo
	{
		/// <summary>
		/// -1 marks an unset row or column; any value of 0 or more counts as set.
		/// </summary>
		public bool IsRowSet
		{
			get { return Row >= 0; }
		}

		public bool IsColumnSet
		{
			get { return Column >= 0; }
		}

		public bool IsValidCell => IsRowSet && IsColumnSet;

		public int Row { get; set; } = -1;

		public int Column { get; set; } = -1;

		public CellInfo()
		{
		}

		public CellInfo( int row, int column )
		{
			Row = row;
			Column = column;
		}
	}
}
