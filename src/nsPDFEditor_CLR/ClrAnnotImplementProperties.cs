/*
 * Non-owning wrapper over an annotation's implementation-properties record, exposing only its
 * valid byte at offset 24.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;

namespace nsPDFEditor_CLR
{
  public partial class ClrAnnotImplementProperties : OwnedAnnotImplProperties
  {
    /// <summary>
    /// Passes needRelease false, so this wrapper is a view into a record held by someone else, such
    /// as an annotation.
    /// </summary>
    public unsafe ClrAnnotImplementProperties(AnnotImplementProperties* ins)
      : base(ins, false)
    {
    }

    /// <summary>
    /// Reads nonzero as true and writes 1 or 0.
    /// </summary>
    public unsafe bool Valid
    {
      get
      {
        return (*(byte*)((IntPtr)GetReference() + 24) != 0);
      }
      set
      {
        if (value)
        {
          *(sbyte*)((IntPtr)GetReference() + 24) = 1;
        }
        else
        {
          *(sbyte*)((IntPtr)GetReference() + 24) = 0;
        }
      }
    }

    unsafe AnnotImplementProperties* mAnnotImpProperties
    {
      get
      {
        return GetReference();
      }
    }
  }
}
