/*
 * Wraps a raw Annotation pointer for managed subclasses, which read it back through GetPointer,
 * GetReference or op_Implicit and view it as a subtype through the As casts. The pointer field is
 * the only state: the constructor sets it, and both disposal paths clear it. After Dispose or
 * finalization, every accessor and cast returns null.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;

namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Borrows an Annotation pointer and never frees it. Dispose and the finalizer only null the
	/// pointer.
	/// </summary>
	public abstract class NativeAnnotationHandle : IDisposable
	{
		/// <summary>
		/// Set once by the constructor and nulled by either clear method. Every accessor below
		/// returns this same value.
		/// </summary>
		private unsafe Annotation* mPointer;
		/// <summary>
		/// Stores any pointer as given, null included, with no check.
		/// </summary>
		public unsafe NativeAnnotationHandle(Annotation* ptr)
		{
			mPointer = ptr;
		}

		~NativeAnnotationHandle()
		{
			// The finalizer passes false, so Dispose(bool) takes the ClearOnFinalize branch.
			Dispose(false);
		}

		private unsafe void ClearOnFinalize()
		{
			mPointer = null;
		}

		private unsafe void ClearOnDispose()
		{
			mPointer = null;
		}

		protected unsafe Annotation* GetPointer()
		{
			return mPointer;
		}

		protected unsafe Annotation* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			// Dispose(true) has already cleared the pointer, so this stops the finalizer from
			// running Dispose(false) on the object again.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// disposing is true from Dispose() and false from the finalizer. Both branches end with
		/// mPointer null, so an override that calls this base method gets the same result either
		/// way.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ClearOnDispose();
			}
			else
			{
				ClearOnFinalize();
			}
		}

		/// <summary>
		/// This is an ordinary public method, not an operator, so callers invoke it by name to get
		/// the raw pointer. It returns null once the handle is disposed.
		/// </summary>
		public unsafe Annotation* op_Implicit()
		{
			return mPointer;
		}

		/// <summary>
		/// The As casts reinterpret the same pointer with no type check. Callers must first match
		/// ClrAnnotation.Type, read at offset 236, to the subtype.
		/// </summary>
		protected unsafe MarkupAnnot* AsMarkupAnnot()
		{
			return (MarkupAnnot*)mPointer;
		}

		protected unsafe PopupAnnot* AsPopupAnnot()
		{
			return (PopupAnnot*)mPointer;
		}

		protected unsafe MarkupAnnotWithPopup* AsMarkupAnnotWithPopup()
		{
			return (MarkupAnnotWithPopup*)mPointer;
		}

		protected unsafe TextAnnot* AsTextAnnot()
		{
			return (TextAnnot*)mPointer;
		}

		protected unsafe LineAnnot* AsLineAnnot()
		{
			return (LineAnnot*)mPointer;
		}

		protected unsafe TextMarkupAnnot* AsTextMarkupAnnot()
		{
			return (TextMarkupAnnot*)mPointer;
		}

		protected unsafe SquareCircleAnnot* AsSquareCircleAnnot()
		{
			return (SquareCircleAnnot*)mPointer;
		}

		protected unsafe PolyAnnot* AsPolyAnnot()
		{
			return (PolyAnnot*)mPointer;
		}

		protected unsafe FreeTextAnnot* AsFreeTextAnnot()
		{
			return (FreeTextAnnot*)mPointer;
		}

		/// <summary>
		/// Each View variant returns the same pointer and type as its non-View counterpart.
		/// </summary>
		protected unsafe MarkupAnnot* AsMarkupAnnotView()
		{
			return (MarkupAnnot*)mPointer;
		}

		protected unsafe PopupAnnot* AsPopupAnnotView()
		{
			return (PopupAnnot*)mPointer;
		}

		protected unsafe MarkupAnnotWithPopup* AsMarkupAnnotWithPopupView()
		{
			return (MarkupAnnotWithPopup*)mPointer;
		}

		protected unsafe TextAnnot* AsTextAnnotView()
		{
			return (TextAnnot*)mPointer;
		}

		protected unsafe LineAnnot* AsLineAnnotView()
		{
			return (LineAnnot*)mPointer;
		}

		protected unsafe TextMarkupAnnot* AsTextMarkupAnnotView()
		{
			return (TextMarkupAnnot*)mPointer;
		}

		protected unsafe SquareCircleAnnot* AsSquareCircleAnnotView()
		{
			return (SquareCircleAnnot*)mPointer;
		}

		protected unsafe PolyAnnot* AsPolyAnnotView()
		{
			return (PolyAnnot*)mPointer;
		}

		protected unsafe LinkAnnot* AsLinkAnnot()
		{
			return (LinkAnnot*)mPointer;
		}

		protected unsafe FreeTextAnnot* AsFreeTextAnnotView()
		{
			return (FreeTextAnnot*)mPointer;
		}

		protected unsafe InkAnnot* AsInkAnnot()
		{
			return (InkAnnot*)mPointer;
		}
	}
}
