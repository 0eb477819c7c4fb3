/*
 * Declares the shared contracts of a PDF editor interop layer: an error callback, a module
 * version, and enums and interfaces for annotations, watermarks, page rendering and OCR. Nothing
 * here holds logic; implementations supply all behavior. For rendering, a ClrRenderTask carries
 * the page, rectangle, rotation, scale and flags and is handed to a ClrPageRender. For OCR, an
 * OcrEngine takes its languages through SetLanguage and runs PerformOCR on a ClrDocument,
 * reporting done and total counts to a ClrNotification.
 */
namespace renviTra.nsPdfEditor.Interop
{

  /// <summary>
  /// Only the signature is fixed here, so the meaning of each code is set by whoever raises the
  /// error.
  /// </summary>
  public delegate void ErrorHandler(
    int code,
    string debugMsg
    );

  /// <summary>
  /// The interface fixes no comparison rule; each implementer defines its own
  /// Equals(ModuleVersion).
  /// </summary>
  public interface ModuleVersion : System.IEquatable<ModuleVersion>
  {
      uint MajorNumber { get; set; }

      uint MinorNumber { get; set; }

      uint BuildNumber { get; set; }

      uint RevisionNumber { get; set; }

  }

  public enum OptionalModuleID
  {
      Converter = 0,
      /// <summary>
      /// Takes the value 1 implicitly, following Converter at 0.
      /// </summary>
      OCR
  }

};
namespace nsPDFEditor_CLR
{
  public enum ClrPolyIntentEnum
  {
      PolygonDimension = 0,
      PolygonCloud = 1,
      PolyLineDimension = 2,
	  Unknown = 3
  }

  public enum ClrWaterFileType
  {
      PDF = 0,
      Unknown = 1
  }

  public enum ClrWaterElementType {
      Text = 0,
      File = 1,
      Image = 2,
      Unknown = 3
  }

  /// <summary>
  /// There is no Unknown member, and Center is 0, so default(ClrPosKind) is Center.
  /// </summary>
  public enum ClrPosKind {
      Center = 0,
      Top = 1,
      Bottom = 2,
      Left = 3,
      Right = 4
  }

  public enum ClrRTRelationshipEnum {
      Group = 0,
      Reply = 1,
      Unknown = 2
  }

  public enum ClrWaterTextStyleType {
      Center = 0,
      Left = 1,
      Right = 2
  }

  public enum ClrWaterImageType {
      Jpeg = 0,
      BitmapRGB = 1,
      BitmapGrey = 2
  }

  /// <summary>
  /// Both this and ClrRenderTask are IDisposable, so whoever creates them should dispose them.
  /// </summary>
  public interface ClrPageRender : System.IDisposable {
      void Cancel(bool bBlocking);

      void Release(bool bBlocking);

      bool AddtoNextTask(ClrRenderTask task);

      /// <summary>
      /// Only this method and DetachOutput return a Bitmap; AddtoNextTask returns just a bool.
      /// </summary>
      System.Drawing.Bitmap ProcessSynchronizedTask(ClrRenderTask task);

      System.Drawing.Bitmap DetachOutput();
  }

  /// <summary>
  /// Told of the progress of a long task, such as OCR after each page.
  /// </summary>
  public interface ClrNotification {
      void OnProgress(int done, int total);
  }

  /// <summary>
  /// A page region, in page units.
  /// </summary>
  public struct ClrRect {
      public float Left;
      public float Top;
      public float Right;
      public float Bottom;
  }

  public interface ClrRenderTask : System.IDisposable {
      nsPDFEditor_CLR.ClrPage Page { get; set; }

      nsPDFEditor_CLR.ClrRect Rect { get; set; }

      int Rotation { get; set; }

      float Scale { get; set; }

      bool OriginalPage { get; set; }

      bool ShowAnnotations { get; set; }

	  ClrNotification Notification { get; set; }
  }

  public enum ClrReviewStateEnum {
        /// <summary>
        /// Values are not in declaration order: None is 0 and Unknown is 5, so an int cast maps by
        /// value, not by position.
        /// </summary>
        Accepted = 1,
        Cancelled = 2,
        Completed = 3,
        Rejected = 4,
        None = 0,
        Unknown = 5
  }

  public enum ClrTextNameEnum {
        Comment = 0, 
        Help = 1, 
        Insert = 2, 
        Key = 3, 
        NewParagraph = 4, 
        Note = 5, 
        Paragraph = 6, 
        /// <summary>
        /// Values 7 through 12 have no name, so casting those ints gives unnamed enum values.
        /// </summary>
        Unknown = 13
  }

    /// <summary>
    /// Only 1 and 16 are named; default(ClrSearchCharType) is 0, which has no name.
    /// </summary>
    public enum ClrSearchCharType {
          CaseLow = 1, 
          NoCaseLow = 16 
    }

  public enum ClrStateModelEnum {
      Marked = 0,
      Review = 1,
      MigarationStatus = 2,
      Unknown = 3
  }

  public enum ClrMoveCaretType {
      MoveLeft = 0,
      MoveRight = 1,
      MoveUp = 2,
      MoveDown = 3,
      MoveHome = 4,
      MoveEnd = 5
  }

    public interface OcrEngine : System.IDisposable
    {
        // Supported languages
        public enum RecognizeLanguages 
        { 
            /// <summary>
            /// Unknown is 0, so an unset language is Unknown; languages 1 to 17 are followed by a
            /// jump to 100 for the Asian scripts.
            /// </summary>
            Unknown = 0,
            Bulgarian = 1,
            Catalan = 2,
            Czech = 3,
            Croatian = 4,
            English = 5,
            French = 6,
            German = 7,
            Greek = 8,
            Italian = 9,
            Polish = 10,
            Portuguese = 11,
            Romanian = 12,
            Russian = 13,
            Slovak = 14,
            Spanish = 15,
            Turkish = 16,
            Ukrainian = 17,
            ChineseSimpfied = 100,
            ChineseTraditional = 101,
            Japanese = 102,
            Korean = 103,
            Thai = 104
        };

        void SetLanguage(System.Collections.Generic.ICollection<OcrEngine.RecognizeLanguages> languages);

        bool IsScannedDocument(ClrDocument document);

        int PerformOCR(ClrDocument document, ClrNotification notify);

        void Cancel(bool bBlocking);
    };

}
