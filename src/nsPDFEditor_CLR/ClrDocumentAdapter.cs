/*
 * Wraps native document and page pointers in managed classes and declares enums for work status,
 * page-splitting rules, bookmark styles, character deletion and marquee selection. The wrappers
 * only store the pointer they are given and hand it back, with no Dispose, so the native objects
 * must outlive them.
 */
namespace nsPDFEditor_CLR
{
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    /// <summary>
    /// Borrowed view of a native document.
    /// </summary>
    public class ClrDocument
    {
        private unsafe global::renviTra.Document* mDocument;

        public unsafe ClrDocument(global::renviTra.Document* ins)
        {
            this.mDocument = ins;
        }

        [SpecialName]
        public unsafe global::renviTra.Document* op_Implicit()
        {
            return this.mDocument;
        }
    }

    /// <summary>
    /// Borrowed view of a native page.
    /// </summary>
    public class ClrPage
    {
        private unsafe global::renviTra.Page* mPage;

        public unsafe ClrPage(global::renviTra.Page* ins)
        {
            this.mPage = ins;
        }

        [SpecialName]
        public unsafe global::renviTra.Page* op_Implicit()
        {
            return this.mPage;
        }
    }

    public enum ClrWorkStatus
    {
        UnInit,
        Init,
        FileOpen
    }

    public enum ClrSplitPageRule
    {
        EvenPageCount,
        OddPageCount,
        EveryPageCount,
        SingalPage,
        PageList
    }

    public enum ClrBookmarkStyle
    {
        Regular,
        Italic,
        Bold,
        BoldItalic
    }

    public enum ClrDeleteCharType
    {
        BackSpace,
        Del
    }

    public enum ClrMarqueeType
    {
        OnlyString,
        OnlyRegn,
        StringAndRegn
    }
}
