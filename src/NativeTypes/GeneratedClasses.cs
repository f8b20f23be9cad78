// Native classes of the module, mirrored for pointer access (32-bit layouts).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeneratedClasses
{
    /// <summary>
    /// Eight bytes, with the only declared field at 4 and bytes 0 to 3 left undeclared. Several
    /// settings structs below embed it as __base at offset 0, so their own fields start at 8. A
    /// pointer to one of them can be cast to CEffectSettings* to read EffectType.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettings
    {
        [FieldOffset(4)] internal int EffectType;
    }

    /// <summary>
    /// Size 12 is the 8-byte base plus the 4-byte Resolution at 8.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsImageResolution
    {
        /// <summary>
        /// Embedding the base by value at 0 keeps its 8 bytes where CEffectSettings has them, so
        /// EffectType stays at 4 in the derived layout too.
        /// </summary>
        [FieldOffset(0)] internal CEffectSettings __base;
        [FieldOffset(8)] internal int Resolution;
    }

    /// <summary>
    /// The base fills bytes 0 to 7, Size takes 8 to 11 and Direction 12 to 15, giving the total of
    /// 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsPageCurl
    {
        [FieldOffset(0)] internal CEffectSettings __base;
        [FieldOffset(8)] internal int Size;
        [FieldOffset(12)] internal int Direction;
    }

    /// <summary>
    /// Declares no __base, yet like the derived types it leaves bytes 0 to 7 undeclared and starts
    /// at 8. Bytes 12 to 15, 32 to 47 and 60 to 63 are also undeclared. The two pointers are 4
    /// bytes each in this 32-bit layout, so Border ends at 52 and Shadow at 60.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsPerspectiveShear
    {
        [FieldOffset(8)] internal int PerspectiveSettingsType;
        [FieldOffset(16)] internal double Horizontal;
        [FieldOffset(24)] internal double Vertical;
        /// <summary>
        /// Holds only the address of a CEffectSettingsBorder, not its 56 bytes, and must be
        /// non-null before it is read through.
        /// </summary>
        [FieldOffset(48)] internal unsafe CEffectSettingsBorder* Border;
        [FieldOffset(56)] internal unsafe CEffectSettingsShadow* Shadow;
    }

    /// <summary>
    /// Doubles sit on 8-byte boundaries. The two one-byte bools at 32 and 33 leave 34 to 39 unused,
    /// so HorizontalOffset starts at 40, and VerticalOffset's 8 bytes at 48 end exactly at the size
    /// of 56.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsSpotlightMagnify
    {
        [FieldOffset(0)] internal CEffectSettings __base;
        [FieldOffset(8)] internal double Magnification;
        [FieldOffset(16)] internal double Dim;
        [FieldOffset(24)] internal double Blur;
        [FieldOffset(32)] internal bool HasDropShadow;
        [FieldOffset(33)] internal bool ResizeCanvas;
        [FieldOffset(40)] internal double HorizontalOffset;
        [FieldOffset(48)] internal double VerticalOffset;
    }

    /// <summary>
    /// The bools at 8 and 9 are one byte each. The three color pointers at 12, 20 and 28 each use 4
    /// bytes, leaving an undeclared 4-byte gap after each one. Width and ShadowWidth are doubles at
    /// 40 and 48, ending at 56.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsBorder
    {
        [FieldOffset(8)] internal bool Is3DBorder;
        [FieldOffset(9)] internal bool IncreaseImageSize;
        /// <summary>
        /// Points to a 16-byte CInteropColor held elsewhere; this struct stores only its 4-byte
        /// address.
        /// </summary>
        [FieldOffset(12)] internal unsafe CInteropColor* MainColor;
        [FieldOffset(20)] internal unsafe CInteropColor* HighlightColor;
        [FieldOffset(28)] internal unsafe CInteropColor* ShadowColor;
        [FieldOffset(40)] internal double Width;
        [FieldOffset(48)] internal double ShadowWidth;
    }

    /// <summary>
    /// Six one-byte flags fill 8 to 13, four 4-byte CStringW values fill 16 to 31, and
    /// DateTimeOrder follows at 32. ImageCaption's pointer covers 36 to 39, bytes 40 to 43 are
    /// undeclared, and three more flags sit at 44 to 46 inside the 48-byte total.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsCaption
    {
        [FieldOffset(8)] internal bool IncludeUserName;
        [FieldOffset(9)] internal bool IncludeComputerName;
        [FieldOffset(10)] internal bool IncludeUserComment;
        [FieldOffset(11)] internal bool PromptForUserComment;
        [FieldOffset(12)] internal bool IncludeTimeDate;
        [FieldOffset(13)] internal bool PrintAtBottom;
        /// <summary>
        /// Read its text by calling TimeFormat.GetString and TimeFormat.GetLength on the field in
        /// place, through a pointer to this struct, so the address given to native code is the
        /// field's own.
        /// </summary>
        [FieldOffset(16)] internal ATL.CStringW TimeFormat;
        [FieldOffset(20)] internal ATL.CStringW DateFormat;
        [FieldOffset(24)] internal ATL.CStringW CustomTimeFormat;
        [FieldOffset(28)] internal ATL.CStringW CustomDateFormat;
        [FieldOffset(32)] internal int DateTimeOrder;
        /// <summary>
        /// Points to a separate 76-byte CCaptionOptions rather than embedding it, so this struct's
        /// size stays 48.
        /// </summary>
        [FieldOffset(36)] internal unsafe CCaptionOptions* ImageCaption;
        [FieldOffset(44)] internal bool IncludeAppName;
        [FieldOffset(45)] internal bool IncludeAppVersion;
        [FieldOffset(46)] internal bool IncludeOsVersion;
    }

    /// <summary>
    /// Unlike most types here, the first declared field is at 4 rather than 8. Five color pointers
    /// start at 8 and step by 8, the five font ints run contiguously from 48 to 67, and two
    /// CStringW values end at 76, the declared size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 76)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CCaptionOptions
    {
        [FieldOffset(4)] internal bool HasBorder;
        [FieldOffset(8)] internal unsafe CInteropColor* BorderColor;
        [FieldOffset(16)] internal unsafe CInteropColor* TextColor;
        [FieldOffset(24)] internal unsafe CInteropColor* BackgroundColor;
        [FieldOffset(32)] internal unsafe CInteropColor* ShadowColor;
        [FieldOffset(40)] internal unsafe CInteropColor* OutlineColor;
        [FieldOffset(48)] internal int FontHeight;
        [FieldOffset(52)] internal int FontWeight;
        [FieldOffset(56)] internal int FontItalic;
        [FieldOffset(60)] internal int FontUnderline;
        [FieldOffset(64)] internal int FontPitchFamily;
        /// <summary>
        /// FontFaceName and Caption are 4-byte CStringW values, read through the GetString and
        /// GetLength helpers called on the fields in place.
        /// </summary>
        [FieldOffset(68)] internal ATL.CStringW FontFaceName;
        [FieldOffset(72)] internal ATL.CStringW Caption;
    }

    /// <summary>
    /// The base's 8 bytes are followed by five contiguous doubles from 8 to 47, matching the size
    /// of 48.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 48)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsColorAdjustment
    {
        [FieldOffset(0)] internal CEffectSettings __base;
        [FieldOffset(8)] internal double Brightness;
        [FieldOffset(16)] internal double Contrast;
        [FieldOffset(24)] internal double Hue;
        [FieldOffset(32)] internal double Saturation;
        [FieldOffset(40)] internal double Gamma;
    }

    /// <summary>
    /// Twenty bytes with no fields declared, so only its size and address are usable here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 20)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsColorReplacement
    {}

    /// <summary>
    /// OldColor and NewColor are 4-byte addresses at 8 and 16, and the mode int sits at 24. The
    /// double ColorAccuracy goes at 32, the next 8-byte boundary after 28, and ends at the size of
    /// 40.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectColorReplacement
    {
        [FieldOffset(8)] internal unsafe CInteropColor* OldColor;
        [FieldOffset(16)] internal unsafe CInteropColor* NewColor;
        [FieldOffset(24)] internal int ColorReplacementMode;
        [FieldOffset(32)] internal double ColorAccuracy;
    }

    /// <summary>
    /// Size is a double at 8 to 15 and Type an int at 24, leaving 16 to 23 undeclared. The two
    /// pointers end at 56, and the last 8 bytes up to 64 are undeclared.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 64)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsEdge
    {
        [FieldOffset(8)] internal double Size;
        [FieldOffset(24)] internal int Type;
        /// <summary>
        /// Must fit in the 12 bytes between 28 and BevelDirection at 40; moving either offset
        /// changes that room.
        /// </summary>
        [FieldOffset(28)] internal std.dr Directions;
        [FieldOffset(40)] internal int BevelDirection;
        [FieldOffset(44)] internal unsafe CEffectSettingsBorder* Border;
        [FieldOffset(52)] internal unsafe CEffectSettingsShadow* Shadow;
    }

    /// <summary>
    /// The 8-byte base plus two ints at 8 and 12 gives the size of 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsFilter
    {
        [FieldOffset(0)] internal CEffectSettings __base;
        [FieldOffset(8)] internal int CurrentFilterType;
        [FieldOffset(12)] internal int Intensity;
    }

    /// <summary>
    /// ResizeImage is one byte at 12, so bytes 13 to 15 pad the struct out to 16.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsRotation
    {
        [FieldOffset(0)] internal CEffectSettings __base;
        [FieldOffset(8)] internal int Angle;
        [FieldOffset(12)] internal bool ResizeImage;
    }

    /// <summary>
    /// The first declared field is at 8 with no __base. The one-byte KeepAspectRatio at 12 is
    /// followed by four ints running from 16 to 31.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 32)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsScale
    {
        [FieldOffset(8)] internal int EffectScaleType;
        [FieldOffset(12)] internal bool KeepAspectRatio;
        [FieldOffset(16)] internal int TargetWidth;
        [FieldOffset(20)] internal int TargetHeight;
        [FieldOffset(24)] internal int ScalePercentageWidth;
        [FieldOffset(28)] internal int ScalePercentageHeight;
    }

    /// <summary>
    /// Only two ints are declared, at 8 and 20. Bytes 0 to 7 and 12 to 19 are undeclared inside the
    /// 24-byte size.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsShadow
    {
        [FieldOffset(8)] internal int Size;
        [FieldOffset(20)] internal int Direction;
    }

    /// <summary>
    /// AutoTrim is one byte at 8, and the four edge ints start at 12 and run contiguously up to the
    /// size of 28.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 28)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsTrim
    {
        [FieldOffset(8)] internal bool AutoTrim;
        [FieldOffset(12)] internal int Left;
        [FieldOffset(16)] internal int Top;
        [FieldOffset(20)] internal int Right;
        [FieldOffset(24)] internal int Bottom;
    }

    /// <summary>
    /// Seventy-two bytes with no declared fields, usable here only by size and address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 72)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CEffectSettingsWatermark
    {}

    /// <summary>
    /// Sixteen bytes with no declared fields. The settings structs above never embed it; they hold
    /// 4-byte pointers to it, so their sizes do not include its 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CInteropColor
    {}

    /// <summary>
    /// No fields declared. CProgramOutputSettings, CDocumentInfo and CStringListContainer expose
    /// only their sizes of 20, 56 and 16 bytes.
    /// </summary>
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

    /// <summary>
    /// This and the three wrapper types after it each reserve 8 bytes with no declared fields.
    /// </summary>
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

    /// <summary>
    /// This and every I-prefixed type after it is 4 bytes, the width of one pointer in a 32-bit
    /// process. None declares fields, so code can only take, hold or pass their addresses.
    /// </summary>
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
