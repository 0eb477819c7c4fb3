/*
 * Drives the service wrappers through their public entry points, then inspects the native state or
 * the callbacks they recorded. The nested Progress class serves as the notification sink for
 * rendering and OCR. It records every progress call and can run an action from inside that call,
 * which lets one test cancel OCR mid-run. Ownership tests rely on Module1.delete throwing
 * InvalidOperationException for memory that is already freed.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using renviTra;
using renviTra.nsPdfEditor.Interop;
using Xunit;

namespace nsPDFEditor_CLR.Tests
{
    public unsafe class ServiceTests
    {
        [Fact]
        public void ModuleVersionsEqualOnlyWhenAllFourNumbersMatch()
        {
            // The arguments are major, minor, build and revision, in that order.
            ModuleVersion version = Factory.CreateModuleVersion(1, 2, 3, 4);
            Assert.Equal(new uint[] { 1, 2, 3, 4 }, new[] { version.MajorNumber, version.MinorNumber, version.BuildNumber, version.RevisionNumber });
            Assert.True(version.Equals(Factory.CreateModuleVersion(1, 2, 3, 4)));
            // Changing any single number makes Equals false, so all four take part in the
            // comparison.
            Assert.False(version.Equals(Factory.CreateModuleVersion(0, 2, 3, 4)));
            Assert.False(version.Equals(Factory.CreateModuleVersion(1, 0, 3, 4)));
            Assert.False(version.Equals(Factory.CreateModuleVersion(1, 2, 0, 4)));
            Assert.False(version.Equals(Factory.CreateModuleVersion(1, 2, 3, 0)));
            // The no-argument overload gives 0.0.0.0.
            Assert.True(Factory.CreateModuleVersion().Equals(Factory.CreateModuleVersion(0, 0, 0, 0)));
        }

        /// <summary>
        /// Each call is recorded as "done/total", and OnCall then runs on the thread doing the
        /// work.
        /// </summary>
        private class Progress : ClrNotification
        {
            public readonly List<string> Calls = new List<string>();
            public Action OnCall;

            public void OnProgress(int done, int total)
            {
                Calls.Add(done + "/" + total);
                OnCall?.Invoke();
            }
        }

        [Fact]
        public void RenderTaskKeepsWhatItWasGiven()
        {
            var page = new ClrPage(Module1.New<Page>());
            var rect = new ClrRect { Left = 1, Top = 2, Right = 3, Bottom = 4 };
            var notify = new Progress();
            // The task keeps the very page and notification instances it was given (Assert.Same),
            // not copies.
            ClrRenderTask task = Factory.CreateClrRenderTask(page, rect, 90, 1.5f, true, false, notify);
            Assert.Same(page, task.Page);
            Assert.Equal(rect, task.Rect);
            Assert.Equal(90, task.Rotation);
            Assert.Equal(1.5f, task.Scale);
            Assert.True(task.OriginalPage);
            Assert.False(task.ShowAnnotations);
            Assert.Same(notify, task.Notification);
        }

        [Fact]
        public void ErrorEventsGetTheReportsOfTheirType()
        {
            var calls = new List<string>();
            ErrorHandler handler = (code, message) => calls.Add(code + " " + message);
            Utility.Warning += handler;
            // Report's result tracks whether the message type is enabled, not whether a handler is
            // attached. A Warning still returns true after the handler is removed, while
            // FatalError returns false.
            Assert.True(MessageChannel.Report(ErrorMessageType.Warning, 5, "low memory"));
            Assert.False(MessageChannel.Report(ErrorMessageType.FatalError, 6, "never enabled"));
            Utility.Warning -= handler;
            Assert.True(MessageChannel.Report(ErrorMessageType.Warning, 7, "after removal"));
            // Only the first report reached the handler; after removal, delivery stops.
            Assert.Equal(new[] { "5 low memory" }, calls);

            // None of the handlers that several threads add and remove at once is lost.
            int count = 0;
            // If a parallel add were lost, the first report would leave count below 2000. If a
            // removal were lost, the second report would push count above 2000.
            ErrorHandler[] handlers = new ErrorHandler[2000];
            for (int i = 0; i < handlers.Length; i++)
            {
                handlers[i] = (code, message) => Interlocked.Increment(ref count);
            }
            Parallel.ForEach(handlers, h => Utility.Error += h);
            MessageChannel.Report(ErrorMessageType.Error, 1, "each");
            Parallel.ForEach(handlers, h => Utility.Error -= h);
            MessageChannel.Report(ErrorMessageType.Error, 2, "none");
            Assert.Equal(handlers.Length, count);
        }

        [Fact]
        public void OcrRecognisesThePagesWithoutText()
        {
            var engine = new ClrOcrEngine(Module1.New<renviTra.OcrEngine>());
            var document = new ClrDocument(Document.Load(false, true, false));
            // A document counts as scanned only when some page lacks text; the asserts show which
            // loaded documents qualify.
            Assert.False(engine.IsScannedDocument(document));
            Assert.True(engine.IsScannedDocument(new ClrDocument(Document.Load(false, false))));
            Assert.False(engine.IsScannedDocument(new ClrDocument(Document.Load())));

            var progress = new Progress();
            // PerformOCR returns -1 until SetLanguage has been called.
            Assert.Equal(-1, engine.PerformOCR(document, progress));
            engine.SetLanguage(new[] { OcrEngine.RecognizeLanguages.English });
            // Only the pages without text are recognised: 2 of the 3 here. Progress therefore
            // counts 1/2 and 2/2, and the result is the number of pages recognised.
            Assert.Equal(2, engine.PerformOCR(document, progress));
            Assert.Equal(new[] { "1/2", "2/2" }, progress.Calls);
            Assert.True(document.op_Implicit()->Pages[2].TextLayer);

            var scanned = new ClrDocument(Document.Load(false, false, false));
            var cancelling = new Progress();
            // Calling Cancel(false) from inside the first progress callback stops the run after
            // that page, so it returns 1 and logs only "1/3".
            cancelling.OnCall = () => engine.Cancel(false);
            Assert.Equal(1, engine.PerformOCR(scanned, cancelling));
            Assert.Equal(new[] { "1/3" }, cancelling.Calls);
            // A second run on the same document recognises the remaining 2 pages. This shows the
            // cancel did not persist, already recognised pages are skipped, and a null
            // notification is accepted.
            Assert.Equal(2, engine.PerformOCR(scanned, null));

            // A blocking Cancel returns only once the OCR running on another thread has stopped.
            bool finished = false;
            var started = new ManualResetEventSlim();
            var slow = new Progress { OnCall = () => { started.Set(); Thread.Sleep(200); finished = true; } };
            int recognised = 0;
            var worker = new Thread(() => recognised = engine.PerformOCR(new ClrDocument(Document.Load(false, false)), slow));
            worker.Start();
            // Waiting here ensures Cancel(true) arrives while the worker is inside its callback.
            started.Wait();
            engine.Cancel(true);
            // finished is only set at the end of the 200 ms callback, so true here proves
            // Cancel(true) blocked until the callback returned.
            Assert.True(finished);
            worker.Join();
            // The page being processed when cancel arrived still completes, giving 1.
            Assert.Equal(1, recognised);
        }

        [Fact]
        public void EncryptTypeShowsOnlyWhileEncrypted()
        {
            var info = new ClrFileInformation(true) { EncryptType = ClrFileInformation.ClrEncryptType.EncryptUser };
            // The stored EncryptUser is hidden as EncryptNone while Encrypted is false, and it
            // appears once Encrypted is set.
            Assert.Equal(ClrFileInformation.ClrEncryptType.EncryptNone, info.EncryptType);
            info.Encrypted = true;
            Assert.Equal(ClrFileInformation.ClrEncryptType.EncryptUser, info.EncryptType);
        }

        [Fact]
        public void OwnedWrappersFreeOnceAndBorrowedNever()
        {
            Watermark* element = Module1.New<Watermark>();
            // Passing true makes the wrapper own the record, so Dispose frees it. The second
            // Dispose must not free it again.
            var watermark = new ClrWaterElement(element, true);
            watermark.Dispose();
            watermark.Dispose();
            renviTra.OcrEngine* ocr = Module1.New<renviTra.OcrEngine>();
            // The single-pointer constructor takes ownership, as the delete check below shows.
            var engine = new ClrOcrEngine(ocr);
            engine.Dispose();
            engine.Dispose();
            AnnotColor* color = Module1.New<AnnotColor>();
            var owned = new ClrWaterColor(color, true);
            owned.Dispose();
            owned.Dispose();
            // Each owned pointer was freed by the first Dispose, so deleting it again throws.
            Assert.Throws<InvalidOperationException>(() => Module1.delete(element));
            Assert.Throws<InvalidOperationException>(() => Module1.delete(ocr));
            Assert.Throws<InvalidOperationException>(() => Module1.delete(color));

            WaterText* text = Module1.New<WaterText>();
            // With ownership false, and with ClrAnnotColor, Dispose leaves the record alive, so
            // these deletes succeed.
            new ClrWaterText(text, false).Dispose();
            AnnotColor* borrowed = Module1.New<AnnotColor>();
            new ClrAnnotColor(borrowed).Dispose();
            Module1.delete(text);
            Module1.delete(borrowed);
        }
    }
}
