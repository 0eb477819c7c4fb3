/*
 * Internal struct flagged as a native C++ class; its Swap accepts two NativeSwapBlockB pointers
 * and its empty body leaves both untouched.
 */
namespace std
{
    using Microsoft.VisualC;

    [
        Microsoft.VisualC.DebugInfoInPDBAttribute,
        Microsoft.VisualC.MiscellaneousBitsAttribute(64),
        global::System.Runtime.CompilerServices.NativeCppClassAttribute
    ]
    internal struct NativeSwapBlockB
    {
        [global::System.Runtime.CompilerServices.SpecialName]
        public unsafe static void Swap(
            global::std.NativeSwapBlockB* _Left, 
            global::std.NativeSwapBlockB* _Right)
        {
        }
    }
}
