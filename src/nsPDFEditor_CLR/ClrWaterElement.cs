namespace nsPDFEditor_CLR
{
    using renviTra;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Base of the text, file and image watermarks; needRelease decides whether this handle owns
    /// the native element.
    /// </summary>
    public class ClrWaterElement :
        global::renviTra.nsPdfEditor.Interop.detail.OwnedNativeHandle
    {
        public unsafe ClrWaterElement(Watermark* ins, [MarshalAs(UnmanagedType.U1)] bool needRelease) :
            base(ins, needRelease)
        {
        }
    }
}
