/*
 * Declares value types that mirror native objects and are used only through pointers. Each static
 * method forwards its pointers to a matching Module1 routine that does the actual move, copy, swap
 * or destroy. Only NativeString declares a size, 28 bytes, and BonjourFinder relies on that size
 * when it steps through native structs in 28-byte slots.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

namespace NativeStd
{
    /// <summary>
    /// Size 28 must match the native string: BonjourFinder's offsets 4, 32, 60 and onward are
    /// multiples of it past the leading int, so changing it would break those reads.
    /// </summary>
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    [UnsafeValueType]
    [StructLayout(LayoutKind.Sequential, Size = 28)]
    internal struct NativeString
    {
        [SpecialName]
        public unsafe static void MoveConstruct(NativeString* target, NativeString* source)
        {
            Module1.NativeStringMoveConstruct(target, source);
        }

        [SpecialName]
        public unsafe static void Destroy(NativeString* target)
        {
            Module1.NativeStringDestroy(target);
        }
    }

    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    internal struct NativeObject
    {
        [SpecialName]
        public unsafe static void Assign(NativeObject* target, NativeObject* source)
        {
            Module1.NativeObjectAssign(target, source);
        }
    }

    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct NativeNode
    {
        [SpecialName]
        public unsafe static void Swap(NativeNode* target, NativeNode* source)
        {
            Module1.NativeNodeSwap(target, source);
        }
    }

    [NativeCppClass]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    internal struct NativeList
    {
        [SpecialName]
        public unsafe static void CopyAssign(NativeList* target, NativeList* source)
        {
            Module1.NativeListCopyAssign(target, source);
        }
    }

    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [NativeCppClass]
    internal struct NativeMap
    {
        [SpecialName]
        public unsafe static void MoveAssign(NativeMap* target, NativeMap* source)
        {
            Module1.NativeMapMoveAssign(target, source);
        }
    }
}
