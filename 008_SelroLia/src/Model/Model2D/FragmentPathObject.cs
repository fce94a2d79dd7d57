using System;
using System.Collections.Generic;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Путь к исходному объекту фрагмента: цепочка фрагментов от документа до объекта
    /// и идентификатор объекта в документе последнего фрагмента.
    /// </summary>
    public class FragmentPathObject
    {
        private readonly FragmentIdChain repFragments;
        private readonly ObjectId repObjectId;

        internal unsafe FragmentPathObject(FragmentNode node) : this((CTFObject*)node.repGet)
        {
        }

        internal unsafe FragmentPathObject(FragmentOutline outline) : this((CTFObject*)outline.repGet)
        {
        }

        private unsafe FragmentPathObject(CTFObject* obj)
        {
            List<ObjectId> ids = new List<ObjectId>();
            foreach (uint id in NativeMethods.GetFragmentPath(obj))
                ids.Add(new ObjectId(id));
            repFragments = new FragmentIdChain(ids);
            repObjectId = new ObjectId(NativeMethods.GetFragmentSourceId(obj));
        }

        /// <summary>
        /// Идентификаторы фрагментов, через которые проходит путь.
        /// </summary>
        public FragmentIdChain Fragments
        {
            get { return repFragments; }
        }

        /// <summary>
        /// Идентификатор исходного объекта в документе последнего фрагмента.
        /// </summary>
        public ObjectId ObjectId
        {
            get { return repObjectId; }
        }
    }
}
