/*
 * Combines several IFilter<T> instances into one filter that matches with AND or OR across them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace SelroLia.CAD.Presentation.Utils
{
    public class MultiFilter<T> : IFilter<T>
    {
        public MultiFilter(params IFilter<T>[] filters)
            : this(true, filters)
        {
        }

        public MultiFilter(bool andOperator, IEnumerable<IFilter<T>> filters)
        {
            // The constructor skips null entries in the supplied sequence.
            _filters.AddRange(filters.Where(f => f != null));
            this.IsAndOperator = andOperator;
        }

        public bool IsAndOperator { get; set; }

        /// <summary>
        /// IsOrOperator is only the inverse view of IsAndOperator; both read and write the same
        /// flag.
        /// </summary>
        public bool IsOrOperator { get { return !IsAndOperator; } set { IsAndOperator = !value; } }

        public void ClearAll()
        {
            _filters.Clear();
        }

        public void AddFilter(IFilter<T> filter)
        {
            _filters.Add(filter);
        }

        public void RemoveFilter(IFilter<T> filter)
        {
            _filters.Remove(filter);
        }

        public bool Match(T value)
        {
            // An empty filter list matches every value, in either mode.
            if (!_filters.Any())
            {
                return true;
            }

            // AND returns false at the first filter that fails. OR returns true at the first
            // filter that matches; for example, with results [false, true, …] it stops at the
            // second filter.
            if (this.IsAndOperator)
            {
                foreach (IFilter<T> flt in _filters)
                {
                    if (!flt.Match(value))
                    {
                        return false;
                    }
                }
                return true;
            }

            foreach (IFilter<T> flt in _filters)
            {
                if (flt.Match(value))
                {
                    return true;
                }
            }
            return false;
        }
        
        private List<IFilter<T>> _filters = new List<IFilter<T>>();
    }
}
