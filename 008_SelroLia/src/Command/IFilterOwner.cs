using System;

namespace SelroLia.Command
{
    /// <summary>
    /// An owner of selection filter buttons: the host passes the clicks on its buttons to it.
    /// </summary>
    public interface IFilterOwner
    {
        bool OnSelectionFilterButtonClick(int action, IntPtr key);

        bool OnSelectionFilterButtonClick(int id);
    }
}
