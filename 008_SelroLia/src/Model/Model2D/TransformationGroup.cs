/*
 * Ties a transformation group to a fragment and starts in the invalid state.
 */
using System;

namespace SelroLia.Model.Model2D
{
    public class TransformationGroup
    {
        internal bool m_isValid;
        internal Fragment _fragment;

        internal TransformationGroup(Fragment fragment)
        {
            m_isValid = false;
            _fragment = fragment;
            // The field is assigned before this check, but a null fragment still aborts
            // construction with NullReferenceException.
            if (fragment == null)
            {
                throw new NullReferenceException();
            }
        }

        internal void CopyPropertiesFrom(TransformationGroup other)
        {
            _fragment = other._fragment;
        }
    }
}
