using System;

namespace SelroLia.Model
{
	/// <summary>
	/// Список свойств объекта модели.
	/// Используется только в методах измерений.
	/// (<seealso cref="ProxyObject.Measure"/>, <seealso cref="ProxyObject.MeasureQuick"/>, <seealso cref="ProxyObject.MeasureProperties"/>).
	/// </summary>
	public sealed class PropertyArray
	{
		private unsafe PropertyList* rep;
		internal unsafe PropertyArray( IntPtr Handle )
		{
			rep = (PropertyList*)Handle.ToPointer();
		}

		/// <summary>
		/// Тип вопроса.
		/// </summary>
		public enum ReasonType
		{
			/// <summary>
			/// Тип не определён.
			/// </summary>
			Undefined = 0,

			/// <summary>
			/// Вопрос о мерах (<see cref="ProxyObject.Measure"/> или <see cref="ProxyObject.MeasureQuick"/>).
			/// </summary>
			Measure,

			/// <summary>
			/// Вопрос о свойствах (<see cref="ProxyObject.MeasureProperties"/>).
			/// </summary>
			Properties,
		}

		/// <summary>
		/// Тип значения свойства.
		/// </summary>
		public enum Type
		{
			/// <summary>
			/// Целое значение.
			/// </summary>
			Int = (int)TPropertyType.INT,

			/// <summary>
			/// Вещественное значение.
			/// </summary>
			Real = (int)TPropertyType.REAL,

			/// <summary>
			/// Текстовое значение.
			/// </summary>
			Text = (int)TPropertyType.TEXT
		}

		/// <summary>
		/// Вопрос о мерах/свойствах на который отвечают.
		/// </summary>
		public unsafe ReasonType Reason
		{
			get
			{
				// The native reason is an integer compared against native reason codes.
				switch( rep->GetReason() )
				{
					case (int)TPropertyReason.MEASURE:
						return ReasonType.Measure;
					case (int)TPropertyReason.PROPERTIES:
					// Print-properties requests are reported as Properties, so callers cannot tell
					// the two apart.
					case (int)TPropertyReason.PRINT_PROPERTIES:
						return ReasonType.Properties;
				}
				// Any other native reason code gives Undefined.
				return ReasonType.Undefined;
			}
		}
	}
}
