using renviTra;
using std;
using Xunit;

// The error-event tests share Utility's static events.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace nsPDFEditor_CLR.Tests
{
    /// <summary>
    /// Reads and fills native strings inside a record, as the engine would.
    /// </summary>
    internal static unsafe class Native
    {
        public static void SetString(void* record, int offset, string value)
        {
            Module1.AssignString((NativeCString*)((byte*)record + offset), value);
        }

        public static string GetString(void* record, int offset)
        {
            return new string(Module1.StringChars((NativeCString*)((byte*)record + offset)));
        }
    }
}
