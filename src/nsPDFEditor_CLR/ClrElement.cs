/*
 * Wraps native page elements: ClrElement keeps the raw Element pointer, and ClrShadingElement
 * casts its ShadingElement pointer to Element before passing it up; ClrElementType lists element
 * kinds, with Null first at 0.
 */
namespace nsPDFEditor_CLR
{
    using global::renviTra;
    using renviTra.nsPdfEditor.Interop.detail;

    /// <summary>
    /// Borrowed view of a native page element.
    /// </summary>
    public class ClrElement
    {
        private unsafe Element* mElement;

        public unsafe ClrElement(Element* ins)
        {
            this.mElement = ins;
        }
    }

    public class ClrShadingElement :
        global::nsPDFEditor_CLR.ClrElement
    {
        public unsafe ClrShadingElement(ShadingElement* ins)
            : base((Element*)ins)
        {
        }
    }

    public enum ClrElementType
    {
        Null,
        Text,
        Path,
        Image,
        Shading
    }
}
