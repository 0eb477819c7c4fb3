/*
 * Names three page choices, All, Odd and Even; WatermarkPageRange.AddKind stores one.
 */
using renviTra;
using renviTra.nsPdfEditor.Interop;
using renviTra.nsPdfEditor.Interop.detail;
using std;
namespace nsPDFEditor_CLR
{
    public enum ClrAddKind
    {
        All,
        Odd,
        Even
    }
}
