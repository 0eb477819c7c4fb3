namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop.detail;
    using global::std;
    using renviTra;

    internal class ClrOcrEngine :
        global::renviTra.nsPdfEditor.Interop.detail.OwnedNativeOcrEngineHandle, OcrEngine
    {
        /// <summary>
        /// Always constructed as owning, so disposing this wrapper releases the engine.
        /// </summary>
        public unsafe ClrOcrEngine(renviTra.OcrEngine* pEngine) : base(pEngine, true)
        {
        }

        private unsafe renviTra.OcrEngine* mEngine
        {
            get
            {
                return base.GetReference();
            }
        }
    }
}
