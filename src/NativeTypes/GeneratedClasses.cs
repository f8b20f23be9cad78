// Native classes of the module, mirrored for pointer access (32-bit layouts).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeneratedClasses
{
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettings
    {}

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsImageResolution
    {}

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsPageCurl
    {}

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsPerspectiveShear
    {}

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsSpotlightMagnify
    {}

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsBorder
    {}

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsCaption
    {}

    [StructLayout(LayoutKind.Sequential, Size = 76)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CCaptionOptions
    {}

    [StructLayout(LayoutKind.Sequential, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsColorAdjustment
    {}

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsColorReplacement
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectColorReplacement
    {}

    [StructLayout(LayoutKind.Sequential, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsEdge
    {}

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsFilter
    {}

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsRotation
    {}

    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsScale
    {}

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsShadow
    {}

    [StructLayout(LayoutKind.Sequential, Size = 28)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsTrim
    {}

    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsWatermark
    {}

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CInteropColor
    {}

    [StructLayout(LayoutKind.Sequential, Size = 20)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CProgramOutputSettings
    {}

    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CDocumentInfo
    {}

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CStringListContainer
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CAboutDialogWrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CDotNetAppUtilsWrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CFeatureSwitchWrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct COutputIdProviderWrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ITrackerbirdController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IProgramOutputManagerController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IFeatureSwitchController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IOutputController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IImportController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IBuiltInOutputHandler
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IAppUtilsController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IIPCNotifyController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IRedirect
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IAboutDialogController
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IAboutDialog
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IDotNetAppUtils
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IWindowUtil
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IOutputManagerInterop
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IOutputIdProvider
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ISharingStateInterop
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IOutputterInterop
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IOutputInstallerInterop
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IFeatureSwitch
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IRegistryConfig
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IShareHistoryInterop
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct IToasterInterop
    {}
}

namespace GeneratedClasses.v.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kq
    {}
}

namespace GeneratedClasses.q.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kr
    {}
}

namespace GeneratedClasses.j.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ks
    {}
}

namespace GeneratedClasses.o.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kt
    {}
}

namespace GeneratedClasses.m.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ku
    {}
}

namespace GeneratedClasses.i.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kv
    {}
}

namespace GeneratedClasses.g.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kw
    {}
}

namespace GeneratedClasses.k.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kx
    {}
}

namespace GeneratedClasses.u.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ky
    {}
}

namespace GeneratedClasses.f.__l2
{
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kz
    {}
}
