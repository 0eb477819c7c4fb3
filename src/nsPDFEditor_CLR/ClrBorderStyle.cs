/*
 * Wraps a native border style: the style int at 0, the width at 4, a name array at 8 and a valid
 * byte at 32. The pointer constructor is a non-owning view into memory held elsewhere. The copy
 * constructor allocates a new record with Module1.New and owns it, so disposing that copy destroys
 * and deletes it. Clone, CloneObject and ICloneable.Clone all go through the copy constructor, so
 * each call yields an independent record.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;

namespace nsPDFEditor_CLR
{
  public partial class ClrBorderStyle : OwnedBorderStyle, ICloneable
  {
    /// <summary>
    /// needRelease false, so disposing this view leaves the record alone.
    /// </summary>
    public unsafe ClrBorderStyle(BorderStyle* ins)
      : base(ins, false)
    {
    }

    /// <summary>
    /// The copy is a new native style this wrapper owns: style, width, the name array via
    /// Module1.AssignNameArray and the valid byte are copied, and the source is left as it was.
    /// </summary>
    public unsafe ClrBorderStyle(ClrBorderStyle source)
      : base(Module1.New<BorderStyle>(), true)
    {
      BorderStyle* target = mBorderStyle;
      BorderStyle* from = source.mBorderStyle;
      *(int*)target = *(int*)from;
      *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)from + 4);
      Module1.AssignNameArray((std.StdNameArray*)((IntPtr)target + 8), (std.StdNameArray*)((IntPtr)from + 8));
      *(sbyte*)((IntPtr)target + 32) = *(sbyte*)((IntPtr)from + 32);
    }

    /// <summary>
    /// Reads nonzero as true and writes 1 or 0.
    /// </summary>
    public unsafe bool Valid
    {
      get
      {
        return (*(byte*)((IntPtr)GetReference() + 32) != 0);
      }
      set
      {
        if (value)
        {
          *(sbyte*)((IntPtr)GetReference() + 32) = 1;
        }
        else
        {
          *(sbyte*)((IntPtr)GetReference() + 32) = 0;
        }
      }
    }

    /// <summary>
    /// Int at offset 0, cast without a range check.
    /// </summary>
    public unsafe ClrBorderStylesEnum Style
    {
      get
      {
        return (ClrBorderStylesEnum)(*(int*)mBorderStyle);
      }
      set
      {
        *(int*)mBorderStyle = (int)value;
      }
    }

    public unsafe int Width
    {
      get
      {
        return *(int*)((IntPtr)mBorderStyle + 4);
      }
      set
      {
        *(int*)((IntPtr)mBorderStyle + 4) = value;
      }
    }

    public ClrBorderStyle Clone()
    {
      return new ClrBorderStyle(this);
    }

    /// <summary>
    /// Virtual, so a subclass can change what ICloneable.Clone returns. The typed Clone above does
    /// not go through it.
    /// </summary>
    public virtual object CloneObject()
    {
      return new ClrBorderStyle(this);
    }

    object ICloneable.Clone()
    {
      return this.CloneObject();
    }

    unsafe BorderStyle* mBorderStyle 
    {
      get
      {
        return GetReference(); 
      } 
    }
  }
}
