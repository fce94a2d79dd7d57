/*
 * Wraps a native static text control: it reports ControlType.StaticText and exposes its handle as
 * a typed StaticText pointer for reads (repGet) and writes (repSet).
 */
using System;

namespace SelroLia.Model.Model2D
{
  public class StaticTextControl : Control
  {
    internal StaticTextControl(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
    {
    }

    public override ControlType ControlType => ControlType.StaticText;

    internal unsafe Controls.StaticText* repGet
    {
      get
      {
        Controls.StaticText* result = (Controls.StaticText*)HandleForGet;
        // Holds the wrapper alive until the cast pointer has been taken.
        GC.KeepAlive(this);
        return result;
      }
    }

    internal unsafe Controls.StaticText* repSet
    {
      get
      {
        Controls.StaticText* result = (Controls.StaticText*)HandleForSet;
        GC.KeepAlive(this);
        return result;
      }
    }
  }

}
