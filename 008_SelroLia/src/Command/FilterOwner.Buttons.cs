using System;
using System.Collections.Generic;

namespace SelroLia.Command
{
    public abstract partial class FilterOwner
    {
        /// <summary>
        /// Adds an own button to the host's selection filter panel next to the standard button
        /// with the given id (-1: at the end).
        /// </summary>
        protected SelectionFilterButton CreateSelectionFilterButton(Guid iconId, string toolTip, int neighborId)
        {
            SelectionFilterButton button = new SelectionFilterButton(NativeMethods.AddSelectionFilterButton(this, iconId, toolTip, neighborId));

            if (repFilterButtons == null)
                repFilterButtons = new List<SelectionFilterButton>();

            repFilterButtons.Add(button);
            GC.KeepAlive(this);
            return button;
        }

        /// <summary>
        /// A click on an own button reaches the SelectionFilterButtonClick handlers. Returns whether
        /// a handler took it; a click on a button of another owner returns false.
        /// </summary>
        public virtual bool OnSelectionFilterButtonClick(int id)
        {
            SelectionFilterButton button = GetSelectionFilterButton(id);

            if (button == null)
                return false;

            SelectionFilterButtonClickEventArgs args = new SelectionFilterButtonClickEventArgs(SelectionFilterButtonType.Custom, button, (ObjectType)0);
            OnSelectionFilterButtonClick(args);
            return args.Handled;
        }
    }

    public sealed partial class SelectionFilterButton
    {
        private bool Disabled
        {
            get { return NativeMethods.IsSelectionFilterButtonDisabled(m_id); }
            set { NativeMethods.SetSelectionFilterButtonDisabled(m_id, value); }
        }

        /// <summary>
        /// Takes the button off the host's selection filter panel.
        /// </summary>
        private void smx()
        {
            NativeMethods.RemoveSelectionFilterButton(m_id);
        }
    }
}
