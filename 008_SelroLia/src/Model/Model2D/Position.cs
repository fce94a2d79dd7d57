using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
	/// <summary>Позиция курсора в тексте.</summary>
	public struct Position
	{
		/// <summary>Создать структуру Position.</summary>
		/// <param name="ch">Индекс символа.</param>
		/// <param name="tableIndex">Индекс таблицы.</param>
		/// <param name="cellIndex">Индекс ячейки таблицы.</param>
		public Position(int ch, int tableIndex, int cellIndex)
		{
			Character = ch;
			Table = new TablePosition(tableIndex, cellIndex);
		}
		
		/// <summary>Создать структуру Position.</summary>
		public Position(int ch)
		{
			Character = ch;
			// -1 in both fields marks a position outside any table.
			Table = new TablePosition(-1, -1);
		}

		/// <summary>Индекс символа. Символ, перед которым стоит курсор.</summary>
		public int Character;

		/// <summary>Табличная позиция курсора.</summary>
		public TablePosition Table;

		/// <summary>Определить, находится ли курсор внутри таблицы.</summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool InTable()
		{
			// Both indices must be non-negative. A default Position has 0 and 0, so it counts as
			// inside table 0, cell 0.
			return Table.Index >= 0 && Table.Cell >= 0;
		}

		/// <summary>Перегрузка неявного преобразования типа к типу Position.</summary>
		/// <param name="value">Индекс символа.</param>
		public static implicit operator Position(int value)
		{
			// The result is always outside any table, so comparing a position inside a table with
			// a plain int such as 5 gives false even when Character is 5.
			return new Position(value);
		}

		/// <summary>Определить, указывают ли указанные объекты на одну позицию.</summary>
		/// <param name="p1">Первый объект.</param>
		/// <param name="p2">Второй объект.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(Position p1, Position p2)
		{
			// All three fields must match, so two positions outside tables with different negative
			// indices, such as -1 and -2, compare unequal.
			return p1.Character == p2.Character && p1.Table.Index == p2.Table.Index && p1.Table.Cell == p2.Table.Cell;
		}

		/// <summary>Определить, указывают ли указанные объекты на разные позиции.</summary>
		/// <param name="p1">Первый объект.</param>
		/// <param name="p2">Второй объект.</param>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(Position p1, Position p2)
		{
			// Must stay the exact negation of ==.
			return !(p1.Character == p2.Character && p1.Table.Index == p2.Table.Index && p1.Table.Cell == p2.Table.Cell);
		}

		/// <summary>Структура, описывающая позицию курсора внутри таблицы в тексте.</summary>
		public struct TablePosition
		{
			/// <summary>Индекс таблицы.</summary>
			public int Index;
			
			/// <summary>Индекс ячейки таблицы.</summary>
			public int Cell;

			/// <summary>Создать структуру TablePosition.</summary>
			/// <param name="tableIndex">Индекс таблицы.</param>
			/// <param name="cellIndex">Индекс ячейки таблицы.</param>
			public TablePosition(int tableIndex, int cellIndex)
			{
				Index = tableIndex;
				Cell = cellIndex;
			}
		}
	}
}
