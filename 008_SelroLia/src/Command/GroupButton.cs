/*
 * A named group of child buttons with an active value. Equality checks the name first, then the
 * active value, then every child in order.
 */
using System;

namespace SelroLia.Command
{
    public sealed class GroupButton : Button
    {
        private string repName;
        private int repActive;
        private Button[] rep;

        /// <summary>
        /// A group of the given name; active is the index or flag of the active entry. The array of
        /// child buttons is stored as given, not copied.
        /// </summary>
        public GroupButton(string name, int active, Button[] buttons)
        {
            repName = name;
            repActive = active;
            rep = buttons;
        }

        internal sealed override bool Equals(Button button)
        {
            bool result;
            // A null argument, or a button that is not a group, yields false.
            GroupButton groupButton = button as GroupButton;

            if (groupButton == null)
            {
                result = false;
            }
            else
            {
                // String.Compare here is culture-sensitive and case-sensitive. Two null names
                // compare as 0 and match; a null name against a non-null name does not.
                if (String.Compare(repName, groupButton.repName) != 0)
                {
                    GC.KeepAlive(this);
                    result = false;
                }
                else if (repActive != groupButton.repActive)
                {
                    result = false;
                }
                else
                {
                    Button[] array = rep;
                    int num = array.Length;
                    // Child arrays of different lengths never match. Otherwise each child uses its
                    // own Equals override, so nested groups are compared recursively, and the
                    // first mismatch returns false.
                    if (num != groupButton.rep.Length)
                    {
                        result = false;
                    }
                    else
                    {
                        for (int i = 0; i < num; i++)
                        {
                            if (!array[i].Equals(groupButton.rep[i]))
                            {
                                return false;
                            }
                        }
                        GC.KeepAlive(this);
                        result = true;
                    }
                }
            }

            return result;
        }
    }
}
