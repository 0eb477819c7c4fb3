// A short tour of the wrapper. The native records come from the engine's stand-in in stubs/, as
// the engine would hand them over.
using System;
using System.Drawing;
using nsPDFEditor_CLR;
using renviTra;
using renviTra.nsPdfEditor.Interop;
using std;

unsafe
{
    // An annotation, its flags and colour.
    ClrAnnotation highlight = ClrAnnotFactory.GetAnnot(ClrAnnotTypesEnum.Highlight);
    highlight.Flags = ClrAnnotFlagsEnum.Print | ClrAnnotFlagsEnum.ReadOnly;
    highlight.Color.ColorSpace = ClrColorSpecification.RGB;
    highlight.Color.Color = new[] { 1f, 0.8f, 0f };
    Console.WriteLine($"{highlight.Type}: flags {highlight.Flags}, colour {string.Join(" ", highlight.Color.Color)}");

    // A cloned border style, copied into the annotation.
    ClrBorderStyle style = highlight.BorderStyle.Clone();
    style.Style = ClrBorderStylesEnum.Dashed;
    style.Width = 2;
    highlight.BorderStyle = style;
    style.Dispose();
    Console.WriteLine($"border style: {highlight.BorderStyle.Style}, width {highlight.BorderStyle.Width}");

    // A text watermark's text, and its font copied to another.
    WaterText* draft = Module1.New<WaterText>();
    Module1.AssignString((NativeCString*)((byte*)draft + 8), "DRAFT");
    Module1.AssignString((NativeCString*)((byte*)draft + 36), "Helvetica");
    var text = new ClrWaterText(draft, false);
    var copy = new ClrWaterText(Module1.New<WaterText>(), false);
    copy.Font = text.Font;
    Console.WriteLine($"watermark text: {text.Text}, font copied: {new string(Module1.StringChars((NativeCString*)copy.Font.op_Implicit()))}");

    // An image watermark's bitmap from 2 x 1 RGB pixels.
    WaterImageElement* picture = Module1.New<WaterImageElement>();
    int* fields = (int*)picture;
    fields[1] = 1;  // BitmapRGB
    fields[2] = 2;  // width
    fields[3] = 1;  // height
    fields[4] = 24; // bits per pixel
    Module1.AssignRange((NativeBufferRange*)((byte*)picture + 28), new byte[] { 255, 0, 0, 0, 0, 255 });
    Bitmap bitmap = new ClrWaterImage(picture, false).Bitmap;
    Console.WriteLine($"bitmap: {bitmap.Width} x {bitmap.Height}, first pixel {bitmap.GetPixel(0, 0)}");

    // An empty pixel range with a mask is reported as a critical error.
    Utility.CriticalError += (code, message) => Console.WriteLine($"critical error {code}: {message}");
    Module1.AssignRange((NativeBufferRange*)((byte*)picture + 28), new byte[0]);
    fields[14] = 2; // mask width
    fields[15] = 1; // mask height
    Module1.AssignRange((NativeBufferRange*)((byte*)picture + 76), new byte[] { 255, 128 });
    Console.WriteLine($"bitmap from empty pixels: {new ClrWaterImage(picture, false).Bitmap?.ToString() ?? "null"}");
}
