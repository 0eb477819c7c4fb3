/*
 * Holds a raw watermark pointer and wraps it in the dispose pattern: Dispose and the finalizer
 * both route to the virtual Dispose(bool), which here only sets the pointer to null. op_Implicit,
 * GetPointer and GetReference all return that same pointer, so after disposal they return null.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
    using System;

    public abstract partial class NativeHandleBase : IDisposable
    {
        private unsafe Watermark* mPointer;

        public unsafe NativeHandleBase(Watermark* ptr)
        {
            this.mPointer = ptr;
        }

        private unsafe void resetPointerOnFinalize()
        {
            this.mPointer = null;
        }

        private unsafe void resetPointerOnDispose()
        {
            this.mPointer = null;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe Watermark* op_Implicit()
        {
            return this.mPointer;
        }

        protected unsafe Watermark* GetPointer()
        {
            return this.mPointer;
        }

        protected unsafe Watermark* GetReference()
        {
            return this.mPointer;
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Runs after Dispose(true), so once disposed the finalizer no longer calls
            // Dispose(false); a second Dispose only sets the pointer to null again.
            GC.SuppressFinalize(this);
        }

        ~NativeHandleBase()
        {
            this.Dispose(false);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.resetPointerOnDispose();
            }
            else
            {
                this.resetPointerOnFinalize();
            }
        }
    }
}
