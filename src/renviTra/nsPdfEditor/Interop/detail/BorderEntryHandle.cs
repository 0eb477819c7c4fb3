/*
 * Holds a raw pointer to a native border entry. Dispose and the finalizer only clear the pointer
 * to null. Any freeing belongs to a derived class's Dispose(bool), such as OwnedBorderEntry.
 * GetPointer, GetReference and op_Implicit all return that pointer, which is null once disposed.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class BorderEntryHandle : IDisposable
	{
		private unsafe BorderEntry* mPointer;

		public unsafe BorderEntryHandle(BorderEntry* ptr)
		{
			mPointer = ptr;
		}

		~BorderEntryHandle()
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

		public unsafe BorderEntry* op_Implicit()
		{
			return mPointer;
		}

		protected unsafe BorderEntry* GetPointer()
		{
			return mPointer;
		}

		protected unsafe BorderEntry* GetReference()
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
