using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using wchar_t = System.Char;

namespace nsPDFEditor_CLR
{
  public partial class ClrBorderEntry : OwnedBorderEntry
  {
    public unsafe ClrBorderEntry(BorderEntry* ins)
      : base(ins, false)
    {
    }

    /// <summary>
    /// Layout: ints at 0, 4 and 8, a dash array at 12 (copied by ClrAnnotation.Border) and the
    /// valid byte at 36.
    /// </summary>
    public unsafe int HorizontalCornerRadius
    { 
      get
      {
        int ret;
        BorderEntry* v1 = mBorderEntry; 
        int* v2 = (int*)v1;
        ret = *v2; 
        return ret;
      }
      set
      {
        BorderEntry* v1 = mBorderEntry; 
        int* v2 = (int*)v1;
        *v2 = value;
      }
    }

    public unsafe int VerticalConnerRadius
    {
      get
      {
        int ret;
        BorderEntry* v1 = mBorderEntry; 
        int* v2 = (int*)((IntPtr)v1 + 4);
        ret = *v2; 
        return ret;
      }
      set
      {
        BorderEntry* v1 = mBorderEntry; 
        int* v2 = (int*)((IntPtr)v1 + 4);
        *v2 = value;
      }
    }

    public unsafe int BorderWidth
    { 
      get
      {
        int ret;
        BorderEntry* v1 = mBorderEntry; 
        int* v2 = (int*)((IntPtr)v1 + 8);
        ret = *v2; 
        return ret;
      }
      set
      {
        BorderEntry* v1 = mBorderEntry; 
        int* v2 = (int*)((IntPtr)v1 + 8);
        *v2 = value; 
      }
    }

    /// <summary>
    /// Any non-zero byte reads as true, but the setter only ever writes 1 or 0.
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
