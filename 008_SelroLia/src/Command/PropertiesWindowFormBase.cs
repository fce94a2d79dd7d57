/*
 * Abstract base for forms shown in a properties window. It holds Expanded, Visible and AutoSize
 * flags, all false until set, and subclasses may override them. Each subclass must produce a
 * native form view handle through GenerateFormView.
 */
using System;

namespace SelroLia.Command
{
    public abstract class PropertiesWindowFormBase
    {
        private bool repExpanded;
        private bool repVisible;
        private bool repAutoSize;

        internal abstract IntPtr GenerateFormView();

        public virtual bool Expanded
        {
            get
            {
                return repExpanded;
            }
            set
            {
                repExpanded = value;
            }
        }

        public virtual bool Visible
        {
            get
            {
                return repVisible;
            }
            set
            {
                repVisible = value;
            }
        }

        public virtual bool AutoSize
        {
            get
            {
                return repAutoSize;
            }
            set
            {
                repAutoSize = value;
            }
        }

        /// <summary>
        /// The internal constructor and the internal abstract GenerateFormView mean only types in
        /// this assembly can derive from it.
        /// </summary>
        internal PropertiesWindowFormBase()
        {
        }
    }
}
