/*
 * Adds ownership to the properties handle. When needRelease is true, Dispose or the finalizer runs
 * Module1.DestroyImplementProperties and then Module1.delete on the pointer. The flag is then
 * cleared so a second Dispose frees nothing. The base Dispose runs in a finally block, so the
 * pointer is cleared even if releasing throws.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop.detail;
using System;
using System.Runtime.InteropServices;

namespace renviTra.nsPdfEditor.Interop.detail
{
	public abstract class OwnedAnnotImplProperties : AnnotImplPropertiesHandle
	{
		/// <summary>
		/// True only when this wrapper must destroy and delete the record. View wrappers pass
		/// false.
		/// </summary>
		private bool mNeedRelease;

		public unsafe OwnedAnnotImplProperties(AnnotImplementProperties* ptr, bool needRelease)
			: base(ptr)
		{
			mNeedRelease = needRelease;
		}

		private unsafe void ReleaseOnFinalize()
		{
			if (mNeedRelease)
			{
				AnnotImplementProperties* pointer = GetPointer();
				if (null != pointer)
				{
					// Module1.DestroyImplementProperties runs before delete, while the record is still
					// allocated.
					Module1.DestroyImplementProperties(pointer);
					Module1.delete((void*)pointer);
				}
			}

			// Cleared even when nothing was freed, so later Dispose calls skip the release.
			mNeedRelease = false;
		}

		private unsafe void ReleaseOnDispose()
		{
			if (mNeedRelease)
			{
				AnnotImplementProperties* pointer = GetPointer();
				if (null != pointer)
				{
					Module1.DestroyImplementProperties(pointer);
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
					// Runs even if the release throws, so the pointer is still set to null.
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
