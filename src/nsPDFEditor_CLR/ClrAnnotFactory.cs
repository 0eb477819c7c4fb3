/*
 * Creates a new, empty annotation of a requested kind and returns it wrapped in a managed class.
 * For each supported ClrAnnotTypesEnum value, GetAnnot asks
 * nsPDFEditorBasicTypes.CreateAnnotObject for a native object of the matching AnnotTypesEnum kind.
 * It casts the result to that kind's native struct pointer and passes it to the matching Clr
 * wrapper constructor. Several kinds share one wrapper class, so the caller must not infer the
 * exact kind from the wrapper's class alone.
 */
using nsPDFEditor_CLR;
using renviTra;


namespace nsPDFEditor_CLR
{
    public class ClrAnnotFactory
    {
        /// <summary>
        /// Returns null for any enum value that no case handles, so callers should check the result
        /// before using it.
        /// </summary>
        public unsafe static ClrAnnotation GetAnnot(ClrAnnotTypesEnum annotType)
        {
            // Stays null unless a case below assigns it; the switch has no default branch.
            ClrAnnotation Annot = null;

            switch (annotType)
            {
                case ClrAnnotTypesEnum.Highlight:
                    {
                        // The AnnotTypesEnum value passed and the pointer type cast to must
                        // describe the same kind, since the wrapper reads the object through the
                        // cast type.
                        TextMarkupAnnot* pHlAnnot = (TextMarkupAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atHighlight);
                        // Highlight, Underline and StrikeOut all build a ClrTextMarkupAnnot, and
                        // only the native type value differs between them.
                        Annot = new ClrTextMarkupAnnot(pHlAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Underline:
                    {
                        TextMarkupAnnot* pULAnnot = (TextMarkupAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atUnderline);
                        Annot = new ClrTextMarkupAnnot(pULAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.StrikeOut:
                    {
                        TextMarkupAnnot* pSOAnnot = (TextMarkupAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atStrikeOut);
                        Annot = new ClrTextMarkupAnnot(pSOAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Text:
                    {
                        TextAnnot* pTextAnnot = (TextAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atText);
                        Annot = new ClrTextAnnot(pTextAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.FreeText:
                    {
                        FreeTextAnnot* pFreeTextAnnot = (FreeTextAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atFreeText);
                        // Every wrapper constructor here gets null as its second argument.
                        Annot = new ClrFreeTextAnnot(pFreeTextAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Link:
                    {
                        LinkAnnot *pLnkAnnot = (LinkAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atLink);
                        Annot = new ClrLinkAnnot(pLnkAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Line:
                    {
                        LineAnnot* pLineAnnot = (LineAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atLine);
                        Annot = new ClrLineAnnot(pLineAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Square:
                    {
                        // Square and Circle both use SquareCircleAnnot and ClrSquareCircleAnnot,
                        // so atSquare here and atCircle below are what tell them apart.
                        SquareCircleAnnot* pSqrAnnot = (SquareCircleAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atSquare);
                        Annot = new ClrSquareCircleAnnot(pSqrAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Circle:
                    {
                        SquareCircleAnnot* pCirAnnot = (SquareCircleAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atCircle);
                        Annot = new ClrSquareCircleAnnot(pCirAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Polygon:
                    {
                        // Polygon and PolyLine share PolyAnnot and ClrPolyAnnot, and differ only
                        // in atPolygon versus atPolyLine.
                        PolyAnnot* pPolyAnnot = (PolyAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atPolygon);
                        Annot = new ClrPolyAnnot(pPolyAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.PolyLine:
                    {
                        PolyAnnot *pPolyAnnot = (PolyAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atPolyLine);
                        Annot = new ClrPolyAnnot(pPolyAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Ink:
                    {
                        InkAnnot* pInkAnnot = (InkAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atInk);
                        Annot = new ClrInkAnnot(pInkAnnot, null);
                        break;
                    }
                case ClrAnnotTypesEnum.Popup:
                    {
                        PopupAnnot* pPopAnnot = (PopupAnnot*)nsPDFEditorBasicTypes.CreateAnnotObject(AnnotTypesEnum.atPopup);
                        Annot = new ClrPopupAnnot(pPopAnnot, null);
                        break;
                    }
            }

            // Holds the new wrapper, or null when annotType matched none of the cases.
            return Annot;
        }
    }
}
