namespace renviTra.nsPdfEditor.Interop.detail
{
    /// <summary>
    /// Borrows a native watermark font and never frees it.
    /// </summary>
    public abstract class NativeFontHandle
    {
        private unsafe WaterFont* mPointer;

        public unsafe NativeFontHandle(WaterFont* ptr)
        {
            this.mPointer = ptr;
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe WaterFont* op_Implicit()
        {
            return this.mPointer;
        }
    }
}
