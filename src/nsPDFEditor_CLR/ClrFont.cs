namespace nsPDFEditor_CLR
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Microsoft.VisualC;
    /// <summary>
    /// A font name plus flags saying which of the four style combinations the font supports.
    /// </summary>
    public class ClrFontData
    { 
        public string FontName;

        public bool CanNormal;

        public bool CanItalic;

        public bool CanBold;

        public bool CanItalicBold;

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

        /// <summary>
        /// Leaves the name null and every style flag false.
        /// </summary>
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
