/*
 * Holds a raw OCR engine pointer behind the dispose pattern; Dispose(bool) only sets it to null on
 * either path, and GetPointer and GetReference return that same value, null after disposal.
 */
namespace renviTra.nsPdfEditor.Interop.detail
{
    using System;

    public abstract partial class NativeOcrEngineHandle : IDisposable
    {
        private unsafe OcrEngine* mPointer;

        public unsafe NativeOcrEngineHandle(OcrEngine* ptr)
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

        protected unsafe OcrEngine* GetPointer()
        {
            return this.mPointer;
        }

        protected unsafe OcrEngine* GetReference()
        {
            return this.mPointer;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs Dispose(false) so that a derived override can free native memory on the finalizer
        /// thread; it is skipped once Dispose has called SuppressFinalize.
        /// </summary>
        ~NativeOcrEngineHandle()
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
