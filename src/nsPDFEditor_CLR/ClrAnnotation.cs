/*
 * Wraps a native annotation record and exposes its fields at fixed byte offsets. The Color,
 * Border, BorderStyle and ImpProperties getters each return a new non-owning wrapper pointing
 * inside the annotation, so writing through one changes the annotation itself. Their setters
 * instead copy fields from another record into the annotation's own. Equality and hashing go by
 * native pointer address. The parent page is a managed reference held alongside the record.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using System.Drawing;

namespace nsPDFEditor_CLR
{
  public class ClrAnnotation : NativeAnnotationHandle
  {
    ClrPage mParentPage;

    /// <summary>
    /// On failure, Dispose(true) runs before the exception leaves the constructor.
    /// </summary>
    public unsafe ClrAnnotation(Annotation* ins, ClrPage parent)
      : base(ins)
    {
      bool constructed = false;
      try
      {
        mParentPage = parent;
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

    /// <summary>
    /// Read-only int at offset 236, cast to the enum without a range check.
    /// </summary>
    public unsafe ClrAnnotTypesEnum Type
    {
      get
      {
        return (ClrAnnotTypesEnum)(*(int*)((IntPtr)GetReference() + 236));
      }
    }

    /// <summary>
    /// Compares native addresses, not contents, so two records with equal fields at different
    /// addresses are unequal.
    /// </summary>
    public unsafe bool Equals(ClrAnnotation rhs)
    {
      if ((object)rhs == null)
      {
        return false;
      }
      return GetPointer() == rhs.GetPointer();
    }

    /// <summary>
    /// The runtime types must match exactly, so a subclass instance never equals a plain
    /// ClrAnnotation, even at the same address.
    /// </summary>
    public override unsafe bool Equals(object obj)
    {
      if ((obj != null) && (obj.GetType() == GetType()))
      {
        return GetPointer() == ((ClrAnnotation)obj).GetPointer();
      }
      return false;
    }

    /// <summary>
    /// Truncates the address to 32 bits. Addresses that differ only in their upper bits collide,
    /// which still agrees with Equals.
    /// </summary>
    public override unsafe int GetHashCode()
    {
      return (int)GetPointer();
    }

    /// <summary>
    /// Two null references compare equal, and a null compares unequal to any wrapper.
    /// </summary>
    public static unsafe bool operator ==(ClrAnnotation lhs, ClrAnnotation rhs)
    {
      if ((object)lhs == null)
      {
        return (object)rhs == null;
      }
      if ((object)rhs == null)
      {
        return false;
      }
      return lhs.GetPointer() == rhs.GetPointer();
    }

    public static bool operator !=(ClrAnnotation lhs, ClrAnnotation rhs)
    { return !(lhs == rhs); }

    /// <summary>
    /// Flag bits are stored as an int at offset 24.
    /// </summary>
    public unsafe ClrAnnotFlagsEnum Flags
    {
      get
      {
        return (ClrAnnotFlagsEnum)(*(int*)((IntPtr)GetReference() + 24));
      }
      set
      {
        *(int*)((IntPtr)GetReference() + 24) = (int)value;
      }
    }

    /// <summary>
    /// Copies the native string at offset 28 into a new managed string on every call. There is no
    /// setter.
    /// </summary>
    public unsafe string Contents
    {
      get 
      {
        return new string(Module1.StringChars((std.NativeCString*)((IntPtr)GetReference() + 28)));
      }
    }

    /// <summary>
    /// A new non-owning wrapper over the color record at offset 56, created on each call.
    /// </summary>
    public unsafe ClrAnnotColor Color
    {
      get
      {
        return new ClrAnnotColor((renviTra.AnnotColor*)((IntPtr)GetReference() + 56));
      }
    }

    /// <summary>
    /// A new non-owning wrapper over the border entry at offset 88.
    /// </summary>
    public unsafe ClrBorderEntry Border
    {
      get
      {
        return new ClrBorderEntry((renviTra.BorderEntry*)((IntPtr)GetReference() + 88));
      }
      // Copies fields into the annotation's own entry at 88 rather than repointing it, so the
      // source keeps its storage. The value must not be null. The dash array at 12 goes through
      // Module1.AssignDashArray, and the valid byte ends at 124, before the date at 128.
      set
      { 
        renviTra.BorderEntry* source = value.op_Implicit();
        renviTra.BorderEntry* target = (renviTra.BorderEntry*)((IntPtr)GetReference() + 88);
        *(int*)target = *(int*)source;
        *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)source + 4);
        *(int*)((IntPtr)target + 8) = *(int*)((IntPtr)source + 8);
        Module1.AssignDashArray((std.StdDashArray*)((IntPtr)target + 12), (std.StdDashArray*)((IntPtr)source + 12));
        *(sbyte*)((IntPtr)target + 36) = *(sbyte*)((IntPtr)source + 36);
      }
    }

    /// <summary>
    /// Raw 64-bit value at offset 128, passed through with no unit conversion.
    /// </summary>
    public unsafe long ModifiedDate
    {
      get
      {
        return *(long*)((IntPtr)GetReference() + 128);
      }
      set
      {
        *(long*)((IntPtr)GetReference() + 128) = value;
      }
    }

    /// <summary>
    /// A new non-owning wrapper over the style at offset 136.
    /// </summary>
    public unsafe ClrBorderStyle BorderStyle
    {
      get
      {
        return new ClrBorderStyle((renviTra.BorderStyle*)((IntPtr)GetReference() + 136));
      }
      // Copies into the annotation's style at 136: style, width, the name array via
      // Module1.AssignNameArray, then the valid byte at 168. Name follows at 172.
      set
      {
        renviTra.BorderStyle* source = value.op_Implicit();
        renviTra.BorderStyle* target = (renviTra.BorderStyle*)((IntPtr)GetReference() + 136);
        *(int*)target = *(int*)source;
        *(int*)((IntPtr)target + 4) = *(int*)((IntPtr)source + 4);
        Module1.AssignNameArray((std.StdNameArray*)((IntPtr)target + 8), (std.StdNameArray*)((IntPtr)source + 8));
        *(sbyte*)((IntPtr)target + 32) = *(sbyte*)((IntPtr)source + 32);
      }
    }

    /// <summary>
    /// Copies the native string at offset 172 on each call.
    /// </summary>
    public unsafe string Name
    {
      get 
      {
        return new string(Module1.StringChars((std.NativeCString*)((IntPtr)GetReference() + 172)));
      }
    }

    /// <summary>
    /// Int at offset 200.
    /// </summary>
    public unsafe int StructParent
    {
      get
      {
        return *(int*)((IntPtr)GetReference() + 200);
      }
      set
      {
        *(int*)((IntPtr)GetReference() + 200) = value;
      }
    }

    /// <summary>
    /// A new non-owning wrapper over the properties at offset 204.
    /// </summary>
    public unsafe ClrAnnotImplementProperties ImpProperties
    {
      get
      {
        return new ClrAnnotImplementProperties((renviTra.AnnotImplementProperties*)((IntPtr)GetReference() + 204));
      } 
      // Copies the property list via Module1.AssignPropertyList and the valid byte at 228
      // (204 + 24). A null value throws.
      set
      {
        renviTra.AnnotImplementProperties* source = value.op_Implicit();
        renviTra.AnnotImplementProperties* target = (renviTra.AnnotImplementProperties*)((IntPtr)GetReference() + 204);
        // The property list starts at offset 0 of the properties record, so both pointers are
        // passed straight through.
        Module1.AssignPropertyList((std.StdPropertyList*)target, (std.StdPropertyList*)source);
        *(sbyte*)((IntPtr)target + 24) = *(sbyte*)((IntPtr)source + 24);
      }
    }

    /// <summary>
    /// Changing this also changes what mPage returns.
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
        ClrPage page = mParentPage;
        if (page != null)
        {
          return page.op_Implicit();
        }
        return null; 
      } 
    }   
  }
}
