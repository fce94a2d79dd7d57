/*
 * A plain set of three boolean switches for exploding a fragment. Its properties store and return
 * values with no checks or side effects.
 */
namespace SelroLia.Model.Model2D
{
    public sealed class FragmentExplodeOptions
    {
        private bool createConstructions;
        private bool silent;
        private bool uniteInGroup;
        /// <summary>
        /// Defaults: constructions are created, the operation is not silent, and results are not
        /// united in a group.
        /// </summary>
        public FragmentExplodeOptions()
        {
            createConstructions = true;
            silent = false;
            uniteInGroup = false;
        }
        public bool CreateConstructions
        {
            get
            {
                return createConstructions;
            }
            set
            {
                createConstructions = value;
            }
        }
        public bool Silent
        {
            get
            {
                return silent;
            }
            set
            {
                silent = value;
            }
        }
        public bool UniteInGroup
        {
            get
            {
                return uniteInGroup;
            }
            set
            {
                uniteInGroup = value;
            }
        }
    }
}
