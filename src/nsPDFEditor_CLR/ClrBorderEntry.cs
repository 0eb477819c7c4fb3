/*
 * Non-owning view over a native border entry. It holds the horizontal corner radius at offset 0,
 * the vertical radius at 4, the width at 8 and a valid byte at 36. Writes go straight into the
 * record the pointer targets, often inside an annotation.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;

namespace nsPDFEditor_CLR
{
  public partial class ClrBorderEntry : OwnedBorderEntry
  {
    /// <summary>
    /// needRelease false, so disposing this view frees nothing.
    /// </summary>
    public unsafe ClrBorderEntry(BorderEntry* ins)
      : base(ins, false)
    {
    }

    public unsafe int HorizontalCornerRadius
    { 
      get
      {
        return *(int*)mBorderEntry;
      }
      set
      {
        *(int*)mBorderEntry = value;
      }
    }

    public unsafe int VerticalConnerRadius
    {
      get
      {
        return *(int*)((IntPtr)mBorderEntry + 4);
      }
      set
      {
        *(int*)((IntPtr)mBorderEntry + 4) = value;
      }
    }

    public unsafe int BorderWidth
    { 
      get
      {
        return *(int*)((IntPtr)mBorderEntry + 8);
      }
      set
      {
        *(int*)((IntPtr)mBorderEntry + 8) = value;
      }
    }

    /// <summary>
    /// Reads nonzero as true and writes 1 or 0.
    /// </summary>
    public unsafe bool Valid
    {
      get
      { 
        return (*(byte*)((IntPtr)GetReference() + 36) != 0); 
      }
      set
      {
        if (value)
        {
          *(sbyte*)((IntPtr)GetReference() + 36) = 1;
        }
        else
        {
          *(sbyte*)((IntPtr)GetReference() + 36) = 0;
        }
      }
    }

    unsafe BorderEntry* mBorderEntry
    { 
      get 
      {
        return GetReference(); 
      } 
    }
  }
}
