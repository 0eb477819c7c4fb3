/*
 * Exposes an image watermark's native record: its type, size and pixel layout are read as integers
 * at fixed byte offsets, and Bitmap builds a System.Drawing image from the pixel buffer and, where
 * one fits, the mask buffer. Pixel and mask buffers are held as native ranges whose length is the
 * distance between two pointers inside them. The class also keeps an optional native buffer, which
 * both dispose paths free before handing over to the base Dispose.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop.detail;
    using global::std;
    using renviTra;
using System.Drawing;
    using System.Runtime.InteropServices;
    public class ClrWaterImage :
        global::nsPDFEditor_CLR.ClrWaterElement
    {
        /// <summary>
        /// Offsets of fields in the image record, except RangeFirstOffset and RangeLastOffset,
        /// which are offsets inside a buffer range.
        /// </summary>
        private const int ImageTypeOffset = 4;
        private const int WidthOffset = 8;
        private const int HeightOffset = 12;
        private const int BitsPerPixelOffset = 16;
        private const int BitsPerComponentOffset = 20;
        private const int BytesPerRowOffset = 24;
        private const int PixelDataOffset = 28;
        private const int MaskWidthOffset = 56;
        private const int MaskHeightOffset = 60;
        private const int MaskDataOffset = 76;
        private const int RangeFirstOffset = 12;
        private const int RangeLastOffset = 20;

        public unsafe ClrWaterImage(WaterImageElement* ins, [MarshalAs(UnmanagedType.U1)] bool needRelease) :
            base((Watermark*)ins, needRelease)
        {
        }

        /// <summary>
        /// Frees dataBuffer and sets it to null, so a second call finds null and does nothing.
        /// </summary>
        private unsafe void doFreeData()
        {
            if (this.dataBuffer != null)
            {
                Module1.DeleteBuffer((void*)this.dataBuffer);
                this.dataBuffer = null;
            }
        }

        unsafe sbyte* dataBuffer;

        /// <summary>
        /// Same steps as doFreeData; Dispose uses this one when disposing and doFreeData on the
        /// finalizer path.
        /// </summary>
        private unsafe void releaseData()
        {
            if (this.dataBuffer != null)
            {
                Module1.DeleteBuffer((void*)this.dataBuffer);
                this.dataBuffer = null;
            }
        }

        public unsafe ClrWaterImageType ImageType
        {
            get
            {
                return (ClrWaterImageType)(*(int*)((byte*)this.ImageWatermark + ImageTypeOffset));
            }
        }

        public unsafe int Width
        {
            get
            {
                return *(int*)((byte*)this.ImageWatermark + WidthOffset);
            }
        }

        public unsafe int Height
        {
            get
            {
                return *(int*)((byte*)this.ImageWatermark + HeightOffset);
            }
        }

        public unsafe int BitsPerPixel
        {
            get
            {
                return *(int*)((byte*)this.ImageWatermark + BitsPerPixelOffset);
            }
        }

        public unsafe int BitsPerComponent
        {
            get
            {
                return *(int*)((byte*)this.ImageWatermark + BitsPerComponentOffset);
            }
        }

        public unsafe int BytesPerRow
        {
            get
            {
                return *(int*)((byte*)this.ImageWatermark + BytesPerRowOffset);
            }
        }

        private Bitmap mBitmap;

        /// <summary>
        /// Builds a bitmap only for a BitmapRGB image at 24 bits per pixel, and returns null for
        /// any other format.
        /// </summary>
        public unsafe Bitmap Bitmap
        {
            get
            {
                // The record pointer is fetched once, and every field below is read from it at its
                // offset.
                byte* image = (byte*)this.ImageWatermark;
                if ((ClrWaterImageType)(*(int*)(image + ImageTypeOffset)) != ClrWaterImageType.BitmapRGB
                    || *(int*)(image + BitsPerPixelOffset) != 24)
                {
                    return null;
                }

                int width = *(int*)(image + WidthOffset);
                int height = *(int*)(image + HeightOffset);
                NativeBufferRange* pixel = (NativeBufferRange*)(image + PixelDataOffset);
                NativeBufferRange* maskBits = (NativeBufferRange*)(image + MaskDataOffset);
                // The mask is used only when it holds data and its width and height equal the
                // image's; for a 100 by 50 image a 100 by 50 mask qualifies, while a 100 by 40 one
                // falls through to the unmasked path.
                if (rangeSize(maskBits) != 0u
                    && width == *(int*)(image + MaskWidthOffset)
                    && height == *(int*)(image + MaskHeightOffset))
                {
                    uint maskSize = rangeSize(maskBits);
                    byte* maskData = rangeData(maskBits);
                    uint pixelSize = rangeSize(pixel);
                    byte* pixelData = rangeData(pixel);
                    return Module1.CreateMaskedBitmap((uint)width, (uint)height, (void*)pixelData, pixelSize, (void*)maskData, maskSize);
                }

                uint size = rangeSize(pixel);
                byte* data = rangeData(pixel);
                // Requires exactly three bytes per pixel with no row padding: a 4 by 2 image needs
                // 4 * 2 * 3 = 24 bytes, and any other length returns null.
                if (size != (uint)width * (uint)height * 3u)
                {
                    return null;
                }

                return Module1.CreateBitmap((uint)width, (uint)height, (void*)data, size);
            }
        }

        /// <summary>
        /// Size is the distance between the range's first and last pointers, read at offsets 12 and
        /// 20 inside the range.
        /// </summary>
        private static unsafe uint rangeSize(NativeBufferRange* range)
        {
            // For a range whose first pointer is at address 1000 and last at 1024, the size is 24
            // bytes.
            byte* first = *(byte**)((byte*)range + RangeFirstOffset);
            byte* last = *(byte**)((byte*)range + RangeLastOffset);
            return (uint)(last - first);
        }

        private static unsafe byte* rangeData(NativeBufferRange* range)
        {
            // An empty range is passed to _invalid_parameter_noinfo before the first pointer is
            // read and returned.
            if (rangeSize(range) == 0u)
            {
                Module1._invalid_parameter_noinfo();
            }

            return *(byte**)((byte*)range + RangeFirstOffset);
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe WaterImageElement* op_Implicit()
        {
            return (WaterImageElement*)(this.GetPointer());
        }

        private unsafe WaterImageElement* ImageWatermark
        {
            get
            {
                return (WaterImageElement*)(this.GetReference());
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // The return inside try still runs finally, so on the disposing path the buffer is
                // freed first and base.Dispose(true) runs after it even if freeing throws; the
                // finalizer path does the same with doFreeData and base.Dispose(false).
                try
                {
                    this.releaseData();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }

            try
            {
                this.doFreeData();
            }
            finally
            {
                base.Dispose(false);
            }
        }
    }
}
