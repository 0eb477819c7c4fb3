/*
 * Builds module versions and render tasks: the factory methods fill a ClrModuleVersion or a
 * ClrPdfRenderTask and return it as ModuleVersion or ClrRenderTask. ClrModuleVersion is equal to
 * another version when all four numbers match, and ClrPdfRenderTask only stores the values it is
 * given.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop;
    using global::std;
    using renviTra;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    public static class Factory
    {
        public static ModuleVersion CreateModuleVersion(uint major, uint minor, 
            uint build, uint revision)
        {
            ClrModuleVersion clr = default(ClrModuleVersion);
            clr.MajorNumber = major;
            clr.MinorNumber = minor;
            clr.BuildNumber = build;
            clr.RevisionNumber = revision;
            // Returning the struct as the ModuleVersion interface boxes it, so the caller holds a
            // boxed copy, not the local.
            return clr;
        }

        public static ModuleVersion CreateModuleVersion()
        {
            // default gives 0 for all four numbers.
            ClrModuleVersion clr = default(ClrModuleVersion);
            return clr;
        }

        public static ClrRenderTask CreateClrRenderTask(ClrPage page, 
            ClrRect rect, int rotation, float scale, 
            [MarshalAs(UnmanagedType.U1)] bool originalPage, 
            [MarshalAs(UnmanagedType.U1)] bool showAnnotations,
            ClrNotification notify)
        {
            return new ClrPdfRenderTask(page, rect, rotation, 
                scale, originalPage, showAnnotations, notify);
        }

        public static ClrRenderTask CreateClrRenderTask()
        {
            // Properties keep their defaults: Page and Notification null, Rotation 0, Scale 0 and
            // both flags false.
            return new ClrPdfRenderTask();
        }
    }

    /// <summary>
    /// The version numbers of a module; equal when all four numbers match.
    /// </summary>
    public struct ClrModuleVersion : ModuleVersion
    {
        public uint MajorNumber { get; set; }

        public uint MinorNumber { get; set; }

        public uint BuildNumber { get; set; }

        public uint RevisionNumber { get; set; }

        public bool Equals(ModuleVersion other)
        {
            return other != null && MajorNumber == other.MajorNumber && MinorNumber == other.MinorNumber
                && BuildNumber == other.BuildNumber && RevisionNumber == other.RevisionNumber;
        }
    }

    /// <summary>
    /// A render task: the page region to render and how.
    /// </summary>
    public class ClrPdfRenderTask : ClrRenderTask
    {
        public ClrPdfRenderTask(ClrPage page, ClrRect rect, int rotation, float scale,
            [MarshalAs(UnmanagedType.U1)] bool originalPage,
            [MarshalAs(UnmanagedType.U1)] bool showAnnotations,
            ClrNotification notify)
        {
            // Stores each argument as given, with no checks on rotation, scale or a null page.
            Page = page;
            Rect = rect;
            Rotation = rotation;
            Scale = scale;
            OriginalPage = originalPage;
            ShowAnnotations = showAnnotations;
            Notification = notify;
        }

        public ClrPdfRenderTask()
        {
        }

        public ClrPage Page { get; set; }

        public ClrRect Rect { get; set; }

        public int Rotation { get; set; }

        public float Scale { get; set; }

        public bool OriginalPage { get; set; }

        public bool ShowAnnotations { get; set; }

        public ClrNotification Notification { get; set; }

        /// <summary>
        /// The task holds no native memory, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
