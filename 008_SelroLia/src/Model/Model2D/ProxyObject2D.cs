using System;
using System.Runtime.InteropServices;

using SelroLia.Drawing;

namespace SelroLia.Model.Model2D
{
    public abstract partial class ProxyObject2D : ProxyObject
    {        
        public ProxyObject2D(IntPtr OwnerHandle) : base(OwnerHandle) {}

        /// <summary>
        /// Конструктор по умолчанию. Необходим для сериализации (и для создания таблицы создания из библиотеки).
        /// </summary>
        public ProxyObject2D() {}

        /// <summary>
        /// Возвращает родителя объекта (только через контур).
        /// </summary>
        public ExternalObject Owner2D
        {
            get
            {
                // Null when the owner is anything other than an external object.
                return Owner as ExternalObject;
            }
        }

        /// <summary>
        /// By default transforms are ignored, so plugin objects stay put unless this is overridden
        /// together with Transform.
        /// </summary>
        protected internal virtual void CanTransform(TransformContext Context) { Context.ReturnIgnore(); }

        /// <summary>
        ///  <para genCtype="cpp">Отменить обработку привязки.</para>
        /// </summary>
        /// <param name="Context">Контекст привязки.</param>
        protected internal virtual bool Transform(TransformContext Context) { return false; }

        /// <summary>
        ///  Определяет, может ли объект быть потенциально расчленён с учетом связей.
        /// </summary>
        /// <param name="CrossDocuments">
        /// 	<para>Учитывать также связи с другими документами.</para>
        ///  </param>
        /// <returns>
        ///  <para>true, если объект может быть потенциально расчленён,</para>
        ///  <para>false - в противном случае.</para>
        /// </returns>
        protected internal virtual bool CanBeEverDissolved([MarshalAs(UnmanagedType.U1)] bool CrossDocuments) { return true; }

        protected internal sealed partial class TransformContext
        {
            AffineMap sps;

            unsafe TransformData* rep;
            internal unsafe TransformContext(IntPtr Handle)
            {
                rep = (TransformData*)Handle.ToPointer();
                // The map wraps the same native block as the transform data; the two share
                // storage, and the map is not a copy.
                IntPtr mapHandle = (IntPtr)rep;
                sps = new AffineMap(mapHandle);

                GC.KeepAlive(this);
            }

            internal unsafe IntPtr Handle
            {
                get
                {
                    IntPtr ret = (IntPtr)rep;

                    GC.KeepAlive(this);

                    return ret;
                }
            }

            /// <summary>
            /// Assigning a new map replaces only the managed reference; the native transform data
            /// that rep points to is not changed.
            /// </summary>
            public AffineMap Map
            {
                get { return sps; }
                set { sps = value; }
            }

            /// <summary>
            /// Tells the host that the object ignores the transform and stays where it is.
            /// </summary>
            public unsafe void ReturnIgnore()
            {
                rep->ReturnIgnore();

                GC.KeepAlive(this);
            }
        }
    }
}
