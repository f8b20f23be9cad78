/*
 * Converts effect settings, document info and string lists between managed objects and native
 * structs whose fields are read and written at fixed byte offsets. It also supplies the low-level
 * helpers for the native buffers and shared pairs those structs use. The object-converting
 * ToNative overloads allocate a fixed-size block, run a constructor on it and fill it through
 * CopyToNative. The object-converting ToManaged overloads create a managed object and fill it
 * through CopyToManaged, and both kinds return null for null input. The container helpers treat a
 * buffer header as three 32-bit words (start, used end, capacity end) and a shared pair as two
 * words (object pointer, count-block pointer), with elements of 4 or 8 bytes. Every address is
 * stored and read as an int, so all offsets assume 4-byte pointers.
 */
using ATL;
using SnagitCommonDotNet;
using SnagitCommonDotNet.EffectVms; 
using SnagitCommonDotNet.Outputs; 
using System; 
using System.Collections.Generic; 
using System.Runtime.InteropServices; 
using System.Windows; 
using WPFCommonControls; 

internal partial class Module1
{
    /// <summary>
    /// Writes the base EffectType at byte offset 4 and the scale type at offset 8 through raw
    /// casts, then sets the named fields. A null source leaves dest untouched but still returns it,
    /// so the caller needs a usable dest only when source is non-null.
    /// </summary>
    internal static unsafe GeneratedClasses.CEffectSettingsScale* CopyToNative(EffectSettingsScale source, GeneratedClasses.CEffectSettingsScale* dest)
    {
        if (source != null)
        {
            *(int*)((IntPtr)dest + 4) = (int)((EffectSettings)source).EffectType;
            *(int*)((IntPtr)dest + 8) = (int)source.EffectScaleType;
            dest->KeepAspectRatio = source.KeepAspectRatio;
            dest->TargetWidth = source.TargetWidth;
            dest->TargetHeight = source.TargetHeight;
            dest->ScalePercentageWidth = source.ScalePercentageWidth;
            dest->ScalePercentageHeight = source.ScalePercentageHeight;
        }

        return dest;
    }

    /// <summary>
    /// Builds a fresh EffectSettingsScale and fills it through CopyToManaged, so the result carries
    /// only what that method reads.
    /// </summary>
    internal static unsafe EffectSettingsScale ToManaged(GeneratedClasses.CEffectSettingsScale* source)
    {
        return (source != null) ? CopyToManaged(source, new EffectSettingsScale()) : null;
    }

    /// <summary>
    /// Fills an existing dest in place and returns it, which lets ToManaged pass a new object
    /// straight through; with a null source, dest comes back unchanged.
    /// </summary>
    internal static unsafe EffectSettingsScale CopyToManaged(GeneratedClasses.CEffectSettingsScale* source, EffectSettingsScale dest)
    {
        if (source != null)
        {
            // The native int is cast straight to ScaleType; C# does not check enum casts, so a
            // value outside the enum is kept as is.
            dest.EffectScaleType = (ScaleType)source->EffectScaleType;
            dest.KeepAspectRatio = source->KeepAspectRatio;
            dest.TargetWidth = source->TargetWidth;
            dest.TargetHeight = source->TargetHeight;
            dest.ScalePercentageWidth = source->ScalePercentageWidth;
            dest.ScalePercentageHeight = source->ScalePercentageHeight;
        }

        return dest;
    }

    internal static unsafe GeneratedClasses.CEffectSettingsShadow* ToNative(EffectSettingsShadow source)
    {
        if (source == null)
        {
            return null;
        }

        // The block size of 24 bytes must match the native struct layout that the constructor and
        // CopyToNative write into.
        GeneratedClasses.CEffectSettingsShadow* memory = (GeneratedClasses.CEffectSettingsShadow*)@new(24u);
        GeneratedClasses.CEffectSettingsShadow* native = null;
        bool constructed = false;
        // If the constructor call throws, constructed stays false and the finally block frees the
        // 24 bytes before the exception continues, so the raw block does not leak.
        try
        {
            if (memory != null)
            {
                native = bnv(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 24u);
            }
        }

        // The constructed pointer, not the raw allocation, is handed on for filling, and the
        // filled pointer is the result.
        return CopyToNative(source, native);
    }

    internal static unsafe EffectSettingsShadow ToManaged(GeneratedClasses.CEffectSettingsShadow* source)
    {
        // A null native pointer gives null; otherwise a new EffectSettingsShadow is filled by the
        // overload below.
        return (source != null) ? CopyToManaged(source, new EffectSettingsShadow()) : null;
    }

