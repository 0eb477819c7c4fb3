namespace renviTra.nsPdfEditor.Interop.detail
{
    using System.Runtime.InteropServices;

    public abstract partial class OwnedNativeHandle : NativeHandleBase
    {
        /// <summary>
        /// The ownership flag is stored from the constructor, so a single handle type can either
        /// own or merely borrow the native object.
        /// </summary>
        private bool mNeedRelease;

        public unsafe OwnedNativeHandle(Watermark* ptr, [MarshalAs(UnmanagedType.U1)] bool needRelease)
            : base(ptr)
        {
            this.mNeedRelease = needRelease;
        }

        /// <summary>
        /// Each cleanup path always reaches the base dispose through finally, even when cleanup
        /// throws.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    this.bdk();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                this.bdj();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
