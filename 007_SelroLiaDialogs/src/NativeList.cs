/*
 * Adapts five delegates supplied by a control into an IList<T> that holds no items of its own.
 * Count, the indexer, insertion, removal and Clear call through to the control on every use. The
 * other members are built from these: Add inserts at the current Count, Remove and Contains search
 * with IndexOf, and enumeration reads by index.
 */
namespace SelroLia.Dialogs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// A list whose items live in a native control: every call reads or changes the control, so
    /// changes the host makes itself are seen too.
    /// </summary>
    internal sealed class NativeList<T> : IList<T>
    {
        readonly Func<int> _count;
        readonly Func<int, T> _get;
        readonly Action<int, T> _insert;
        readonly Action<int> _removeAt;
        readonly Action _clear;

        internal NativeList(Func<int> count, Func<int, T> get, Action<int, T> insert, Action<int> removeAt, Action clear)
        {
            _count = count;
            _get = get;
            _insert = insert;
            _removeAt = removeAt;
            _clear = clear;
        }

        public int Count => _count();

        public bool IsReadOnly => false;

        public T this[int index]
        {
            get => _get(index);
            set
            {
                // Replacing an item is a removal followed by an insertion at the same index, so
                // the control sees two changes.
                _removeAt(index);
                _insert(index, value);
            }
        }

        public void Insert(int index, T item) => _insert(index, item);

        public void Add(T item) => _insert(Count, item);

        public void RemoveAt(int index) => _removeAt(index);

        public bool Remove(T item)
        {
            var i = IndexOf(item);
            if (i >= 0)
            {
                _removeAt(i);
            }
            return i >= 0;
        }

        public void Clear() => _clear();

        public int IndexOf(T item)
        {
            // Count is read on each pass, and items are compared with T's default equality, which
            // is by reference for a class without its own Equals. The first match wins.
            for (var i = 0; i < Count; ++i)
            {
                if (EqualityComparer<T>.Default.Equals(_get(i), item))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool Contains(T item) => IndexOf(item) >= 0;

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (var i = 0; i < Count; ++i)
            {
                array[arrayIndex + i] = _get(i);
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Items are read one at a time as the enumeration goes on, with no check for changes
            // in between.
            for (var i = 0; i < Count; ++i)
            {
                yield return _get(i);
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
