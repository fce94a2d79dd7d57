using System;
using System.Drawing;
using SelroLia.Model.Model2D;
using SelroLia.Model;


namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Используется для задания законов
	/// </summary>
	public partial class GraphLaw : Object2D
	{
        internal GraphLaw(IntPtr existingLawHandle) : base(existingLawHandle, false) { }

        /// <summary>
        /// Wraps a law just made in the document; the wrapper is registered as the law's one wrapper.
        /// </summary>
        internal unsafe GraphLaw(Document doc, TFLaw* pNewLaw) : base((IntPtr)pNewLaw, true) { }

        /// <summary>
        /// Возвращает ObjectType.GraphLaw
        /// </summary>
		public override ObjectType GroupType
		{
			get { return ObjectType.GraphLaw; }
		}
		
		/// <summary>
		/// Допуск на аргумент
		/// Определяет минимальное возможное расстояние между ближайшими точками закона
		/// </summary>
		public double ArgumentTolerance
		{
            // GC.KeepAlive keeps this wrapper reachable until the native call returns, so a
            // finalizer cannot release the law handle while the native side is still using it.
            get { unsafe { var r = NativeInterface.Model2DDLL.lgm_arg_tol_get(repGet); GC.KeepAlive(this); return r; } }
            set { unsafe { NativeInterface.Model2DDLL.lgm_arg_tol_set(repSet, value); GC.KeepAlive(this); } }
		}
		
		/// <summary>
		/// Возвращает параметры повторения закона по оси Ox
        /// </summary>
        /// <param name="nPositive">Число повторений частей закона с положительными x</param>
        /// <param name="nNegative">Число повторений частей закона с отрицательными x</param>
        public unsafe void GetRepeatCount(uint* nPositive, uint* nNegative)
        {
            // The caller must pass valid writable pointers; both counts are written through them
            // by the native call.
            NativeInterface.Model2DDLL.lgm_rpt_count_get(repGet, nPositive, nNegative);
        }
		
		/// <summary>
		/// Задает параметры повторения закона по оси Ox
        /// </summary>
        /// <param name="nPositive">Число повторений частей закона с положительными x</param>
        /// <param name="nNegative">Число повторений частей закона с отрицательными x</param>
        public unsafe void SetRepeatCount(uint nPositive, uint nNegative)
		{
			NativeInterface.Model2DDLL.lgm_rpt_count_set(repSet, nPositive, nNegative);
            GC.KeepAlive(this);
		}

        /// <summary>
        /// Вставляет ровно один новый узел указанной точкой.
        /// Возвращает true, если узел был вставлен успешно, false - если в этой окрестности уже был построен узел, и вставка не была сделана.
        /// </summary>
        /// <param name="value">Точка в локальной системе координат закона</param>
        public unsafe bool InsertNode(SelroLia.Drawing.Point value)
        {
            // Returns false when a node already exists near the given point, and in that case the
            // law is left unchanged.
            bool result = NativeInterface.Model2DDLL.lgm_node_insert(repSet, value.X, value.Y, false);
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Показывает, что кривая закона - непрерывная, иначе члены закона не создаются.
        /// </summary>
        public unsafe bool ViewOnly
        {
            get { var result = NativeInterface.Model2DDLL.lgm_view_only_get(repGet); GC.KeepAlive(this); return result; }
            set { NativeInterface.Model2DDLL.lgm_view_only_set(repSet, value); GC.KeepAlive(this); }
        }
		
		/// <summary>
        /// Размер одной единицы графика по оси Ox (в размерах Ox)
		/// </summary>
		public unsafe double ArgumentToValueVisualRatio
		{
            get { var r = NativeInterface.Model2DDLL.lgm_kx_get(repGet); GC.KeepAlive(this); return r; }
            set { NativeInterface.Model2DDLL.lgm_kx_set(repSet, value); GC.KeepAlive(this); }
		}

		/// <summary>
		/// Цвет отрисовки кривой
		/// </summary>
		public unsafe Color Color
		{
            // The native colour is packed with red in the low byte, then green, then blue, with no
            // alpha. For example, 0x00FF8040 reads back as R=0x40, G=0x80, B=0xFF, fully opaque.
            get { var r = NativeInterface.Model2DDLL.lgm_color_get(repGet); GC.KeepAlive(this); return Color.FromArgb((byte)(r >> 0), (byte)(r >> 8), (byte)(r >> 16)); }
			set
			{
				UInt32 res;

                // This packs the colour in the same order the getter reads it. Alpha is dropped,
                // so a semi-transparent colour reads back as opaque.
                res = (UInt32)((value.B << 16) | (value.G << 8) | (value.R));

                NativeInterface.Model2DDLL.lgm_color_set(repSet, res);

                GC.KeepAlive(this);
			}
		}

		/// <summary>
        /// Показывает, является ли кривая закона плавной
		/// </summary>
		public unsafe bool IsSmooth
		{
            get { var result = NativeInterface.Model2DDLL.lgm_is_law(repGet, ILaw.Type.ltSmooth); GC.KeepAlive(this); return result; }
		}

        /// <summary>
        /// The handle used for reading. Mutating calls use repSet instead, and the two must not be
        /// swapped.
        /// </summary>
        internal unsafe TFLaw* repGet { get { var r = (TFLaw*)HandleForGet; GC.KeepAlive(this); return r; } }

        internal unsafe TFLaw* repSet { get { var r = (TFLaw*)HandleForSet; GC.KeepAlive(this); return r; } }
	}

    /// <summary>
    /// Задает закон, определенный в таблице
    /// </summary>
    public class TableGraphLaw : GraphLaw
    {
        internal unsafe TableGraphLaw(Document doc, TFLaw* pNewLaw)
            : base(doc, pNewLaw)
        {
        }
    }
	
	/// <summary>
    /// Задает закон, реализованный через интерполяцию кубическими сплайнами
	/// </summary>
	public class SmoothGraphLaw : GraphLaw
	{
        internal unsafe SmoothGraphLaw(Document doc, TFLaw* pNewLaw)
            : base(doc, pNewLaw)
        {
        }

        /// <summary>
        /// Возвращает тангенсы концевых точек закона
        /// </summary>
        /// <param name="beginTangent">наклон в начальной точке закона</param>
        /// <param name="endTangent">наклон в конечной точке закона</param>
        public unsafe void GetTangents(double* beginTangent, double* endTangent)
        {
            // Both pointers must be writable; the native call stores the begin and end slopes
            // through them.
            NativeInterface.Model2DDLL.lgm_bspline_slopes_get(repGet, beginTangent, endTangent);
            GC.KeepAlive(this);
        }
		
        /// <summary>
        /// Задает тангенсы закона
        /// </summary>
        /// <param name="beginTangent">наклон в начальной точке закона</param>
        /// <param name="endTangent">наклон в конечной точке закона</param>
        public unsafe void SetTangents (double beginTangent, double endTangent)
        {
            NativeInterface.Model2DDLL.lgm_bspline_slopes_set(repSet, beginTangent, endTangent);
            GC.KeepAlive(this);
        }
    }

    public class Transformer
    {
        public Transformer()
        {
        }
    }

}
