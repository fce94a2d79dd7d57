/*
 * A properties-window form that holds a Windows Forms control and a caption. Disposing the form
 * disposes the control it holds.
 */
using System;

namespace SelroLia.Command
{
    public partial class PropertiesWindowForm : PropertiesWindowFormBase, IDisposable
    {
        private System.Windows.Forms.Control repControl;
        private string repCaption;

        public string Caption
        {
            get
            {
                return repCaption;
            }
            set
            {
                repCaption = value;
            }
        }

        public System.Windows.Forms.Control Control
        {
            get
            {
                return repControl;
            }
            set
            {
                repControl = value;
            }
        }

        /// <summary>
        /// Only the disposing path releases the control.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.ReleaseControl();
            }
        }

        /// <summary>
        /// Disposes the control if one is set. repControl keeps its reference afterwards, so
        /// Control still returns the disposed control, and a second Dispose calls Control.Dispose
        /// again.
        /// </summary>
        private void ReleaseControl()
        {
            System.Windows.Forms.Control control;
            
            control = repControl;
            if (control != null)
            {
                control.Dispose();
            }

            GC.KeepAlive(this);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
