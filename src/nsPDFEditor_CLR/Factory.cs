namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop;
    using global::std;
    using renviTra;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    public static class Factory
    {
        /// <summary>
        /// Returns the version as a boxed struct, so callers hold a copy of it.
        /// </summary>
        public static ModuleVersion CreateModuleVersion(uint major, uint minor, 
            uint build, uint revision)
        {
            ClrModuleVersion clr = default(ClrModuleVersion);
            clr.MajorNumber = major;
            clr.MinorNumber = minor;
            clr.BuildNumber = build;
            clr.RevisionNumber = revision;
            return clr;
        }

        public static ModuleVersion CreateModuleVersion()
        {
            // Every version number is zero.
            ClrModuleVersion clr = default(ClrModuleVersion);
            return clr;
        }

        public static ClrRenderTask CreateClrRenderTask(ClrPage page, 
            ClrRect rect, int rotation, float scale, 
            [MarshalAs(UnmanagedType.U1)] bool originalPage, 
            [MarshalAs(UnmanagedType.U1)] bool showAnnotations,
            ClrNotification notify)
        {
            // Builds a render task for one page region with the given rotation, scale and
            // annotation visibility.
            return new ClrPdfRenderTask(page, rect, rotation, 
                scale, originalPage, showAnnotations, notify);
        }

        public static ClrRenderTask CreateClrRenderTask()
        {
            return new ClrPdfRenderTask();
        }
    }
}
