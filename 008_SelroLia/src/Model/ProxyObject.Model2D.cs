using System;

namespace SelroLia.Model
{
    public abstract partial class ProxyObject
    {
        /// <summary>
        /// The model object whose holder keeps this plugin object; null for a detached or
        /// default-constructed object, or one that no model object holds.
        /// </summary>
        public unsafe ModelObject Owner
        {
            get
            {
                if(null == rep) return null;

                ModelObject owner = ModelObject.FromHandle((IntPtr)NativeApi.GetProxyHolderOwner(rep));

                GC.KeepAlive(this);

                return owner;
            }
        }
    }
}
