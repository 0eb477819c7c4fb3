namespace nsPDFEditor_CLR
{
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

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
