/*
 * Base for cursor event arguments. The constructor fills the X/Y, DX/DY and GX/GY pairs once from
 * Container.Manager.GetXY, so they are a snapshot taken when the arguments are created. The
 * selected object comes from one of two places: an object set internally, or, if none was set, the
 * manager's current selection, looked up again on every read. The selected geometry is only what
 * was set internally and stays null otherwise.
 */
using System;
using SelroLia.Drawing;
using SelroLia.Model;

namespace SelroLia.Command
{
    public abstract class CursorEventArgs : CommandEventArgs
    {
        private ModelObject repObject;

        private IObjectGeometry repGeometry;

        /// <summary>
        /// These pointer-sized integer coordinates are written through ref by GetXY and are never
        /// refreshed afterwards.
        /// </summary>
        private IntPtr repX;

        private IntPtr repY;

        private double repDX;

        private double repDY;

        private double repGX;

        private double repGY;

        public IntPtr X
        {
            get
            {
                return this.repX;
            }
        }

        public IntPtr Y
        {
            get
            {
                return this.repY;
            }
        }

        public double DX
        {
            get
            {
                return this.repDX;
            }
        }

        public double DY
        {
            get
            {
                return this.repDY;
            }
        }

        public double GX
        {
            get
            {
                return this.repGX;
            }
        }

        public double GY
        {
            get
            {
                return this.repGY;
            }
        }

        public ModelObject SelectedObject
        {
            get
            {
                // An object that was set takes priority. With none set, each read asks
                // Container.Manager, so the answer can change between reads.
                ModelObject modelObject = this.repObject;
                ModelObject selectedObject;
                if (modelObject != null)
                {
                    selectedObject = modelObject;
                }
                else
                {
                    selectedObject = Container.Manager.GetSelectedObject();
                }
                GC.KeepAlive(this);
                return selectedObject;
            }
            internal set
            {
                this.repObject = value;
            }
        }

        public IObjectGeometry SelectedGeometry
        {
            get
            {
                return this.repGeometry;
            }
            internal set
            {
                this.repGeometry = value;
            }
        }

        /// <summary>
        /// Builds a reference object in targetDoc from SelectedObject. It follows the same fallback
        /// to the manager's selection when no object was set.
        /// </summary>
        public ModelObject ConvertSelectedObject(Document targetDoc)
        {
            ModelObject result = ModelObject.CreateReferenceObject(targetDoc, this.SelectedObject);
            GC.KeepAlive(this);
            return result;
        }

        internal CursorEventArgs()
        {
            // The six fields are passed by ref so the manager writes them in place.
            Container.Manager.GetXY(ref this.repX, ref this.repY, ref this.repDX, ref this.repDY, ref this.repGX, ref this.repGY);
            GC.KeepAlive(this);
        }
    }
}
