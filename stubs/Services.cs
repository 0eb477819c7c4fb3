// Stand-in for the native engine: its message channel and its OCR engine. The OCR engine does no
// real recognition: it gives each page without text a text layer.
using System;

namespace renviTra
{
	public enum ErrorMessageType
	{
		Warning,
		Error,
		CriticalError,
		FatalError
	}

	public unsafe delegate void MessageCallback(ErrorMessageType type, int code, char* message);

	/// <summary>
	/// The engine's message channel: a report reaches the callback registered for its type, and
	/// nothing is reported for a type no callback was registered for.
	/// </summary>
	public static unsafe class MessageChannel
	{
		private static readonly MessageCallback[] mCallbacks = new MessageCallback[4];

		public static void Register(ErrorMessageType type, MessageCallback callback)
		{
			mCallbacks[(int)type] = callback;
		}

		/// <summary>
		/// Reports a message; false when no callback is registered for its type.
		/// </summary>
		public static bool Report(ErrorMessageType type, int code, string message)
		{
			MessageCallback callback = mCallbacks[(int)type];
			if (callback == null)
			{
				return false;
			}
			fixed (char* text = message)
			{
				callback(type, code, text);
			}
			return true;
		}
	}

	/// <summary>
	/// The native OCR engine: the languages set and whether Cancel was called.
	/// </summary>
	public unsafe struct OcrEngine
	{
		public fixed int Languages[32];
		public int LanguageCount;
		public bool Cancelled;

		public static void SetLanguages(OcrEngine* engine, int[] languages)
		{
			engine->LanguageCount = Math.Min(languages.Length, 32);
			for (int i = 0; i < engine->LanguageCount; i++)
			{
				engine->Languages[i] = languages[i];
			}
		}

		/// <summary>
		/// A document counts as scanned when it has pages and none holds text.
		/// </summary>
		public static bool IsScanned(OcrEngine* engine, Document* document)
		{
			for (int i = 0; i < document->PageCount; i++)
			{
				if (document->Pages[i].TextLayer)
				{
					return false;
				}
			}
			return document->PageCount != 0;
		}

		/// <summary>
		/// Gives each page without text a text layer, reporting (done, total) after each, until
		/// Cancel is called; returns the pages recognised, or -1 when no language was set.
		/// </summary>
		public static int Perform(OcrEngine* engine, Document* document, Action<int, int> progress)
		{
			if (engine->LanguageCount == 0)
			{
				return -1;
			}
			engine->Cancelled = false;
			int total = 0;
			for (int i = 0; i < document->PageCount; i++)
			{
				total += document->Pages[i].TextLayer ? 0 : 1;
			}
			int done = 0;
			for (int i = 0; i < document->PageCount && !engine->Cancelled; i++)
			{
				if (!document->Pages[i].TextLayer)
				{
					document->Pages[i].TextLayer = true;
					done++;
					progress?.Invoke(done, total);
				}
			}
			return done;
		}

		public static void Cancel(OcrEngine* engine)
		{
			engine->Cancelled = true;
		}
	}
}
