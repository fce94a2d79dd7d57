/*
 * Presents a native named-fragment node as a Node subtype that reports NodeType.NamedFragmentNode.
 * Both public properties query the node's TFNamedFragmentKnot pointer through ProcessedObject
 * helpers. One returns the fragment as a managed wrapper; the other returns the source node name
 * as a string. Each keeps this wrapper alive until the query has finished.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
    public class NamedFragmentNode : Node
    {
        #region Конструктор / Фабрика

        internal NamedFragmentNode(IntPtr Handle, bool fAddToContainer)
            : base(Handle, fAddToContainer)
        { }

        internal NamedFragmentNode(IntPtr Handle)
            : base(Handle)
        { }

        #endregion

        #region Проксирование свойств ядра

        public override NodeType SubType
        {
            get
            {
                return NodeType.NamedFragmentNode;
            }
        }

        unsafe public Fragment Fragment
        {
            get
            {
                // The helper returns a raw handle, which FromHandle then wraps.
                IntPtr r = ProcessedObject.getNamedFragmentKnot(repGet);

                // The as-cast gives null if the handle does not map to a Fragment wrapper.
                Fragment o = ModelObject.FromHandle(r) as Fragment;
                GC.KeepAlive(this);
                return o;
            }
        }

        unsafe public string SourceNodeName
        {
            get
            {
                // The name is read straight from the native node on every access and is not
                // cached.
                string s = ProcessedObject.getNamedNodeKnot_refIConnectorName(repGet);
                GC.KeepAlive(this);
                return s;
            }
        }

        #endregion

        #region Приватные свойства

        /// <summary>
        /// Reads the handle as a TFNamedFragmentKnot pointer; both public properties query through
        /// this read view.
        /// </summary>
        unsafe internal TFNamedFragmentKnot* repGet
        {
            get
            {
                IntPtr r = HandleForGet;
                GC.KeepAlive(this);
                return (TFNamedFragmentKnot*)(void*)r;
            }
        }
        
        unsafe internal TFNamedFragmentKnot* repSet
        {
            get
            {
                IntPtr r = HandleForSet;
                GC.KeepAlive(this);
                return (TFNamedFragmentKnot*)(void*)r;
            }
        }
        
        #endregion
    }
}
