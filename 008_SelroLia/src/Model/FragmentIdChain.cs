/*
 * Wraps a sequence of object ids without copying it, so each enumeration walks the source again
 * and sees its current contents; a null source throws when enumerated.
 */
using System.Collections;
using System.Collections.Generic;

namespace SelroLia.Model
{
    public sealed class FragmentIdChain : IEnumerable<ObjectId>
    {
        private IEnumerable<ObjectId> _ids;

        public FragmentIdChain(IEnumerable<ObjectId> ids)
        {
            _ids = ids;
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return _ids.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _ids.GetEnumerator();
        }
    }
}
