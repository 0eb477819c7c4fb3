/*
 * Wraps a native annotation color record and reads or writes its fields at fixed byte offsets. The
 * color space int is at 0, up to four float components sit at 4 to 16, a nested alpha record
 * starts at 20 (a flag byte, then a float at +4), and a valid byte is at 28. The nested ClrAlpha
 * is a second wrapper pointing into the same record at offset 20, made with needRelease false.
 * Color reads and writes as many components as the current ColorSpace calls for, so set ColorSpace
 * before writing Color.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;

namespace nsPDFEditor_CLR
{
  public partial class ClrAnnotColor : OwnedAnnotColor
  {
    #region Class ClrAlpha

    /// <summary>
    /// View over the alpha part of a color record: a flag byte at offset 0 and the alpha float at
    /// offset 4.
    /// </summary>
    public class ClrAlpha : OwnedAnnotColorAlpha
    {
      public unsafe ClrAlpha(AnnotColor.Alpha* ins, bool needRelease)
        : base(ins, needRelease)
      { 
      }

      /// <summary>
      /// The getter is true only when the flag byte is nonzero and the absolute alpha is at least
      /// 1e-05. For example, flag 1 with alpha 0.000001 reads false. The setter writes only the
      /// flag, so setting true while alpha is 0 still reads back false.
      /// </summary>
      public unsafe bool Valid
      {
        get
        {
          AnnotColor.Alpha* alpha = mAlpha;
          if (*(byte*)alpha != 0)
          {
            if (!(Math.Abs(*(float*)((IntPtr)alpha + 4)) < 1e-05f))
            {
              return true;
            }
          }

          return false;
        }
        set
        {
          if (value)
          {
            *(sbyte*)mAlpha = 1;
          }
          else
          {
            *(sbyte*)mAlpha = 0;
          }
        }
      }

      /// <summary>
      /// Raw float at +4, returned whatever the flag byte says.
      /// </summary>
      public unsafe float Alpha
      {
        get
        {
          return *(float*)((IntPtr)mAlpha + 4);
        }
      }

      unsafe AnnotColor.Alpha* mAlpha
      {
        get
        {
          return GetReference();
        }
      }
    }

    #endregion

    /// <summary>
    /// Cached alpha view built in the constructor and rebuilt by the Alpha getter when needed.
    /// </summary>
    ClrAlpha mAlpha = null;
    /// <summary>
    /// If building the alpha view throws, Dispose(true) runs on this half-built wrapper before the
    /// exception propagates.
    /// </summary>
    public unsafe ClrAnnotColor(AnnotColor* ins, bool needRelease)
      : base(ins, needRelease)
    {
      bool constructed = false;
      try
      {
        mAlpha = new ClrAlpha((AnnotColor.Alpha*)((IntPtr)GetReference() + 20), false);
        constructed = true;
      }
      finally
      {
        if (!constructed)
        {
          Dispose(true);
        }
      }
    }

    public unsafe ClrAnnotColor(AnnotColor* ins)
      : this(ins, false)
    {
    }

    /// <summary>
    /// The getter is computed by Module1.IsColorValid over the whole record, while the setter
    /// writes only the byte at 28.
    /// </summary>
    public unsafe bool Valid
    {
      get
      { 
        return Module1.IsColorValid(GetReference()); 
      }
      set
      {
        if (value)
        {
          *(sbyte*)((IntPtr)GetReference() + 28) = 1;
        }
        else
        {
          *(sbyte*)((IntPtr)GetReference() + 28) = 0;
        }
      }
    }

    /// <summary>
    /// The int at offset 0 is cast straight to the enum with no range check.
    /// </summary>
    public unsafe ClrColorSpecification ColorSpace
    { 
      get
      {
        return (ClrColorSpecification)(*(int*)GetReference());
      }
      set
      {
        *(int*)GetReference() = (int)value;
      }
    }

    /// <summary>
    /// Gray gives 1 float, RGB gives 3 and CMYK gives 4, read from offsets 4, 8, 12 and 16 in
    /// order. Any other space returns null.
    /// </summary>
    public unsafe float[] Color
    { 
      get
      { 
        float[] color;
        AnnotColor* record = GetReference();
        switch ((ClrColorSpecification)(*(int*)record))
        {
          case ClrColorSpecification.Gray:
            color = new float[1];
            color[0] = *(float*)((IntPtr)record + 4);
            break;
          case ClrColorSpecification.RGB:
            color = new float[3];
            color[0] = *(float*)((IntPtr)record + 4);
            color[1] = *(float*)((IntPtr)record + 8);
            color[2] = *(float*)((IntPtr)record + 12);
            break;
          case ClrColorSpecification.CMYK:
            color = new float[4];
            color[0] = *(float*)((IntPtr)record + 4);
            color[1] = *(float*)((IntPtr)record + 8);
            color[2] = *(float*)((IntPtr)record + 12);
            color[3] = *(float*)((IntPtr)record + 16);
            break;
          default:
            color = null;
            break;
        }

        return color;
      }

      // Uses the record's current space. For RGB, {1, 0, 0} writes 1 to offset 4 and 0 to offsets
      // 8 and 12. A shorter array throws IndexOutOfRangeException, extra entries are ignored, and
      // other spaces write nothing.
      set
      {
        AnnotColor* record = GetReference();
        switch ((ClrColorSpecification)(*(int*)record))
        {
          case ClrColorSpecification.Gray:
            *(float*)((IntPtr)record + 4) = value[0];
            break;
          case ClrColorSpecification.RGB:
            *(float*)((IntPtr)record + 4) = value[0];
            *(float*)((IntPtr)record + 8) = value[1];
            *(float*)((IntPtr)record + 12) = value[2];
            break;
          case ClrColorSpecification.CMYK:
            *(float*)((IntPtr)record + 4) = value[0];
            *(float*)((IntPtr)record + 8) = value[1];
            *(float*)((IntPtr)record + 12) = value[2];
            *(float*)((IntPtr)record + 16) = value[3];
            break;
        }
      }
    }

    /// <summary>
    /// Rebuilds the view at offset 20 when the cached one no longer holds a native pointer.
    /// </summary>
    public unsafe ClrAlpha Alpha
    { 
      get 
      {
        if (mAlpha.op_Implicit() == null)
        {
          mAlpha = new ClrAlpha((AnnotColor.Alpha*)((IntPtr)GetReference() + 20), false);
        }

        return mAlpha; 
      }
    }

    unsafe AnnotColor* mAnnotColor 
    {
      get 
      {
        return GetReference(); 
      } 
    }
  }
}
