/*
 * Internal value type NativeSwapBlockE carries native-class attributes; its static Swap is given
 * two pointers to the type, and its empty body leaves both unchanged.
 */
namespace std
{
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    [
        Microsoft.VisualC.DebugInfoInPDBAttribute,
        Microsoft.VisualC.MiscellaneousBitsAttribute(64),
        global::System.Runtime.CompilerServices.NativeCppClassAttribute
    ]
    internal struct NativeSwapBlockE
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe static void Swap(
            global::std.NativeSwapBlockE* _Left, 
            global::std.NativeSwapBlockE* _Right)
        {
        }
    }
}
