/*
 * Holds a raw pointer to a native implementation-properties record. Disposing or finalizing only
 * sets the pointer to null and frees nothing. Derived classes override Dispose(bool) to release
 * memory before calling this base. After disposal, op_Implicit, GetPointer and GetReference all
 * return null.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class AnnotImplPropertiesHandle : IDisposable
	{
		private unsafe AnnotImplementProperties* mPointer;

		public unsafe AnnotImplPropertiesHandle(AnnotImplementProperties* ptr)
		{
			mPointer = ptr;
		}

		~AnnotImplPropertiesHandle()
		{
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

		public unsafe AnnotImplementProperties* op_Implicit()
		{
			return mPointer;
		}

		protected unsafe AnnotImplementProperties* GetPointer()
		{
			return mPointer;
		}

		protected unsafe AnnotImplementProperties* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running Dispose(false) again after an explicit Dispose.
			GC.SuppressFinalize(this);
		}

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
	}
}
