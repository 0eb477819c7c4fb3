/*
 * Holds a raw pointer to a native border style. Dispose and the finalizer only clear the pointer
 * to null. Freeing belongs to a derived class's Dispose(bool), such as OwnedBorderStyle.
 * op_Implicit, GetPointer and GetReference return that pointer, or null once disposed.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class BorderStyleHandle : IDisposable
	{
		private unsafe BorderStyle* mPointer;

		public unsafe BorderStyleHandle(BorderStyle* ptr)
		{
			mPointer = ptr;
		}

		~BorderStyleHandle()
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

		public unsafe BorderStyle* op_Implicit()
		{
			return mPointer;
		}

		protected unsafe BorderStyle* GetPointer()
		{
			return mPointer;
		}

		protected unsafe BorderStyle* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running again after an explicit Dispose.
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
