// Stand-in for the native engine: the native records the wrapper reads and writes at fixed byte
// offsets. Each one is an opaque block of the native size (pointers are 8 bytes), zeroed when the
// stand-in allocates it; only the records the stand-in itself works on have fields.
using System;
using System.Runtime.InteropServices;

namespace renviTra
{
	[StructLayout(LayoutKind.Sequential, Size = 240)]
	public struct Annotation { }
	[StructLayout(LayoutKind.Sequential, Size = 400)]
	public struct MarkupAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 244)]
	public struct PopupAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 784)]
	public struct MarkupAnnotWithPopup { }
	[StructLayout(LayoutKind.Sequential, Size = 784)]
	public struct TextMarkupAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 784)]
	public struct InkAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 800)]
	public struct TextAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 800)]
	public struct SquareCircleAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 848)]
	public struct LineAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 828)]
	public struct PolyAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 508)]
	public struct FreeTextAnnot { }
	[StructLayout(LayoutKind.Sequential, Size = 316)]
	public struct LinkAnnot { }

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct AnnotColor
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		public struct Alpha { }
	}
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct BorderEntry { }
	[StructLayout(LayoutKind.Sequential, Size = 36)]
	public struct BorderStyle { }
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct AnnotImplementProperties { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct AnnotStates { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public struct BorderEffect { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ExData { }
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct LineCap { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct Measure { }
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	public struct ActionURI { }
	[StructLayout(LayoutKind.Sequential, Size = 12)]
	public struct Target { }

	[StructLayout(LayoutKind.Sequential, Size = 36)]
	public struct WaterFont { }
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	public struct WaterText { }
	[StructLayout(LayoutKind.Sequential, Size = 40)]
	public struct WaterFile { }
	[StructLayout(LayoutKind.Sequential, Size = 104)]
	public struct WaterImageElement { }
	/// <summary>
	/// One watermark of a collection: as large as its largest element, the text watermark.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 108)]
	public struct Watermark { }

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct TextLayout { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct FreeTextLayout { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct Element { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct ShadingElement { }

	/// <summary>
	/// A native list of watermarks: the pointers to the records it created and owns.
	/// </summary>
	public unsafe struct Watermarks
	{
		public Watermark** Items;
		public int Count;
		public int Capacity;

		/// <summary>
		/// Creates a zeroed watermark record in the collection and returns it; the collection owns it.
		/// </summary>
		public static Watermark* Add(Watermarks* list)
		{
			if (list->Count == list->Capacity)
			{
				int capacity = Math.Max(4, list->Capacity * 2);
				Watermark** items = (Watermark**)Module1.New(capacity * sizeof(Watermark*));
				for (int i = 0; i < list->Count; i++)
				{
					items[i] = list->Items[i];
				}
				Module1.delete(list->Items);
				list->Items = items;
				list->Capacity = capacity;
			}
			Watermark* watermark = Module1.New<Watermark>();
			list->Items[list->Count++] = watermark;
			return watermark;
		}
	}

	/// <summary>
	/// A page of a document; TextLayer says whether it holds text.
	/// </summary>
	public struct Page
	{
		public bool TextLayer;
	}

	/// <summary>
	/// A loaded document: its pages.
	/// </summary>
	public unsafe struct Document
	{
		public Page* Pages;
		public int PageCount;

		/// <summary>
		/// What the engine does when it loads a document: one page for each flag, holding text or not.
		/// </summary>
		public static Document* Load(params bool[] pageHoldsText)
		{
			Document* document = Module1.New<Document>();
			document->Pages = (Page*)Module1.New(pageHoldsText.Length * sizeof(Page));
			document->PageCount = pageHoldsText.Length;
			for (int i = 0; i < pageHoldsText.Length; i++)
			{
				document->Pages[i].TextLayer = pageHoldsText[i];
			}
			return document;
		}
	}
}

namespace renviTra.nsPdfEditor.Interop
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	public struct Annotations { }
}

namespace std
{
	/// <summary>
	/// A native wide string: the character buffer (null-terminated) at 0 and its length at 8.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct NativeCString { }
	/// <summary>
	/// The native arrays: first, last and end pointers of their element storage.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct StdDashArray { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct StdNameArray { }
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	public struct StdPropertyList { }
	/// <summary>
	/// A byte range whose first pointer is at 12 and last pointer at 20.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	public struct NativeBufferRange { }
}
