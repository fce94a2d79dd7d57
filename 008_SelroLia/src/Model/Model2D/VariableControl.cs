/*
 * Wraps a native variable control and lets callers bind a Variable to it by index through a native
 * call; the typed pointers come from the base class handles.
 */
using System;

namespace SelroLia.Model.Model2D
{
  public class VariableControl : Control
  {
    internal VariableControl(IntPtr Handle, bool fAddToContainer) : base(Handle, fAddToContainer)
    {
    }

    public Variable Variable
    {
      set
      {
        // The property is write-only. A null Variable is skipped entirely; otherwise its VarIndex
        // is narrowed to a short for the native call.
        if (value != null)
        {
          unsafe
          {
            VarControl* repThis = repSet;
            GC.KeepAlive(this);
            short iVar = (short)value.VarIndex;
            Module1.SetVarControlVariable(repThis, iVar);
            GC.KeepAlive(this);
          }
        }
      }
    }

    internal unsafe VarControl* repGet
    {
      get
      {
        VarControl* result = (VarControl*)HandleForGet;
        GC.KeepAlive(this);
        return result;
      }
    }

    internal unsafe VarControl* repSet
    {
      get
      {
        VarControl* result = (VarControl*)HandleForSet;
        GC.KeepAlive(this);
        return result;
      }
    }
  }

}
