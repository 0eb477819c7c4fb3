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

        public unsafe void SetLanguage(System.Collections.Generic.ICollection<OcrEngine.RecognizeLanguages> languages)
        {
            int[] ids = new int[languages.Count];
            int i = 0;
            foreach (OcrEngine.RecognizeLanguages language in languages)
            {
                ids[i++] = (int)language;
            }
            renviTra.OcrEngine.SetLanguages(mEngine, ids);
        }

        public unsafe bool IsScannedDocument(ClrDocument document)
        {
            return renviTra.OcrEngine.IsScanned(mEngine, document.op_Implicit());
        }

        /// <summary>
        /// Held while an OCR runs, so that a blocking Cancel can wait for it to stop.
        /// </summary>
        private readonly object mPerforming = new object();

        /// <summary>
        /// Reports each recognised page to notify, when there is one.
        /// </summary>
        public unsafe int PerformOCR(ClrDocument document, ClrNotification notify)
        {
            System.Action<int, int> progress = null;
            if (notify != null)
            {
                progress = notify.OnProgress;
            }
            lock (mPerforming)
            {
                return renviTra.OcrEngine.Perform(mEngine, document.op_Implicit(), progress);
            }
        }

        /// <summary>
        /// With bBlocking, returns only once a running OCR has stopped.
        /// </summary>
        public unsafe void Cancel(bool bBlocking)
        {
            renviTra.OcrEngine.Cancel(mEngine);
            if (bBlocking)
            {
                lock (mPerforming)
                {
                }
            }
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
