/*
 * Equality comparers over boxed values for doubles, functional doubles and text; only the double
 * comparer keeps a field, its precision.
 */
using System;
using System.Collections.Generic;

namespace Comparers
{

    internal sealed class DoubleValueComparer : IEqualityComparer<object>
    {
        public DoubleValueComparer(double precision)
        {
            this.precision = precision;
        }

        /// <summary>
        /// Readonly, so the precision is fixed for the comparer's lifetime.
        /// </summary>
        public readonly double precision;
    }


    internal sealed class FunctionalDoubleValueComparer : IEqualityComparer<Object>
    {
    }

    internal sealed class TextValueComparer : IEqualityComparer<Object>
    {
    }
}
