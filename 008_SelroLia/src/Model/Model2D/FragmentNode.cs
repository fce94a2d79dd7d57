/*
 * Presents a native fragment node as a Node subtype. It reports NodeType.FragmentNode and offers a
 * path object built around the node itself. repGet and repSet expose the underlying KNOT_Frag
 * pointer for reading and writing.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model.Model2D
{
    public class FragmentNode : Node
    {
        #region Конструктор / Фабрика

        internal FragmentNode(IntPtr Handle, bool fAddToContainer)
            : base(Handle, fAddToContainer)
        { }

        internal FragmentNode(IntPtr Handle)
            : base(Handle)
        { }

        #endregion

        #region Проксирование свойств ядра

        public override NodeType SubType
        {
            get
            {
                return NodeType.FragmentNode;
            }
        }

        public FragmentPathObject FragmentPath
        {
            get
            {
                // Each read builds a new FragmentPathObject bound to this node, so two reads never
                // return the same reference.
                return new FragmentPathObject(this);
            }
        }

        #endregion

        #region Приватные свойства

        /// <summary>
        /// Reads the handle as a KNOT_Frag pointer, keeping this wrapper alive while the handle is
        /// read.
        /// </summary>
        unsafe internal KNOT_Frag* repGet
        {
            get
            {
                IntPtr r = HandleForGet;
                GC.KeepAlive(this);
                return (KNOT_Frag*)(void*)r;
            }
        }
        
        unsafe internal KNOT_Frag* repSet
        {
            get
            {
                IntPtr r = HandleForSet;
                GC.KeepAlive(this);
                return (KNOT_Frag*)(void*)r;
            }
        }
        
        #endregion
    }
}
