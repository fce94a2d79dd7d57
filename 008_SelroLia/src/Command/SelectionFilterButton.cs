using System;

namespace SelroLia.Command
{
    /// <summary>
    /// Represents a button that can be added to a filter panel to create a user-defined filter.
    /// </summary>
    public sealed partial class SelectionFilterButton : IDisposable
    {
        private int m_id;

        /// <summary>
        /// Gets or sets a value indicating whether the element is responsive to user interface events.
        /// </summary>
        public bool Enabled
        {
            // Enabled keeps no state of its own; it reads and writes the negation of Disabled.
            get => !Disabled;
            set => Disabled = !value;
        }

        internal int ID => m_id;

        internal SelectionFilterButton(int id)
        {
            m_id = id;
        }

        protected void Dispose(bool disposing)
        {
            // With disposing false, nothing is released.
            if (disposing)
            {
                smx();
            }
        }

        /// <summary>
        /// The Dispose method releases the resources allocated to the object by the system before
        /// the object is destroyed. This method must be called explicitly before exiting the application.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Stops the runtime from finalizing an object that is already disposed.
            GC.SuppressFinalize(this);
        }
    }
}
