/*
 * Declares managed font data: ClrFontData records a font name and which of four style variants it
 * supports, next to an empty font manager class, a style enum and a font wrapper for watermarks.
 */
namespace nsPDFEditor_CLR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.VisualC;
    public class ClrFontData
    { 
        public string FontName;

        public bool CanNormal;

        public bool CanItalic;

        public bool CanBold;

        public bool CanItalicBold;

        /// <summary>
        /// Each bool is marshalled as one byte (UnmanagedType.U1); the parameterless form leaves
        /// FontName null and all four flags false.
        /// </summary>
        public ClrFontData(string fontName, [MarshalAs(UnmanagedType.U1)] bool
            canNormal, [MarshalAs(UnmanagedType.U1)] bool canItalic, [MarshalAs(UnmanagedType.U1)]
            bool canBold, [MarshalAs(UnmanagedType.U1)] bool canItalicBold) 
        {
            FontName = fontName;
            CanNormal = canNormal;
            CanItalic = canItalic;
            CanBold = canBold;
            CanItalicBold = canItalicBold;
        }

        public ClrFontData()
        {
        }
    }

    public class ClrFontMgr
    {
        public ClrFontMgr()
        {
        }
    }

    public enum ClrFontStyle
    {
        Regular,
        Bold,
        Italic
    }
}
namespace nsPDFEditor_CLR
{
    using renviTra;

    /// <summary>
    /// A watermark's font, borrowed from the watermark that holds it.
    /// </summary>
    public class ClrWaterFont : global::renviTra.nsPdfEditor.Interop.detail.NativeFontHandle
    {
        /// <summary>
        /// Hands the pointer straight to NativeFontHandle; ClrWaterText builds one aimed inside its
        /// own watermark record.
        /// </summary>
        public unsafe ClrWaterFont(WaterFont* ins) : base(ins)
        {
        }
    }
}
