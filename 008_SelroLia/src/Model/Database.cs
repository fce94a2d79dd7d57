/*
 * Wraps a native DATABASE handle as a model object: Create picks the matching subclass from the
 * handle, Name reads the database name from native memory, and repGet and repSet cast the base
 * handles to typed pointers for reads and writes.
 */
using System;
using SelroLia.Model.Model2D;
using SelroLia;

namespace SelroLia.Model
{
  public class Database : ModelObject
  {
    internal Database(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
    {
    }

    internal Database(IntPtr Handle) : base(Handle, false)
    {
    }

    /// <summary>
    /// The checks run in order, so a handle that passes both becomes a DOCsReferenceDatabase, and
    /// one that fails both becomes an InternalDatabase.
    /// </summary>
    internal static unsafe Database Create(IntPtr Handle)
    {
      DATABASE* hDb = (DATABASE*)Handle;
      if (hDb == null)
      {
        return null;
      }

      if (Module1.IsDocsReferenceDatabase(hDb))
      {
        return new DOCsReferenceDatabase(Handle);
      }
      if (Module1.orp(hDb))
      {
        return new ReferenceDatabase(Handle);
      }
      return new InternalDatabase(Handle);
    }

    public override ObjectType GroupType
    {
      get { return ObjectType.Database; }
    }

    public virtual DatabaseType SubType
    {
      get { return DatabaseType.Undefined; }
    }

    public unsafe string Name
    {
      get
      {
        DATABASE* repThis = repGet;
        // Keeps this wrapper reachable while its raw pointer is in use by the native read.
        GC.KeepAlive(this);
        string result = Module1.ReadAtlString(Module1.GetDatabaseName(repThis));
        GC.KeepAlive(this);
        return result;
      }
    }

    internal unsafe DATABASE* repGet
    {
      get
      {
        DATABASE* result = (DATABASE*)HandleForGet;
        GC.KeepAlive(this);
        return result;
      }
    }

    internal unsafe DATABASE* repSet
    {
      get
      {
        DATABASE* result = (DATABASE*)HandleForSet;
        GC.KeepAlive(this);
        return result;
      }
    }
  }
}
