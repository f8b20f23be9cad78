/*
 * Converts image effect settings between managed view model objects and native structures reached
 * through raw pointers, in both directions. For each settings type, ToNative asks @new for a fixed
 * number of bytes and runs a construction call on that memory inside a try/finally. If that call
 * throws, the finally hands the memory back to delete. Otherwise CopyToNative writes the managed
 * values into the constructed object. CopyToManaged copies native fields onto an existing managed
 * object, and ToManaged usually builds a new managed object and passes it to CopyToManaged. Each
 * method treats a null input as nothing to convert: ToNative returns a null pointer, ToManaged
 * returns null, and the Copy methods return dest unchanged.
 */
using Microsoft.Win32.SafeHandles;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using SnagitCommonDotNet;
using SnagitCommonDotNet.EffectVms;
using WPFCommonControls;

internal partial class Module1
{
    /// <summary>
    /// Builds a new native resolution object that holds both the managed Resolution and the
    /// EffectType. After construction succeeds, nothing in this method frees the object again, so
    /// whoever receives the pointer decides when it is released.
    /// </summary>
    internal unsafe static GeneratedClasses.CEffectSettingsImageResolution* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution source)
    {
        // A null source returns a null pointer before any memory is requested, so callers can pass
        // an optional setting straight through without checking it first.
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsImageResolution*)0;
        }
        // The byte count given to @new appears again in the delete call in the finally block. Both
        // numbers must change together if the native layout grows, or the allocation and the
        // release will disagree on size.
        var __retVal = (GeneratedClasses.CEffectSettingsImageResolution*)@new(12u);
        GeneratedClasses.CEffectSettingsImageResolution* __copyResult = null;
        // The flag turns true only after the construction call returns. The finally block can
        // therefore tell a normal exit from an exception thrown while the object was being built.
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                // The pointer returned by the construction call, not the raw allocation, is the
                // one that gets filled and handed back.
                __copyResult = blr(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            // This runs only when the construction call threw. The memory is released and the
            // exception keeps propagating, so the caller never gets a half-built object.
            if (!__constructed)
            {
                delete(__retVal, 12u);
            }
        }
        // The fields are written inline here rather than through CopyToNative, so this mapping must be kept
        // in step with CopyToNative by hand.
        __copyResult->Resolution = source.Resolution;
        // EffectType lives in the embedded base part of the native object and is stored as its
        // integer enum value. Neither ToManaged nor CopyToManaged for this type reads it back.
        __copyResult->__base.EffectType = (int)source.EffectType;
        return __copyResult;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsImageResolution* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution source, GeneratedClasses.CEffectSettingsImageResolution* dest)
    {
        // With a null source, dest is returned untouched, even if dest is itself null.
        if (source == null)
        {
            return dest;
        }
        dest->Resolution = source.Resolution;
        dest->__base.EffectType = (int)source.EffectType;
        return dest;
    }
    /// <summary>
    /// Builds the managed object inline instead of going through CopyToManaged. Only Resolution is
    /// read from the native side, so the new object's EffectType keeps whatever its constructor
    /// gives it.
    /// </summary>
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution ToManaged(GeneratedClasses.CEffectSettingsImageResolution* source)
    {
        if (source == null)
        {
            return null;
        }
        var __retVal = new SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution();
        __retVal.Resolution = source->Resolution;

        return __retVal;
    }
    /// <summary>
    /// Overwrites Resolution on an existing managed object and returns that same object so calls
    /// can be chained. dest must be non-null whenever source is non-null, because the assignment
    /// dereferences it.
    /// </summary>
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution CopyToManaged(GeneratedClasses.CEffectSettingsImageResolution* source, SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution dest)
    {
        if (source == null)
        {
            return dest;
        }
        dest.Resolution = source->Resolution;
        return dest;
    }
    /// <summary>
    /// Follows the same allocate, construct, then fill pattern at 16 bytes. The filling is
    /// delegated to CopyToNative so both paths share one field list.
    /// </summary>
    internal unsafe static GeneratedClasses.CEffectSettingsPageCurl* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsPageCurl*)0;
        }
        // The page curl object takes 16 bytes, and the same figure is repeated in the delete call
        // below.
        var __retVal = (GeneratedClasses.CEffectSettingsPageCurl*)@new(16u);
        GeneratedClasses.CEffectSettingsPageCurl* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = blv(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 16u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static GeneratedClasses.CEffectSettingsPageCurl* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl source, GeneratedClasses.CEffectSettingsPageCurl* dest)
    {
        if (source == null)
        {
            return dest;
        }
        dest->Size = source.Size;
        // Direction is stored as a plain int. ToManaged casts it back to
        // WPFCommonControls.Direction, so the numbering on both sides has to match. An int with no
        // named enum member still casts without error.
        dest->Direction = (int)source.Direction;
        dest->__base.EffectType = (int)source.EffectType;
        return dest;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl ToManaged(GeneratedClasses.CEffectSettingsPageCurl* source)
    {
        if (source == null)
        {
            return null;
        }
        var __retVal = new SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl();
        // Size and Direction are the only fields read back; the native EffectType is ignored here.
        __retVal.Size = source->Size;
        __retVal.Direction = (WPFCommonControls.Direction)source->Direction;

        return __retVal;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl CopyToManaged(GeneratedClasses.CEffectSettingsPageCurl* source, SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Mirrors ToManaged field for field but writes onto a caller-supplied object, leaving its
        // other properties alone.
        dest.Size = source->Size;
        dest.Direction = (WPFCommonControls.Direction)source->Direction;
        return dest;
    }
    /// <summary>
    /// This is a 64-byte native object. Its filling goes through a CopyToNative overload that is declared
    /// elsewhere in this partial class.
    /// </summary>
    internal unsafe static GeneratedClasses.CEffectSettingsPerspectiveShear* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsPerspectiveShear*)0;
        }
        // The perspective shear object takes 64 bytes, and delete below repeats that count.
        var __retVal = (GeneratedClasses.CEffectSettingsPerspectiveShear*)@new(64u);
        GeneratedClasses.CEffectSettingsPerspectiveShear* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = blz(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 64u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear ToManaged(GeneratedClasses.CEffectSettingsPerspectiveShear* source)
    {
        // A null pointer short-circuits to null, so no empty managed object is created for a
        // missing setting.
        if (source == null)
        {
            return null;
        }
        // Creating a fresh object and reusing CopyToManaged keeps the native-to-managed field list in one
        // place.
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear CopyToManaged(GeneratedClasses.CEffectSettingsPerspectiveShear* source, SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear dest)
    {
        if (source == null)
        {
            return dest;
        }
        // The native field PerspectiveSettingsType maps onto the managed property Type. The int is
        // cast to PerspectiveType, so both enums must share their numbering.
        dest.Type = (SnagitCommonDotNet.EffectVms.PerspectiveType)source->PerspectiveSettingsType;
        dest.Horizontal = source->Horizontal;
        dest.Vertical = source->Vertical;
		// A non-null native border produces a brand new managed EffectSettingsBorder, which
		// replaces dest.Border instead of updating the old object in place. A null pointer clears
		// dest.Border to null.
		dest.Border = (source->Border == null) ? null : CopyToManaged(source->Border, new SnagitCommonDotNet.EffectVms.EffectSettingsBorder());
        // Shadow follows the same rule through the EffectSettingsShadow overload of CopyToManaged.
        dest.Shadow = (source->Shadow == null) ? null : CopyToManaged(source->Shadow, new SnagitCommonDotNet.EffectVms.EffectSettingsShadow());
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsSpotlightMagnify* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsSpotlightMagnify*)0;
        }
        // The spotlight magnify object takes 56 bytes, matching the delete size below.
        var __retVal = (GeneratedClasses.CEffectSettingsSpotlightMagnify*)@new(56u);
        GeneratedClasses.CEffectSettingsSpotlightMagnify* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bmd(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 56u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static GeneratedClasses.CEffectSettingsSpotlightMagnify* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify source, GeneratedClasses.CEffectSettingsSpotlightMagnify* dest)
    {
        if (source == null)
        {
            return dest;
        }
        // The seven spotlight values are written one for one, and EffectType is written last into
        // the base part. Any new spotlight field needs a line here and a line in CopyToManaged.
        dest->Magnification = source.Magnification;
        dest->Dim = source.Dim;
        dest->Blur = source.Blur;
        dest->HasDropShadow = source.HasDropShadow;
        dest->ResizeCanvas = source.ResizeCanvas;
        dest->HorizontalOffset = source.HorizontalOffset;
        dest->VerticalOffset = source.VerticalOffset;
        dest->__base.EffectType = (int)source.EffectType;
        return dest;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify ToManaged(GeneratedClasses.CEffectSettingsSpotlightMagnify* source)
    {
        if (source == null)
        {
            return null;
        }
        // Reuses CopyToManaged on a fresh object, so the native-to-managed field list for
        // spotlight lives in one method.
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify CopyToManaged(GeneratedClasses.CEffectSettingsSpotlightMagnify* source, SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Reads back the same seven values that CopyToNative writes, but not EffectType.
        dest.Magnification = source->Magnification;
        dest.Dim = source->Dim;
        dest.Blur = source->Blur;
        dest.HasDropShadow = source->HasDropShadow;
        dest.ResizeCanvas = source->ResizeCanvas;
        dest.HorizontalOffset = source->HorizontalOffset;
        dest.VerticalOffset = source->VerticalOffset;
        return dest;
    }
    /// <summary>
    /// This border object is 56 bytes, and its filling goes through a CopyToNative overload declared
    /// elsewhere. The same native border type is also nested inside perspective and edge settings.
    /// </summary>
    internal unsafe static GeneratedClasses.CEffectSettingsBorder* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsBorder source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsBorder*)0;
        }
        // The border object takes 56 bytes, the same size as the spotlight object, and delete
        // below repeats it.
        var __retVal = (GeneratedClasses.CEffectSettingsBorder*)@new(56u);
        GeneratedClasses.CEffectSettingsBorder* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                // ConstructEffectSettingsBorder runs on the raw memory, and its returned pointer
                // is what CopyToNative fills.
                __copyResult = ConstructEffectSettingsBorder(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 56u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsBorder ToManaged(GeneratedClasses.CEffectSettingsBorder* source)
    {
        if (source == null)
        {
            return null;
        }
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsBorder());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsBorder CopyToManaged(GeneratedClasses.CEffectSettingsBorder* source, SnagitCommonDotNet.EffectVms.EffectSettingsBorder dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Plain border values are copied directly; the three colour pointers below each need their
        // own null check.
        dest.Is3DBorder = source->Is3DBorder;
        dest.IncreaseImageSize = source->IncreaseImageSize;
		// Each colour pointer is checked on its own. A null pointer gives a null managed colour.
		// Otherwise a new InteropColor is filled through the colour overload of CopyToManaged,
		// replacing any colour dest already held.
		dest.MainColor = (source->MainColor == null) ? null : CopyToManaged(source->MainColor, new SnagitCommonDotNet.InteropColor());
		dest.HighlightColor = (source->HighlightColor == null) ? null : CopyToManaged(source->HighlightColor, new SnagitCommonDotNet.InteropColor());
		dest.ShadowColor = (source->ShadowColor == null) ? null : CopyToManaged(source->ShadowColor, new SnagitCommonDotNet.InteropColor());
        // Width and ShadowWidth are copied after the colours. They do not depend on them, so the
        // order among these assignments does not matter.
        dest.Width = source->Width;
        dest.ShadowWidth = source->ShadowWidth;
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsCaption* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsCaption source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsCaption*)0;
        }
        // The caption object takes 48 bytes, the same size as the colour adjustment object.
        var __retVal = (GeneratedClasses.CEffectSettingsCaption*)@new(48u);
        GeneratedClasses.CEffectSettingsCaption* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bml(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 48u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsCaption ToManaged(GeneratedClasses.CEffectSettingsCaption* source)
    {
        if (source == null)
        {
            return null;
        }
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsCaption());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsCaption CopyToManaged(GeneratedClasses.CEffectSettingsCaption* source, SnagitCommonDotNet.EffectVms.EffectSettingsCaption dest)
    {
        if (source == null)
        {
            return dest;
        }

        // The include, prompt and placement values are copied straight across with no conversion.
        dest.IncludeUserName = source->IncludeUserName;
        dest.IncludeComputerName = source->IncludeComputerName;
        dest.IncludeUserComment = source->IncludeUserComment;
        dest.PromptForUserComment = source->PromptForUserComment;
        dest.IncludeTimeDate = source->IncludeTimeDate;
        dest.PrintAtBottom = source->PrintAtBottom;
        // Each native string field is passed by address to InteropStrings.ToManagedString, which
        // yields the managed string.
        // The native object keeps its own storage.
        dest.TimeFormat = GeneratedClasses.InteropStrings.ToManagedString(&(source->TimeFormat));
        dest.DateFormat = GeneratedClasses.InteropStrings.ToManagedString(&(source->DateFormat));
        dest.CustomTimeFormat = GeneratedClasses.InteropStrings.ToManagedString(&(source->CustomTimeFormat));
        dest.CustomDateFormat = GeneratedClasses.InteropStrings.ToManagedString(&(source->CustomDateFormat));
        // DateTimeOrder arrives as an int and is cast to TimeStampOrder, so the two numberings
        // must agree.
        dest.DateTimeOrder = (SnagitCommonDotNet.EffectVms.TimeStampOrder)source->DateTimeOrder;
        // The nested caption options pointer is followed only when non-null. A fresh
        // CaptionOptions object is filled by the CaptionOptions overload of CopyToManaged.
        dest.ImageCaption = (source->ImageCaption == null) ? null : CopyToManaged(source->ImageCaption, new SnagitCommonDotNet.EffectVms.CaptionOptions());
        dest.IncludeAppName = source->IncludeAppName;
        dest.IncludeAppVersion = source->IncludeAppVersion;
        dest.IncludeOsVersion = source->IncludeOsVersion;
        return dest;
    }
    internal unsafe static GeneratedClasses.CCaptionOptions* ToNative(SnagitCommonDotNet.EffectVms.CaptionOptions source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CCaptionOptions*)0;
        }
        // The caption options object takes 76 bytes, the largest count requested in this class.
        var __retVal = (GeneratedClasses.CCaptionOptions*)@new(76u);
        GeneratedClasses.CCaptionOptions* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bmp(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 76u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.CaptionOptions ToManaged(GeneratedClasses.CCaptionOptions* source)
    {
        if (source == null)
        {
            return null;
        }
        // Goes through CopyToManaged so that both the standalone and the nested caption options
        // conversions share one field list.
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.CaptionOptions());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.CaptionOptions CopyToManaged(GeneratedClasses.CCaptionOptions* source, SnagitCommonDotNet.EffectVms.CaptionOptions dest)
    {
        if (source == null)
        {
            return dest;
        }
        // HasBorder and the font values are copied directly. The five colours each go through a
        // null check, and the two strings go through InteropStrings.
        dest.HasBorder = source->HasBorder;
        // As with the border colours, each null pointer yields a null managed colour, and each
        // non-null one yields a new InteropColor filled from the native colour.
        dest.BorderColor = (source->BorderColor == null) ? null : CopyToManaged(source->BorderColor, new SnagitCommonDotNet.InteropColor());
        dest.TextColor = (source->TextColor == null) ? null : CopyToManaged(source->TextColor, new SnagitCommonDotNet.InteropColor());
        dest.BackgroundColor = (source->BackgroundColor == null) ? null : CopyToManaged(source->BackgroundColor, new SnagitCommonDotNet.InteropColor());
        dest.ShadowColor = (source->ShadowColor == null) ? null : CopyToManaged(source->ShadowColor, new SnagitCommonDotNet.InteropColor());
        dest.OutlineColor = (source->OutlineColor == null) ? null : CopyToManaged(source->OutlineColor, new SnagitCommonDotNet.InteropColor());
        // Font height, weight, italic, underline and pitch/family values pass through with no
        // conversion or range check.
        dest.FontHeight = source->FontHeight;
        dest.FontWeight = source->FontWeight;
        dest.FontItalic = source->FontItalic;
        dest.FontUnderline = source->FontUnderline;
        dest.FontPitchFamily = source->FontPitchFamily;
        // The face name and caption text are read by passing the address of each native string
        // field to InteropStrings.ToManagedString, as the caption date and time formats are.
        dest.FontFaceName = GeneratedClasses.InteropStrings.ToManagedString(&(source->FontFaceName));
        dest.Caption = GeneratedClasses.InteropStrings.ToManagedString(&(source->Caption));
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsColorAdjustment* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsColorAdjustment*)0;
        }
        // The colour adjustment object takes 48 bytes, and the same count is given to delete
        // below.
        var __retVal = (GeneratedClasses.CEffectSettingsColorAdjustment*)@new(48u);
        GeneratedClasses.CEffectSettingsColorAdjustment* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bmt(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 48u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static GeneratedClasses.CEffectSettingsColorAdjustment* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment source, GeneratedClasses.CEffectSettingsColorAdjustment* dest)
    {
        if (source == null)
        {
            return dest;
        }
        // The five adjustment values are copied unchanged, with no clamping, followed by
        // EffectType in the base part.
        dest->Brightness = source.Brightness;
        dest->Contrast = source.Contrast;
        dest->Hue = source.Hue;
        dest->Saturation = source.Saturation;
        dest->Gamma = source.Gamma;
        dest->__base.EffectType = (int)source.EffectType;
        return dest;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment ToManaged(GeneratedClasses.CEffectSettingsColorAdjustment* source)
    {
        if (source == null)
        {
            return null;
        }
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment CopyToManaged(GeneratedClasses.CEffectSettingsColorAdjustment* source, SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Reads back the five adjustment values but not EffectType, matching the other
        // CopyToManaged methods here.
        dest.Brightness = source->Brightness;
        dest.Contrast = source->Contrast;
        dest.Hue = source->Hue;
        dest.Saturation = source->Saturation;
        dest.Gamma = source->Gamma;
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsColorReplacement* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsColorReplacement source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsColorReplacement*)0;
        }
        // This is a 20-byte native object. Its filling goes through a CopyToNative overload declared
        // elsewhere.
        var __retVal = (GeneratedClasses.CEffectSettingsColorReplacement*)@new(20u);
        GeneratedClasses.CEffectSettingsColorReplacement* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bmx(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 20u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsColorReplacement ToManaged(GeneratedClasses.CEffectSettingsColorReplacement* source)
    {
        if (source == null)
        {
            return null;
        }
        // Uses CopyToManaged on a new instance, so a null pointer returns null and a non-null one
        // returns a filled object.
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsColorReplacement());
    }
    internal unsafe static GeneratedClasses.CEffectColorReplacement* ToNative(SnagitCommonDotNet.EffectVms.EffectColorReplacement source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectColorReplacement*)0;
        }
        // A single colour replacement entry takes 40 bytes, separate from the 20-byte replacement
        // settings object above.
        var __retVal = (GeneratedClasses.CEffectColorReplacement*)@new(40u);
        GeneratedClasses.CEffectColorReplacement* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bnb(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 40u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectColorReplacement ToManaged(GeneratedClasses.CEffectColorReplacement* source)
    {
        if (source == null)
        {
            return null;
        }
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectColorReplacement());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectColorReplacement CopyToManaged(GeneratedClasses.CEffectColorReplacement* source, SnagitCommonDotNet.EffectVms.EffectColorReplacement dest)
    {
        if (source == null)
        {
            return dest;
        }
		// The old and new colours are each null-checked. A null native colour leaves the managed
		// property null, and a non-null one creates a fresh InteropColor.
		dest.OldColor = (source->OldColor == null) ? null : CopyToManaged(source->OldColor, new SnagitCommonDotNet.InteropColor());
		dest.NewColor = (source->NewColor == null) ? null : CopyToManaged(source->NewColor, new SnagitCommonDotNet.InteropColor());
        // The mode int is cast to ColorReplacementMode, and ColorAccuracy is copied as is.
        dest.ColorReplacementMode = (SnagitCommonDotNet.EffectVms.ColorReplacementMode)source->ColorReplacementMode;
        dest.ColorAccuracy = source->ColorAccuracy;
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsEdge* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsEdge source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsEdge*)0;
        }
        // The edge object takes 64 bytes, the same as perspective shear, and it also carries
        // border and shadow pointers.
        var __retVal = (GeneratedClasses.CEffectSettingsEdge*)@new(64u);
        GeneratedClasses.CEffectSettingsEdge* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bnf(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 64u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsEdge ToManaged(GeneratedClasses.CEffectSettingsEdge* source)
    {
        if (source == null)
        {
            return null;
        }
        return CopyToManaged(source, new SnagitCommonDotNet.EffectVms.EffectSettingsEdge());
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsEdge CopyToManaged(GeneratedClasses.CEffectSettingsEdge* source, SnagitCommonDotNet.EffectVms.EffectSettingsEdge dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Size is copied directly, and Type is cast from int to EdgeType.
        dest.Size = source->Size;
        dest.Type = (SnagitCommonDotNet.EffectVms.EdgeType)source->Type;

        // An empty collection is created when dest has none, so the loop below always has
        // somewhere to add directions.
        if (dest.Directions == null)
        {
            dest.Directions = new System.Collections.ObjectModel.ObservableCollection<WPFCommonControls.Direction>();
        }

        if (dest.Directions != null)
        {
            // The native Directions field is read as two consecutive int pointers: the first marks
            // the start of the stored ints and the second marks the position just past the last
            // one.
            int** directions = (int**)&source->Directions;
            // Subtracting the two int pointers gives an element count, not a byte count. If the
            // end sits 12 bytes past the start, the difference is 3, so the loop runs for i = 0, 1
            // and 2. Equal pointers give zero iterations.
            for (uint i = 0; i < (uint)(directions[1] - directions[0]); i++)
            {
                // Each int is cast to Direction and appended. Entries already in dest.Directions
                // are kept, so a reused dest ends up with its earlier directions followed by
                // these.
                dest.Directions.Add((WPFCommonControls.Direction)directions[0][i]);
            }
        }
        // BevelDirection uses the same int-to-Direction cast as the collection entries.
        dest.BevelDirection = (WPFCommonControls.Direction)source->BevelDirection;
        // The edge border uses the same native border type and CopyToManaged overload as
        // perspective shear, so a change to border copying affects both.
        dest.Border = (source->Border == null) ? null : CopyToManaged(source->Border, new SnagitCommonDotNet.EffectVms.EffectSettingsBorder());
        dest.Shadow = (source->Shadow == null) ? null : CopyToManaged(source->Shadow, new SnagitCommonDotNet.EffectVms.EffectSettingsShadow());
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsFilter* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsFilter source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsFilter*)0;
        }
        // The filter object takes 16 bytes, the same as page curl and rotation.
        var __retVal = (GeneratedClasses.CEffectSettingsFilter*)@new(16u);
        GeneratedClasses.CEffectSettingsFilter* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bnj(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 16u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static GeneratedClasses.CEffectSettingsFilter* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettingsFilter source, GeneratedClasses.CEffectSettingsFilter* dest)
    {
        if (source == null)
        {
            return dest;
        }
        // CurrentFilterType is stored as its integer enum value and is cast back to FilterType
        // when read.
        dest->CurrentFilterType = (int)source.CurrentFilterType;
        dest->Intensity = source.Intensity;
        dest->__base.EffectType = (int)source.EffectType;
        return dest;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsFilter ToManaged(GeneratedClasses.CEffectSettingsFilter* source)
    {
        if (source == null)
        {
            return null;
        }
        // This filter copy duplicates CopyToManaged inline, so any field added here must also be added
        // there.
        var __retVal = new SnagitCommonDotNet.EffectVms.EffectSettingsFilter();
        __retVal.CurrentFilterType = (SnagitCommonDotNet.EffectVms.FilterType)source->CurrentFilterType;
        __retVal.Intensity = source->Intensity;
        return __retVal;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsFilter CopyToManaged(GeneratedClasses.CEffectSettingsFilter* source, SnagitCommonDotNet.EffectVms.EffectSettingsFilter dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Copies the same two fields as ToManaged, but onto an existing object.
        dest.CurrentFilterType = (SnagitCommonDotNet.EffectVms.FilterType)source->CurrentFilterType;
        dest.Intensity = source->Intensity;
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsRotation* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsRotation source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsRotation*)0;
        }
        // The rotation object also takes 16 bytes, and that count is repeated in delete below.
        var __retVal = (GeneratedClasses.CEffectSettingsRotation*)@new(16u);
        GeneratedClasses.CEffectSettingsRotation* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bnn(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 16u);
            }
        }
        return CopyToNative(source, __copyResult);
    }
    internal unsafe static GeneratedClasses.CEffectSettingsRotation* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettingsRotation source, GeneratedClasses.CEffectSettingsRotation* dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Angle and ResizeImage are written first, then EffectType goes into the base part.
        dest->Angle = source.Angle;
        dest->ResizeImage = source.ResizeImage;
        dest->__base.EffectType = (int)source.EffectType;
        return dest;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsRotation ToManaged(GeneratedClasses.CEffectSettingsRotation* source)
    {
        if (source == null)
        {
            return null;
        }
        // Builds the object inline instead of calling CopyToManaged. EffectType is not read, and
        // both methods must be updated together when a rotation field is added.
        var __retVal = new SnagitCommonDotNet.EffectVms.EffectSettingsRotation();
        __retVal.Angle = source->Angle;
        __retVal.ResizeImage = source->ResizeImage;

        return __retVal;
    }
    internal unsafe static SnagitCommonDotNet.EffectVms.EffectSettingsRotation CopyToManaged(GeneratedClasses.CEffectSettingsRotation* source, SnagitCommonDotNet.EffectVms.EffectSettingsRotation dest)
    {
        if (source == null)
        {
            return dest;
        }
        // Same two fields as ToManaged, written onto the supplied object and returned.
        dest.Angle = source->Angle;
        dest.ResizeImage = source->ResizeImage;
        return dest;
    }
    internal unsafe static GeneratedClasses.CEffectSettingsScale* ToNative(SnagitCommonDotNet.EffectVms.EffectSettingsScale source)
    {
        if (source == null)
        {
            return (GeneratedClasses.CEffectSettingsScale*)0;
        }
        // This is a 32-byte native scale object. It uses the same construct-or-free pattern as the
        // other mappers before being filled by CopyToNative.
        var __retVal = (GeneratedClasses.CEffectSettingsScale*)@new(32u);
        GeneratedClasses.CEffectSettingsScale* __copyResult = null;
        bool __constructed = false;
        try
        {
            if (__retVal != null)
            {
                __copyResult = bnr(__retVal);
            }
            __constructed = true;
        }
        finally
        {
            if (!__constructed)
            {
                delete(__retVal, 32u);
            }
        }
        // Returns the constructed scale object after CopyToNative has filled it from the managed
        // values.
        return CopyToNative(source, __copyResult);
    }
}
