/*
 * Exposes a file watermark's path, page number and file type by reading and writing fields of the
 * native record at fixed byte offsets from the pointer its base class holds. Reads and writes go
 * straight to native memory, so a value that is set takes effect at once with no checking.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop.detail;
    using global::std;
    using renviTra;
    using System.Runtime.InteropServices;

    public class ClrWaterFile :
        global::nsPDFEditor_CLR.ClrWaterElement
    {
        /// <summary>
        /// Byte offsets of each field within the native record; they must match its layout exactly.
        /// </summary>
        private const int FilePathOffset = 4;
        private const int PageNumberOffset = 32;
        private const int FileTypeOffset = 36;

        public unsafe ClrWaterFile(WaterFile* ins, [MarshalAs(UnmanagedType.U1)] bool needRelease) :
            base((Watermark*)ins, needRelease)
        {
        }

        public unsafe string FilePath
        {
            get
            {
                // Copies the native string into a new managed string on every read.
                return new string(Module1.StringChars((NativeCString*)((byte*)this.FileWatermark + FilePathOffset)));
            }
        }

        public unsafe int PageNumber
        {
            get
            {
                return *(int*)((byte*)this.FileWatermark + PageNumberOffset);
            }

            set
            {
                *(int*)((byte*)this.FileWatermark + PageNumberOffset) = value;
            }
        }

        public unsafe ClrWaterFileType FileType
        {
            get
            {
                // Any stored integer is cast as it is, so a value outside the declared
                // ClrWaterFileType members comes back unchanged.
                return (ClrWaterFileType)(*(int*)((byte*)this.FileWatermark + FileTypeOffset));
            }

            set
            {
                *(int*)((byte*)this.FileWatermark + FileTypeOffset) = (int)value;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe WaterFile* op_Implicit()
        {
            return (WaterFile*)(this.GetPointer());
        }

        private unsafe WaterFile* FileWatermark
        {
            get
            {
                return (WaterFile*)(this.GetReference());
            }
        }
    }
}
