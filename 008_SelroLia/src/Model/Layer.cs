/*
 * Wraps a native drawing layer for managed code. Most members turn the wrapper's handle into a
 * LAYER pointer, make one rep call, then call GC.KeepAlive so the wrapper stays reachable until
 * that native call has returned. Reads use HandleForGet and writes use HandleForSet. repGet and
 * repSet hand the raw pointer to other code in the assembly.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	/// <summary>
        /// Слой чертежа.
        /// </summary>
        /// <remarks>
        /// Объекты <see cref="Layer"/> создаются на уровне <see cref="Model2D.Page"/> страницы.
        /// </remarks>
        public class Layer : ModelObject
        {
            /// <summary>
            /// Passes the container flag straight to the base; the one-argument form below always
            /// passes false.
            /// </summary>
            internal Layer(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) : base(Handle, fAddToContainer) { }

            internal Layer(IntPtr Handle) : base(Handle, false) { }


            /// <summary>
            /// Тип группы объекта
            /// </summary>
            /// <value>Тип группы объекта</value>
            public override ObjectType GroupType 
            {
                get 
                {
                    // A constant; no native call is made.
                    return ObjectType.Layer;
                }
            }


            /// <summary>
            /// Имя слоя.
            /// </summary>
            public override String Name 
            {
                get 
                {
                    unsafe
                    {
                        void* ptr = (void*)HandleForGet;

                        // Module1.ReadAtlString converts what rep.GetName returns into the managed
                        // result.
                        String Result = Module1.ReadAtlString(rep.GetName((LAYER*)ptr));

                        GC.KeepAlive(this);

                        return Result;
                    }
                }
            }


            /// <summary>
            /// Включает или выключает толщину линий слоя.
            /// </summary>
            public unsafe Boolean SetLineWidth
            {
                get
                {
                    void* ptr = (void*)HandleForGet;

                    Boolean Result = rep.GetSetLineWidth((LAYER*)ptr);

                    GC.KeepAlive(this);

                    return Result;
                }
                set
                {
                    void* ptr = (void*)HandleForSet;

                    rep.SetSetLineWidth((LAYER*)ptr, value);

                    GC.KeepAlive(this);
                }
            }


            /// <summary>
            /// Расчетная толщина линий слоя на чертеже.
            /// </summary>
            public unsafe Parameter LineWidth
            {
                // There is no getter, so the computed width can only be written through this
                // property.
                set
                {
                    void* ptr = (void*)HandleForSet;

                    unsafe
                    {
                        // The value and its variable index are written together; VarIndex is cast
                        // to short, which in the default unchecked context wraps values outside
                        // -32768..32767.
                        rep.SetLineWidth((LAYER*)ptr, value.Value, (short)value.VarIndex);
                    }

                    GC.KeepAlive(this);
                }
            }


            /// <summary>
            /// KeepAlive runs before the return, so the caller must keep this Layer referenced
            /// while it uses the pointer.
            /// </summary>
            internal unsafe LAYER* repGet
            {
                get
                {
                    void* ptr = (void*)HandleForGet;

                    GC.KeepAlive(this);

                    return (LAYER*)ptr;
                }
            }


            /// <summary>
            /// Same as repGet, but obtained through HandleForSet for code that changes the layer.
            /// </summary>
            internal unsafe LAYER* repSet
            {
                get
                {
                    void* ptr = (void*)HandleForSet;

                    GC.KeepAlive(this);

                    return (LAYER*)ptr;
                }
            }
        }
}
