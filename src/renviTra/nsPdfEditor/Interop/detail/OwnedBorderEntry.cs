/*
 * Adds ownership to the border entry handle. When needRelease is true, disposing or finalizing
 * calls Module1.DestroyBorderEntry and then Module1.delete. The flag is then cleared, so repeated
 * Dispose calls free nothing. The base Dispose runs in a finally block and clears the pointer even
 * when release throws.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System.Runtime.InteropServices;

namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class OwnedBorderEntry : BorderEntryHandle
	{
		/// <summary>
		/// True only for wrappers that own the entry.
		/// </summary>
		private bool mNeedRelease;

		public unsafe OwnedBorderEntry(BorderEntry* ptr, bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}

		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				BorderEntry* pointer = GetPointer();
				if (null != pointer)
				{
					// Module1.DestroyBorderEntry runs while the memory is still allocated; delete comes
					// last.
					Module1.DestroyBorderEntry(pointer);
					Module1.delete((void*)pointer);
				}
			}

			// Cleared in every case so the entry is never released twice.
			mNeedRelease = false;
		}

		private unsafe void ReleaseOnDispose()
		{
			if (mNeedRelease)
			{
				BorderEntry* pointer = GetPointer();
				if (null != pointer)
				{
					Module1.DestroyBorderEntry(pointer);
					Module1.delete((void*)pointer);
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
