// Stand-in for the native engine: the annotation kinds and the call that creates a new, zeroed
// annotation record of a kind.
namespace renviTra
{
	/// <summary>
	/// The kinds the factory asks for, numbered as ClrAnnotTypesEnum.
	/// </summary>
	public enum AnnotTypesEnum
	{
		atHighlight = 0,
		atUnderline = 1,
		atStrikeOut = 2,
		atText = 3,
		atFreeText = 4,
		atLink = 5,
		atLine = 6,
		atSquare = 7,
		atCircle = 8,
		atPolygon = 9,
		atPolyLine = 10,
		atInk = 11,
		atPopup = 12
	}

	public static class nsPDFEditorBasicTypes
	{
		private const int KindOffset = 236;
		private const int PopupOffset = 400;

		/// <summary>
		/// A zeroed record of the kind's size with the kind at 236; where a popup is embedded at 400,
		/// the popup carries its own kind.
		/// </summary>
		public static unsafe Annotation* CreateAnnotObject(AnnotTypesEnum kind)
		{
			int size;
			bool popup = true;
			switch (kind)
			{
				case AnnotTypesEnum.atText:
					size = sizeof(TextAnnot);
					break;
				case AnnotTypesEnum.atFreeText:
					size = sizeof(FreeTextAnnot);
					popup = false;
					break;
				case AnnotTypesEnum.atLink:
					size = sizeof(LinkAnnot);
					popup = false;
					break;
				case AnnotTypesEnum.atLine:
					size = sizeof(LineAnnot);
					break;
				case AnnotTypesEnum.atSquare:
				case AnnotTypesEnum.atCircle:
					size = sizeof(SquareCircleAnnot);
					break;
				case AnnotTypesEnum.atPolygon:
				case AnnotTypesEnum.atPolyLine:
					size = sizeof(PolyAnnot);
					break;
				case AnnotTypesEnum.atPopup:
					size = sizeof(PopupAnnot);
					popup = false;
					break;
				default:
					size = sizeof(MarkupAnnotWithPopup);
					break;
			}
			byte* annot = (byte*)Module1.New(size);
			*(int*)(annot + KindOffset) = (int)kind;
			if (popup)
			{
				*(int*)(annot + PopupOffset + KindOffset) = (int)AnnotTypesEnum.atPopup;
			}
			return (Annotation*)annot;
		}
	}
}
