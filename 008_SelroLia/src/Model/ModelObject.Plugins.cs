using System;

namespace SelroLia.Model
{
    public abstract partial class ModelObject
    {
        /// <summary>
        /// An object of targetDoc that refers to obj: obj itself when it is in targetDoc already.
        /// </summary>
        internal static unsafe ModelObject CreateReferenceObject(Document targetDoc, ModelObject obj)
        {
            CTFObject* reference = NativeMethods.CreateReferenceObject(targetDoc.GetDocument(), (CTFObject*)obj.HandleForGet);
            ModelObject result = FromHandle(new IntPtr(reference));
            GC.KeepAlive(obj);
            return result;
        }
    }
}
