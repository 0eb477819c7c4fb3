/*
 * Declares the managed enums and one date struct that describe PDF annotations: types, flags,
 * borders, line and link styles, free-text layout and colour spaces. Several enums give explicit
 * numbers that do not follow declaration order, so any conversion to or from an integer must go by
 * the number and not by position.
 */
namespace nsPDFEditor_CLR
{
    public enum ClrAnnotTypesEnum
    {
        /// <summary>
        /// Numbers run 0 to 25 but are declared out of order; for example Link is 5 though it is
        /// listed after Caret at 16, so (ClrAnnotTypesEnum)5 is Link.
        /// </summary>
        Highlight = 0,
        Underline = 1,
        StrikeOut = 2,
        Text = 3,
        FreeText = 4,
        Stamp = 13,
        Caret = 16,
        Link = 5,
        Screen = 21,
        Widget = 20,
        FileAttachement = 17,
        Movie = 19,
        Sound = 18,
        Printermark = 22,
        Trapnet = 23,
        Watermark = 14,
        Type3D = 24,
        Line = 6,
        Circle = 8,
        Square = 7,
        Polygon = 9,
        PolyLine = 10,
        Ink = 11,
        Popup = 12,
        Squiggly = 15,
        Unknown = 25
    }

    public enum ClrLineIntentEnum
    {
        LineArrow,
        LineDimension,
        Unknown
    }

    public enum ClrMeasureTypeEnum
    {
        RL,
        None,
        Unknown
    }

    public enum ClrFreeTextIntentEnum
    {
        FreeText,
        FreeTextCallout,
        FreeTextWriter,
        Unknown
    }

    public enum ClrFreeTextQuaddingEnum
    {
        LeftJustified,
        Centered,
        RightJustified,
        Unknown
    }

    public enum ClrFreeTextStyle
    {
        Left,
        Center,
        Right
    }

    public enum ClrBorderStylesEnum
    {
        /// <summary>
        /// Explicit and implicit numbers are mixed: Beveled 0, Dashed 1, Inset 2, Solid 3,
        /// Underline 4, and Unknown follows Underline to become 5.
        /// </summary>
        Beveled,
        Dashed,
        Solid = 3,
        Inset = 2,
        Underline = 4,
        Unknown
    }

    public enum ClrBorderEffectEnum
    {
        Cloudy,
        NoEffect,
        Unknown
    }

    public enum ClrAnnotFlagsEnum
    {
        /// <summary>
        /// Each member is a distinct bit, so values can be combined with |; for example Print |
        /// ReadOnly is 4 + 64 = 68.
        /// </summary>
        Invisibe = 1,
        Hidden = 2,
        Print = 4,
        NoZoom = 8,
        NoRotate = 16,
        NoView = 32,
        ReadOnly = 64,
        Locked = 128,
        ToggleNoView = 256,
        LockedContents = 512,
        Unknown = 1024
    }

    public enum ClrLinkTypeEnum
    {
        Target,
        URI,
        EndFlag
    }

    public enum ClrLinkHighlightingModeEnum
    {
        /// <summary>
        /// Invert is 0, so Outline and Push take 1 and 2, None is 3 and Unknown 4.
        /// </summary>
        None = 3,
        Invert = 0,
        Outline,
        Push,
        Unknown = 4
    }

    public enum ClrLineEndingStylesEnum
    {
        /// <summary>
        /// Butt is 0 and Unknown 10; the members in between are not listed in numeric order.
        /// </summary>
        Square = 8,
        Circle = 1,
        Diamond = 3,
        OpenArrow = 4,
        CloseArrow = 2,
        None = 9,
        Butt = 0,
        ROpenArrow = 6,
        RClosedArrow = 5,
        Slash = 7,
        Unknown = 10
    }

    public enum ClrLineCapPosEnum
    {
        Inline,
        Top,
        Unknown
    }

    public enum ClrAppearanceStateEnum
    {
        Normal,
        Down,
        Rollover,
        Unknown
    }

    public enum ClrMigarationStateEnum
    {
        Confirmed,
        NotConfirmed,
        None,
        Unknown
    }

    public enum ClrMarkStateEnum
    {
        Marked,
        Unmarked,
        Unknown
    }

    public enum ClrMarkupExDataEnum
    {
        Markup3D,
        Unknown
    }

    public enum ClrColorSpecification
    {
        Gray,
        RGB,
        CMYK,
        Unknown
    }

    /// <summary>
    /// Plain fields with no range checks; a default value has every field zero.
    /// </summary>
    public struct ClrDateTime
    {
        public int Second;

        public int Minute;

        public int Hour;

        public int Day;

        public int Month;

        public int Year;
    }
}
