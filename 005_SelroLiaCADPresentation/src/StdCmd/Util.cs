using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Media;

namespace SelroLia.CAD.Presentation.StdCmd
{
	public static class Util
	{
		/// <summary>
		/// Turns the collection's change notifications into calls per item: an insert or a removal
		/// of several items calls the handler once per item, at its index.
		/// </summary>
		public static void SubscribeToObservableCollection<TCollection, T>( TCollection collection,
			Action<TCollection, int, T> onInsert,
			Action<TCollection, int, T> onRemove,
			Action<TCollection, int, T, T> onReplace,
			Action<TCollection, int, int, T> onMove,
			Action<TCollection> onReset )
			where TCollection : ObservableCollection<T>
		{
			collection.CollectionChanged += ( sender, e ) =>
			{
				switch( e.Action )
				{
				case NotifyCollectionChangedAction.Add:
					for( int i = 0 ; i < e.NewItems.Count ; i++ )
						onInsert( collection, e.NewStartingIndex + i, (T)e.NewItems[i] );
					break;
				case NotifyCollectionChangedAction.Remove:
					for( int i = e.OldItems.Count - 1 ; i >= 0 ; i-- )
						onRemove( collection, e.OldStartingIndex + i, (T)e.OldItems[i] );
					break;
				case NotifyCollectionChangedAction.Replace:
					for( int i = 0 ; i < e.NewItems.Count ; i++ )
						onReplace( collection, e.NewStartingIndex + i, (T)e.OldItems[i], (T)e.NewItems[i] );
					break;
				case NotifyCollectionChangedAction.Move:
					onMove( collection, e.OldStartingIndex, e.NewStartingIndex, (T)e.NewItems[0] );
					break;
				case NotifyCollectionChangedAction.Reset:
					onReset( collection );
					break;
				}
			};
		}

		/// <summary>
		/// The first element of type T below d in the visual tree (breadth first), or null.
		/// </summary>
		public static T FindChildByTypeRecursive<T>( DependencyObject d ) where T : DependencyObject
		{
			if( d == null )
				return null;
			int n = VisualTreeHelper.GetChildrenCount( d );
			for( int i = 0 ; i < n ; i++ )
				if( VisualTreeHelper.GetChild( d, i ) is T found )
					return found;
			for( int i = 0 ; i < n ; i++ )
			{
				T found = FindChildByTypeRecursive<T>( VisualTreeHelper.GetChild( d, i ) );
				if( found != null )
					return found;
			}
			return null;
		}
	}
}
