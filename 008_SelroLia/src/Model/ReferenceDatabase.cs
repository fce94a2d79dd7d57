/*
 * Wraps a native reference database: its file link, update mode, encoding flag, and column and
 * record reads. Each of these passes through to a native call on the read or write handle.
 * ConvertToInternal changes settings on the native object itself and then has the container
 * manager rebuild its wrapper, returning the result as an InternalDatabase.
 */
using System;
using System.Runtime.InteropServices;

namespace SelroLia.Model
{
	public class ReferenceDatabase : Database
	{
		internal ReferenceDatabase(IntPtr Handle) : base(Handle)
		{
		}
		public
		override DatabaseType SubType
		{
			get { return DatabaseType.Reference; }
		}
		public FileLink FileLink
		{
			get {
			// The native call yields an identifier that the shared container manager turns into a
			// FileLink.
			Container Container = Container.Manager;
			IntPtr idval;
			FileLink Result;
				unsafe { idval = new IntPtr(Module1.ote(((DATABASE*)HandleForGet))); }
				Result = Container.GetFileLink(idval);
				GC.KeepAlive(this);

				return Result;
			}
		}
		public DatabaseUpdateMode UpdateMode
		{
			get {
			TFDBUpdateMode umode;
			DatabaseUpdateMode Result;
				unsafe { umode = Module1.orm(((DATABASE*)HandleForGet)); }
				// The two enums convert by numeric value in both directions, so their members must
				// stay aligned.
				Result = ((DatabaseUpdateMode)(umode));
				GC.KeepAlive(this);

				return Result;
			}
			set { 
			TFDBUpdateMode umode;
				umode = ((TFDBUpdateMode)(value));
				unsafe { Module1.orl(((DATABASE*)HandleForSet), umode); }
				GC.KeepAlive(this);

			}
		}
		public Boolean UseDosEncoding
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get {
			Boolean Result;
				unsafe { Result = Module1.oru(((DATABASE*)HandleForGet)); }
				GC.KeepAlive(this);

				return Result;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set { 
				unsafe { Module1.orv(((DATABASE*)HandleForSet), value); }
				GC.KeepAlive(this);

			}
		}
		public Int32 GetColumnCount()
		{
		Int32 Result;
			unsafe { Result = Module1.osy(((DATABASE*)HandleForGet)); }
			GC.KeepAlive(this);

			return Result;
		}

		public Int32 GetRecordCount()
		{
		Int32 Result;
			unsafe { Result = Module1.osz(((DATABASE*)HandleForGet)); }
			GC.KeepAlive(this);

			return Result;
		}

		public String GetColumnName(Int32 index)
		{
		String Result;
			unsafe { Result = Module1.jzw(((DATABASE*)HandleForGet), index); }
			GC.KeepAlive(this);

			return Result;
		}

		public String GetColumnComment(Int32 index)
		{
		String Result;
			unsafe { Result = Module1.GetDatabaseColumnText(((DATABASE*)HandleForGet), index); }
			GC.KeepAlive(this);

			return Result;
		}

		public Double GetRealValue(Int32 column, Int32 row)
		{
		Double Result;
			unsafe { Result = Module1.jzy(((DATABASE*)HandleForGet), column, row); }
			GC.KeepAlive(this);

			return Result;
		}

		public String GetTextValue(Int32 column, Int32 row)
		{
		String Result;
			unsafe { Result = Module1.jzv(((DATABASE*)HandleForGet), column, row); }
			GC.KeepAlive(this);

			return Result;
		}

		public Int32 GetIntValue(Int32 column, Int32 row)
		{
		Int32 Result;
			// Reads the same real value as GetRealValue and truncates it toward zero: 2.9 gives 2
			// and -2.9 gives -2.
			unsafe { Result = ((Int32)(Module1.jzy(((DATABASE*)HandleForGet), column, row))); }
			GC.KeepAlive(this);

			return Result;
		}

		public static unsafe InternalDatabase ConvertToInternal(ReferenceDatabase sourceDatabase)
		{
			// A null sourceDatabase throws NullReferenceException here.
			DATABASE* SL = ((DATABASE*)sourceDatabase.HandleForSet);
			GC.KeepAlive(sourceDatabase);
			// A null native pointer returns null without any change.
			if (SL != null)
			{
				// The three settings are applied before the reinit, so the rebuilt wrapper is
				// created over the already modified object; the update mode becomes manual.
				Module1.orq(SL, false);
				Module1.ork(SL, 1);
				Module1.orl(SL, TFDBUpdateMode.tfdupmManually);
				// The cast throws InvalidCastException if the rebuilt wrapper is not an
				// InternalDatabase.
				return (InternalDatabase)(Container.Manager.ForceReinitObject(((CTFObject*)SL)));
			}

			return null;
		}

		#region Internals
		// The backing C-object for read-only access.
		internal unsafe DATABASE* repGet
		{
			get { DATABASE* Result; unsafe { Result = ((DATABASE*)HandleForGet); } GC.KeepAlive(this); return Result; }
		}
		// The backing C-object for read/write access.

		internal unsafe DATABASE* repSet
		{
			get { DATABASE* Result; unsafe { Result = ((DATABASE*)HandleForSet); } GC.KeepAlive(this); return Result; }
		}

		#endregion
	}

}
