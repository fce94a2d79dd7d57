/*
 * Keeps a managed list of SettingsGroup objects beside a native collection pointer and reports
 * changes through INotifyCollectionChanged. Remove, Clear, Up and Down change both sides and then
 * raise CollectionChanged. Remove and Clear also dispose the groups they drop. Remove, Up and Down
 * pass the same index to both lists, so each managed entry must stay at the position of its native
 * counterpart.
 */
using System;
using System.Collections;
using System.Collections.Specialized;

namespace SelroLia.Configuration
{
	public partial class Collection : INotifyCollectionChanged, IEnumerable
	{
		#region INotifyCollectionChanged Members

		public virtual event NotifyCollectionChangedEventHandler CollectionChanged;
		/// <summary>
		/// Raises the event only when there are subscribers, and passes the sender through
		/// unchanged.
		/// </summary>
		protected virtual void raise_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (CollectionChanged != null)
				CollectionChanged(sender, e);
		}

		#endregion

		private unsafe NativeSettings.Collection* m_pCollection;
		private System.Collections.Generic.List<SettingsGroup> m_cont;

		internal unsafe Collection(IntPtr pCollection)
		{
			m_pCollection = (NativeSettings.Collection*)pCollection.ToPointer();

			m_cont = new System.Collections.Generic.List<SettingsGroup>();
			RefillManagedCollection();
		}

		public int GetCount()
		{
			try
			{
				return m_cont.Count;
			}
			finally
			{
				GC.KeepAlive(this);
			}
		}

		public SettingsGroup GetAt(int i)
		{

			try
			{
				// This reads only the managed mirror and makes no native call. An out-of-range
				// index throws from the list.
				return m_cont[i];
			}
			finally
			{
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The group is disposed before it leaves both lists. The Remove event still carries the
		/// disposed object and its old index.
		/// </summary>
		public unsafe void Remove(int index)
		{
			SettingsGroup og = (SettingsGroup)this.m_cont[index];
			GC.KeepAlive(this);
			og.Dispose();
			this.m_cont.RemoveAt(index);

			NativeSettings.CollectionRemove(m_pCollection, index);

			raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, og, index));
		}

		public unsafe void Clear()
		{
			// Enumerating this collection reads the managed list, so only groups already mirrored
			// there are disposed. The event that follows is a Reset with no items.
			foreach (SettingsGroup og in this)
				og.Dispose();

			m_cont.Clear();

			NativeSettings.CollectionClear(m_pCollection);

			raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
		}

		public unsafe bool Up(int index)
		{
			// The managed list is swapped only when the native side reports the move; for example,
			// Up(2) swaps entries 2 and 1. A false result leaves both lists and subscribers
			// untouched.
			if (NativeSettings.CollectionUp(m_pCollection, index))
			{
				Swap(index, index - 1);

				raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

				return true;
			}
			return false;
		}

		public unsafe bool Down(int index)
		{
			if (NativeSettings.CollectionDown(m_pCollection, index))
			{
				Swap(index, index + 1);

				raise_CollectionChanged(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));

				return true;
			}
			return false;
		}

		#region IEnumerable Members

		public virtual IEnumerator GetEnumerator()
		{
			return new Collection.Enumerator(this);
		}

		class Enumerator : IEnumerator
		{
			private Collection _col;
			private int _index;

			public Enumerator(Collection col)
			{
				_col = col;
				_index = -1;
			}

			#region IEnumerator Members

			public virtual object Current
			{
				get
				{
					try
					{
						SettingsGroup result;
						// Before the first MoveNext (index -1), or past the end, Current yields
						// null instead of throwing.
						if (_index < _col.GetCount() && _index >= 0)
							result = _col.GetAt(_index);
						else
							result = null;

						return result;
					}
					finally
					{
						GC.KeepAlive(this);
					}
				}
			}

			// Advances the enumerator to the next element of the collection.
			public virtual bool MoveNext()
			{
				try
				{
					// The count is read again on each step, so removals during enumeration shorten
					// the walk instead of failing it.
					_index = _index + 1;
					return _index < _col.GetCount();
				}
				finally
				{
					GC.KeepAlive(this);
				}
			}

			public virtual void Reset()
			{
				_index = -1;
			}

			#endregion
		}
		#endregion

		// Поменять элементы местами.
		private void Swap(int oldIndex, int newIndex)
		{
			// Exchanges two entries through a temporary. An index out of range throws from the
			// list.
			SettingsGroup mo = m_cont[newIndex];
			GC.KeepAlive(this);

			m_cont[newIndex] = m_cont[oldIndex];
			GC.KeepAlive(this);

			m_cont[oldIndex] = mo;
			GC.KeepAlive(this);
		}
	}
}
