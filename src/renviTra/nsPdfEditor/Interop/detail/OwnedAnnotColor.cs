using renviTra;
using System;
using System.Runtime.InteropServices;

namespace renviTra.nsPdfEditor.Interop.detail
{
	/// <summary>
	/// Holds an AnnotColor pointer and frees it only when constructed with needRelease true.
	/// </summary>
	public abstract class OwnedAnnotColor : IDisposable
	{
		private unsafe AnnotColor* mPointer;

		private bool mNeedRelease;

		public unsafe OwnedAnnotColor(AnnotColor* ptr, bool needRelease)
		{
			mPointer = ptr;
			mNeedRelease = needRelease;
		}

		~OwnedAnnotColor()
		{
			Dispose(false);
		}

		public unsafe AnnotColor* op_Implicit()
		{
			return mPointer;
		}

		protected unsafe AnnotColor* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Both paths free the colour only when owned; the flag is cleared so it is freed once.
		/// </summary>
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)mPointer);
			}
			mNeedRelease = false;
			mPointer = null;
		}
	}

	/// <summary>
	/// Holds the pointer to the alpha part of a colour and frees it only when constructed with
	/// needRelease true.
	/// </summary>
	public abstract class OwnedAnnotColorAlpha : IDisposable
	{
		private unsafe AnnotColor.Alpha* mPointer;

		private bool mNeedRelease;

		public unsafe OwnedAnnotColorAlpha(AnnotColor.Alpha* ptr, bool needRelease)
		{
			mPointer = ptr;
			mNeedRelease = needRelease;
		}

		~OwnedAnnotColorAlpha()
		{
			Dispose(false);
		}

		public unsafe AnnotColor.Alpha* op_Implicit()
		{
			return mPointer;
		}

		protected unsafe AnnotColor.Alpha* GetReference()
		{
			return mPointer;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (mNeedRelease)
			{
				Module1.delete((void*)mPointer);
			}
			mNeedRelease = false;
			mPointer = null;
		}
	}
}
