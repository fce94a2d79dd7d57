using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Data;

namespace SelroLia.CAD.Presentation.StdCmd
{
	/// <summary>
	/// Keeps ICollectionIndexed.CollectionIndex of its items equal to their positions.
	/// </summary>
	public class ObservableCollectionEx<T> : ObservableCollection<T>
	{
		protected override void InsertItem( int index, T item )
		{
			base.InsertItem( index, item );
			Renumber( index );
		}

		protected override void RemoveItem( int index )
		{
			base.RemoveItem( index );
			Renumber( index );
		}

		protected override void SetItem( int index, T item )
		{
			base.SetItem( index, item );
			Renumber( index );
		}

		protected override void MoveItem( int oldIndex, int newIndex )
		{
			base.MoveItem( oldIndex, newIndex );
			Renumber( Math.Min( oldIndex, newIndex ) );
		}

		private void Renumber( int from )
		{
			for( int i = from ; i < Count ; i++ )
				if( this[i] is ICollectionIndexed indexed )
					indexed.CollectionIndex = i;
		}
	}

	/// <summary>
	/// An ObservableCollection a DataGrid can show: changes made while the grid is in the middle of
	/// handling one (an edit or a refresh of its view) are put off until it has finished.
	/// </summary>
	public class DataGridSafeObservableCollection<T> : ObservableCollection<T>
	{
		private int _inNotification;
		private readonly Queue<NotifyCollectionChangedEventArgs> _pending = new Queue<NotifyCollectionChangedEventArgs>();

		protected override void OnCollectionChanged( NotifyCollectionChangedEventArgs e )
		{
			if( _inNotification > 0 )
			{
				_pending.Enqueue( e );
				return;
			}
			try
			{
				_inNotification++;
				base.OnCollectionChanged( e );
			}
			finally
			{
				_inNotification--;
			}
			// A change made by a handler is told as a reset once the handlers are done.
			if( _pending.Count > 0 )
			{
				_pending.Clear();
				OnCollectionChanged( new NotifyCollectionChangedEventArgs( NotifyCollectionChangedAction.Reset ) );
			}
		}
	}

	/// <summary>
	/// Shows a flat list of tree-like items in tree order: each item after its parent, children
	/// in list order, and only the rows whose parents are all expanded.
	/// </summary>
	public class TreeLikeCollection<T> where T : class, ITreeLikeItem
	{
		private readonly ObservableCollection<T> _items;

		public TreeLikeCollection( ObservableCollection<T> items )
		{
			_items = items;
			Sorted = new ListCollectionView( items )
			{
				CustomSort = new TreeOrder( items ),
				Filter = o => ( (ITreeLikeItem)o ).IsVisibleRow()
			};
			foreach( T item in items )
				Subscribe( item );
			items.CollectionChanged += Items_CollectionChanged;
		}

		/// <summary>
		/// The view in tree order with collapsed branches hidden.
		/// </summary>
		public ListCollectionView Sorted { get; }

		private void Items_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
		{
			if( e.OldItems != null )
				foreach( T item in e.OldItems )
					Unsubscribe( item );
			if( e.NewItems != null )
				foreach( T item in e.NewItems )
					Subscribe( item );
			if( e.Action == NotifyCollectionChangedAction.Reset )
				foreach( T item in _items )
					Subscribe( item );
		}

		private void Subscribe( T item )
		{
			Unsubscribe( item );
			if( item is INotifyPropertyChanged npc )
				npc.PropertyChanged += Item_PropertyChanged;
		}

		private void Unsubscribe( T item )
		{
			if( item is INotifyPropertyChanged npc )
				npc.PropertyChanged -= Item_PropertyChanged;
		}

		private void Item_PropertyChanged( object sender, PropertyChangedEventArgs e )
		{
			// Expanding, collapsing or moving a branch changes which rows show and where.
			if( e.PropertyName == "IsExpanded" || e.PropertyName == "ParentItem" )
				Sorted.Refresh();
		}

		/// <summary>
		/// Compares the chains of list positions from the root down: a parent comes before its
		/// children, and siblings keep their list order.
		/// </summary>
		private sealed class TreeOrder : IComparer
		{
			private readonly ObservableCollection<T> _items;

			public TreeOrder( ObservableCollection<T> items )
			{
				_items = items;
			}

			public int Compare( object x, object y )
			{
				List<int> a = Path( (ITreeLikeItem)x ), b = Path( (ITreeLikeItem)y );
				for( int i = 0 ; i < a.Count && i < b.Count ; i++ )
					if( a[i] != b[i] )
						return a[i].CompareTo( b[i] );
				return a.Count.CompareTo( b.Count );
			}

			private List<int> Path( ITreeLikeItem item )
			{
				var path = new List<int>();
				foreach( ITreeLikeItem i in item.GetParentsChain( true ) )
					path.Insert( 0, i is ICollectionIndexed indexed ? indexed.CollectionIndex : _items.IndexOf( (T)i ) );
				return path;
			}
		}
	}
}
