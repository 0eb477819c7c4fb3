/*
 * Adds ownership to NativeHandleBase: when constructed with needRelease true, disposal or
 * finalisation deletes the native watermark through Module1.delete before the base clears the
 * pointer.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
    using System.Runtime.InteropServices;

    public abstract partial class OwnedNativeHandle : NativeHandleBase
    {
        private bool mNeedRelease;

        public unsafe OwnedNativeHandle(Watermark* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
            : base(ptr)
        {
            this.mNeedRelease = needRelease;
        }

        private unsafe void Release()
        {
            if (this.mNeedRelease)
            {
                Module1.delete((void*)this.GetPointer());
            }

            // Cleared on both paths, so the native object is released at most once.
            this.mNeedRelease = false;
        }

        private unsafe void ReleaseOnFinalize()
        {
            if (this.mNeedRelease)
            {
                Module1.delete((void*)this.GetPointer());
            }

            this.mNeedRelease = false;
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Release runs inside try and the base call in finally, so the delete reads GetPointer
            // before it is set to null; reversing the order would pass null to delete. A second
            // Dispose finds mNeedRelease false and deletes nothing.
            if (disposing)
            {
                try
                {
                    this.Release();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                this.ReleaseOnFinalize();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
