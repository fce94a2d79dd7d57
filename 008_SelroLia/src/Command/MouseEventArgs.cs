/*
 * Mouse event arguments that add a cursor draw action to the base cursor data. The parameterless
 * constructor uses CursorDrawAction.None.
 */
namespace SelroLia.Command
{
    public sealed class MouseEventArgs : CursorEventArgs
    {
        private CursorDrawAction repAction;

        public CursorDrawAction CursorAction
        {
            get
            {
                return this.repAction;
            }
        }

        internal MouseEventArgs(CursorDrawAction a)
        {
            this.repAction = a;
        }

        internal MouseEventArgs()
        {
            this.repAction = CursorDrawAction.None;
        }
    }
}
