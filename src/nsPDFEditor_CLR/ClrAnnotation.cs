using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using System.Drawing;
using wchar_t = System.Char;

namespace nsPDFEditor_CLR
{
  public class ClrAnnotation : NativeAnnotationHandle
  {
    ClrPage mParentPage;

    /// <summary>
    /// The annotation is borrowed, and the parent page is only a managed reference.
    /// </summary>
    public unsafe ClrAnnotation(Annotation* ins, ClrPage parent)
      : base(ins)
    {
      bool v3 = false;
      // If the constructor body throws, Dispose(true) clears the pointer at once.
      try
      {
        mParentPage = parent;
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

    /// <summary>
    /// Read-only. It is stored at 236, past every other field this wrapper touches.
    /// </summary>
    public unsafe ClrAnnotTypesEnum Type
    {
      get
      {
        ClrAnnotTypesEnum ret;
        Annotation* v1 = GetReference(); 
        int* v2 = (int*)((IntPtr)v1 + 236);
        int v3 = *v2; 
        ret = (ClrAnnotTypesEnum)v3; 
        return ret;
      }
    }

    /// <summary>
    /// Equality is native pointer identity, so two wrappers over one record are equal. Disposed
    /// wrappers hold null and all compare equal.
    /// </summary>
    public unsafe bool Equals(ClrAnnotation rhs)
    {
      bool ret;
      byte v1 = (byte)((null == (object)rhs) ? 1 : 0);
      if ((0 != v1))
      {
        ret = false;
      }
      else
      {
        Annotation* v2 = GetPointer(); 
        Annotation* v3 = rhs.GetPointer(); 
        byte v4 = (byte)((IntPtr)v2 == (IntPtr)v3 ? 1 : 0);
        ret = (0 != v4);
      }

      return ret;
    }

    public override unsafe bool Equals(object obj)
    {
      bool ret;
      // This requires the exact runtime type, so a subclass wrapper over the same record is
      // unequal here. The typed Equals and == still report it equal.
      if ((null != obj) && (obj.GetType() == this.GetType()))
      {
        Annotation* v4 = GetPointer(); 
        ClrAnnotation v5 = (ClrAnnotation)obj;
        Annotation* v6 = v5.GetPointer(); 
        byte v7 = (byte)((IntPtr)v4 == (IntPtr)v6 ? 1 : 0);
        ret = (0 != v7);
      }
      else
      {
        ret = false; 
      }
      return ret; 
    }

    /// <summary>
    /// The pointer is truncated to int. On 64-bit, records differing only in the upper half
    /// collide, which still agrees with Equals.
    /// </summary>
    public override unsafe int GetHashCode()
    {
      return (int)GetPointer();
    }

    /// <summary>
    /// Two nulls are equal; one null against a wrapper is not.
    /// </summary>
    public static unsafe bool operator ==(ClrAnnotation lhs, ClrAnnotation rhs)
    {
      bool ret;
      byte v1 = (byte)((null == (object)lhs) ? 1 : 0);
      if ((0 != v1))
      {
        byte v2 = (byte)((null == (object)rhs) ? 1 : 0);
        ret = (0 != v2);
      }
      else
      {
        byte v3 = (byte)((null == (object)rhs) ? 1 : 0);
        if ((0 != v3))
        {
          ret = false;
        }
        else
        {
          Annotation* v9 = lhs.GetPointer(); 
          Annotation* v10 = rhs.GetPointer(); 
          byte v11 = (byte)((IntPtr)v9 == (IntPtr)v10 ? 1 : 0);
          ret = (0 != v11);
        }
      }

      return ret;
    }

    public static bool operator !=(ClrAnnotation lhs, ClrAnnotation rhs)
    { return (0 != ((byte)((!(lhs == rhs)) ? 1 : 0))); }

    public unsafe ClrAnnotFlagsEnum Flags
    {
      get
      {
        ClrAnnotFlagsEnum ret;
        Annotation* v1 = GetReference(); 
        int* v2 = (int*)((IntPtr)v1 + 24);
        int v3 = *v2; 
        ret = (ClrAnnotFlagsEnum)v3; 
        return ret;
      }
      set
      {
        Annotation* v1 = GetReference(); 
        int* v2 = (int*)((IntPtr)v1 + 24);
        *v2 = (int)value;
      }
    }

    /// <summary>
    /// The characters are copied into a new managed string, so later native changes are not seen.
    /// </summary>
    public unsafe string Contents
    {
      get 
      {
        string ret;
        Annotation* v1 = GetReference();
        std.NativeCString* v2 = (std.NativeCString*)((IntPtr)v1 + 28);
        char* v3 = Module1.StringChars(v2);
        ret = new string(v3); 
        return ret; 
      }
    }

    /// <summary>
    /// The colour lives inside the annotation at 56, with its valid flag at 84 (56 + 28). The
    /// wrapper must not outlive the annotation.
    /// </summary>
    public unsafe ClrAnnotColor Color
    {
      get
      {
        ClrAnnotColor ret;
        Annotation* v1 = GetReference();
        renviTra.AnnotColor* v2 = (renviTra.AnnotColor*)((IntPtr)v1 + 56);
        ret = new ClrAnnotColor(v2);
        return ret; 
      }
    }

    public unsafe ClrBorderEntry Border
    {
      get
      {
        ClrBorderEntry ret;
        Annotation* v2 = GetReference(); 
        renviTra.BorderEntry* v3 = (renviTra.BorderEntry*)((IntPtr)v2 + 88);
        ret = new ClrBorderEntry(v3);
        return ret; 
      }
      // Copies fields into the annotation's own entry at 88 rather than repointing it, so the
      // source keeps its storage. The value must not be null. The dash array at 12 goes through
      // Module1.AssignDashArray, and the valid byte ends at 124, before the date at 128.
      set
      { 
        Annotation* v1 = GetReference();
        renviTra.BorderEntry* v2 = ((renviTra.nsPdfEditor.Interop.detail.BorderEntryHandle)value).op_Implicit();
        renviTra.BorderEntry* v3 = (renviTra.BorderEntry*)((IntPtr)v1 + 88);
        int* v4 = (int*)v3;
        int* v5 = (int*)v2;
        *v4 = *v5;
        int* v6 = (int*)((IntPtr)v3 + 4);
        int* v7 = (int*)((IntPtr)v2 + 4);
        *v6 = *v7;
        int* v8 = (int*)((IntPtr)v3 + 8);
        int* v9 = (int*)((IntPtr)v2 + 8);
        *v8 = *v9;
        std.StdDashArray* v10 = (std.StdDashArray*)((IntPtr)v3 + 12);
        std.StdDashArray* v11 = (std.StdDashArray*)((IntPtr)v2 + 12);
        Module1.AssignDashArray(v10, v11);
        sbyte* v12 = (sbyte*)((IntPtr)v3 + 36);
        sbyte* v13 = (sbyte*)((IntPtr)v2 + 36);
        *v12 = *v13;
      }
    }

    /// <summary>
    /// A 64-bit value at 128, stored and returned as-is with no conversion.
    /// </summary>
    public unsafe long ModifiedDate
    {
      get
      {
        long ret;
        Annotation* v1 = GetReference(); 
        long* v2 = (long*)((IntPtr)v1 + 128);
        ret = *v2; 
        return ret;
      }
      set
      {
        Annotation* v1 = GetReference(); 
        long* v2 = (long*)((IntPtr)v1 + 128);
        *v2 = value;
      }
    }

    public unsafe ClrBorderStyle BorderStyle
    {
      get
      {
        ClrBorderStyle ret;
        Annotation* v2 = GetReference(); 
        renviTra.BorderStyle* v3 = (renviTra.BorderStyle*)((IntPtr)v2 + 136);
        ret = new ClrBorderStyle(v3);
        return ret; 
      }
      // Copies into the annotation's style at 136: style, width, the name array via
      // Module1.AssignNameArray, then the valid byte at 168. Name follows at 172.
      set
      {
        Annotation* v1 = GetReference();
        renviTra.BorderStyle* v2 = ((renviTra.nsPdfEditor.Interop.detail.BorderStyleHandle)value).op_Implicit();
        renviTra.BorderStyle* v3 = (renviTra.BorderStyle*)((IntPtr)v1 + 136);
        int* v4 = (int*)v3;
        int* v5 = (int*)v2;
        *v4 = *v5;
        int* v6 = (int*)((IntPtr)v3 + 4);
        int* v7 = (int*)((IntPtr)v2 + 4);
        *v6 = *v7;
        std.StdNameArray* v8 = (std.StdNameArray*)((IntPtr)v3 + 8);
        std.StdNameArray* v9 = (std.StdNameArray*)((IntPtr)v2 + 8);
        Module1.AssignNameArray(v8, v9);
        sbyte* v10 = (sbyte*)((IntPtr)v3 + 32);
        sbyte* v11 = (sbyte*)((IntPtr)v2 + 32);
        *v10 = *v11;
      }
    }

    /// <summary>
    /// A new managed copy is made on every read.
    /// </summary>
    public unsafe string Name
    {
      get 
      {
        string ret;
        Annotation* v1 = GetReference();
        std.NativeCString* v2 = (std.NativeCString*)((IntPtr)v1 + 172);
        char* v3 = Module1.StringChars(v2);
        ret = new string(v3); 
        return ret; 
      }
    }

    public unsafe int StructParent
    {
      get
      {
        int ret;
        Annotation* v1 = GetReference(); 
        int* v2 = (int*)((IntPtr)v1 + 200);
        ret = *v2; 
        return ret;
      }
      set
      {
        Annotation* v1 = GetReference(); 
        int* v2 = (int*)((IntPtr)v1 + 200);
        *v2 = value; 
      }
    }

    public unsafe ClrAnnotImplementProperties ImpProperties
    {
      get
      {
        ClrAnnotImplementProperties ret;
        Annotation* v2 = GetReference(); 
        renviTra.AnnotImplementProperties* v3 = (renviTra.AnnotImplementProperties*)((IntPtr)v2 + 204);
        ret = new ClrAnnotImplementProperties(v3);
        return ret; 
      } 
      // Copies the property list via Module1.AssignPropertyList and the valid byte at 228
      // (204 + 24). A null value throws.
      set
      {
        Annotation* v1 = GetReference();
        renviTra.AnnotImplementProperties* v2 = ((renviTra.nsPdfEditor.Interop.detail.AnnotImplPropertiesHandle)value).op_Implicit();
        renviTra.AnnotImplementProperties* v3 = (renviTra.AnnotImplementProperties*)((IntPtr)v1 + 204);
        std.StdPropertyList* v4 = (std.StdPropertyList*)v3;
        std.StdPropertyList* v5 = (std.StdPropertyList*)v2;
        Module1.AssignPropertyList(v4, v5);
        sbyte* v6 = (sbyte*)((IntPtr)v3 + 24);
        sbyte* v7 = (sbyte*)((IntPtr)v2 + 24);
        *v6 = *v7;
      }
    }

    /// <summary>
    /// A managed link only; changing it does not touch the native annotation.
    /// </summary>
    public ClrPage ParentPage
    {
      get
      {
        return mParentPage;
      }
      set
      {
        mParentPage = value;
      }
    }

    protected unsafe renviTra.Annotation* mAnnotation 
    {
      get
      {
        return GetReference(); 
      } 
    }
    /// <summary>
    /// Returns null when there is no parent page, or its wrapper no longer holds a native pointer.
    /// </summary>
    protected unsafe renviTra.Page* mPage
    {
      get
      {
        ClrPage v1 = mParentPage;
        if (v1 != null)
        {
          return v1.op_Implicit();
        }
        return null; 
      } 
    }   
  }
}
