/*
 * Wraps an array of Button objects so callers can read its length and its items by index. Two
 * menus are compared item by item, and each pair uses that Button's own Equals override.
 */
using System;

namespace SelroLia.Command
{
    public sealed class Automenu
    {
        /// <summary>
        /// This is the array passed to the constructor, held by reference, so later writes to that
        /// array show up here.
        /// </summary>
        private Button[] rep;

        public Automenu(Button[] buttonArray)
        {
            rep = buttonArray;
        }

        public int Count
        {
            get
            {
                return rep.Length;
            }
        }

        public Button this[int i]
        {
            get
            {
                return rep[i];
            }
        }

        /// <summary>
        /// Two menus match only when their lengths are equal and every pair at the same index
        /// matches. The first mismatch returns false at once. A null argument throws a
        /// NullReferenceException when its rep is read.
        /// </summary>
        internal bool Equals(Automenu automenu)
        {
            bool result;
            Button[] array = rep;
            int num = array.Length;
            if (num != automenu.rep.Length)
            {
                result = false;
            }
            else
            {
                for (int i = 0; i < num; i++)
                {
                    Button button = array[i];
                    Button button2 = automenu.rep[i];
                    if (!button.Equals(button2))
                    {
                        return false;
                    }
                }
                result = true;
            }
            return result;
        }
    }
}
