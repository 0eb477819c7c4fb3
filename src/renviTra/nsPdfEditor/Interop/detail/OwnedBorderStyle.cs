/*
 * Adds ownership to the border style handle. When needRelease is true, as with ClrBorderStyle
 * copies, Dispose or the finalizer calls Module1.DestroyBorderStyle and then Module1.delete. It
 * then clears the flag so a second Dispose frees nothing. The base Dispose in a finally block
 * clears the pointer even if release throws.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using System.Runtime.InteropServices;

namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class OwnedBorderStyle : BorderStyleHandle
	{
		/// <summary>
		/// True only when this wrapper allocated or was handed ownership of the style.
		/// </summary>
		private bool mNeedRelease;

		public unsafe OwnedBorderStyle(BorderStyle* ptr, bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}

		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				BorderStyle* pointer = GetPointer();
				if (null != pointer)
				{
					// Module1.DestroyBorderStyle runs before delete, while the memory is still
					// allocated.
					Module1.DestroyBorderStyle(pointer);
					Module1.delete((void*)pointer);
				}
			}

			mNeedRelease = false;
		}

		private unsafe void ReleaseOnDispose()
		{
			if (mNeedRelease)
			{
				BorderStyle* pointer = GetPointer();
				if (null != pointer)
				{
					Module1.DestroyBorderStyle(pointer);
					Module1.delete((void*)pointer);
				}
			}

			// Cleared so a repeated Dispose cannot release the same memory twice.
			mNeedRelease = false;
		}

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseOnDispose();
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
