// Native ATL types, mirrored by size for pointer access (32-bit layouts).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ATL
{
    /// <summary>
    /// Four bytes with no fields declared, matching one 32-bit pointer, so embedding it in an
    /// explicit layout takes exactly one 4-byte slot (CEffectSettingsCaption places four of them at
    /// 16, 20, 24 and 28). Its content is reached only through the two helpers below, which pass
    /// the struct's own address to native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CStringW
    {
        /// <summary>
        /// Returns the count that Module1.GetLength reports for the native string at this address.
        /// Call it on the field in place, for example through a pointer to the containing struct.
        /// On a local copy the address passed would be the copy's, not the native object's.
        /// </summary>
        internal unsafe int GetLength()
        {
            // Taking &this inside a struct needs pinning because the instance may live in movable
            // memory. The address stays fixed only until the block ends, which covers the native
            // call.
            fixed (CStringW* self = &this)
            {
                // The cast is between two 4-byte types, so the native function reads the same
                // bytes under the type it expects.
                return Module1.GetLength((Atl.CSimpleStringT*)self);
            }
        }

        /// <summary>
        /// Uses the same pin-and-cast steps as GetLength and hands back the raw char pointer from
        /// Module1.GetString. Pair it with GetLength when a character count is needed, e.g. new
        /// string(p, 0, length).
        /// </summary>
        internal unsafe char* GetString()
        {
            fixed (CStringW* self = &this)
            {
                return Module1.GetString((Atl.CSimpleStringT*)self);
            }
        }
    }
}

namespace Atl
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct wp
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct xo
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct xq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct xs
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct xu
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct xw
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct xy
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ya
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ye
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yg
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yi
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yk
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ym
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yo
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ys
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yu
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yw
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct yy
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct za
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct zc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ze
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct zg
    {}

    /// <summary>
    /// Four bytes, the same size as CStringW, so the helpers above can reinterpret one as the other
    /// without reading past the value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CSimpleStringT
    {}

    /// <summary>
    /// Forty bytes reserved with no fields declared, so managed code can hold or pass its address
    /// but read nothing from it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CAtlComModule
    {}
}
