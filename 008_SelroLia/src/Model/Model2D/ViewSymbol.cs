/*
 * Base wrapper for native view symbols. Create reads the native subtype and builds a simple, arrow
 * or section subclass. The class also adds a page setter that moves the symbol through a native
 * service call, a cached FontStyle, and typed CTFSection pointers over the base class handles.
 */
using System;

namespace SelroLia.Model.Model2D
{
  public abstract class ViewSymbol : Object2D, IModelObjectWithLayer
  {
    private FontStyle repFontStyle;

    internal ViewSymbol(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
    {
    }

    internal ViewSymbol(IntPtr Handle) : base(Handle, false)
    {
    }

    /// <summary>
    /// Picks the wrapper class from the native symbol kind; a null handle yields null.
    /// </summary>
    internal static unsafe ViewSymbol Create(IntPtr Handle)
    {
      CTFObject* symbol = (CTFObject*)(void*)Handle;
      if (null == symbol)
        return null;

      // Any subtype other than these three falls through to return null, the same result as a null
      // handle.
      switch ((ViewSymbolKind)NativeMethods.GetObjectSubType(symbol))
      {
        case ViewSymbolKind.Simple:
          return new SimpleViewSymbol(Handle);
        case ViewSymbolKind.Arrow:
          return new ArrowViewSymbol(Handle);
        case ViewSymbolKind.Section:
          return new SectionViewSymbol(Handle);
      }
      return null;
    }

    public override ObjectType GroupType
    {
      get { return ObjectType.ViewSymbol; }
    }

    public override unsafe Page Page
    {
      get
      {
        // Reads use the base implementation; only writing is overridden.
        return base.Page;
      }
      set
      {
        CTFServiceObj* repThis = (CTFServiceObj*)HandleForSet;
        GC.KeepAlive(this);
        int page = value.Index;
        Module1.SetServiceObjectPage(repThis, page);
        GC.KeepAlive(this);
      }
    }

    public FontStyle FontStyle
    {
      get
      {
        // The FontStyle is created on first access and cached, so every later call returns the
        // same instance tied to this symbol.
        if (repFontStyle == null)
        {
          repFontStyle = new FontStyle(this);
        }
        return repFontStyle;
      }
    }

    internal unsafe CTFSection* repGet
    {
      get
      {
        CTFSection* result = (CTFSection*)HandleForGet;
        GC.KeepAlive(this);
        return result;
      }
    }

    internal unsafe CTFSection* repSet
    {
      get
      {
        CTFSection* result = (CTFSection*)HandleForSet;
        GC.KeepAlive(this);
        return result;
      }
    }
  }

}
