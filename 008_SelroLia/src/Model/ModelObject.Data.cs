using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
    public abstract partial class ModelObject
    {
        /// <summary>
        /// Measures the objects (in the coordinate system lcs, or the global one when it is null) and returns the values
        /// the host reports.
        /// </summary>
        public static unsafe IReadOnlyList<SelroLia.Model.Measure.Value> Measure(ObjectArray objects, ModelObject lcs)
        {
            var handles = new List<IntPtr>();
            foreach (ModelObject obj in objects)
            {
                handles.Add(obj.HandleForGet);
            }
            var values = new List<SelroLia.Model.Measure.Value>();
            foreach (string[] value in Module1.MeasureObjects(handles, lcs != null ? (CTFObject*)(void*)lcs.HandleForGet : null))
            {
                values.Add(new SelroLia.Model.Measure.Value(value[0], value[1], value[2]));
            }
            GC.KeepAlive(objects);
            GC.KeepAlive(lcs);
            return values;
        }
    }
}
