using System;
using System.Runtime.InteropServices;

using SelroLia.Drawing;

namespace SelroLia.Model.Model2D
{
	using Data.ProductStructure;

	/// <summary>
	/// Внешний объект, связанный со сторонним приложением.
	/// <para></para>
	/// <list type="leftIndent">
	/// 	<item>
	/// 		<description>Подгружает изображение из внешнего файла.</description>
	/// 	</item>
	/// 	<item>
	/// 		<description>Для отображения объекта в графике необходимо передать объект SelroLia.Drawing.Graphics приложению.</description>
	/// 	</item>
	/// </list>
	/// </summary>
	public sealed class ExternalObject : Object2D, IModelObjectWithLayer
	{
		/// <summary>
		/// Read access goes through the handle for reading; writes use repSet, which may resolve to
		/// a different handle.
		/// </summary>
		private unsafe CTF2DExternalObject* repGet
		{
			get
			{
				void* tmp = (void*)HandleForGet;

				GC.KeepAlive(this);

				return (CTF2DExternalObject*)tmp;
			}
		}

		private unsafe CTF2DExternalObject* repSet
		{
			get
			{
				void* tmp = (void*)HandleForSet;

				GC.KeepAlive(this);

				return (CTF2DExternalObject*)tmp;
			}
		}
		
		public ExternalObject(IntPtr Handle) : base(Handle, false)
		{
        }

        /// <summary>
        /// <para>Определяет тип группы объектов.</para>
        /// </summary>
        /// 
        /// <value>Read-only property.</value>
        /// 
        /// <remarks>ObjectType.External</remarks>
        public override ObjectType GroupType
        {
            get { return ObjectType.External; }
        }

        /// <summary>
        ///  <para>Возвращает или устанавливает страницу внешнего объекта.
        ///   <seealso cref="T:Page" /></para>
        /// </summary>
        /// <remarks>Значение null сбрасывает страницу.</remarks>
        public override Page Page
        {
			get { return base.Page; }
			set
			{
                CheckObject(value);
                // -1 is passed to clear the page when the value is null.
                unsafe { repSet->PageIndex(value != null ? value.Index : -1); }

                GC.KeepAlive(this);
            }
		}

        /// <summary>
        /// Трансформация объекта.
        /// </summary>
		public unsafe AffineMap PictureTransform
        {
            get
            {
                AffineMap map = new AffineMap((IntPtr)repGet->Transform());
                
                GC.KeepAlive(this);

                return map;
            }
		}

        /// <summary>
        /// Установить карту трансформации объекта
        /// </summary>
        public unsafe void SetPictureTransform(AffineMap map, [MarshalAs(UnmanagedType.U1)] bool forSet)
        {
			TAffineMap* tMap;
            // forSet picks which native handle gets the transform; passing false writes through
            // the read handle.
            if(forSet)
            {
				unsafe { tMap = map.GetNativeMap(); }
                repSet->SetTransform(tMap);
            }
            else
            {
				unsafe { tMap = map.GetNativeMap(); }
                repGet->SetTransform(tMap);
            }

            GC.KeepAlive(this);
		}

        /// <summary>
        /// Нарисовать объект
        /// </summary>
        /// <param name="gc">графический движок</param>
        public unsafe void DrawPicture(Graphics gc)
        {
            NativeGraphicsContext* tfGc = gc.GetGC();
            repGet->DrawPicture(tfGc);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Стереть картинку объекта.
        /// </summary>
        public unsafe void ClearPicture()
        {
            repSet->ClearPicture();

            GC.KeepAlive(this);
        }
	}
}
