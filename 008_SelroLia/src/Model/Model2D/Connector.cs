using System;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Соединительный код
    /// </summary>
    public class Connector : FixingVector
    {
        /// <summary>
        /// Конструктор создает новый объект 2D типа "Соединительный код"
        /// </summary>
        /// <param name="document">Чертеж, в котором содержится объект</param>
        public unsafe Connector(Document document): base(document)
        {
            // The connector type is read from the object header and written back through the
            // fixing point, so the new object keeps the type it was created with; the update
            // applies it.
            FIXING_POINT* repSet = this.repSet;
            int mode = NativeMethods.GetConnectorType(NativeMethods.GetObjectHeader((CTFObject*)this.repSet));
            NativeMethods.SetConnectorType(repSet, mode);
            NativeMethods.UpdateConnector(this.repSet);
            // Keeps this wrapper alive until the native calls on its data have finished.
            GC.KeepAlive(this);
        }
    }
}
