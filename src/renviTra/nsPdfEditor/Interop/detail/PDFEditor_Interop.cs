/*
 * Managed wrappers that read and write fields of native PDF annotation records by adding fixed
 * byte offsets to a raw pointer, with no marshalling layer in between. The handle base classes
 * hold that pointer. Their Owned variants delete it on Dispose or finalization only when built
 * with needRelease true, and every concrete wrapper here passes false, so each only borrows memory
 * owned by an enclosing native record. Sub-object properties return a new wrapper pointing inside
 * the parent record, such as ExData at offset 392 of a markup annotation. Such a wrapper is valid
 * only while the parent record lives, and writes through it change the parent. The Popup and
 * ActionURI setters copy field by field from the record behind another wrapper.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using renviTra;

namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Adds optional ownership on top of NativeExDataBase. When constructed with needRelease true,
	/// disposal deletes the native ExData through Module1.delete; otherwise it only forwards to the
	/// base Dispose.
	/// </summary>
	public abstract class ExDataHandle : NativeExDataBase
	{
		/// <summary>
		/// Set once at construction and cleared after the first release attempt, so a second
		/// Dispose, or a finalizer after Dispose, does not delete the same pointer twice.
		/// </summary>
		private bool mNeedRelease;
		public unsafe ExDataHandle(ExData* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}
		/// <summary>
		/// Finalizer-path twin of Release with identical steps; the flag is cleared whether or not
		/// a delete happened.
		/// </summary>
		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)GetPointer());
			}
			mNeedRelease = false;
		}
		private unsafe void Release()
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)GetPointer());
			}
			mNeedRelease = false;
		}
		/// <summary>
		/// The delete runs before base.Dispose, while GetPointer still yields the record. The
		/// try/finally makes sure the base cleanup still runs if the delete throws.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Release();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
namespace nsPDFEditor_CLR
{
	public partial class ClrExData : renviTra.nsPdfEditor.Interop.detail.ExDataHandle
	{
		/// <summary>
		/// Always passes needRelease false, so disposing a ClrExData never frees memory. The record
		/// it points at lives inside a markup annotation (see ClrMarkupAnnot.ExData).
		/// </summary>
		public unsafe ClrExData(renviTra.ExData* ins)
			: base(ins, false)
		{
		}
		/// <summary>
		/// Byte at offset 4. Any nonzero byte reads as true, and the setter always stores exactly 1
		/// or 0.
		/// </summary>
		public unsafe bool Valid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((long)GetReference() + 4L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
				{
					*(byte*)((long)GetReference() + 4L) = 1;
				}
				else
				{
					*(byte*)((long)GetReference() + 4L) = 0;
				}
			}
		}
		/// <summary>
		/// Int at offset 0 cast straight to the enum with no range check, so values the enum does
		/// not name pass through unchanged in both directions.
		/// </summary>
		public unsafe ClrMarkupExDataEnum EnumExData
		{
			get
			{
				return (ClrMarkupExDataEnum)(*(int*)GetReference());
			}
			set
			{
				*(int*)GetReference() = (int)value;
			}
		}
		private unsafe renviTra.ExData* mExData
		{
			get
			{
				return GetReference();
			}
		}
	}
}
namespace std
{
	/// <summary>
	/// Opaque 24-byte native value whose copy is delegated entirely to Module1.AssignNativeValue.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NativeValueA
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueA* target, NativeValueA* source)
		{
			Module1.AssignNativeValue(target, source);
		}
	}
	internal struct NativeValueB
	{
		/// <summary>
		/// The body is empty, so this Assign leaves target unchanged; the same holds for the Assign
		/// of every struct from NativeValueC to NativeValueI below.
		/// </summary>
		[SpecialName]
		public unsafe static void Assign(NativeValueB* target, NativeValueB* source)
		{
		}
	}
	internal struct NativeValueC
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueC* target, NativeValueC* source)
		{
		}
	}
	internal struct NativeValueD
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueD* target, NativeValueD* source)
		{
		}
	}
	internal struct NativeValueE
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueE* target, NativeValueE* source)
		{
		}
	}
	internal struct NativeValueF
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueF* target, NativeValueF* source)
		{
		}
	}
	internal struct NativeValueG
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueG* target, NativeValueG* source)
		{
		}
	}
	internal struct NativeValueH
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueH* target, NativeValueH* source)
		{
		}
	}
	internal struct NativeValueI
	{
		[SpecialName]
		public unsafe static void Assign(NativeValueI* target, NativeValueI* source)
		{
		}
	}
}
namespace nsPDFEditor_CLR
{
	/// <summary>
	/// Base for markup annotations. Its fields sit at offsets 240 through 395 of the native record,
	/// after the part ClrAnnotation covers, and subclasses place their own data from 400 onward.
	/// </summary>
	public abstract class ClrMarkupAnnot : ClrAnnotation
	{
		public unsafe ClrMarkupAnnot(renviTra.MarkupAnnot* ins, ClrPage parent)
			: base((renviTra.Annotation*)ins, parent)
		{
		}
		/// <summary>
		/// Each call copies the native string at offset 240 through Module1.StringChars into a new
		/// managed string. There is no setter, so the author cannot be changed through this
		/// wrapper.
		/// </summary>
		public unsafe string Author
		{
			get
			{
				return new string(Module1.StringChars((std.NativeCString*)((long)GetReference() + 240L)));
			}
		}
		/// <summary>
		/// Raw 64-bit value at offset 272, returned and stored as is with no conversion to a date
		/// type.
		/// </summary>
		public unsafe long CreateDate
		{
			get
			{
				return *(long*)((long)GetReference() + 272L);
			}
			set
			{
				*(long*)((long)GetReference() + 272L) = value;
			}
		}
		public unsafe string Subject
		{
			get
			{
				return new string(Module1.StringChars((std.NativeCString*)((long)GetReference() + 280L)));
			}
		}
		/// <summary>
		/// Float at offset 308, stored without clamping, so any float, including out-of-range
		/// values, is written as given.
		/// </summary>
		public unsafe float Alpha
		{
			get
			{
				return *(float*)((long)GetReference() + 308L);
			}
			set
			{
				*(float*)((long)GetReference() + 308L) = value;
			}
		}
		/// <summary>
		/// Each call builds a new wrapper aimed at offset 312 of this record, so edits through it
		/// change this annotation directly.
		/// </summary>
		public unsafe ClrBorderEffect BorderEffect
		{
			get
			{
				return new ClrBorderEffect((renviTra.BorderEffect*)((long)GetReference() + 312L));
			}
		}
		public unsafe ClrAnnotColor InnerColor
		{
			get
			{
				return new ClrAnnotColor((renviTra.AnnotColor*)((long)GetReference() + 324L));
			}
		}
		/// <summary>
		/// Int at offset 356, cast to the enum without validation.
		/// </summary>
		public unsafe ClrRTRelationshipEnum ReplyType
		{
			get
			{
				return (ClrRTRelationshipEnum)(*(int*)((long)GetReference() + 356L));
			}
			set
			{
				*(int*)((long)GetReference() + 356L) = (int)value;
			}
		}
		public unsafe string RichTextPopup
		{
			get
			{
				return new string(Module1.StringChars((std.NativeCString*)((long)GetReference() + 360L)));
			}
		}
		public unsafe ClrAnnotation InReplyTo
		{
			get
			{
				// The link to the annotation this one replies to is the 4-byte field at 388, before
				// ExData at 392; it is handed to the constructor as the record pointer, with the page.
				return new ClrAnnotation((renviTra.Annotation*)*(uint*)((long)GetReference() + 388L), ParentPage);
			}
		}
		/// <summary>
		/// The wrapper aims at offset 392 inside this record and does not own it. Disposing it
		/// frees nothing, and it must not be used after this annotation's native record is gone.
		/// </summary>
		public unsafe ClrExData ExData
		{
			get
			{
				return new ClrExData((renviTra.ExData*)((long)GetReference() + 392L));
			}
		}
		/// <summary>
		/// Raw record pointer typed as MarkupAnnot. The Popup and ActionURI setters call the
		/// matching op_Implicit on their argument to reach the source fields.
		/// </summary>
		[SpecialName]
		public unsafe renviTra.MarkupAnnot* op_Implicit()
		{
			return (renviTra.MarkupAnnot*)GetPointer();
		}
		protected unsafe renviTra.MarkupAnnot* mMarkupAnnotation
		{
			get
			{
				return (renviTra.MarkupAnnot*)GetReference();
			}
		}
	}
	/// <summary>
	/// A popup record adds two bytes after the shared Annotation part: IsOpen at 240 and Valid at
	/// 241.
	/// </summary>
	public class ClrPopupAnnot : ClrAnnotation
	{
		public unsafe ClrPopupAnnot(renviTra.PopupAnnot* ins, ClrPage parent)
			: base((renviTra.Annotation*)ins, parent)
		{
		}
		/// <summary>
		/// Any nonzero byte at 241 reads as true; the setter stores exactly 1 or 0.
		/// </summary>
		public unsafe bool Valid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((long)GetReference() + 241L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
				{
					*(byte*)((long)GetReference() + 241L) = 1;
				}
				else
				{
					*(byte*)((long)GetReference() + 241L) = 0;
				}
			}
		}
		/// <summary>
		/// Any nonzero byte at 240 reads as true; the setter writes the bool value directly.
		/// </summary>
		public unsafe bool IsOpen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((long)GetReference() + 240L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((long)GetReference() + 240L) = value;
			}
		}
		[SpecialName]
		public unsafe renviTra.PopupAnnot* op_Implicit()
		{
			return (renviTra.PopupAnnot*)GetPointer();
		}
		private unsafe renviTra.PopupAnnot* mPopupAnnotation
		{
			get
			{
				return (renviTra.PopupAnnot*)GetReference();
			}
		}
	}
	public abstract partial class ClrMarkupAnnotWithPopup : ClrMarkupAnnot
	{
		public unsafe ClrMarkupAnnotWithPopup(renviTra.MarkupAnnotWithPopup* ins, ClrPage parent)
			: base((renviTra.MarkupAnnot*)ins, parent)
		{
		}
		/// <summary>
		/// The popup is embedded in this record at offset 400, not referenced elsewhere, so the
		/// returned wrapper aliases this annotation's memory. It shares ParentPage with this
		/// annotation.
		/// </summary>
		public unsafe ClrPopupAnnot Popup
		{
			get
			{
				return new ClrPopupAnnot((renviTra.PopupAnnot*)((long)GetReference() + 400L), ParentPage);
			}
			set
			{
				// value must not be null, because op_Implicit is called on it with no check.
				renviTra.PopupAnnot* source = value.op_Implicit();
				renviTra.PopupAnnot* target = (renviTra.PopupAnnot*)((long)GetReference() + 400L);
				// Pointer equality skips the copy when value already wraps this embedded popup, as
				// in a.Popup = a.Popup.
				if (source != target)
				{
					// AssignAnnotation copies the shared Annotation part first. The popup's own
					// IsOpen (240) and Valid (241) bytes are then copied one by one.
					Module1.AssignAnnotation((renviTra.Annotation*)target, (renviTra.Annotation*)source);
					*(byte*)((long)target + 240L) = *(byte*)((long)source + 240L);
					*(byte*)((long)target + 241L) = *(byte*)((long)source + 241L);
				}
			}
		}
		[SpecialName]
		public unsafe renviTra.MarkupAnnotWithPopup* op_Implicit()
		{
			return (renviTra.MarkupAnnotWithPopup*)GetPointer();
		}
		protected unsafe renviTra.MarkupAnnotWithPopup* mMarkupAnnotationWithPopup
		{
			get
			{
				return (renviTra.MarkupAnnotWithPopup*)GetReference();
			}
		}
	}
	public partial class ClrTextAnnot : ClrMarkupAnnotWithPopup
	{
		/// <summary>
		/// Text-annotation fields start at 784, past the popup embedded at 400.
		/// </summary>
		public unsafe ClrTextAnnot(renviTra.TextAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnotWithPopup*)ins, parent)
		{
		}
		/// <summary>
		/// Int at offset 784, cast to the enum without validation.
		/// </summary>
		public unsafe ClrTextNameEnum TextName
		{
			get
			{
				return (ClrTextNameEnum)(*(int*)((long)GetReference() + 784L));
			}
			set
			{
				*(int*)((long)GetReference() + 784L) = (int)value;
			}
		}
		/// <summary>
		/// New wrapper over the states struct at offset 788, writing through to this record.
		/// </summary>
		public unsafe ClrAnnotStates AnnotState
		{
			get
			{
				return new ClrAnnotStates((renviTra.AnnotStates*)((long)GetReference() + 788L));
			}
		}
		/// <summary>
		/// Byte at 796, separate from the embedded popup's own IsOpen at 400 + 240 = 640. Changing
		/// one does not change the other.
		/// </summary>
		public unsafe bool IsOpen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((long)GetReference() + 796L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((long)GetReference() + 796L) = value;
			}
		}
		[SpecialName]
		public unsafe renviTra.TextAnnot* op_Implicit()
		{
			return (renviTra.TextAnnot*)GetPointer();
		}
		private unsafe renviTra.TextAnnot* mTextAnnotation
		{
			get
			{
				return (renviTra.TextAnnot*)GetReference();
			}
		}
	}
}
namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Holds a raw LineCap pointer without owning it. Both disposal paths only set it to null, so
	/// after Dispose the subclass properties would dereference null and must not be used.
	/// </summary>
	public abstract class LineCapHandle : IDisposable
	{
		private unsafe LineCap* mPointer;
		public unsafe LineCapHandle(LineCap* ptr)
		{
			mPointer = ptr;
		}
		/// <summary>
		/// The finalizer takes the disposing false path, which here also just clears the pointer.
		/// </summary>
		~LineCapHandle()
		{
			Dispose(false);
		}
		private unsafe void ClearPointerOnFinalize()
		{
			mPointer = null;
		}
		private unsafe void ClearPointer()
		{
			mPointer = null;
		}
		[SpecialName]
		public unsafe LineCap* op_Implicit()
		{
			return mPointer;
		}
		protected unsafe LineCap* GetPointer()
		{
			return mPointer;
		}
		protected unsafe LineCap* GetReference()
		{
			return mPointer;
		}
		/// <summary>
		/// Once the work is done with disposing true, SuppressFinalize stops the finalizer from
		/// repeating it.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ClearPointer();
			}
			else
			{
				ClearPointerOnFinalize();
			}
		}
	}
	/// <summary>
	/// Same ownership pattern as ExDataHandle. The delete runs only when needRelease was true at
	/// construction, and at most once.
	/// </summary>
	public abstract class OwnedLineCapHandle : LineCapHandle
	{
		private bool mNeedRelease;
		public unsafe OwnedLineCapHandle(LineCap* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}
		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)GetPointer());
			}
			mNeedRelease = false;
		}
		private unsafe void Release()
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)GetPointer());
			}
			mNeedRelease = false;
		}
		/// <summary>
		/// Release must run before base.Dispose, because the base nulls mPointer; reversed,
		/// GetPointer would return null and nothing would be deleted.
		/// </summary>
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Release();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
namespace nsPDFEditor_CLR
{
	public partial class ClrLineCap : renviTra.nsPdfEditor.Interop.detail.OwnedLineCapHandle
	{
		/// <summary>
		/// Borrowed: needRelease is false, and the LineCap lives inside a line annotation at offset
		/// 800.
		/// </summary>
		public unsafe ClrLineCap(renviTra.LineCap* ins)
			: base(ins, false)
		{
		}
		/// <summary>
		/// Byte at offset 0. Any nonzero byte reads as true, and the setter writes the bool
		/// directly.
		/// </summary>
		public unsafe bool Cap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)GetReference() != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)GetReference() = value;
			}
		}
		/// <summary>
		/// Int at offset 4, cast to the enum without validation.
		/// </summary>
		public unsafe ClrLineCapPosEnum Pos
		{
			get
			{
				return (ClrLineCapPosEnum)(*(int*)((long)GetReference() + 4L));
			}
			set
			{
				*(int*)((long)GetReference() + 4L) = (int)value;
			}
		}
		/// <summary>
		/// Two ints at offsets 8 and 12. The getter returns a fresh array, so changing its elements
		/// does not write back. The setter reads only value[0] and value[1], so the array needs at
		/// least two elements and any extra ones are ignored: new[] { 3, 5 } stores 3 at 8 and 5 at
		/// 12.
		/// </summary>
		public unsafe int[] CapOffset
		{
			get
			{
				int[] array = new int[2];
				renviTra.LineCap* ptr = GetReference();
				array[0] = *(int*)((long)ptr + 8L);
				array[1] = *(int*)((long)ptr + 12L);
				return array;
			}
			set
			{
				renviTra.LineCap* ptr = GetReference();
				*(int*)((long)ptr + 8L) = value[0];
				*(int*)((long)ptr + 12L) = value[1];
			}
		}
		private unsafe renviTra.LineCap* mLineCap
		{
			get
			{
				return GetReference();
			}
		}
	}
	/// <summary>
	/// Plain managed value copy. ClrLineAnnot.LineLeader fills it from three ints and writes it
	/// back the same way.
	/// </summary>
	public struct ClrLineLeader
	{
		public int LineLeaderLength;
		public uint LineLeaderExtension;
		public uint LineLeaderOffset;
		public ClrLineLeader(int lineLeaderLength, uint lineLeaderExtension, uint lineLeaderOffset)
		{
			LineLeaderLength = lineLeaderLength;
			LineLeaderExtension = lineLeaderExtension;
			LineLeaderOffset = lineLeaderOffset;
		}
	}
}
namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Same non-owning pattern as LineCapHandle, for Measure pointers: disposal only nulls the
	/// pointer.
	/// </summary>
	public abstract class MeasureHandle : IDisposable
	{
		private unsafe Measure* mPointer;
		public unsafe MeasureHandle(Measure* ptr)
		{
			mPointer = ptr;
		}
		~MeasureHandle()
		{
			Dispose(false);
		}
		private unsafe void ClearPointerOnFinalize()
		{
			mPointer = null;
		}
		private unsafe void ClearPointer()
		{
			mPointer = null;
		}
		[SpecialName]
		public unsafe Measure* op_Implicit()
		{
			return mPointer;
		}
		protected unsafe Measure* GetPointer()
		{
			return mPointer;
		}
		protected unsafe Measure* GetReference()
		{
			return mPointer;
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ClearPointer();
			}
			else
			{
				ClearPointerOnFinalize();
			}
		}
	}
	/// <summary>
	/// Deletes the Measure on disposal only when needRelease was true, and clears the flag so this
	/// happens at most once.
	/// </summary>
	public abstract class OwnedMeasureHandle : MeasureHandle
	{
		private bool mNeedRelease;
		public unsafe OwnedMeasureHandle(Measure* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}
		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)GetPointer());
			}
			mNeedRelease = false;
		}
		private unsafe void Release()
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)GetPointer());
			}
			mNeedRelease = false;
		}
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Release();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
namespace nsPDFEditor_CLR
{
	public partial class ClrMeasure : renviTra.nsPdfEditor.Interop.detail.OwnedMeasureHandle
	{
		/// <summary>
		/// Borrowed: needRelease is false, and the Measure is embedded in a line annotation (offset
		/// 840) or a poly annotation (offset 820).
		/// </summary>
		public unsafe ClrMeasure(renviTra.Measure* ins)
			: base(ins, false)
		{
		}
		/// <summary>
		/// Byte at offset 4; the setter stores exactly 1 or 0.
		/// </summary>
		public unsafe bool Valid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((long)GetReference() + 4L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value)
				{
					*(byte*)((long)GetReference() + 4L) = 1;
				}
				else
				{
					*(byte*)((long)GetReference() + 4L) = 0;
				}
			}
		}
		/// <summary>
		/// Int at offset 0, cast to the enum without validation.
		/// </summary>
		public unsafe ClrMeasureTypeEnum Type
		{
			get
			{
				return (ClrMeasureTypeEnum)(*(int*)GetReference());
			}
			set
			{
				*(int*)GetReference() = (int)value;
			}
		}
		private unsafe renviTra.Measure* mMeasure
		{
			get
			{
				return GetReference();
			}
		}
	}
	public partial class ClrLineAnnot : ClrMarkupAnnotWithPopup
	{
		/// <summary>
		/// Line-annotation fields start at 800, after the popup embedded at 400.
		/// </summary>
		public unsafe ClrLineAnnot(renviTra.LineAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnotWithPopup*)ins, parent)
		{
		}
		/// <summary>
		/// The LineCap occupies offsets 800 to 815 (a byte, an int and two ints) and is exposed
		/// through a borrowed wrapper.
		/// </summary>
		public unsafe ClrLineCap Cap
		{
			get
			{
				return new ClrLineCap((renviTra.LineCap*)((long)GetReference() + 800L));
			}
		}
		public unsafe ClrLineIntentEnum Intent
		{
			get
			{
				return (ClrLineIntentEnum)(*(int*)((long)GetReference() + 816L));
			}
			set
			{
				*(int*)((long)GetReference() + 816L) = (int)value;
			}
		}
		/// <summary>
		/// Two ints at 820 and 824. The getter copies them into a new array. The setter reads
		/// exactly two elements, so a shorter array throws and extra elements are ignored.
		/// </summary>
		public unsafe ClrLineEndingStylesEnum[] EndingStyle
		{
			get
			{
				int* styles = (int*)((long)GetReference() + 820L);
				ClrLineEndingStylesEnum[] result = new ClrLineEndingStylesEnum[2];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = (ClrLineEndingStylesEnum)styles[i];
				}
				return result;
			}
			set
			{
				int* styles = (int*)((long)GetReference() + 820L);
				for (int i = 0; i < 2; i++)
				{
					styles[i] = (int)value[i];
				}
			}
		}
		/// <summary>
		/// Three ints at 828, 832 and 836. Extension and offset are stored as int and reinterpreted
		/// as uint, so a stored -1 reads back as 4294967295, and 4294967295 written back stores -1.
		/// </summary>
		public unsafe ClrLineLeader LineLeader
		{
			get
			{
				renviTra.LineAnnot* ptr = (renviTra.LineAnnot*)GetReference();
				ClrLineLeader leader;
				leader.LineLeaderLength = *(int*)((long)ptr + 828L);
				leader.LineLeaderExtension = (uint)(*(int*)((long)ptr + 832L));
				leader.LineLeaderOffset = (uint)(*(int*)((long)ptr + 836L));
				return leader;
			}
			set
			{
				renviTra.LineAnnot* ptr = (renviTra.LineAnnot*)GetReference();
				*(int*)((long)ptr + 828L) = value.LineLeaderLength;
				*(int*)((long)ptr + 832L) = (int)value.LineLeaderExtension;
				*(int*)((long)ptr + 836L) = (int)value.LineLeaderOffset;
			}
		}
		/// <summary>
		/// Borrowed Measure wrapper at offset 840, past the leader fields that end at 839.
		/// </summary>
		public unsafe ClrMeasure Measure
		{
			get
			{
				return new ClrMeasure((renviTra.Measure*)((long)GetReference() + 840L));
			}
		}
		[SpecialName]
		public unsafe renviTra.LineAnnot* op_Implicit()
		{
			return (renviTra.LineAnnot*)GetPointer();
		}
		private unsafe renviTra.LineAnnot* mLineAnnotation
		{
			get
			{
				return (renviTra.LineAnnot*)GetReference();
			}
		}
	}
	public partial class ClrTextMarkupAnnot : ClrMarkupAnnotWithPopup
	{
		/// <summary>
		/// Adds no fields of its own beyond the popup-bearing markup part; only typed pointer
		/// access.
		/// </summary>
		public unsafe ClrTextMarkupAnnot(renviTra.TextMarkupAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnotWithPopup*)ins, parent)
		{
		}
		[SpecialName]
		public unsafe renviTra.TextMarkupAnnot* op_Implicit()
		{
			return (renviTra.TextMarkupAnnot*)GetPointer();
		}
		private unsafe renviTra.TextMarkupAnnot* mTextMarkupAnnotation
		{
			get
			{
				return (renviTra.TextMarkupAnnot*)GetReference();
			}
		}
	}
	public partial class ClrSquareCircleAnnot : ClrMarkupAnnotWithPopup
	{
		public unsafe ClrSquareCircleAnnot(renviTra.SquareCircleAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnotWithPopup*)ins, parent)
		{
		}
		/// <summary>
		/// Four floats at 784 to 799. The getter copies them out, and the setter reads exactly four
		/// elements from value, which therefore needs a length of at least four.
		/// </summary>
		public unsafe float[] RectDifferences
		{
			get
			{
				float* differences = (float*)((long)GetReference() + 784L);
				float[] result = new float[4];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = differences[i];
				}
				return result;
			}
			set
			{
				float* differences = (float*)((long)GetReference() + 784L);
				for (int i = 0; i < 4; i++)
				{
					differences[i] = value[i];
				}
			}
		}
		[SpecialName]
		public unsafe renviTra.SquareCircleAnnot* op_Implicit()
		{
			return (renviTra.SquareCircleAnnot*)GetPointer();
		}
		private unsafe renviTra.SquareCircleAnnot* mSquareCircleAnnotation
		{
			get
			{
				return (renviTra.SquareCircleAnnot*)GetReference();
			}
		}
	}
	public partial class ClrPolyAnnot : ClrMarkupAnnotWithPopup
	{
		public unsafe ClrPolyAnnot(renviTra.PolyAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnotWithPopup*)ins, parent)
		{
		}
		/// <summary>
		/// Int at offset 784, cast to the enum without validation.
		/// </summary>
		public unsafe ClrPolyIntentEnum Intent
		{
			get
			{
				return (ClrPolyIntentEnum)(*(int*)((long)GetReference() + 784L));
			}
			set
			{
				*(int*)((long)GetReference() + 784L) = (int)value;
			}
		}
		/// <summary>
		/// Two ints at 788 and 792, with the same copy and length rules as
		/// ClrLineAnnot.EndingStyle.
		/// </summary>
		public unsafe ClrLineEndingStylesEnum[] LineEndingStyle
		{
			get
			{
				int* styles = (int*)((long)GetReference() + 788L);
				ClrLineEndingStylesEnum[] result = new ClrLineEndingStylesEnum[2];
				for (int i = 0; i < result.Length; i++)
				{
					result[i] = (ClrLineEndingStylesEnum)styles[i];
				}
				return result;
			}
			set
			{
				int* styles = (int*)((long)GetReference() + 788L);
				for (int i = 0; i < 2; i++)
				{
					styles[i] = (int)value[i];
				}
			}
		}
		/// <summary>
		/// Borrowed Measure at offset 820; the bytes from 796 to 819 are not exposed by this class.
		/// </summary>
		public unsafe ClrMeasure Measure
		{
			get
			{
				return new ClrMeasure((renviTra.Measure*)((long)GetReference() + 820L));
			}
		}
		[SpecialName]
		public unsafe renviTra.PolyAnnot* op_Implicit()
		{
			return (renviTra.PolyAnnot*)GetPointer();
		}
		private unsafe renviTra.PolyAnnot* mPolyAnnotation
		{
			get
			{
				return (renviTra.PolyAnnot*)GetReference();
			}
		}
	}
}
namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Same non-owning pattern as LineCapHandle, for ActionURI pointers.
	/// </summary>
	public abstract class ActionUriHandle : IDisposable
	{
		private unsafe ActionURI* mPointer;
		public unsafe ActionUriHandle(ActionURI* ptr)
		{
			mPointer = ptr;
		}
		~ActionUriHandle()
		{
			Dispose(false);
		}
		private unsafe void ClearPointerOnFinalize()
		{
			mPointer = null;
		}
		private unsafe void ClearPointer()
		{
			mPointer = null;
		}
		[SpecialName]
		public unsafe ActionURI* op_Implicit()
		{
			return mPointer;
		}
		protected unsafe ActionURI* GetPointer()
		{
			return mPointer;
		}
		protected unsafe ActionURI* GetReference()
		{
			return mPointer;
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ClearPointer();
			}
			else
			{
				ClearPointerOnFinalize();
			}
		}
	}
	/// <summary>
	/// Differs from the other Owned handles: before deleting, it checks for null and destroys the
	/// native string at the start of the record, the one URI reads from offset 0.
	/// </summary>
	public abstract class OwnedActionUriHandle : ActionUriHandle
	{
		private bool mNeedRelease;
		public unsafe OwnedActionUriHandle(ActionURI* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}
		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				ActionURI* ptr = GetPointer();
				if (ptr != null)
				{
					Module1.DestroyString((std.NativeCString*)ptr);
					Module1.delete((void*)ptr);
				}
			}
			mNeedRelease = false;
		}
		private unsafe void Release()
		{
			if (mNeedRelease)
			{
				ActionURI* ptr = GetPointer();
				if (ptr != null)
				{
					Module1.DestroyString((std.NativeCString*)ptr);
					Module1.delete((void*)ptr);
				}
			}
			mNeedRelease = false;
		}
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Release();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
namespace nsPDFEditor_CLR
{
	public partial class ClrActionURI : renviTra.nsPdfEditor.Interop.detail.OwnedActionUriHandle
	{
		/// <summary>
		/// Borrowed: needRelease is false, and the record is embedded in a link annotation at
		/// offset 284.
		/// </summary>
		public unsafe ClrActionURI(renviTra.ActionURI* ins)
			: base(ins, false)
		{
		}
		/// <summary>
		/// Copies the native string at offset 0 into a new managed string on each call. There is no
		/// setter, so the URI changes only through ClrLinkAnnot.ActionURI.
		/// </summary>
		public unsafe string URI
		{
			get
			{
				return new string(Module1.StringChars((std.NativeCString*)GetReference()));
			}
		}
		/// <summary>
		/// Byte at offset 28. Any nonzero byte reads as true, and the setter writes the bool
		/// directly.
		/// </summary>
		public unsafe bool IsMap
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return *(byte*)((long)GetReference() + 28L) != 0;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				*(bool*)((long)GetReference() + 28L) = value;
			}
		}
		private unsafe renviTra.ActionURI* mActionURI
		{
			get
			{
				return GetReference();
			}
		}
	}
	/// <summary>
	/// Borrowed view of a link's target, embedded in the link annotation.
	/// </summary>
	public class ClrTarget
	{
		private unsafe renviTra.Target* mTarget;
		public unsafe ClrTarget(renviTra.Target* ins)
		{
			mTarget = ins;
		}
	}
	/// <summary>
	/// Link fields: LinkType at 240, HighlightMode at 244, Target at 272 and the ActionURI record
	/// at 284.
	/// </summary>
	public class ClrLinkAnnot : ClrAnnotation
	{
		public unsafe ClrLinkAnnot(renviTra.LinkAnnot* ins, ClrPage parent)
			: base((renviTra.Annotation*)ins, parent)
		{
		}
		/// <summary>
		/// Int at offset 240, cast to the enum without validation.
		/// </summary>
		public unsafe ClrLinkTypeEnum LinkType
		{
			get
			{
				return (ClrLinkTypeEnum)(*(int*)((long)GetReference() + 240L));
			}
			set
			{
				*(int*)((long)GetReference() + 240L) = (int)value;
			}
		}
		public unsafe ClrLinkHighlightingModeEnum HighlightMode
		{
			get
			{
				return (ClrLinkHighlightingModeEnum)(*(int*)((long)GetReference() + 244L));
			}
			set
			{
				*(int*)((long)GetReference() + 244L) = (int)value;
			}
		}
		public unsafe ClrTarget Target
		{
			get
			{
				return new ClrTarget((renviTra.Target*)((long)GetReference() + 272L));
			}
		}
		/// <summary>
		/// Borrowed ActionURI wrapper aiming at offset 284 of this record.
		/// </summary>
		public unsafe ClrActionURI ActionURI
		{
			get
			{
				return new ClrActionURI((renviTra.ActionURI*)((long)GetReference() + 284L));
			}
			// Copies the URI string with AssignString, then the IsMap byte at 28. Unlike Popup
			// there is no self-assignment check, and value must not be null because op_Implicit is
			// called on it directly.
			set
			{
				renviTra.ActionURI* source = value.op_Implicit();
				renviTra.ActionURI* target = (renviTra.ActionURI*)((long)GetReference() + 284L);
				Module1.AssignString((std.NativeCString*)target, (std.NativeCString*)source);
				*(byte*)((long)target + 28L) = *(byte*)((long)source + 28L);
			}
		}
		private unsafe renviTra.LinkAnnot* mLinkAnnotation
		{
			get
			{
				return (renviTra.LinkAnnot*)GetReference();
			}
		}
	}
	public partial class ClrFreeTextAnnot : ClrMarkupAnnot
	{
		/// <summary>
		/// Derives from ClrMarkupAnnot with no popup. Its own fields start at 400, the offset where
		/// ClrMarkupAnnotWithPopup places its popup.
		/// </summary>
		public unsafe ClrFreeTextAnnot(renviTra.FreeTextAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnot*)ins, parent)
		{
		}
		/// <summary>
		/// Native string at offset 400, copied into a new managed string on each call; read-only
		/// here.
		/// </summary>
		public unsafe string DefaultAppearanceStr
		{
			get
			{
				return new string(Module1.StringChars((std.NativeCString*)((long)GetReference() + 400L)));
			}
		}
		/// <summary>
		/// Int at offset 428, cast to the enum without validation.
		/// </summary>
		public unsafe ClrFreeTextQuaddingEnum Quarding
		{
			get
			{
				return (ClrFreeTextQuaddingEnum)(*(int*)((long)GetReference() + 428L));
			}
			set
			{
				*(int*)((long)GetReference() + 428L) = (int)value;
			}
		}
		/// <summary>
		/// Int at offset 432, cast to the enum without validation.
		/// </summary>
		public unsafe ClrFreeTextIntentEnum Intent
		{
			get
			{
				return (ClrFreeTextIntentEnum)(*(int*)((long)GetReference() + 432L));
			}
			set
			{
				*(int*)((long)GetReference() + 432L) = (int)value;
			}
		}
		/// <summary>
		/// Native string at offset 436, copied on each read; read-only here.
		/// </summary>
		public unsafe string DefaultStyleStr
		{
			get
			{
				return new string(Module1.StringChars((std.NativeCString*)((long)GetReference() + 436L)));
			}
		}
		/// <summary>
		/// A single int at 504, unlike the two-element ending arrays on line and poly annotations.
		/// </summary>
		public unsafe ClrLineEndingStylesEnum LineEnding
		{
			get
			{
				return (ClrLineEndingStylesEnum)(*(int*)((long)GetReference() + 504L));
			}
			set
			{
				*(int*)((long)GetReference() + 504L) = (int)value;
			}
		}
		[SpecialName]
		public unsafe renviTra.FreeTextAnnot* op_Implicit()
		{
			return (renviTra.FreeTextAnnot*)GetPointer();
		}
		private unsafe renviTra.FreeTextAnnot* mFreeTextAnnotation
		{
			get
			{
				return (renviTra.FreeTextAnnot*)GetReference();
			}
		}
	}
	public partial class ClrInkAnnot : ClrMarkupAnnotWithPopup
	{
		/// <summary>
		/// Adds only typed pointer access to the popup-bearing markup part.
		/// </summary>
		public unsafe ClrInkAnnot(renviTra.InkAnnot* ins, ClrPage parent)
			: base((renviTra.MarkupAnnotWithPopup*)ins, parent)
		{
		}
		private unsafe renviTra.InkAnnot* mInkAnnotation
		{
			get
			{
				return (renviTra.InkAnnot*)GetReference();
			}
		}
	}
	/// <summary>
	/// Borrowed view of a native text layout. Disposing only clears mIns.
	/// </summary>
	public class ClrTextLayout : IDisposable
	{
		/// <summary>
		/// Protected so that ClrFreeTextLayout can clear it in its own disposal steps.
		/// </summary>
		protected unsafe renviTra.TextLayout* mIns;
		public unsafe ClrTextLayout(renviTra.TextLayout* ins)
		{
			mIns = ins;
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only sets mIns to null; nothing is freed. The class declares no finalizer, so this runs
		/// only through an explicit Dispose call.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			mIns = null;
		}
	}
	public class ClrFreeTextLayout : ClrTextLayout
	{
		public unsafe ClrFreeTextLayout(renviTra.FreeTextLayout* ins)
			: base((renviTra.TextLayout*)ins)
		{
		}
		private unsafe void ClearOnFinalize()
		{
			mIns = null;
		}
		private unsafe void Clear()
		{
			mIns = null;
		}
		[SpecialName]
		public unsafe renviTra.FreeTextLayout* op_Implicit()
		{
			return (renviTra.FreeTextLayout*)mIns;
		}
		private unsafe renviTra.FreeTextLayout* FreeTextLayout
		{
			get
			{
				return (renviTra.FreeTextLayout*)mIns;
			}
		}
		/// <summary>
		/// Both branches clear mIns and then call the base, which clears it again; on either path
		/// the wrapper ends with a null pointer.
		/// </summary>
		protected override unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					Clear();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ClearOnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
