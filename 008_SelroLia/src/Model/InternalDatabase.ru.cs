/*
 * Wraps a native database handle for editing rows, columns and cells. Checks and reads go through
 * repGet and changes through repSet, each followed by GC.KeepAlive(this) so the wrapper stays
 * reachable until the native call returns. Many methods first ask Module1.orp about the read
 * handle and stop when it returns true. Index-taking editors pass the index, 0 and the current row
 * or column count to Module1.orw (InsertRow uses Module1.orx). A refusal is reported as false or
 * -1, except in DeleteColumn, which throws.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	public partial class InternalDatabase : Database
	{
		internal InternalDatabase(nint Handle)
			: base(Handle)
		{
		}

		public override DatabaseType SubType => DatabaseType.Internal;

		public unsafe int GetColumnCount()
		{
			var result = Module1.osy(repGet);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int GetRecordCount()
		{
			var result = Module1.osz(repGet);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe DatabaseColumnType GetColumnType(int index)
		{
			var result = Module1.GetDatabaseColumnType(repGet, index);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe string GetColumnName(int index)
		{
			var result = Module1.jzw(repGet, index);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe string GetColumnComment(int index)
		{
			var result = Module1.GetDatabaseColumnText(repGet, index);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int AppendRow()
		{
			if (Module1.orp(repGet))
			{
				GC.KeepAlive(this);
				return -1;
			}
			var result = Module1.ost(repSet);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteRow(int index)
		{
			// Unlike InsertRow, no Module1.orp test is made here; only the index check guards
			// Module1.oss.
			var count = Module1.osz(repGet);
			GC.KeepAlive(this);
			if (!Module1.orw(index, 0, count))
			{
				GC.KeepAlive(this);
				return false;
			}
			Module1.oss(repSet, index);
			GC.KeepAlive(this);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool InsertRow(int index)
		{
			var rep = repGet;
			if (Module1.orp(rep))
			{
				GC.KeepAlive(this);
				return false;
			}
			// Checked with Module1.orx rather than the orw that DeleteRow uses, against 0 and the
			// record count read from the same handle.
			if (!Module1.orx(index, 0, Module1.osz(rep)))
			{
				GC.KeepAlive(this);
				return false;
			}
			Module1.osr(repSet, index);
			GC.KeepAlive(this);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteContents()
		{
			if (Module1.orp(repGet))
			{
				GC.KeepAlive(this);
				return false;
			}
			Module1.osq(repSet);
			GC.KeepAlive(this);
			return true;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetRealValue(int column, int row, double value)
		{
			var rep = repGet;
			if (Module1.orp(rep))
			{
				GC.KeepAlive(this);
				return false;
			}
			// Both row and column are checked before writing; note that Module1.osp takes the row
			// first, while this method takes the column first.
			if (!Module1.orw(row, 0, Module1.osz(rep)))
			{
				GC.KeepAlive(this);
				return false;
			}
			if (!Module1.orw(column, 0, Module1.osy(rep)))
			{
				GC.KeepAlive(this);
				return false;
			}
			var result = Module1.osp(repSet, row, column, value);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns 0.0 when Module1.orp is true; no index check is made here before Module1.jzy.
		/// </summary>
		public unsafe double GetRealValue(int column, int row)
		{
			if (Module1.orp(repGet))
			{
				GC.KeepAlive(this);
				return 0.0;
			}
			var result = Module1.jzy(repGet, column, row);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Returns null, not an empty string, when Module1.orp is true.
		/// </summary>
		public unsafe string GetTextValue(int column, int row)
		{
			if (Module1.orp(repGet))
			{
				GC.KeepAlive(this);
				return null;
			}
			var result = Module1.jzv(repGet, column, row);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetIntValue(int column, int row, int value)
		{
			var rep = repGet;
			if (Module1.orp(rep))
			{
				GC.KeepAlive(this);
				return false;
			}
			if (!Module1.orw(row, 0, Module1.osz(rep)))
			{
				GC.KeepAlive(this);
				return false;
			}
			if (!Module1.orw(column, 0, Module1.osy(rep)))
			{
				GC.KeepAlive(this);
				return false;
			}
			// The int goes to the same Module1.osp as in SetRealValue, row before column.
			var result = Module1.osp(repSet, row, column, value);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int GetIntValue(int column, int row)
		{
			if (Module1.orp(repGet))
			{
				GC.KeepAlive(this);
				return 0;
			}
			// Reads the cell as a double through Module1.jzy and truncates toward zero, so 7.8
			// becomes 7.
			var result = (int)Module1.jzy(repGet, column, row);
			GC.KeepAlive(this);
			return result;
		}

		public int InsertColumn(int index, DatabaseColumnType type, string name)
		{
			// Maps the column kind to a field type and size. DBInt gives UInt32 with 4, DBReal
			// gives Real64 with 8 and DBText gives Blob with 160. DBUnknown returns -1 at once,
			// and any other value keeps UInt32 with 0.
			var dTYPE = DatabaseFieldDataType.UInt32;
			var num = 0;
			switch (type)
			{
			case DatabaseColumnType.DBInt:
				dTYPE = DatabaseFieldDataType.UInt32;
				num = 4;
				break;
			case DatabaseColumnType.DBReal:
				dTYPE = DatabaseFieldDataType.Real64;
				num = 8;
				break;
			case DatabaseColumnType.DBText:
				dTYPE = DatabaseFieldDataType.Blob;
				num = 160;
				break;
			case DatabaseColumnType.DBUnknown:
				return -1;
			}
			return InsertColumn(index, dTYPE, name, num);
		}

		public int InsertTextColumn(int index, string name, int length)
		{
			// The size is twice the requested length, so 80 gives 160, the size InsertColumn picks
			// for DBText.
			var num = (int)(length * 2);
			return InsertColumn(index, DatabaseFieldDataType.Blob, name, num);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetRealValueFormat(int column, int total, int @decimal)
		{
			var repGet = this.repGet;
			if (!Module1.orw(column, 0, Module1.osy(repGet)))
			{
				GC.KeepAlive(this);
				return false;
			}
			// The field type comes from Module1.ord applied to Module1.osu for the column. Only
			// Int64 and Real64 take a format, written through the Module1.wmb pointer from the
			// write handle, total first and then decimals.
			var dBFieldDataType = Module1.ord(Module1.osu(repGet, column));
			switch (dBFieldDataType)
			{
			case DatabaseFieldDataType.Int64:
			case DatabaseFieldDataType.Real64:
			{
				var pointer = Module1.wmb(repSet, column);
				Module1.orb(pointer, total);
				Module1.orc(pointer, @decimal);
				GC.KeepAlive(this);
				return true;
			}
			default:
				GC.KeepAlive(this);
				return false;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool SetTextValueLength(int column, int length)
		{
			var rep = repGet;
			if (!Module1.orw(column, 0, Module1.osy(rep)))
			{
				GC.KeepAlive(this);
				return false;
			}
			// Only Blob columns are resized, and the new size is double the length, as in
			// InsertTextColumn.
			if (Module1.ord(Module1.osu(rep, column)) != DatabaseFieldDataType.Blob)
			{
				GC.KeepAlive(this);
				return false;
			}
			var result = Module1.osl(repSet, column, DatabaseFieldDataType.Blob, (int)(length * 2));
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool DeleteColumn(int index)
		{
			var rep = repGet;
			// Unlike the other editors, a rejected index throws ArgumentException instead of
			// returning false.
			if (!Module1.orw(index, 0, Module1.osy(rep)))
			{
				throw new ArgumentException("Incorrect index");
			}
			var result = Module1.osj(repSet, index);
			GC.KeepAlive(this);
			return result;
		}
	}
}
