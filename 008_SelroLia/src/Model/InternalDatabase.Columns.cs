using System;

namespace SelroLia.Model
{
	public partial class InternalDatabase
	{
		/// <summary>
		/// Inserts a column of the given stored type and byte size at index (the end included); returns its index, or -1
		/// when the guard trips or the index is out of range.
		/// </summary>
		private unsafe int InsertColumn(int index, DatabaseFieldDataType type, string name, int size)
		{
			var rep = repGet;
			if (Module1.orp(rep) || !Module1.orx(index, 0, Module1.osy(rep)))
			{
				GC.KeepAlive(this);
				return -1;
			}
			var result = Module1.InsertDatabaseColumn(repSet, index, type, name, size);
			GC.KeepAlive(this);
			return result;
		}
	}
}
