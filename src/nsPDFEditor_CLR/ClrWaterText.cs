/*
 * Exposes a text watermark's native record: style, text, underline flag, font and colour sit at
 * fixed byte offsets from the record pointer. The constructor builds font and colour wrappers
 * aimed at the records embedded in the watermark, and the Font setter copies another font's name,
 * style and size into the embedded font instead of replacing that wrapper.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra.nsPdfEditor.Interop.detail;
    using global::std;
    using renviTra;
using System.Drawing;
    using System.Runtime.InteropServices;

    public class ClrWaterText :
        global::nsPDFEditor_CLR.ClrWaterElement
    {
        /// <summary>
        /// FontStyleOffset and FontSizeOffset are measured from the start of the embedded font, not
        /// of the watermark: with FontOffset 36 they land at bytes 64 and 68 of the watermark.
        /// </summary>
        private const int TextStyleOffset = 4;
        private const int TextOffset = 8;
        private const int FontOffset = 36;
        private const int FontStyleOffset = 28;
        private const int FontSizeOffset = 32;
        private const int UnderlineOffset = 72;
        private const int ColorOffset = 76;

        /// <summary>
        /// Font and Color are borrowed views of the font and colour embedded in this watermark.
        /// </summary>
        public unsafe ClrWaterText(WaterText* ins, [MarshalAs(UnmanagedType.U1)] bool needRelease) :
            base((Watermark*)ins, needRelease)
        {
            this.mFont = new ClrWaterFont((WaterFont*)((byte*)ins + FontOffset));
            // Passes false for needRelease, as the colour sits inside the watermark record at
            // ColorOffset and not in an allocation of its own.
            this.mColor = new ClrWaterColor((AnnotColor*)((byte*)ins + ColorOffset), false);
        }

        public unsafe ClrWaterTextStyleType TextStyle
        {
            get
            {
                return (ClrWaterTextStyleType)(*(int*)((byte*)this.TextWatermark + TextStyleOffset));
            }

            set
            {
                *(int*)((byte*)this.TextWatermark + TextStyleOffset) = (int)value;
            }
        }

        public unsafe string Text
        {
            get
            {
                return new string(Module1.StringChars((NativeCString*)((byte*)this.TextWatermark + TextOffset)));
            }
        }

        ClrWaterFont mFont;

        public unsafe ClrWaterFont Font
        {
            get
            {
                return this.mFont;
            }

            set
            {
                // Copies the source font's string first, then its style integer and its float
                // size, each at the same offset inside both font records; mFont keeps pointing at
                // the embedded font.
                WaterFont* source = value.op_Implicit();
                WaterFont* target = (WaterFont*)((byte*)this.TextWatermark + FontOffset);
                Module1.AssignString((NativeCString*)target, (NativeCString*)source);
                *(int*)((byte*)target + FontStyleOffset) = *(int*)((byte*)source + FontStyleOffset);
                *(float*)((byte*)target + FontSizeOffset) = *(float*)((byte*)source + FontSizeOffset);
            }
        }

        public unsafe bool Underline
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any non-zero byte reads as true; the setter stores the bool as a single byte.
                return *((byte*)this.TextWatermark + UnderlineOffset) != 0;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((byte*)this.TextWatermark + UnderlineOffset) = value;
            }
        }

        ClrWaterColor mColor;

        public ClrWaterColor Color
        {
            get
            {
                return this.mColor;
            }
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe WaterText* op_Implicit()
        {
            return (WaterText*)(this.GetPointer());
        }

        private unsafe WaterText* TextWatermark
        {
            get
            {
                return (WaterText*)(this.GetReference());
            }
        }
    }

    /// <summary>
    /// A watermark's text colour: the same record as an annotation colour.
    /// </summary>
    public class ClrWaterColor :
        global::nsPDFEditor_CLR.ClrAnnotColor
    {
        public unsafe ClrWaterColor(AnnotColor* ins, [MarshalAs(UnmanagedType.U1)] bool needRelease) :
            base(ins, needRelease)
        {
        }
    }
}
