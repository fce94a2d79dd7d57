using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

using SelroLia;
using SelroLia.Model;

namespace SelroLia
{
    /// <summary>
    /// Collection of pages with given type display on tabs.
    /// </summary>
    public sealed class ShownPageTypes : ICollection<SelroLia.Model.PageType>
    {
        private Document m_doc;

        /// <summary>
        /// This public interface gives a chance to explicitly show some currently unsupported type to be displayed in tabs.
        /// </summary>
        /// <param name="doc">Document.</param>
        public ShownPageTypes(Document doc)
        {
            this.m_doc = doc;
        }

        /// <summary>
        /// Добавление типа страницы PageType к коллекции отображения отдельных страниц документа.
        /// </summary>
        /// <param name="type">Новый тип страницы</param>
        public unsafe void Add(PageType type)
        {
            // Normal and Projection pages cannot be switched by hand, so they are turned away with
            // an exception before the document is touched.
            switch (type)
            {
                case PageType.Normal:
                case PageType.Projection:
                    throw new ArgumentException("This page type can't be manually set to be visible in tabs");
            }

            SelroLia.Model.Document document = this.m_doc;
            CTfw32Doc* pDoc                 = document.GetDocument();
            // Shown page types are stored as a bit mask of UInt32 values, one bit per type:
            // Workplane 1, Dialog 2, Auxiliary 4, Text 8, BillOfMaterials 16, Circuit 32.
            UInt32 mShownPages              = Module1.GetDocShownPageTypes(this.m_doc.GetDocument());

            // OR sets the bit for this type and keeps the bits that are already set, so adding a
            // type that is already shown changes nothing; a mask of 1 with Text added becomes 9.
            Module1.SetDocShownPageTypes(pDoc, mShownPages | (UInt32)(type == PageType.Normal ? (UInt32)0 :
                                                                               (UInt32)(type == PageType.Workplane ? (UInt32)1 :
                                                                               (UInt32)(type == PageType.Dialog ? (UInt32)2 :
                                                                               (UInt32)(type == PageType.Auxiliary ? (UInt32)4 :
                                                                               (UInt32)(type == PageType.Text ? (UInt32)8 :
                                                                               (UInt32)(type == PageType.BillOfMaterials ? (UInt32)16 :
                                                                               (UInt32)(type == PageType.Circuit ? (UInt32)32 :
                                                                               (UInt32)(type == PageType.Projection ? (UInt32)64 :
                                                                               (UInt32)0)))))))));
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Проверка существования типа страницы PageType к коллекции отображения отдельных страниц документа.
        /// </summary>
        /// <param name="type">Текущий тип страницы</param>
        /// <returns>Результат проверки (true/false)</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool Contains(PageType type)
        {
            // Normal maps to 0, so Contains(Normal) is always false, whatever the mask holds.
            UInt32 num = (UInt32)(type == PageType.Normal ? (UInt32)0 :
                                  (UInt32)(type == PageType.Workplane ? (UInt32)1 :
                                  (UInt32)(type == PageType.Dialog ? (UInt32)2 :
                                  (UInt32)(type == PageType.Auxiliary ? (UInt32)4 :
                                  (UInt32)(type == PageType.Text ? (UInt32)8 :
                                  (UInt32)(type == PageType.BillOfMaterials ? (UInt32)16 :
                                  (UInt32)(type == PageType.Circuit ? (UInt32)32 :
                                  (UInt32)(type == PageType.Projection ? (UInt32)64 :
                                  (UInt32)0))))))));
            UInt32 shownPages = Module1.GetDocShownPageTypes(this.m_doc.GetDocument());
            // Only the bit for this one type is tested; for Circuit with a mask of 40, 32 & 40 is
            // not 0, so the result is true.
            Boolean tmp_Retval = (num & shownPages) != (UInt32)0;
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        /// <summary>
        /// Удаление типа страницы PageType из коллекции отображения отдельных страниц документа.
        /// </summary>
        /// <param name="type">Текущий тип страницы</param>
        /// <returns>Результат проверки (true/false)</returns>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool Remove(PageType type)
        {
            switch (type)
            {
                case PageType.Normal:
                case PageType.Projection:
                    throw new ArgumentException("This page type can't be manually set to be hidden in tabs");
            }

            // This check must come first, because XOR flips the bit and would show a hidden type
            // if it were not already shown.
            if (!this.Contains(type))
                return false;

            SelroLia.Model.Document document = this.m_doc;
            CTfw32Doc* pDoc = document.GetDocument();
            UInt32 mShownPages = Module1.GetDocShownPageTypes(this.m_doc.GetDocument());

            // XOR clears the bit here only because Contains has just shown it is set; Circuit
            // taken from a mask of 40 leaves 8.
            Module1.SetDocShownPageTypes(pDoc, mShownPages ^ (UInt32)(type == PageType.Normal ? (UInt32)0 :
                                                                               (UInt32)(type == PageType.Workplane ? (UInt32)1 :
                                                                               (UInt32)(type == PageType.Dialog ? (UInt32)2 :
                                                                               (UInt32)(type == PageType.Auxiliary ? (UInt32)4 :
                                                                               (UInt32)(type == PageType.Text ? (UInt32)8 :
                                                                               (UInt32)(type == PageType.BillOfMaterials ? (UInt32)16 :
                                                                               (UInt32)(type == PageType.Circuit ? (UInt32)32 :
                                                                               (UInt32)(type == PageType.Projection ? (UInt32)64 :
                                                                               (UInt32)0)))))))));
            GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Очистка коллекции отображения тип страниц документа
        /// </summary>
        public void Clear()
        {
            // Normal and Projection are left out because Remove throws for them; removing a type
            // that is not shown just returns false, so Clear never fails partway through.
            PageType[] types = new PageType[] { PageType.Auxiliary, PageType.BillOfMaterials, PageType.Circuit, PageType.Dialog, PageType.Text, PageType.Workplane };
            for (int i = 0; i < types.Length; i++)
            {
                this.Remove(types[i]);
            }
        }

        /// <summary>
        /// Список отображения тип страниц документа
        /// </summary>
        /// <returns>Коллекция типов страниц PageType</returns>
        public IEnumerator<SelroLia.Model.PageType> GetEnumerator()
        {
            // The count and the items come from the document's page types each time, not from the
            // shown-type mask that Add and Remove change.
            IEnumerator<PageType> enumerator = Module1.GetPageTypes(this.m_doc).GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        /// <summary>
        /// Список отображения тип страниц документа.
        /// </summary>
        /// <returns>Коллекция типов страниц PageType.</returns>
        public IEnumerator GetEnumerator2()
        {
            IEnumerator enumerator = Module1.GetPageTypes(this.m_doc).GetEnumerator();
            GC.KeepAlive(this);
            return enumerator;
        }

        #region === System.Collections.IEnumerable.GetEnumerator ===

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator2();
        }

        #endregion

        /// <summary>
        /// Get count of pages.
        /// </summary>
        /// <returns>Count of pages.</returns>
        public int Count
        {
            get
            {
                // Count is the number of items GetPageTypes returns, so it may not match the
                // number of bits set in the mask.
                int tmp_Retval = Module1.GetPageTypes(this.m_doc).Count;
                GC.KeepAlive(this);
                return tmp_Retval;
            }
        }

        /// <summary>
        /// Get page is read only.
        /// </summary>
        /// <returns>One of page.</returns>
        public bool IsReadOnly
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // The collection can always be changed, but Add and Remove still throw for Normal
                // and Projection.
                return false;
            }
        }

        /// <summary>
        /// Copy pages to array.
        /// </summary>
        /// <param name="arr">Array for copy.</param>
        /// <param name="num">Pages number.</param>
        public void CopyTo(PageType[] arr, int num)
        {
            // The copy goes through the list GetPageTypes returns, so the array must have room for
            // Count items from num onward.
            Module1.GetPageTypes(this.m_doc).CopyTo(arr, num);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Класс, определяющий параметры вызова cобытия изменения модельного объекта
    /// </summary>
    public class ControlObjectChangedEventArgs
    {
        private bool m_Cancel;
        private SelroLia.Model.ModelObject[] m_Objects;

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        /// <param name="objects">Список модельных объектов</param>
        public ControlObjectChangedEventArgs(SelroLia.Model.ModelObject[] objects)
        {
            // Cancel starts false and handlers can set it to true.
            m_Cancel  = false;
            m_Objects = objects;
        }

        /// <summary>
        /// Признак перехвата события
        /// </summary>
        /// <returns>Результат операции</returns>
        public Boolean Cancel
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_Cancel; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { m_Cancel = value; }
        }

        /// <summary>
        /// Список модельных объектов документа m_Objects
        /// </summary>
        public SelroLia.Model.ModelObject[] Objects
        {
            get { return m_Objects; }
        }
    }

    /// <summary>
    /// Класс, определяющий параметры вызова события
    /// </summary>
    public class ControlEventArgs
    {
        private int m_X;
        private int m_Y;
        private bool m_Cancel;
        private double m_ModelX;
        private double m_ModelY;

        /// <summary>
        /// Базовый конструктор
        /// </summary>
        /// <param name="_x">Координата х</param>
        /// <param name="_y">Координата y</param>
        /// <param name="_ModelX">Координата ModelX</param>
        /// <param name="_ModelY">Координата ModelY</param>
        public ControlEventArgs(int _x, int _y, double _ModelX, double _ModelY)
        {
            m_X              = _x;
            m_Y              = _y;
            m_Cancel         = false;
            m_ModelX         = _ModelX;
            m_ModelY         = _ModelY;
        }

        /// <summary>
        /// Конструктор с нулевыми модельными координатами
        /// </summary>
        /// <param name="_x">Координата х</param>
        /// <param name="_y">Координата y</param>
        public ControlEventArgs(int _x, int _y)
        {
            m_X              = _x;
            m_Y              = _y;
            m_Cancel         = false;
            // Model coordinates default to 0.0 here, so a zero model coordinate does not tell you
            // whether one was given.
            m_ModelX         = 0.0;
            m_ModelY         = 0.0;
        }

        /// <summary>
        /// Координата х
        /// </summary>
        public int x
        {
            get { return this.m_X; }
            set { this.m_X = value; }
        }

        /// <summary>
        /// Координата y
        /// </summary>
        public int y
        {
            get { return this.m_Y; }
            set { this.m_Y = value; }
        }

        public Boolean Cancel
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get { return m_Cancel; }
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set { this.m_Cancel = value; }
        }

        public double ModelX
        {
            get { return this.m_ModelX; }
            set { this.m_ModelX = value; }
        }

        public double ModelY
        {
            get { return this.m_ModelY; }
            set { this.m_ModelY = value; }
        }
    }

    /// <summary>
    /// Класс, определяющий параметры вызова PaintEvent
    /// </summary>
    public class ControlPaintEventArgs : ControlEventArgs
    {
        private SelroLia.Drawing.Graphics graphics;

        /// <summary>
        /// The paint arguments use the base constructor without model coordinates, so ModelX and
        /// ModelY start at 0.0.
        /// </summary>
        internal ControlPaintEventArgs(int _x, int _y, SelroLia.Drawing.Graphics _graphics)
            : base(_x, _y)
        {
            this.graphics    = _graphics;
        }

        public SelroLia.Drawing.Graphics Graphics
        {
            get { return this.graphics; }
        }
    }
}
