/*
 * Checks the watermark wrappers over native records made with Module1.New and filled by writing at
 * byte offsets. Records are wrapped with ownership false so the test keeps them alive. The image
 * tests build a pixel buffer and, optionally, a mask through two helpers. They then check how
 * Bitmap turns these into colours and alpha, and when it gives null instead.
 */
using System.Drawing;
using renviTra;
using renviTra.nsPdfEditor.Interop;
using std;
using Xunit;

namespace nsPDFEditor_CLR.Tests
{
    public unsafe class WatermarkTests
    {
        [Fact]
        public void CreateWatermarkAddsANewRecordToTheCollection()
        {
            // Each CreateWatermark call appends a new native record to the list and returns a
            // wrapper over it, so Count grows to 2 and Items[1] is the second record.
            Watermarks* list = Module1.New<Watermarks>();
            var watermarks = new ClrWatermarks(list);
            ClrWatermark first = watermarks.CreateWatermark();
            ClrWatermark second = watermarks.CreateWatermark();
            Assert.True(first.op_Implicit() != null);
            Assert.True(first.op_Implicit() != second.op_Implicit());
            Assert.Equal(2, list->Count);
            Assert.True(list->Items[1] == second.op_Implicit());
        }

        [Fact]
        public void TextWatermarkPropertiesFontAndColor()
        {
            WaterText* record = Module1.New<WaterText>();
            var text = new ClrWaterText(record, false);
            text.TextStyle = ClrWaterTextStyleType.Right;
            text.Underline = true;
            // Text reads the native string at offset 8 of the record.
            Native.SetString(record, 8, "DRAFT");
            Assert.Equal(ClrWaterTextStyleType.Right, text.TextStyle);
            Assert.True(text.Underline);
            Assert.Equal("DRAFT", text.Text);

            WaterText* other = Module1.New<WaterText>();
            Native.SetString(other, 36, "Arial");
            *(int*)((byte*)other + 64) = 2;
            *(float*)((byte*)other + 68) = 12.5f;
            // The Font setter copies the name string and the values at offsets 64 and 68 into the
            // font embedded at offset 36 of record. Renaming the source to "Courier" afterwards
            // does not reach the copy.
            text.Font = new ClrWaterText(other, false).Font;
            Native.SetString(other, 36, "Courier");
            Assert.True(text.Font.op_Implicit() == (WaterFont*)((byte*)record + 36));
            Assert.Equal("Arial", Native.GetString(record, 36));
            Assert.Equal(2, *(int*)((byte*)record + 64));
            Assert.Equal(12.5f, *(float*)((byte*)record + 68));

            text.Color.ColorSpace = ClrColorSpecification.RGB;
            text.Color.Color = new[] { 0f, 0f, 1f };
            // Color is a view over the colour record embedded at offset 76.
            Assert.True(text.Color.op_Implicit() == (AnnotColor*)((byte*)record + 76));
            Assert.Equal(new[] { 0f, 0f, 1f }, text.Color.Color);
            // The colour follows Underline without overlapping it.
            Assert.True(text.Underline);
        }

        [Fact]
        public void FileWatermarkProperties()
        {
            WaterFile* record = Module1.New<WaterFile>();
            var file = new ClrWaterFile(record, false);
            Native.SetString(record, 4, "/tmp/stamp.pdf");
            file.PageNumber = 3;
            file.FileType = ClrWaterFileType.Unknown;
            Assert.Equal("/tmp/stamp.pdf", file.FilePath);
            Assert.Equal(3, file.PageNumber);
            Assert.Equal(ClrWaterFileType.Unknown, file.FileType);
        }

        /// <summary>
        /// Writes type at offset 4, width at 8, height at 12 and 24 at 16, then stores the pixels
        /// as a range at offset 28.
        /// </summary>
        private static WaterImageElement* Image(int type, int width, int height, byte[] pixels)
        {
            WaterImageElement* record = Module1.New<WaterImageElement>();
            byte* bytes = (byte*)record;
            *(int*)(bytes + 4) = type;
            *(int*)(bytes + 8) = width;
            *(int*)(bytes + 12) = height;
            *(int*)(bytes + 16) = 24;
            Module1.AssignRange((NativeBufferRange*)(bytes + 28), pixels);
            return record;
        }

        /// <summary>
        /// Writes the mask's own width and height at offsets 56 and 60, then stores the mask bytes
        /// as a range at offset 76.
        /// </summary>
        private static void Mask(WaterImageElement* record, int width, int height, byte[] mask)
        {
            *(int*)((byte*)record + 56) = width;
            *(int*)((byte*)record + 60) = height;
            Module1.AssignRange((NativeBufferRange*)((byte*)record + 76), mask);
        }

        [Fact]
        public void ImageWatermarkBitmap()
        {
            // Three bytes per pixel: 2 × 2 × 3 = 12 bytes.
            byte[] pixels = { 255, 0, 0, 0, 255, 0, 0, 0, 255, 255, 255, 255 };
            WaterImageElement* record = Image(1, 2, 2, pixels);
            var image = new ClrWaterImage(record, false);
            Bitmap bitmap = image.Bitmap;
            Assert.Equal(new Size(2, 2), bitmap.Size);
            // Pixels run row by row with channels in R, G, B order: the first three bytes give red
            // at (0,0), the next give green at (1,0), and the third triple gives blue at (0,1).
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), bitmap.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), bitmap.GetPixel(0, 1).ToArgb());

            // Mask bytes become per-pixel alpha in the same row order, so (1,0) gets alpha 128 and
            // (1,1) gets alpha 64.
            Mask(record, 2, 2, new byte[] { 255, 128, 0, 64 });
            bitmap = image.Bitmap;
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
            Assert.Equal(128, bitmap.GetPixel(1, 0).A);
            Assert.Equal(64, bitmap.GetPixel(1, 1).A);

            // A 1×2 mask no longer matches the 2×2 image. The Bitmap read below still decodes and
            // comes out opaque, so a mismatched mask is ignored rather than failing.
            Mask(record, 1, 2, new byte[] { 255, 128 });
            // 11 bytes is one short of the 12 that 2 × 2 × 3 needs, so Bitmap returns null. An
            // image of type 2 also gives null.
            Assert.Null(new ClrWaterImage(Image(1, 2, 2, new byte[11]), false).Bitmap);
            Assert.Null(new ClrWaterImage(Image(2, 2, 2, pixels), false).Bitmap);
            Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), image.Bitmap.GetPixel(1, 0).ToArgb());
        }

        [Fact]
        public void EmptyPixelsWithAMaskReachTheCriticalErrorHandler()
        {
            // Captures the error code delivered to the critical error handler.
            int code = 0;
            ErrorHandler handler = (c, message) => code = c;
            Utility.CriticalError += handler;
            try
            {
                WaterImageElement* record = Image(1, 1, 1, new byte[0]);
                Mask(record, 1, 1, new byte[] { 255 });
                // An image with no pixels but a mask gives a null Bitmap and reports code 22 to
                // CriticalError.
                Assert.Null(new ClrWaterImage(record, false).Bitmap);
                Assert.Equal(22, code);
            }
            finally
            {
                // Unsubscribing in finally keeps this handler from receiving other tests' reports,
                // even if an assert fails.
                Utility.CriticalError -= handler;
            }
        }
    }
}
