/*
 * Wraps the 64-bit native object id so that equality, ordering, hashing and text all use that
 * number. For example, two ObjectId instances built from 5 are equal, hash alike and print as 5.
 */
using System;

namespace SelroLia.Model
{
    /// <summary>
    /// Identifier of a model object inside its document, copied from the native id.
    /// </summary>
    public sealed class ObjectId : IComparable, IComparable<ObjectId>, IEquatable<ObjectId>
    {
        private readonly ulong _value;

        internal ObjectId(TFObjectID id)
        {
            _value = id.Value;
        }

        internal ObjectId(ulong value)
        {
            _value = value;
        }

        internal ulong Value
        {
            get { return _value; }
        }

        public int CompareTo(ObjectId other)
        {
            // A null id sorts before any id, so CompareTo(null) returns 1. Otherwise the raw
            // values decide, for example 3 against 7 gives a negative result.
            return ReferenceEquals(other, null) ? 1 : _value.CompareTo(other._value);
        }

        public int CompareTo(object obj)
        {
            // A null argument casts to null and returns 1. An argument of any other type makes the
            // cast throw.
            return CompareTo((ObjectId)obj);
        }

        public bool Equals(ObjectId other)
        {
            return !ReferenceEquals(other, null) && _value == other._value;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ObjectId);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public override string ToString()
        {
            return _value.ToString();
        }

        public static bool operator ==(ObjectId a, ObjectId b)
        {
            // Two nulls are equal and a null never equals an id. Otherwise the values decide.
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(ObjectId a, ObjectId b)
        {
            return !(a == b);
        }
    }
}
