using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using wchar_t = System.Char;

namespace nsPDFEditor_CLR
{
  public partial class ClrAnnotColor : OwnedAnnotColor
  {
    #region Class ClrAlpha

    /// <summary>
    /// Borrowed view of the alpha part of an annotation colour. It reads a flag byte at offset 0
    /// and a float at offset 4 of that part.
    /// </summary>
    public class ClrAlpha : OwnedAnnotColorAlpha
    {
      public unsafe ClrAlpha(AnnotColor.Alpha* ins, bool needRelease)
        : base(ins, needRelease)
      { 
      }

      public unsafe bool Valid
      {
        get
        {
          bool ret;
          // Valid needs both the flag and a non-zero alpha. With the flag set and an alpha of
          // 0.000005, this still reads false.
          AnnotColor.Alpha* v1 = mAlpha; 
          if (*(byte*)v1 != 0)
          {
            float v2 = *(float*)((IntPtr)v1 + 4);
            if (!((float)Math.Abs((double)v2) < 1e-05f))
            {
              ret = true;
              return ret;
            }
          }

          ret = false;
          return ret;
        }
        // Only the flag byte is written, so setting true while the alpha is 0 still reads back
        // false.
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

      public unsafe float Alpha
      {
        get
        {
          float ret;
          float* v2 = (float*)((IntPtr)mAlpha + 4);
          ret = *v2; 
          return ret;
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
    /// Points into the colour's own memory at offset 20. It is built with needRelease false, so
    /// only the owner of the whole colour record frees it.
    /// </summary>
    ClrAlpha mAlpha = null;
    public unsafe ClrAnnotColor(AnnotColor* ins, bool needRelease)
      : base(ins, needRelease)
    {
      // If building the alpha wrapper throws, Dispose(true) releases the colour record right away
      // instead of leaving a half-built object to the finalizer.
      bool v3 = false;
      try
      {
        AnnotColor* v4 = GetReference();
        mAlpha = new ClrAlpha((AnnotColor.Alpha*)((nint)v4 + 20), false);
        v3 = true;
      }
      finally
      {
        if (!v3)
        {
          Dispose(true);
        }
      }
    }

    public unsafe ClrAnnotColor(AnnotColor* ins)
      : this(ins, false)
    {
    }

    public unsafe bool Valid
    {
      get
      { 
        return Module1.IsColorValid(GetReference()); 
      }
      // The flag sits at 28, just past the alpha part: 20 plus the flag byte, padding and the
      // 4-byte float at 24.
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

    public unsafe ClrColorSpecification ColorSpace
    { 
      get
      {
        ClrColorSpecification ret;
        AnnotColor* v1 = GetReference(); 
        int* v2 = (int*)v1;
        int v3 = *v2; 
        ret = (ClrColorSpecification)v3; 
        return ret;
      }
      set
      {
        AnnotColor* v1 = GetReference(); 
        int* v2 = (int*)v1;
        *v2 = (int)value;
      }
    }

    /// <summary>
    /// The int at offset 0 picks how many floats follow from offset 4: 0 gives 1, 1 gives 3 and 2
    /// gives 4. Those four slots fill bytes 4 to 19, which ends where the alpha part starts.
    /// </summary>
    public unsafe float[] Color
    { 
      get
      { 
        float[] ret;
        AnnotColor* v2 = GetReference(); 
        int* v3 = (int*)v2;
        int v4 = *v3; 
        switch (v4)
        {
          case 0:
            ret = new float[1];
            float* v7 = (float*)((IntPtr)v2 + 4);
            ret[0] = *v7; 
            break;
          case 1:
            ret = new float[3];
            float* v8 = (float*)((IntPtr)v2 + 4);
            ret[0] = *v8;
            float* v9 = (float*)((IntPtr)v2 + 8);
            ret[1] = *v9;
            float* v10 = (float*)((IntPtr)v2 + 12);
            ret[2] = *v10; 
            break;
          case 2:
            ret = new float[4];
            float* v5 = (float*)((IntPtr)v2 + 4);
            ret[0] = *v5;
            float* v6 = (float*)((IntPtr)v2 + 8);
            ret[1] = *v6;
            float* v11 = (float*)((IntPtr)v2 + 12);
            ret[2] = *v11;
            float* v12 = (float*)((IntPtr)v2 + 16);
            ret[3] = *v12; 
            break;
          // An unknown colour space returns null rather than an empty array.
          default:
            ret = null; 
            break;
        }

        return ret; 
      }

      // The value must hold at least as many floats as the current space needs, or indexing
      // throws. Extra entries are ignored, and an unknown space writes nothing.
      set
      {
        AnnotColor* v1 = GetReference(); 
        int* v2 = (int*)v1;
        int v3 = *v2; 
        switch (v3)
        {
          case 0:
            float* v6 = (float*)((IntPtr)v1 + 4);
            *v6 = value[0]; 
            break;
          case 1:
            float* v7 = (float*)((IntPtr)v1 + 4);
            *v7 = value[0];
            float* v8 = (float*)((IntPtr)v1 + 8);
            *v8 = value[1];
            float* v9 = (float*)((IntPtr)v1 + 12);
            *v9 = value[2]; 
            break;
          case 2:
            float* v4 = (float*)((IntPtr)v1 + 4);
            *v4 = value[0];
            float* v5 = (float*)((IntPtr)v1 + 8);
            *v5 = value[1];
            float* v10 = (float*)((IntPtr)v1 + 12);
            *v10 = value[2];
            float* v11 = (float*)((IntPtr)v1 + 16);
            *v11 = value[3]; 
            break;
        }
      }
    }

    public unsafe ClrAlpha Alpha
    { 
      get 
      {
        // Builds a fresh borrowed wrapper when the cached one no longer holds a pointer.
        if (mAlpha.op_Implicit() == null)
        {
          AnnotColor* v2 = GetReference();
          mAlpha = new ClrAlpha((AnnotColor.Alpha*)((IntPtr)v2 + 20), false);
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
