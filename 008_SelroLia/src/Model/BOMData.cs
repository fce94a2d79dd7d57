using System;
using System.Collections.Generic;

namespace SelroLia.Model
{
    /// <summary>
    /// BOMData Description
    /// </summary>
    public sealed partial class BOMData
    {
        private Document m_Doc;
        /// <summary>
        /// This static set is shared by every BOMData instance and starts as null.
        /// </summary>
        internal static HashSet<Guid> m_specIds = null;

        #region === Constructors/Destructor ===

        internal BOMData(Document doc)
        {
            m_Doc = doc;
        }
        #endregion

        #region === SelroLia API ===

        /// <summary>
        /// Количество записей спецификации в документе
        /// </summary>
        /// <returns>Количество записей</returns>
        public Int32 RecordCount
        {
            get
            {
                ProductStructure ps = GetPS();
                // With no product structure the document has no records, so the count is 0 instead
                // of an exception.
                Int32 tmp_Retval = (ps != null) ? ps.GetAllRowElements().Count : 0;
                GC.KeepAlive(this);
                return tmp_Retval;
            }
        }
        /// <summary>
        /// Получение записи из спецификации по указанному номеру
        /// </summary>
        /// <param name="index">Индекс записи в спецификации</param>
        /// <returns>Экземпляр записи спецификации</returns>
        public BOMRecord GetRecord(Int32 index)
        {
            // A negative index and an index at or past the record count both give null instead of
            // throwing, and DeleteRecord relies on this.
            if (index < 0)
                return null;

            List<RowElement> list;
            ProductStructure ps = GetPS();
            if (ps != null)
            {
                // The row elements are copied into a list so they can be read by position; the
                // index means the position in the order GetAllRowElements returns.
                list = new List<RowElement>(ps.GetAllRowElements());
                if (index < list.Count)
                {
                    BOMRecord tmp_Retval = new BOMRecord(list[index]);
                    GC.KeepAlive(this);
                    return tmp_Retval;
                }
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Добавление записи в спецификацию
        /// </summary>
        /// <returns>Экземпляр записи спецификации</returns>
        public BOMRecord AddRecord()
        {
            RowElement rowElement;
            ProductStructure ps = GetPS();
            if (ps != null)
            {
                // AddElement can return null, in which case null is returned here too rather than
                // an empty record.
                rowElement = ps.AddElement();
                if (rowElement != null)
                {
                    GC.KeepAlive(this);
                    return new BOMRecord(rowElement);
                }
            }
            return null;
        }

        /// <summary>
        /// Удаление записи из спецификации по указанному номеру
        /// </summary>
        /// <param name="index">Индекс записи в спецификации</param>
        /// <returns>Результат операции (true - успешное выполнение операции/false - неуспешное выполнение)</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public Boolean DeleteRecord(Int32 index)
        {
            // An index that is out of range gives null here, so the method returns false without
            // deleting anything.
            BOMRecord record = GetRecord(index);
            if (record != null)
            {
                Document doc = ((RowElement)record.m_rowElem).Document;
                DeleteOptions deleteOptions = new DeleteOptions(true);
                // Only the row element is deleted; page objects that belong to it are kept.
                deleteOptions.DeletePageObjects = false;
                Boolean tmp_Retval = doc.DeleteObjects(new ObjectArray(record.m_rowElem), deleteOptions);
                GC.KeepAlive(this);
                return tmp_Retval;
            }
            GC.KeepAlive(this);
            return false;
        }

        #endregion

        /// <summary>
        /// The document's first product structure, or null when it has none.
        /// </summary>
        private ProductStructure GetPS()
        {
            foreach (ProductStructure ps in m_Doc.GetProductStructures())
                return ps;
            return null;
        }

    }
}
