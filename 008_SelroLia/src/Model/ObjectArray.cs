/*
 * Keeps an ordered list of model objects that callers build from an enumerable, a selection, a
 * single object or nothing. They can extend it with Add and walk it with foreach. The list holds
 * its own copy of the items it was built from, and Count is visible only inside the assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Converters;
using System.Windows.Threading;
using System.Xml.Serialization;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Model.Model3D;
using SelroLia.Model.PropertyManagement;
using SelroLia.Model.Structure;

namespace SelroLia.Model
{
    public sealed class ObjectArray : System.Collections.Generic.IEnumerable<ModelObject>
    {
        System.Collections.Generic.List<ModelObject> _array;

        public ObjectArray(System.Collections.Generic.IEnumerable<ModelObject> objects)
        {
            // A null source gives an empty array. Otherwise the items are copied, so later changes
            // to the source are not seen.
            if (objects != null)
            {
                this._array = new System.Collections.Generic.List<ModelObject>(objects);
            }
            else
            {
                this._array = new System.Collections.Generic.List<ModelObject>();
            }
        }

        public ObjectArray(SelroLia.Model.SelectionContainer selection)
        {
            // GetSize sets the capacity and is called again on every loop test. Items are taken
            // with GetAt from index 0 to size-1 in order, and a null selection throws
            // NullReferenceException.
            this._array = new System.Collections.Generic.List<ModelObject>(selection.GetSize());
            for (int i = 0; i < selection.GetSize(); ++i)
            {
                this._array.Add(selection.GetAt(i));
            }
            GC.KeepAlive(this);
        }

        public ObjectArray(ModelObject @object)
        {
            this._array = new System.Collections.Generic.List<ModelObject>();
            // A null object is stored as a null entry.
            this._array.Add(@object);
            GC.KeepAlive(this);
        }

        public ObjectArray()
        {
            this._array = new System.Collections.Generic.List<ModelObject>();
        }

        public void Add(ModelObject @object)
        {
            this._array.Add(@object);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Enumerates the internal list directly; calling Add while enumerating invalidates the
        /// enumerator.
        /// </summary>
        public System.Collections.Generic.IEnumerator<ModelObject> GetEnumerator()
        {
            var enumerator = (System.Collections.Generic.IEnumerator<ModelObject>)this._array.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        protected System.Collections.IEnumerator GetEnumeratorBase()
        {
            var enumerator = (System.Collections.IEnumerator)this._array.GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumeratorBase();
        }

        /// <summary>
        /// Count is internal, so outside code has to enumerate to count.
        /// </summary>
        internal int Count
        {
            get
            {
                int count = this._array.Count;
                GC.KeepAlive(this);
                return count;
            }
        }
    }
}
