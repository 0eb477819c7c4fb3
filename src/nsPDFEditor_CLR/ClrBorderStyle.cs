using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using wchar_t = System.Char;

namespace nsPDFEditor_CLR
{
  public partial class ClrBorderStyle : OwnedBorderStyle, ICloneable
  {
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
      BorderStyle* v1 = mBorderStyle;
      BorderStyle* v2 = source.mBorderStyle;
      *(int*)v1 = *(int*)v2;
      *(int*)((IntPtr)v1 + 4) = *(int*)((IntPtr)v2 + 4);
      Module1.AssignNameArray((std.StdNameArray*)((IntPtr)v1 + 8), (std.StdNameArray*)((IntPtr)v2 + 8));
      *(sbyte*)((IntPtr)v1 + 32) = *(sbyte*)((IntPtr)v2 + 32);
    }

    /// <summary>
    /// Layout: style int at 0, width at 4, a name array at 8 and the valid byte at 32.
    /// </summary>
    public unsafe bool Valid
    {
      get
      {
        return (*(byte*)((IntPtr)GetReference() + 32) != 0);
      }
      // Writes only 1 or 0, though any non-zero byte reads as true.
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

    public unsafe ClrBorderStylesEnum Style
    {
      get
      {
        ClrBorderStylesEnum ret;
        BorderStyle* v1 = mBorderStyle; 
        int* v2 = (int*)v1;
        int v3 = *v2; 
        ret = (ClrBorderStylesEnum)v3; 
        return ret;
      }
      set
      {
        BorderStyle* v1 = mBorderStyle; 
        int* v2 = (int*)v1;
        *v2 = (int)value;
      }
    }

    public unsafe int Width
    {
      get
      {
        int ret;
        BorderStyle* v1 = mBorderStyle; 
        int* v2 = (int*)((IntPtr)v1 + 4);
        ret = *v2; 
        return ret;
      }
      set
      {
        BorderStyle* v1 = mBorderStyle; 
        int* v2 = (int*)((IntPtr)v1 + 4);
        *v2 = value; 
      }
    }

    /// <summary>
    /// Both clone paths build the copy through the constructor that takes this instance.
    /// </summary>
    public ClrBorderStyle Clone()
    {
      ClrBorderStyle ret;
      ret = new ClrBorderStyle(this); 
      return ret; 
    }

    public virtual object CloneObject()
    {
      object ret;
      ret = new ClrBorderStyle(this); 
      return ret; 
    }

    /// <summary>
    /// Routed through the virtual CloneObject, so a subclass override also serves callers that hold
    /// only ICloneable.
    /// </summary>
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