    internal static unsafe EffectSettingsShadow CopyToManaged(GeneratedClasses.CEffectSettingsShadow* source, EffectSettingsShadow dest)
    {
        if (source != null)
        {
            dest.Size = source->Size;
            // The colour lives in the native struct as a pointer at byte offset 12, not inline, so
            // it is read as an address first.
            GeneratedClasses.CInteropColor* color = *(GeneratedClasses.CInteropColor**)((IntPtr)source + 12);
            // A null colour pointer becomes a null Color rather than a default colour; a non-null
            // one is copied into a new InteropColor.
            dest.Color = (color != null) ? CopyToManaged(color, new InteropColor()) : null;
            dest.Direction = (Direction)source->Direction;
        }

        return dest;
    }

    internal static unsafe GeneratedClasses.CEffectSettingsTrim* ToNative(EffectSettingsTrim source)
    {
        if (source == null)
        {
            return null;
        }

        // Same allocate, construct, fill sequence as the shadow conversion, with a 28-byte block.
        GeneratedClasses.CEffectSettingsTrim* memory = (GeneratedClasses.CEffectSettingsTrim*)@new(28u);
        GeneratedClasses.CEffectSettingsTrim* native = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                native = bnz(memory);
            }
            // Set after the constructor returns, so the finally block frees the 28 bytes only when
            // that call throws.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 28u);
            }
        }

        return CopyToNative(source, native);
    }

    /// <summary>
    /// Writes the base EffectType at byte offset 4 by raw cast, then the trim flag and the four
    /// edge values.
    /// </summary>
    internal static unsafe GeneratedClasses.CEffectSettingsTrim* CopyToNative(EffectSettingsTrim source, GeneratedClasses.CEffectSettingsTrim* dest)
    {
        if (source != null)
        {
            *(int*)((IntPtr)dest + 4) = (int)((EffectSettings)source).EffectType;
            dest->AutoTrim = source.AutoTrim;
            dest->Left = source.Left;
            dest->Top = source.Top;
            dest->Right = source.Right;
            dest->Bottom = source.Bottom;
        }

        return dest;
    }

    internal static unsafe EffectSettingsTrim ToManaged(GeneratedClasses.CEffectSettingsTrim* source)
    {
        return (source != null) ? CopyToManaged(source, new EffectSettingsTrim()) : null;
    }

    /// <summary>
    /// Copies the trim flag and four edges; the base EffectType word at offset 4 is not read here.
    /// </summary>
    internal static unsafe EffectSettingsTrim CopyToManaged(GeneratedClasses.CEffectSettingsTrim* source, EffectSettingsTrim dest)
    {
        if (source != null)
        {
            dest.AutoTrim = source->AutoTrim;
            dest.Left = source->Left;
            dest.Top = source->Top;
            dest.Right = source->Right;
            dest.Bottom = source->Bottom;
        }

        return dest;
    }

    internal static unsafe GeneratedClasses.CEffectSettingsWatermark* ToNative(EffectSettingsWatermark source)
    {
        if (source == null)
        {
            return null;
        }

        // A 72-byte block, freed in the finally block only if the constructor call throws.
        GeneratedClasses.CEffectSettingsWatermark* memory = (GeneratedClasses.CEffectSettingsWatermark*)@new(72u);
        GeneratedClasses.CEffectSettingsWatermark* native = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                native = bod(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 72u);
            }
        }

        return CopyToNative(source, native);
    }

    internal static unsafe EffectSettingsWatermark ToManaged(GeneratedClasses.CEffectSettingsWatermark* source)
    {
        return (source != null) ? CopyToManaged(source, new EffectSettingsWatermark()) : null;
    }

    internal static unsafe EffectSettingsWatermark CopyToManaged(GeneratedClasses.CEffectSettingsWatermark* source, EffectSettingsWatermark dest)
    {
        if (source != null)
        {
            // The file path is a native wide string at byte offset 8, converted through
            // InteropStrings.
            dest.FilePath = GeneratedClasses.InteropStrings.ToManagedString((ATL.CStringW*)((IntPtr)source + 8));
            // Three 8-byte doubles follow at offsets 16, 24 and 32.
            dest.HorizontalOffset = *(double*)((IntPtr)source + 16);
            dest.VerticalOffset = *(double*)((IntPtr)source + 24);
            dest.ImageScale = *(double*)((IntPtr)source + 32);
            // Any nonzero byte reads as true, so a stored 2 still gives Emboss = true.
            dest.Emboss = *(byte*)((IntPtr)source + 40) != 0;
            dest.EmbossDirection = (Direction)(*(int*)((IntPtr)source + 44));
            dest.EmbossDepth = *(double*)((IntPtr)source + 48);
            // Three one-byte flags sit side by side at offsets 56, 57 and 58.
            dest.Overlay = *(byte*)((IntPtr)source + 56) != 0;
            dest.SmoothScale = *(byte*)((IntPtr)source + 57) != 0;
            dest.UseTransparentColor = *(byte*)((IntPtr)source + 58) != 0;

            // The transparent colour is a pointer at offset 60; null leaves TransparentColor null.
            GeneratedClasses.CInteropColor* transparentColor = *(GeneratedClasses.CInteropColor**)((IntPtr)source + 60);
            dest.TransparentColor = (transparentColor != null) ? CopyToManaged(transparentColor, new InteropColor()) : null;
        }

        return dest;
    }

    internal static unsafe GeneratedClasses.CDocumentInfo* ToNative(DocumentInfo source)
    {
        if (source == null)
        {
            return null;
        }

        // A 56-byte block, built and filled like the other ToNative overloads.
        GeneratedClasses.CDocumentInfo* memory = (GeneratedClasses.CDocumentInfo*)@new(56u);
        GeneratedClasses.CDocumentInfo* native = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                native = boh(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 56u);
            }
        }

        return CopyToNative(source, native);
    }

    internal static unsafe DocumentInfo ToManaged(GeneratedClasses.CDocumentInfo* source)
    {
        return (source != null) ? CopyToManaged(source, new DocumentInfo()) : null;
    }

    /// <summary>
    /// Reads every DocumentInfo field from a fixed byte offset; a null source returns dest
    /// unchanged.
    /// </summary>
    internal static unsafe DocumentInfo CopyToManaged(GeneratedClasses.CDocumentInfo* source, DocumentInfo dest)
    {
        if (source != null)
        {
            dest.FilePath = GeneratedClasses.InteropStrings.ToManagedString((ATL.CStringW*)((IntPtr)source + 8));
            // The width and height pair at offset 12 is read by value and converted through the
            // CSize overload of ToManaged.
            dest.Dimensions = ToManaged(*(CSize*)((IntPtr)source + 12));
            dest.FileSize = *(double*)((IntPtr)source + 24);
            // Three one-byte flags at offsets 33 to 34 inclusive of 32; each nonzero byte reads as
            // true.
            dest.IsAnimatedGif = *(byte*)((IntPtr)source + 32) != 0;
            dest.IsImage = *(byte*)((IntPtr)source + 33) != 0;
            dest.IsVideo = *(byte*)((IntPtr)source + 34) != 0;
            dest.DurationInSeconds = *(int*)((IntPtr)source + 36);
            dest.ShouldCleanupFile = *(byte*)((IntPtr)source + 40) != 0;
            // The thumbnail handle is stored natively as a 32-bit word and widened to IntPtr.
            dest.ThumbnailHandle = (IntPtr)(*(int*)((IntPtr)source + 44));
            // A second native wide string at offset 48 supplies the document name.
            dest.DocumentName = GeneratedClasses.InteropStrings.ToManagedString((ATL.CStringW*)((IntPtr)source + 48));
        }

        return dest;
    }

    internal static unsafe GeneratedClasses.CStringListContainer* ToNative(StringListContainer source)
    {
        if (source == null)
        {
            return null;
        }

        // A 16-byte block, freed in the finally block only if the constructor call throws.
        GeneratedClasses.CStringListContainer* memory = (GeneratedClasses.CStringListContainer*)@new(16u);
        GeneratedClasses.CStringListContainer* native = null;
        bool constructed = false;
        try
        {
            if (memory != null)
            {
                native = bol(memory);
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(memory, 16u);
            }
        }

        return CopyToNative(source, native);
    }

    internal static unsafe StringListContainer ToManaged(GeneratedClasses.CStringListContainer* source)
    {
        return (source != null) ? CopyToManaged(source, new StringListContainer()) : null;
    }

    /// <summary>
    /// Appends to dest.Values without clearing it: a dest already holding one string, read from a
    /// native list of two, ends with three entries.
    /// </summary>
    internal static unsafe StringListContainer CopyToManaged(GeneratedClasses.CStringListContainer* source, StringListContainer dest)
    {
        if (source != null)
        {
            if (dest.Values == null)
            {
                dest.Values = new List<string>();
            }

            // The string buffer header starts at byte offset 4 of the container.
            std.dq* values = (std.dq*)((IntPtr)source + 4);
            // Element count is (used end minus start) shifted right by 2, since each element is 4
            // bytes; a start of 0x1000 and end of 0x100C gives 12 bytes, so 3 strings.
            uint count = (uint)((*(int*)((IntPtr)values + 4) - *(int*)values) >> 2);
            for (uint index = 0u; index < count; index++)
            {
                // Element index is scaled by 4 and added to the start word; index 2 reads the
                // string at start + 8.
                ATL.CStringW* item = (ATL.CStringW*)((int)(index * 4u) + *(int*)values);
                dest.Values.Add(GeneratedClasses.InteropStrings.ToManagedString(item));
            }
        }

        return dest;
    }

    /// <summary>
    /// Casting the doubles to int truncates toward zero, so a width of 10.9 stores 10 and -1.5
    /// stores -1; width goes to the first word and height to the second.
    /// </summary>
    internal static unsafe CSize* ToNative(CSize* b, Size source)
    {
        int height = (int)source.Height;
        *(int*)b = (int)source.Width;
        *(int*)((IntPtr)b + 4) = height;
        return b;
    }

    /// <summary>
    /// Returns the object pointer held in the first word of the pair; the count-block word is not
    /// touched.
    /// </summary>
    internal static unsafe GeneratedClasses.CEffectColorReplacement* GetSharedObject(std.el* b)
    {
        return *(GeneratedClasses.CEffectColorReplacement**)b;
    }

    /// <summary>
    /// Returns start + _Pos * 4 with no bounds check, so _Pos must be below the element count; _Pos
    /// 3 gives start + 12.
    /// </summary>
    internal static unsafe ATL.CStringW* VectorAt(std.dq* b, uint _Pos)
    {
        return (ATL.CStringW*)((int)(_Pos * 4u) + *(int*)b);
    }

    /// <summary>
    /// Forwards to EmplaceBack unchanged.
    /// </summary>
    internal static unsafe void PushBack(std.dq* b, ATL.CStringW* _Val)
    {
        EmplaceBack(b, _Val);
    }

    /// <summary>
    /// Same indexing for 4-byte Direction elements: start + _Pos * 4, unchecked.
    /// </summary>
    internal static unsafe GeneratedEnums.Direction.Direction* VectorAt(std.dr* b, uint _Pos)
    {
        return (GeneratedEnums.Direction.Direction*)((int)(_Pos * 4u) + *(int*)b);
    }

    /// <summary>
    /// Forwards to ctq unchanged.
    /// </summary>
    internal static unsafe void ctp(std.dr* b, GeneratedEnums.Direction.Direction* _Val)
    {
        ctq(b, _Val);
    }

    /// <summary>
    /// Elements here are 8 bytes, so _Pos 2 gives start + 16; no bounds check.
    /// </summary>
    internal static unsafe std.el* ctr(std.ds* b, uint _Pos)
    {
        return (std.el*)((int)(_Pos * 8u) + *(int*)b);
    }

    /// <summary>
    /// Forwards to ctt unchanged.
    /// </summary>
    internal static unsafe void cts(std.ds* b, std.el* _Val)
    {
        ctt(b, _Val);
    }

    /// <summary>
    /// Each GetSharedObject overload reads only the first word of its pair, the stored object
    /// pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.CCaptionOptions* GetSharedObject(std.dt* b)
    {
        return *(GeneratedClasses.CCaptionOptions**)b;
    }

    internal static unsafe GeneratedClasses.CInteropColor* GetSharedObject(std.du* b)
    {
        return *(GeneratedClasses.CInteropColor**)b;
    }

    internal static unsafe GeneratedClasses.CEffectSettingsShadow* GetSharedObject(std.dv* b)
    {
        return *(GeneratedClasses.CEffectSettingsShadow**)b;
    }

    internal static unsafe GeneratedClasses.CEffectSettingsBorder* GetSharedObject(std.dw* b)
    {
        return *(GeneratedClasses.CEffectSettingsBorder**)b;
    }


    /// <summary>
    /// Tears down the old string buffer, then installs a new one. Each string from start up to the
    /// used end is destroyed, the old block is released through bxt with its capacity in elements,
    /// and the three header words are rewritten. With _Newvec 0x2000, _Newsize 3 and _Newcapacity
    /// 5, the used end becomes 0x200C and the capacity end 0x2014.
    /// </summary>
    internal static unsafe void ReplaceVectorBuffer(std.dq* b, ATL.CStringW* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint ptr = (uint)(*(int*)b);
        if (ptr != 0u)
        {
            ATL.CStringW* _Last = *(ATL.CStringW**)((IntPtr)b + 4);
            ATL.CStringW* ptr2 = (ATL.CStringW*)ptr;
            while (ptr2 != _Last)
            {
                DestroyCString(ptr2);
                // Steps one 4-byte element at a time until reaching the used end.
                ptr2 = (ATL.CStringW*)((IntPtr)ptr2 + 4);
            }
            // The start word is reread after the destroy loop before the block is released.
            ptr = (uint)(*(int*)b);
            // The capacity is (capacity end minus start) shifted right by 2; a 32-byte span gives
            // 8 elements.
            bxt(ptr, (uint)((int)((uint)(*(int*)((IntPtr)b + 8)) - ptr) >> 2), 4u, 4u);
        }
        *(int*)b = (int)_Newvec;
        *(int*)((IntPtr)b + 4) = (int)_Newsize * 4 + (int)_Newvec;
        *(int*)((IntPtr)b + 8) = (int)_Newcapacity * 4 + (int)_Newvec;
    }

    /// <summary>
    /// Hands the range and destination to buv, passing b reinterpreted as a std.ec pointer.
    /// </summary>
    internal static unsafe void RelocateElements(std.dq* b, ATL.CStringW* _First, ATL.CStringW* _Last, ATL.CStringW* _Dest)
    {
        buv(_First, _Last, _Dest, (std.ec*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cua(std.dq* b)
    {
        return *(int*)((IntPtr)b + 8) != *(int*)((IntPtr)b + 4);
    }

    /// <summary>
    /// Same buffer swap as ReplaceVectorBuffer, but 4-byte Direction values get no per-element
    /// teardown before the old block is released.
    /// </summary>
    internal static unsafe void cub(std.dr* b, GeneratedEnums.Direction.Direction* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        uint num = (uint)(*(int*)b);
        if (num != 0)
        {
            bxt(num, (uint)((int)((uint)(*(int*)((IntPtr)b + 8)) - num) >> 2), 4u, 4u);
        }

        *(int*)b = (int)_Newvec;
        *(int*)((IntPtr)b + 4) = (int)_Newsize * 4 + (int)_Newvec;
        *(int*)((IntPtr)b + 8) = (int)_Newcapacity * 4 + (int)_Newvec;
    }

    internal static unsafe void cuc(std.dr* b, GeneratedEnums.Direction.Direction* _First, GeneratedEnums.Direction.Direction* _Last, GeneratedEnums.Direction.Direction* _Dest)
    {
        // Moves the raw bytes of the range with memmove, which copes with overlapping source and
        // destination.
        memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cud(std.dr* b)
    {
        // Room check for the Direction buffer: capacity end differs from used end.
        return *(int*)((IntPtr)b + 8) != *(int*)((IntPtr)b + 4);
    }

    /// <summary>
    /// Same buffer swap for 8-byte elements. The second word of each element is released through
    /// ReleaseObject when it is nonzero, before the block is freed.
    /// </summary>
    internal static unsafe void cue(std.ds* b, std.el* _Newvec, uint _Newsize, uint _Newcapacity)
    {
        // Header words follow the same start, used end, capacity end layout as the 4-byte buffers.
        uint ptr = (uint)(*(int*)b);
        if (ptr != 0u)
        {
            std.el* _Last = *(std.el**)((IntPtr)b + 4);
            std.el* _First = (std.el*)ptr;
            while (_First != _Last)
            {
                uint num = (uint)(*(int*)((IntPtr)_First + 4));
                if (num != 0)
                {
                    ReleaseObject(num);
                }

                _First = (std.el*)((IntPtr)_First + 8);
            }

            ptr = (uint)(*(int*)b);
            // Capacity here is shifted right by 3 for 8-byte elements, so a 64-byte span counts as
            // 8 pairs.
            bxt(ptr, (uint)((int)((uint)(*(int*)((IntPtr)b + 8)) - ptr) >> 3), 8u, 4u);
        }

        *(int*)b = (int)_Newvec;
        *(int*)((IntPtr)b + 4) = (int)_Newsize * 8 + (int)_Newvec;
        *(int*)((IntPtr)b + 8) = (int)_Newcapacity * 8 + (int)_Newvec;
    }

    /// <summary>
    /// Hands the range to cvm, passing b reinterpreted as a std.ej pointer.
    /// </summary>
    internal static unsafe void cuf(std.ds* b, std.el* _First, std.el* _Last, std.el* _Dest)
    {
        cvm(_First, _Last, _Dest, (std.ej*)b);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cug(std.ds* b)
    {
        return *(int*)((IntPtr)b + 8) != *(int*)((IntPtr)b + 4);
    }

    /// <summary>
    /// Moves both words of _Right into b and zeroes _Right, so the object and count-block pointers
    /// end up held only by b; returns b.
    /// </summary>
    internal static unsafe std.dt* epw(std.dt* b, std.dt* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
        return b;
    }

    /// <summary>
    /// Same two-word move for the colour pair.
    /// </summary>
    internal static unsafe std.du* epy(std.du* b, std.du* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
        return b;
    }

    /// <summary>
    /// Same two-word move for the shadow pair.
    /// </summary>
    internal static unsafe std.dv* eqa(std.dv* b, std.dv* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
        return b;
    }

    /// <summary>
    /// Same two-word move for the border pair.
    /// </summary>
    internal static unsafe std.dw* eqc(std.dw* b, std.dw* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
        return b;
    }

    /// <summary>
    /// Like RelocateElements; the std.dp argument is ignored.
    /// </summary>
    internal static unsafe void CopyRelocateElements(std.dq* b, ATL.CStringW* _First, ATL.CStringW* _Last, ATL.CStringW* _Dest, std.dp _0)
    {
        buv(_First, _Last, _Dest, (std.ec*)b);
    }

    /// <summary>
    /// Same overlap-safe byte move as cuc; the std.be argument is ignored.
    /// </summary>
    internal static unsafe void cui(std.dr* b, GeneratedEnums.Direction.Direction* _First, GeneratedEnums.Direction.Direction* _Last, GeneratedEnums.Direction.Direction* _Dest, std.be _0)
    {
        memmove(_Dest, _First, (uint)((byte*)_Last - (byte*)_First));
    }

    /// <summary>
    /// Same as cuf; the std.be argument is ignored.
    /// </summary>
    internal static unsafe void cuj(std.ds* b, std.el* _First, std.el* _Last, std.el* _Dest, std.be _0)
    {
        cvm(_First, _Last, _Dest, (std.ej*)b);
    }

    /// <summary>
    /// Zeroes both words before handing the pointer to TakeSharedOwnership, so b is already a valid empty pair if
    /// that call does not complete.
    /// </summary>
    internal static unsafe std.dw* cuk(std.dw* b, GeneratedClasses.CEffectSettingsBorder* _Px)
    {
        *(int*)b = 0;
        *(int*)((IntPtr)b + 4) = 0;
        std.dp tag = default(std.dp);
        TakeSharedOwnership(b, _Px, tag);
        return b;
    }

    /// <summary>
    /// Same as cuk for the shadow pair: both words are zeroed before TakeSharedOwnership receives
    /// the pointer.
    /// </summary>
    internal static unsafe std.dv* cul(std.dv* b, GeneratedClasses.CEffectSettingsShadow* _Px)
    {
        *(int*)b = 0;
        *(int*)((IntPtr)b + 4) = 0;
        std.dp tag = default(std.dp);
        TakeSharedOwnership(b, _Px, tag);
        return b;
    }

    /// <summary>
    /// Same zero-then-take sequence for the colour pair.
    /// </summary>
    internal static unsafe std.du* cum(std.du* b, GeneratedClasses.CInteropColor* _Px)
    {
        *(int*)b = 0;
        *(int*)((IntPtr)b + 4) = 0;
        std.dp tag = default(std.dp);
        TakeSharedOwnership(b, _Px, tag);
        return b;
    }

    /// <summary>
    /// Same zero-then-take sequence for the caption options pair.
    /// </summary>
    internal static unsafe std.dt* cun(std.dt* b, GeneratedClasses.CCaptionOptions* _Px)
    {
        *(int*)b = 0;
        *(int*)((IntPtr)b + 4) = 0;
        std.dp tag = default(std.dp);
        TakeSharedOwnership(b, _Px, tag);
        return b;
    }

    /// <summary>
    /// Same zero-then-take sequence for the colour replacement pair.
    /// </summary>
    internal static unsafe std.el* cuo(std.el* b, GeneratedClasses.CEffectColorReplacement* _Px)
    {
        *(int*)b = 0;
        *(int*)((IntPtr)b + 4) = 0;
        std.dp tag = default(std.dp);
        TakeSharedOwnership(b, _Px, tag);
        return b;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe ATL.CStringW* PassThroughString(ATL.CStringW* _Arg)
    {
        return _Arg;
    }

    internal static unsafe ATL.CStringW* PassThroughStringAlt(ATL.CStringW* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Constructs a copy of _Val in the slot at the used end and then advances the used end by 4
    /// bytes. The caller must first make sure spare capacity exists, which cua reports.
    /// </summary>
    internal static unsafe void AppendWithSpareCapacity(std.dq* b, ATL.CStringW* _Val)
    {
        ATL.CStringW* ptr = *(ATL.CStringW**)((IntPtr)b + 4);
        ATL.CStringW* ptr2 = ptr;
        bool constructed = false;
        try
        {
            // The slot is built before the used end moves, so a throwing enf leaves the element
            // count unchanged.
            enf(ptr, _Val);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr2, (void*)ptr);
            }
        }
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)b + 4) + 4;
    }

    /// <summary>
    /// Builds a string from b in the slot at _Ptr; unlike AppendWithSpareCapacity, it moves no
    /// header word.
    /// </summary>
    internal static unsafe void ConstructElement(std.ec* _0, ATL.CStringW* _Ptr, ATL.CStringW* b)
    {
        ATL.CStringW* ptr = _Ptr;
        bool constructed = false;
        try
        {
            enf(_Ptr, b);
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete((void*)ptr, (void*)_Ptr);
            }
        }
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe GeneratedEnums.Direction.Direction* cut(GeneratedEnums.Direction.Direction* _Arg)
    {
        return _Arg;
    }

    internal static unsafe GeneratedEnums.Direction.Direction* cuu(GeneratedEnums.Direction.Direction* _Arg)
    {
        return _Arg;
    }

    internal static unsafe GeneratedEnums.Direction.Direction* cuw(GeneratedEnums.Direction.Direction* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Copies one 4-byte Direction value from b into the slot at _Ptr.
    /// </summary>
    internal static unsafe void cux(std.eg* _0, GeneratedEnums.Direction.Direction* _Ptr, GeneratedEnums.Direction.Direction* b)
    {
        *(int*)_Ptr = *(int*)b;
    }

    /// <summary>
    /// Empty body: nothing is done for a Direction slot.
    /// </summary>
    internal static unsafe void cuy(std.eg* _0, GeneratedEnums.Direction.Direction* _Ptr)
    {
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe std.el* cuz(std.el* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.el* cva(std.el* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Appends a pair at the used end by moving _Val's two words into the slot, zeroing _Val, then
    /// advancing the used end by 8. Spare capacity must exist first, as cug reports.
    /// </summary>
    internal static unsafe void cvb(std.ds* b, std.el* _Val)
    {
        std.el* ptr = *(std.el**)((IntPtr)b + 4);
        *(int*)ptr = 0;
        *(int*)((IntPtr)ptr + 4) = 0;
        *(int*)ptr = *(int*)_Val;
        *(int*)((IntPtr)ptr + 4) = *(int*)((IntPtr)_Val + 4);
        *(int*)_Val = 0;
        *(int*)((IntPtr)_Val + 4) = 0;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)b + 4) + 8;
    }

    /// <summary>
    /// Moves b's two words into the slot at _Ptr and zeroes b, without touching any header word.
    /// </summary>
    internal static unsafe void cvc(std.ej* _0, std.el* _Ptr, std.el* b)
    {
        *(int*)_Ptr = 0;
        *(int*)((IntPtr)_Ptr + 4) = 0;
        *(int*)_Ptr = *(int*)b;
        *(int*)((IntPtr)_Ptr + 4) = *(int*)((IntPtr)b + 4);
        *(int*)b = 0;
        *(int*)((IntPtr)b + 4) = 0;
    }

    /// <summary>
    /// Returns the pointer unchanged.
    /// </summary>
    internal static unsafe std.dt* cvd(std.dt* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.du* cve(std.du* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dv* cvf(std.dv* _Arg)
    {
        return _Arg;
    }

    internal static unsafe std.dw* cvg(std.dw* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same two-word move as epw, without returning b; _Right ends empty.
    /// </summary>
    internal static unsafe void MoveSharedFrom(std.dt* b, std.dt* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
    }

    internal static unsafe void MoveSharedFrom(std.du* b, std.du* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
    }

    internal static unsafe void MoveSharedFrom(std.dv* b, std.dv* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
    }

    internal static unsafe void MoveSharedFrom(std.dw* b, std.dw* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
    }

    /// <summary>
    /// Moves the range with memmove and returns the end of the destination: three 4-byte elements
    /// move 12 bytes, so the result is _Dest + 12.
    /// </summary>
    internal static unsafe GeneratedEnums.Direction.Direction* cvl(GeneratedEnums.Direction.Direction* _First, GeneratedEnums.Direction.Direction* _Last, GeneratedEnums.Direction.Direction* _Dest, std.eg* _Al)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        return (GeneratedEnums.Direction.Direction*)((byte*)_Dest + num);
    }

    /// <summary>
    /// Empty body; the range arguments are ignored.
    /// </summary>
    internal static unsafe void OrphanRangeNoOp(std.dq* b, ATL.CStringW* _0, ATL.CStringW* _1)
    {
    }

    /// <summary>
    /// Empty body; the range arguments are ignored.
    /// </summary>
    internal static unsafe void cvo(std.dr* b, GeneratedEnums.Direction.Direction* _0, GeneratedEnums.Direction.Direction* _1)
    {
    }

    /// <summary>
    /// Empty body; the range arguments are ignored.
    /// </summary>
    internal static unsafe void cvp(std.ds* b, std.el* _0, std.el* _1)
    {
    }

    /// <summary>
    /// Two-word move for the colour replacement pair; _Right is zeroed and b returned.
    /// </summary>
    internal static unsafe std.el* eqy(std.el* b, std.el* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
        return b;
    }

    /// <summary>
    /// Returns b and ignores both pointer arguments.
    /// </summary>
    internal static unsafe std._Really_trivial_ptr_iterator_tag* cvv(std._Really_trivial_ptr_iterator_tag* b, GeneratedEnums.Direction.Direction** _0, GeneratedEnums.Direction.Direction** _1)
    {
        return b;
    }

    /// <summary>
    /// Same overlap-safe move as cvl, returning _Dest plus the byte count; the last three arguments
    /// are ignored.
    /// </summary>
    internal static unsafe GeneratedEnums.Direction.Direction* cvw(GeneratedEnums.Direction.Direction* _First, GeneratedEnums.Direction.Direction* _Last, GeneratedEnums.Direction.Direction* _Dest, std.eg* _2, std._Really_trivial_ptr_iterator_tag _3, std.be _4)
    {
        uint num = (uint)((byte*)_Last - (byte*)_First);
        memmove(_Dest, _First, num);
        return (GeneratedEnums.Direction.Direction*)((byte*)_Dest + num);
    }

    /// <summary>
    /// Two-word move for the colour replacement pair without returning b.
    /// </summary>
    internal static unsafe void MoveSharedFrom(std.el* b, std.el* _Right)
    {
        *(int*)b = *(int*)_Right;
        *(int*)((IntPtr)b + 4) = *(int*)((IntPtr)_Right + 4);
        *(int*)_Right = 0;
        *(int*)((IntPtr)_Right + 4) = 0;
    }

    /// <summary>
    /// Stores the object pointer in the first word and the _Ref_count_base pointer in the second,
    /// with no reference count change and no release of what b held.
    /// </summary>
    internal static unsafe void cwz(std.dw* b, GeneratedClasses.CEffectSettingsBorder* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)b = (int)_Px;
        *(int*)((IntPtr)b + 4) = (int)_Rx;
    }

    internal static unsafe void cxa(std.dv* b, GeneratedClasses.CEffectSettingsShadow* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)b = (int)_Px;
        *(int*)((IntPtr)b + 4) = (int)_Rx;
    }

    internal static unsafe void cxb(std.du* b, GeneratedClasses.CInteropColor* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)b = (int)_Px;
        *(int*)((IntPtr)b + 4) = (int)_Rx;
    }

    internal static unsafe void cxc(std.dt* b, GeneratedClasses.CCaptionOptions* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)b = (int)_Px;
        *(int*)((IntPtr)b + 4) = (int)_Rx;
    }

    internal static unsafe void cxd(std.el* b, GeneratedClasses.CEffectColorReplacement* _Px, std._Ref_count_base* _Rx)
    {
        *(int*)b = (int)_Px;
        *(int*)((IntPtr)b + 4) = (int)_Rx;
    }

    /// <summary>
    /// Same raw store of both words as cxd, for the colour replacement pair.
    /// </summary>
    internal static unsafe void SetSharedPointerAndCountAlt(std.el* b, GeneratedClasses.CEffectColorReplacement* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        *(int*)b = (int)_Other_ptr;
        *(int*)((IntPtr)b + 4) = (int)_Other_rep;
    }

    internal static unsafe void SetSharedPointerAndCountAlt(std.dt* b, GeneratedClasses.CCaptionOptions* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        *(int*)b = (int)_Other_ptr;
        *(int*)((IntPtr)b + 4) = (int)_Other_rep;
    }

    internal static unsafe void SetSharedPointerAndCountAlt(std.du* b, GeneratedClasses.CInteropColor* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        *(int*)b = (int)_Other_ptr;
        *(int*)((IntPtr)b + 4) = (int)_Other_rep;
    }

    internal static unsafe void SetSharedPointerAndCountAlt(std.dv* b, GeneratedClasses.CEffectSettingsShadow* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        *(int*)b = (int)_Other_ptr;
        *(int*)((IntPtr)b + 4) = (int)_Other_rep;
    }

    internal static unsafe void SetSharedPointerAndCountAlt(std.dw* b, GeneratedClasses.CEffectSettingsBorder* _Other_ptr, std._Ref_count_base* _Other_rep)
    {
        *(int*)b = (int)_Other_ptr;
        *(int*)((IntPtr)b + 4) = (int)_Other_rep;
    }

    /// <summary>
    /// Empty body; both arguments are ignored.
    /// </summary>
    internal static unsafe void cxj(std.dw* _This, GeneratedClasses.CEffectSettingsBorder* _Ptr)
    {
    }

    internal static unsafe void cxk(std.dv* _This, GeneratedClasses.CEffectSettingsShadow* _Ptr)
    {
    }

    internal static unsafe void cxl(std.du* _This, GeneratedClasses.CInteropColor* _Ptr)
    {
    }

    internal static unsafe void cxm(std.dt* _This, GeneratedClasses.CCaptionOptions* _Ptr)
    {
    }

    internal static unsafe void cxn(std.el* _This, GeneratedClasses.CEffectColorReplacement* _Ptr)
    {
    }

    /// <summary>
    /// Empty body; all three arguments are ignored.
    /// </summary>
    internal static unsafe void cxo(std.dw* _0, GeneratedClasses.CEffectSettingsBorder* _1, std.dp _2)
    {
    }

    internal static unsafe void cxp(std.dv* _0, GeneratedClasses.CEffectSettingsShadow* _1, std.dp _2)
    {
    }

    internal static unsafe void cxq(std.du* _0, GeneratedClasses.CInteropColor* _1, std.dp _2)
    {
    }

    internal static unsafe void cxr(std.dt* _0, GeneratedClasses.CCaptionOptions* _1, std.dp _2)
    {
    }

    internal static unsafe void cxs(std.el* _0, GeneratedClasses.CEffectColorReplacement* _1, std.dp _2)
    {
    }

    /// <summary>
    /// Stores initCX in the first word and initCY in the second, then returns b.
    /// </summary>
    internal static unsafe CSize* byc(CSize* b, int initCX, int initCY)
    {
        *(int*)b = initCX;
        *(int*)((IntPtr)b + 4) = initCY;
        return b;
    }
} 
