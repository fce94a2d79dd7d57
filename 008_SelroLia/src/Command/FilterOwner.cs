/*
 * Base for commands that own selection filter buttons. It exposes a click event for those buttons
 * and offers helpers that create a button beside a neighbor, given as another button, as an object
 * type or as none. Each helper turns its neighbor into an integer id: the button's ID, a fixed
 * value per object type, or -1. It then hands off to the overload that takes an int. A list of
 * owned buttons backs the lookup by ID and the bulk removal, which disposes each button and then
 * drops the list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SelroLia.Model;

namespace SelroLia.Command
{
    public abstract partial class FilterOwner : IFilterOwner
    {
        /// <summary>
        /// Multicast delegate behind the SelectionFilterButtonClick event. It stays null until the
        /// first handler is added and becomes null again once the last one is removed.
        /// </summary>
        private SelectionFilterButtonClickEventHandler selectionFilterButtonClick;
        /// <summary>
        /// Buttons owned by this instance. Null means none, and both the lookup and the removal
        /// treat null as an empty list.
        /// </summary>
        private List<SelectionFilterButton> repFilterButtons;

        public FilterOwner()
        {
            // Starting with no list means RemoveOwnSelectionFilterButtons does nothing and
            // GetSelectionFilterButton returns null until a list is assigned.
            repFilterButtons = null;
        }

        public event SelectionFilterButtonClickEventHandler SelectionFilterButtonClick
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while Combine or Remove builds the new delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                selectionFilterButtonClick = (SelectionFilterButtonClickEventHandler)Delegate.Combine(selectionFilterButtonClick, value);
                // KeepAlive keeps this instance reachable until the new delegate has been stored.
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                selectionFilterButtonClick = (SelectionFilterButtonClickEventHandler)Delegate.Remove(selectionFilterButtonClick, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Raises the event with a sender the caller chooses, unlike OnSelectionFilterButtonClick,
        /// which always passes this.
        /// </summary>
        protected void raise_SelectionFilterButtonClick(object value0, SelectionFilterButtonClickEventArgs value1)
        {
            // Copying the field to a local first means a handler removed on another thread between
            // the null check and the call cannot cause a null invocation.
            var delegateVariable = selectionFilterButtonClick;
            delegateVariable?.Invoke(value0, value1);
        }

        protected virtual void OnSelectionFilterButtonClick(SelectionFilterButtonClickEventArgs args)
        {
            SelectionFilterButtonClickEventHandler eventHandler = this.selectionFilterButtonClick;
            if (eventHandler != null)
                eventHandler((object)this, args);
        }

        /// <summary>
        /// Returns false for any action and key unless a derived class overrides it.
        /// </summary>
        public virtual bool OnSelectionFilterButtonClick(int action, IntPtr key)
        {
            return false;
        }

        /// <summary>
        /// Uses the neighbor button's ID as the position id, or -1 when the neighbor is null, which
        /// gives the same result as the two-argument overload.
        /// </summary>
        protected SelectionFilterButton CreateSelectionFilterButton(Guid iconId, string toolTip, SelectionFilterButton neighbor)
        {
            int id;
            if (neighbor != null)
                id = neighbor.ID;
            else
                id = -1;
            SelectionFilterButton selectionFilterButton = this.CreateSelectionFilterButton(iconId, toolTip, id);
            GC.KeepAlive(this);
            return selectionFilterButton;
        }


        /// <summary>
        /// Maps the neighbor object type to a fixed integer id before creating the button. Types
        /// that share a case share an id: Vertex and (ObjectType)168 both give 2720, and
        /// FormlimitsSymbol and LeaderNote both give 2708.
        /// </summary>
        protected SelectionFilterButton CreateSelectionFilterButton(Guid iconId, string toolTip, ObjectType neighbor)
        {
            int id;
            switch (neighbor)
            {
                case ObjectType.Body:
                    id = 2722;
                    break;
                case ObjectType.Construction:
                    id = 2702;
                    break;
                case ObjectType.Node:
                    id = 2701;
                    break;
                case ObjectType.Outline:
                    id = 2703;
                    break;
                case ObjectType.Dimension:
                    id = 2707;
                    break;
                case ObjectType.Text:
                    id = 2706;
                    break;
                case ObjectType.Area:
                    id = 2704;
                    break;
                case ObjectType.Fragment:
                    id = 2705;
                    break;
                case ObjectType.FormlimitsSymbol:
                case ObjectType.LeaderNote:
                    id = 2708;
                    break;
                case ObjectType.Face:
                    id = 2717;
                    break;
                case ObjectType.Edge:
                    id = 2718;
                    break;
                case ObjectType.Loop:
                    id = 2719;
                    break;
                case ObjectType.Vertex:
                case (ObjectType)168:
                    id = 2720;
                    break;
                case ObjectType.LCS:
                    id = 2714;
                    break;
                case ObjectType.Operation:
                    id = 2716;
                    break;
                case ObjectType.Profile:
                    id = 2715;
                    break;
                case ObjectType.Node3D:
                    id = 2713;
                    break;
                case ObjectType.Path3D:
                    id = 2724;
                    break;
                case ObjectType.WorkSurface:
                case ObjectType.Workplane:
                    id = 2712;
                    break;
                case ObjectType.Connector:
                    id = 2726;
                    break;
                case ObjectType.Fragment3D:
                    id = 2743;
                    break;
                // Any type without a case, including values outside the enum, falls back to 0,
                // which differs from the -1 used when no neighbor is given at all.
                default:
                    id = 0;
                    break;
            }
            SelectionFilterButton selectionFilterButton = this.CreateSelectionFilterButton(iconId, toolTip, id);
            GC.KeepAlive(this);
            return selectionFilterButton;
        }

        /// <summary>
        /// Equivalent to passing a null neighbor button: the id is -1.
        /// </summary>
        protected SelectionFilterButton CreateSelectionFilterButton(Guid iconId, string toolTip)
        {
            return this.CreateSelectionFilterButton(iconId, toolTip, -1);
        }

        /// <summary>
        /// Disposes each non-null owned button, then clears the reference. A second call, or a call
        /// before any list exists, does nothing.
        /// </summary>
        protected void RemoveOwnSelectionFilterButtons()
        {
            List<SelectionFilterButton> list = this.repFilterButtons;
            if (list != null)
            {
                using (List<SelectionFilterButton>.Enumerator enumerator = list.GetEnumerator())
                {
                    if (enumerator.MoveNext())
                    {
                        do
                        {
                            SelectionFilterButton current = enumerator.Current;
                            current?.Dispose();
                        }
                        while (enumerator.MoveNext());
                    }
                }
                // Dropping the list after disposal keeps GetSelectionFilterButton from returning a
                // disposed button.
                this.repFilterButtons = (List<SelectionFilterButton>)null;
            }
        }

        /// <summary>
        /// Linear search that returns the first owned button whose ID equals id. With no list or no
        /// match the result is null, and a duplicate ID finds only its earliest entry.
        /// </summary>
        private SelectionFilterButton GetSelectionFilterButton(int id)
        {
            List<SelectionFilterButton> list = this.repFilterButtons;
            if (list == null)
                return (SelectionFilterButton)null;
            using (List<SelectionFilterButton>.Enumerator enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SelectionFilterButton current = enumerator.Current;
                    if (current.ID != id)
                        continue;
                    SelectionFilterButton selectionFilterButton = current;
                    GC.KeepAlive((object)this);
                    return selectionFilterButton;
                }
            }
            return (SelectionFilterButton)null;
        }
    }
}
