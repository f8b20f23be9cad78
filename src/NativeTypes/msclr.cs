// Native msclr types (auto_gcroot, char_buffer, delegate proxy factory), mirrored by size (32-bit layouts).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace msclr
{
    /// <summary>
    /// Each Root struct in this namespace takes 4 bytes, the width of one pointer in the 32-bit
    /// layout; a 64-bit build would need 8, so these Size values only fit 32-bit.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct AboutDialogRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct AppUtilsRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct WindowUtilRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct OutputManagerRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct OutputIdRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SharingStateRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct OutputterRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct OutputInstallerRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct FeatureSwitchRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct RegistryConfigRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ShareHistoryRoot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ToasterRoot
    {}

    /// <summary>
    /// ki has the 4-byte size of the Root structs but is a type of its own, so pointers to the two
    /// are not interchangeable without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ki
    {}
}

namespace msclr.interop.details
{
    /// <summary>
    /// Its 4 bytes are opaque here; any contents are read and written only by native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CharBuffer
    {}
}

namespace msclr.delegate_map.@internal
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kj
    {}
}
