/*
 * Wraps a native database handle with read accessors for column and record counts, column names
 * and comments, and cell values, plus an update-mode property. Each member casts the base-class
 * handle to DATABASE*, makes one Module1 call, then calls GC.KeepAlive(this) so the wrapper stays
 * reachable until that call has returned. Reads use HandleForGet; the one write, the UpdateMode
 * setter, uses HandleForSet.
 */
using System;
using System.Runtime.CompilerServices;

namespace SelroLia.Model
{
	public class DOCsReferenceDatabase : Database
	{
		/// <summary>
		/// The getter casts the Module1.orm result to DatabaseUpdateMode and the setter casts to
		/// TFDBUpdateMode, so the two enums are matched by their underlying numbers.
		/// </summary>
		public unsafe DatabaseUpdateMode UpdateMode
		{
			get
			{
				var result = Module1.orm((DATABASE*)(nint)HandleForGet);
				GC.KeepAlive(this);
				return (DatabaseUpdateMode)result;
			}
			set
			{
				Module1.orl((DATABASE*)(nint)HandleForSet, (TFDBUpdateMode)value);
				GC.KeepAlive(this);
			}
		}

		public unsafe int GetColumnCount()
		{
			var result = Module1.osy((DATABASE*)(nint)HandleForGet);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe int GetRecordCount()
		{
			var result = Module1.osz((DATABASE*)(nint)HandleForGet);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe string GetColumnName(int index)
		{
			var result = Module1.jzw((DATABASE*)(nint)HandleForGet, index);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe string GetColumnComment(int index)
		{
			var result = Module1.GetDatabaseColumnText((DATABASE*)(nint)HandleForGet, index);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe double GetRealValue(int column, int row)
		{
			var result = Module1.jzy((DATABASE*)(nint)HandleForGet, column, row);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe string GetTextValue(int column, int row)
		{
			var result = Module1.jzv((DATABASE*)(nint)HandleForGet, column, row);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Reads the cell through the same Module1.jzy call as GetRealValue and truncates toward
		/// zero, so 3.9 gives 3 and -2.7 gives -2.
		/// </summary>
		public unsafe int GetIntValue(int column, int row)
		{
			var result = (int)Module1.jzy((DATABASE*)(nint)HandleForGet, column, row);
			GC.KeepAlive(this);
			return result;
		}

		internal unsafe DATABASE* repGet
		{
			get
			{
				var result = (DATABASE*)(nint)HandleForGet;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal unsafe DATABASE* repSet
		{
			get
			{
				var result = (DATABASE*)(nint)HandleForSet;
				GC.KeepAlive(this);
				return result;
			}
		}

		internal DOCsReferenceDatabase(nint Handle)
			: base(Handle)
		{
		}

		public override DatabaseType SubType => DatabaseType.DOCsReference;
	}
}
