/*
 * Wraps a native watermark collection; each CreateWatermark call adds a new native record to it
 * and returns a non-owning ClrWatermark for that record.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop.detail;
    using global::std;
    using renviTra;

    public class ClrWatermarks : 
        global::renviTra.nsPdfEditor.Interop.detail.NativeWatermarksHandle
    {
        public unsafe ClrWatermarks(Watermarks* ins) : 
            base(ins)
        {
        }

        public ClrWatermark CreateWatermark()
        {
            return new ClrWatermark(this);
        }

        private unsafe Watermarks* mWatermarks
        {
            get
            {
                return (Watermarks*)(this.GetReference());
            }
        }
    }
}
