/*
 * Pairs an object id with the chain of fragment ids that leads to it, and can flatten both into
 * one list.
 */
using System.Collections.Generic;

namespace SelroLia.Model
{
    public sealed class ObjectIdChain
    {
        private FragmentIdChain _fragmentIds;
        private ObjectId _id;

        public ObjectIdChain(ObjectId id, FragmentIdChain fragmentIds)
        {
            _fragmentIds = fragmentIds;
            _id = id;
        }

        /// <summary>
        /// Builds a new list on each call: fragments [A, B] with id C give [A, B, C]. Null parts
        /// are skipped, so if both are null the result is an empty list.
        /// </summary>
        public IEnumerable<ObjectId> GetFullChain()
        {
            List<ObjectId> chain = new List<ObjectId>();
            if (_fragmentIds != null)
            {
                chain.AddRange(_fragmentIds);
            }
            if (!ReferenceEquals(_id, null))
            {
                chain.Add(_id);
            }
            return chain;
        }

        public ObjectId ObjectId
        {
            get { return _id; }
        }

        public FragmentIdChain FragmentIdChain
        {
            get { return _fragmentIds; }
        }
    }
}
