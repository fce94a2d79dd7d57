/*
 * A read-only collection of configuration variable values that supports only enumeration and
 * Count. Every mutating or lookup member of ICollection, Contains and CopyTo included, throws
 * NotSupportedException, and IsReadOnly reports true. Both working members read _list directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model
{
    internal class ModelConfigurationVariables : ICollection<ModelConfigurationVariableValue>
    {
        private List<ModelConfigurationVariableValue> _list;

        /// <summary>
        /// These explicit interface members are reachable only through an ICollection reference,
        /// not on the class itself.
        /// </summary>
        bool ICollection<ModelConfigurationVariableValue>.IsReadOnly
        {
            get
            {
                return true;
            }
        }

        void ICollection<ModelConfigurationVariableValue>.Add(ModelConfigurationVariableValue item)
        {
            throw new NotSupportedException();
        }

        bool ICollection<ModelConfigurationVariableValue>.Remove(ModelConfigurationVariableValue item)
        {
            throw new NotSupportedException();
        }

        void ICollection<ModelConfigurationVariableValue>.Clear()
        {
            throw new NotSupportedException();
        }

        bool ICollection<ModelConfigurationVariableValue>.Contains(ModelConfigurationVariableValue item)
        {
            throw new NotSupportedException();
        }

        void ICollection<ModelConfigurationVariableValue>.CopyTo(ModelConfigurationVariableValue[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the list's own enumerator, so changing _list during enumeration makes MoveNext
        /// throw InvalidOperationException.
        /// </summary>
        public virtual IEnumerator<ModelConfigurationVariableValue> GetEnumerator()
        {
            IEnumerator<ModelConfigurationVariableValue> result = _list.GetEnumerator();
            GC.KeepAlive(this);
            return result;
        }
        
        /// <summary>
        /// Non-generic enumeration forwards to the virtual generic method, so an override in a
        /// subclass applies to both.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public virtual int Count
        {
            get
            {
                int num = this._list.Count;
                GC.KeepAlive(this);
                return num;
            }
        }
    }
}
