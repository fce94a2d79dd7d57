// Stand-in for the host CAD program's native kernel (absent here): a document table keeps its columns and rows as it is
// handed them and gives them back; a reference table is not read from its source (that is the kernel's own work).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>A native document table (the handle of a Database object).</summary>
internal struct DATABASE { }

/// <summary>A native table column.</summary>
internal struct DBFIELD { }

internal enum TFDBUpdateMode
{
	tfdupmManually,
	tfdupmAutomatically,
}

/// <summary>The stored type of a column; the Dt* names are the kernel's own names of the same four types.</summary>
internal enum DatabaseFieldDataType
{
	UInt32,
	Int64,
	Real64,
	Blob,
	DtInt = UInt32,
	DtFloat = Int64,
	DtDouble = Real64,
	DtText = Blob,
}

internal static unsafe partial class Host
{
	/// <summary>What the kernel keeps for a table.</summary>
	internal sealed class Table
	{
		internal bool Reference;
		internal int Kind;
		internal TFDBUpdateMode UpdateMode;
		internal bool DosEncoding;
		internal void* FileLink;
		internal readonly List<IntPtr> Columns = new List<IntPtr>();
		internal readonly List<List<object>> Rows = new List<List<object>>();
	}

	/// <summary>What the kernel keeps for a column.</summary>
	internal sealed class Column
	{
		internal string Name;
		internal string Comment = string.Empty;
		internal DatabaseFieldDataType Type;
		internal int Size;
		internal int Total;
		internal int Decimal;
	}

	/// <summary>The kind of a table linked from the document-management system.</summary>
	internal const int DOCsTableKind = 2;

	/// <summary>The table kept in a Database object's values (made empty on first use).</summary>
	internal static Table TableOf(DATABASE* db)
	{
		HostObj obj = Obj(db);
		Table table = obj.Get<Table>("Table", null);
		if (table == null)
			obj.Values["Table"] = table = new Table();
		return table;
	}

	internal static Column ColumnOf(DBFIELD* field) { return Data<Column>(field); }
}

internal static unsafe partial class Module1
{
	internal static bool orw(int index, int first, int count) { return index >= first && index < count; }

	internal static bool orx(int index, int first, int count) { return index >= first && index <= count; }

	internal static NativeHandleBox8* GetDatabaseName(DATABASE* db) { return Host.AtlString(Host.Obj(db).Name); }

	internal static bool IsDocsReferenceDatabase(DATABASE* db) { return Host.TableOf(db).Kind == Host.DOCsTableKind; }

	internal static bool orp(DATABASE* db) { return Host.TableOf(db).Reference; }

	internal static void orq(DATABASE* db, [MarshalAs(UnmanagedType.U1)] bool reference) { Host.TableOf(db).Reference = reference; }

	internal static void ork(DATABASE* db, int kind) { Host.TableOf(db).Kind = kind; }

	internal static TFDBUpdateMode orm(DATABASE* db) { return Host.TableOf(db).UpdateMode; }

	internal static void orl(DATABASE* db, TFDBUpdateMode mode) { Host.TableOf(db).UpdateMode = mode; }

	internal static bool oru(DATABASE* db) { return Host.TableOf(db).DosEncoding; }

	internal static void orv(DATABASE* db, [MarshalAs(UnmanagedType.U1)] bool dos) { Host.TableOf(db).DosEncoding = dos; }

	internal static void* ote(DATABASE* db) { return Host.TableOf(db).FileLink; }

	internal static int osy(DATABASE* db) { return Host.TableOf(db).Columns.Count; }

	internal static int osz(DATABASE* db) { return Host.TableOf(db).Rows.Count; }

	internal static DBFIELD* osu(DATABASE* db, int column) { return (DBFIELD*)Host.TableOf(db).Columns[column]; }

	internal static DBFIELD* wmb(DATABASE* db, int column) { return osu(db, column); }

	internal static DatabaseFieldDataType ord(DBFIELD* field) { return Host.ColumnOf(field).Type; }

	internal static NativeHandleBox8* org(DBFIELD* field) { return Host.AtlString(Host.ColumnOf(field).Comment); }

	internal static void orb(DBFIELD* field, int total) { Host.ColumnOf(field).Total = total; }

	internal static void orc(DBFIELD* field, int @decimal) { Host.ColumnOf(field).Decimal = @decimal; }

	internal static string jzw(DATABASE* db, int column) { return Host.ColumnOf(osu(db, column)).Name; }

	internal static double jzy(DATABASE* db, int column, int row)
	{
		object value = Host.TableOf(db).Rows[row][column];
		return value is double ? (double)value : 0.0;
	}

	internal static string jzv(DATABASE* db, int column, int row)
	{
		object value = Host.TableOf(db).Rows[row][column];
		return value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
	}

	internal static bool osp(DATABASE* db, int row, int column, double value)
	{
		Host.TableOf(db).Rows[row][column] = value;
		return true;
	}

	static List<object> NewDatabaseRow(Host.Table table)
	{
		var row = new List<object>();
		foreach (IntPtr column in table.Columns)
			row.Add(Host.ColumnOf((DBFIELD*)column).Type == DatabaseFieldDataType.Blob ? null : (object)0.0);
		return row;
	}

	internal static int ost(DATABASE* db)
	{
		Host.Table table = Host.TableOf(db);
		table.Rows.Add(NewDatabaseRow(table));
		return table.Rows.Count - 1;
	}

	internal static void osr(DATABASE* db, int row)
	{
		Host.Table table = Host.TableOf(db);
		table.Rows.Insert(row, NewDatabaseRow(table));
	}

	internal static void oss(DATABASE* db, int row) { Host.TableOf(db).Rows.RemoveAt(row); }

	internal static void osq(DATABASE* db) { Host.TableOf(db).Rows.Clear(); }

	/// <summary>Inserts a column of the given stored type and byte size; returns its index.</summary>
	internal static int InsertDatabaseColumn(DATABASE* db, int column, DatabaseFieldDataType type, string name, int size)
	{
		Host.Table table = Host.TableOf(db);
		table.Columns.Insert(column, Host.Alloc(8, new Host.Column { Name = name, Type = type, Size = size }));
		foreach (List<object> row in table.Rows)
			row.Insert(column, type == DatabaseFieldDataType.Blob ? null : (object)0.0);
		return column;
	}

	internal static bool osl(DATABASE* db, int column, DatabaseFieldDataType type, int size)
	{
		Host.Column field = Host.ColumnOf(osu(db, column));
		field.Type = type;
		field.Size = size;
		return true;
	}

	internal static bool osj(DATABASE* db, int column)
	{
		Host.Table table = Host.TableOf(db);
		Host.Free((void*)table.Columns[column]);
		table.Columns.RemoveAt(column);
		foreach (List<object> row in table.Rows)
			row.RemoveAt(column);
		return true;
	}
}
