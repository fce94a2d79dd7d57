/*
 * Describes one link from an element: the linked object, its LinkDescriptor, an optional order
 * and, for internally built instances, the ElementLink itself. When an ElementLink is present,
 * Order reads from it and writes through to it.
 */
using System;
using SelroLia.Model;

namespace SelroLia.Model.Structure
{
    public class LinkedObjectInfo
    {
        internal ModelObject _linkedObject;
        internal LinkDescriptor _linkDescriptor;
        internal ElementLink _elementLink;
        internal int? _order;

        internal LinkedObjectInfo(ModelObject linkedObject, LinkDescriptor linkDescriptor, ElementLink elementLink, int? order)
        {
            _linkedObject = linkedObject;
            _linkDescriptor = linkDescriptor;
            _elementLink = elementLink;
            _order = order;
        }

        public LinkedObjectInfo(ModelObject linkedObject, LinkDescriptor linkDescriptor, int? order)
        {
            _linkedObject = linkedObject;
            _linkDescriptor = linkDescriptor;
            _order = order;
        }

        public LinkedObjectInfo(ModelObject linkedObject, LinkDescriptor linkDescriptor)
        {
            _linkedObject = linkedObject;
            _linkDescriptor = linkDescriptor;
            int? nullable = null;
            _order = nullable;
        }

        public ModelObject LinkedObject { get { return _linkedObject; } }

        public LinkDescriptor LinkDescriptor { get { return _linkDescriptor; } }

        public int? Order
        {
            get
            {
                // Takes the order from the link when there is one and falls back to the stored
                // value otherwise.
                var link = _elementLink;
                if (link != null)
                    return link.Order;
                return _order;
            }
            set
            {
                // The value is stored locally and also written to the link, so both stay in step
                // if the link is later read.
                _order = value;
                var link = _elementLink;
                if (link != null)
                    link.Order = value;
            }
        }

        public ElementLink ElementLink { get { return _elementLink; } }


        /// <summary>
        /// Throws ArgumentException unless the descriptor is set and there is either a link or a
        /// linked object.
        /// </summary>
        internal void CheckValid()
        {
            if (!IsValid())
                throw new ArgumentException();
        }

        internal bool IsValid()
        {
            return _linkDescriptor != null && (_elementLink != null || _linkedObject != null);
        }
    }
}
