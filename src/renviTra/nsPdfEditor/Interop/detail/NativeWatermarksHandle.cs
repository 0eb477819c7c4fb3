/*
 * Holds a raw watermark collection pointer behind the dispose pattern; either Dispose path only
 * sets the pointer to null and deletes nothing. GetReference, GetPointer and op_Implicit all
 * return that pointer, so each returns null once the handle is disposed or finalised.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
    using System;

    public abstract partial class NativeWatermarksHandle : IDisposable
    {
        private unsafe Watermarks* mPointer;

        public unsafe NativeWatermarksHandle(Watermarks* ptr)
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

        protected unsafe Watermarks* GetReference()
        {
            return this.mPointer;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~NativeWatermarksHandle()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Overridable so that a derived class can release more before calling this; the disposing
        /// flag only picks between two resets that both set null.
        /// </summary>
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

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe Watermarks* op_Implicit()
        {
            return this.mPointer;
        }

        protected unsafe Watermarks* GetPointer()
        {
            return this.mPointer;
        }
    }
}
