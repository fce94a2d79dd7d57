using System;

namespace SelroLia.Model
{
    /// <summary>
    /// Параметры коннектора
    /// </summary>
    public class ConnectorParameters
    {
        /// <summary>
        /// Address of the object's data, stored as given; the constructor does no null check.
        /// </summary>
        private IntPtr repHandle;
        private Document repDoc;
        /// <summary>
        /// Внутренний метод
        /// </summary>
        /// <param name="Handle">Адрес расположения данных объекта</param>
        /// <param name="doc">Документ</param>
        internal ConnectorParameters(IntPtr Handle, SelroLia.Model.Document doc)
        {
            // Only code in this assembly can create the parameters, from an existing data address
            // and its document.
            this.repHandle = Handle;
            this.repDoc = doc;
        }
    }
}
