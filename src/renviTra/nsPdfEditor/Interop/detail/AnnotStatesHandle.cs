/*
 * Holds a raw pointer to a native annotation-states record. Dispose and the finalizer only clear
 * the pointer to null, leaving any freeing to a derived class's Dispose(bool). GetPointer,
 * GetReference and op_Implicit all return that same pointer, which is null once disposed.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class AnnotStatesHandle : IDisposable
	{
		private unsafe AnnotStates* mPointer;

		public unsafe AnnotStatesHandle(AnnotStates* ptr)
		{
			mPointer = ptr;
		}

		~AnnotStatesHandle()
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

		protected unsafe AnnotStates* GetPointer()
		{
			return mPointer;
		}

		protected unsafe AnnotStates* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			// Stops the finalizer from running again once Dispose has cleared the pointer.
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

		public unsafe AnnotStates* op_Implicit()
		{
			return mPointer;
		}
	}
}
