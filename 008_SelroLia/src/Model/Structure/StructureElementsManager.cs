/*
 * Gives one document's structure types, elements, link descriptors and element links as read-only
 * collections. Each getter returns a new ModelObjectCollection over 2D-side objects, so counts and
 * contents are read from the document whenever the collection is used. It also loads structure
 * elements from a fragment and reports the native loader's result as a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Structure
{
    public class StructureElementsManager
    {
        private Document _ownerDoc;

        internal StructureElementsManager(Document ownerDoc)
        {
            _ownerDoc = ownerDoc;
        }

        public ICollection<ElementType> GetTypes()
        {
            // The true flag selects 2D-side objects, as it does in all four getters here.
            return new ModelObjectCollection<SelroLia.Model.Structure.ElementType>(_ownerDoc, ObjectType.StructureElementType, true);
        }

        public ICollection<Element> GetElements()
        {
            return new ModelObjectCollection<SelroLia.Model.Structure.Element>(_ownerDoc, ObjectType.StructureElement, true);
        }

        public ICollection<LinkDescriptor> GetLinkDescriptors()
        {
            return new ModelObjectCollection<SelroLia.Model.Structure.LinkDescriptor>(_ownerDoc, ObjectType.StructureElementLinkDescriptor, true);
        }

        public ICollection<ElementLink> GetElementLinks()
        {
            return new ModelObjectCollection<SelroLia.Model.Structure.ElementLink>(_ownerDoc, ObjectType.StructureElementLink, true);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        internal unsafe bool LoadFromFragment(FRAGMENT* fragment)
        {
            bool result;
            // The native loader receives the fragment, a fixed numeric argument and null; a
            // failure is reported only as false.
            if (!Module1.LoadStructureElements(fragment, 8185, null))
            {
                result = false;
            }
            else
            {
                result = true;
            }
            GC.KeepAlive(this);
            return result;
        }

        internal Document Document => _ownerDoc;
    }
}
