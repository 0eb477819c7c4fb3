/*
 * Wraps a native watermark record as an owned handle and declares two plain structs, one for a
 * location on the page and one for a page range.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop.detail;
    using global::std;
    using renviTra;
    using System.Runtime.InteropServices;

    public class ClrWatermark :
        global::renviTra.nsPdfEditor.Interop.detail.OwnedNativeHandle
    {
        /// <summary>
        /// With needRelease true, Dispose or the finalizer deletes the record; with false they only
        /// clear the pointer.
        /// </summary>
        public unsafe ClrWatermark(Watermark* ins, [MarshalAs(UnmanagedType.U1)] bool needRelease) : 
            base(ins, needRelease)
        {
        }

        /// <summary>
        /// A new watermark record created in the owner's native collection, which owns it.
        /// </summary>
        public unsafe ClrWatermark(ClrWatermarks owner) :
            base(Watermarks.Add(owner.op_Implicit()), false)
        {
        }

        private unsafe Watermark* mWatermark
        {
            get
            {
                return (Watermark*)(this.GetReference());
            }
        }

        public struct WatermarkLocation
        {
            public ClrPosKind VerticalBase;

            public float VerticalDistance;

            public ClrPosKind HorizontalBase;

            public float HorizontalDistance;
        }

        public struct WatermarkPageRange
        {
            public int BeginPage;

            public int EndPage;

            public ClrAddKind AddKind;
        }
    }
}
