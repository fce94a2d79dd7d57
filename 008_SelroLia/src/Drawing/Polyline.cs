using System;
using System.Collections.Generic;

namespace SelroLia.Drawing
{
    /// <summary>
    /// Polyline Description
    /// </summary>
    public sealed class Polyline
    {
        #region === Fields ===

        /// <summary>
        /// repX and repY hold one entry per vertex in the same order, so index n in both lists is
        /// the same vertex; all three lists stay null until the first Add.
        /// </summary>
        private List<double> repX;
        private List<double> repY;
        /// <summary>
        /// repN holds one point count per contour, and the counts add up to repX.Count; with one
        /// Add of three points, repN is [3].
        /// </summary>
        private List<int> repN;

        #endregion


        #region === TCollections ===

        internal Int32 Count
        {
            get
            {
                // A polyline with no points yet has null lists, so this gives 0 instead of
                // throwing.
                Int32 tmp_Retval = (repX != null) ? repX.Count : 0;
                GC.KeepAlive(this);
                return tmp_Retval;
            }
        }

        #endregion

        #region === Constructors/Destructor ===

        /// <summary>
        /// Объявление экземпляра
        /// </summary>
        /// <returns>Объявленный экземпляр полилинии</returns>
        public Polyline()
        {
            repX = null;
            repY = null;
            repN = null;
        }

        #endregion

        #region === SelroLia API ===

        /// <summary>
        /// Признак, указывающий, пуста ли полилиния
        /// </summary>
        /// <returns>true - если полилиния пуста; в противном случае - false</returns>
        public Boolean Empty
        {
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            get
            {
                // Null lists and empty lists both count as empty, so a new Polyline reports true
                // before any Add.
                Boolean tmp_Retval = (repX == null || repX.Count == 0) ? true : false;
                GC.KeepAlive(this);
                return tmp_Retval;
            }
        }

        /// <summary>
        /// Координата x вершины полилинии
        /// </summary>
        /// <param name="n">Номер вершины n (нумерация с нуля)</param>
        /// <returns>Значение x координаты</returns>
        public Double get_X(Int32 n)
        {
            // There is no bounds check here: on a new polyline repX is null and any n throws, and
            // an n at or past the point count throws an out-of-range exception from the list.
            Double tmp_Retval = repX[n];
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        /// <summary>
        /// Координата y вершины полилинии
        /// </summary>
        /// <param name="n">Номер вершины n (нумерация с нуля)</param>
        /// <returns>Значение y координаты</returns>
        public Double get_Y(Int32 n)
        {
            Double tmp_Retval = repY[n];
            GC.KeepAlive(this);
            return tmp_Retval;
        }

        /// <summary>
        /// Количество точек в контуре
        /// </summary>
        /// <param name="Contour">Номер контура Contour (нумерация с нуля)</param>
        /// <returns>Количество точек</returns>
        [System.Runtime.CompilerServices.IndexerName("PointCount")]
        public System.Int32 this[System.Int32 Contour]
        {
            get
            {
                // A null repN gives 0 for any Contour, but once points exist an out-of-range
                // Contour throws.
                Int32 tmp_Retval = (repN == null) ? 0 : repN[Contour];
                GC.KeepAlive(this);
                return tmp_Retval;
            }
        }

        /// <summary>
        /// Количество контуров
        /// </summary>
        /// <returns>Количество контуров</returns>
        public System.Int32 ContourCount
        {
            get
            {
                Int32 tmp_Retval = (repN != null) ? repN.Count : 0;
                GC.KeepAlive(this);
                return tmp_Retval;
            }
        }

        /// <summary>
        /// Добавление точки в полилинию
        /// </summary>
        /// <param name="x">Значение координаты x</param>
        /// <param name="y">Значение координаты y</param>
        public void Add(Double x, Double y)
        {
            // The first Add creates all three lists together and opens contour 0 with a count of
            // zero, so the increment below always has a last contour to update.
            if (repN == null)
            {
                repX = new List<double>();
                repY = new List<double>();
                repN = new List<int>();
                repN.Add(0);
            }
            repX.Add(x);
            repY.Add(y);
            // Each point is counted against the last contour only, since nothing here starts a new
            // one; three Adds leave repN as [3].
            repN[repN.Count - 1] = repN[repN.Count - 1] + 1;
            GC.KeepAlive(this);
        }
        #endregion
    }
}
