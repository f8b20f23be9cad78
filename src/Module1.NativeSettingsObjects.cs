/*
 * Moves settings between managed objects and native objects laid out at fixed byte offsets in
 * unmanaged memory. A native object must first be built by its constructor here. That constructor
 * zeroes it, points +0 at a per-type vtable whose one slot is a deleting destructor, and builds
 * its string, shared-pointer and vector members. CopyToNative then fills it from a managed object
 * through AssignString and AssignShared. Each of those builds a temporary, hands it to the field
 * and disposes of the temporary. Teardown runs the member destructors in reverse construction
 * order, then frees a hard-coded byte count when flags bit 0 is set.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using ATL;
using GeneratedClasses;
using SnagitCommonDotNet;
using SnagitCommonDotNet.EffectVms;
using SnagitCommonDotNet.Outputs;
using SnagitCommonDotNet.ProgramOutput;
using std;

internal partial class Module1
{
	/// <summary>
	/// The one vtable of class T, allocated on first use. Its only slot, 0, is the scalar deleting
	/// destructor that native owners call with flags 1.
	/// </summary>
	private static class VTable<T> where T : unmanaged
	{
		/// <summary>
		/// Null until the first SetVTable call for this T; each T gets its own table, shared by
		/// every instance of that T and never freed here.
		/// </summary>
		internal static unsafe void** Table;
	}

	internal static unsafe void SetVTable<T>(T* self, delegate*<T*, uint, void*> deletingDestructor) where T : unmanaged
	{
		// Only the first call for a given T stores its destructor; later calls with a different
		// destructor for the same T leave slot 0 unchanged.
		if (VTable<T>.Table == null)
		{
			// Four bytes hold slot 0 alone, matching the 4-byte pointer spacing the member offsets
			// in this file assume.
			VTable<T>.Table = (void**)@new(4u);
			*VTable<T>.Table = deletingDestructor;
		}
		*(void***)self = VTable<T>.Table;
	}

	/// <summary>
	/// Scalar deleting destructor of a class with nothing to tear down: frees the sizeof(T) bytes only
	/// when bit 0 of flags is set.
	/// </summary>
	internal static unsafe void* DeletingDestructor<T>(T* self, uint flags) where T : unmanaged
	{
		// With flags 0 only teardown happens and the caller keeps the bytes; with flags 1 the
		// sizeof(T) bytes go back through delete.
		if ((flags & 1) != 0)
		{
			delete(self, (uint)sizeof(T));
		}
		// Returns self in both cases; after a free the address must not be dereferenced.
		return self;
	}

	internal static unsafe void* DeletingDestructor(CEffectSettingsShadow* self, uint flags)
	{
		// The member at +12 is the one CopyToNative fills with the shadow Color, so it is released
		// before the object's bytes go.
		ReleaseShared((du*)((IntPtr)self + 12));
		if ((flags & 1) != 0)
		{
			// The 24 here must match the native layout; the generic destructor is not used because
			// of the member at +12.
			delete(self, 24u);
		}
		return self;
	}

	internal static unsafe void* DeletingDestructor(CEffectSettingsColorReplacement* self, uint flags)
	{
		// The +8 member is the replacement vector built by bpt and refilled by CopyToNative.
		bps((ds*)((IntPtr)self + 8));
		if ((flags & 1) != 0)
		{
			delete(self, 20u);
		}
		return self;
	}

	internal static unsafe void* DeletingDestructor(CDocumentInfo* self, uint flags)
	{
		// Released in reverse of boh: DocumentName at +48 first, FilePath at +8 second.
		DestroyCString((CStringW*)((IntPtr)self + 48));
		DestroyCString((CStringW*)((IntPtr)self + 8));
		if ((flags & 1) != 0)
		{
			// 56 covers DocumentName's 4 bytes at +48 plus alignment to the 8-byte doubles stored
			// at +24.
			delete(self, 56u);
		}
		return self;
	}

	internal static unsafe void* DeletingDestructor(CStringListContainer* self, uint flags)
	{
		// The +4 member is the vector that CopyToNative fills from Values.
		bpm((dq*)((IntPtr)self + 4));
		if ((flags & 1) != 0)
		{
			delete(self, 16u);
		}
		return self;
	}

	/// <summary>
	/// The constructors below run on raw memory from @new: every field is zeroed, the class vtable
	/// goes to +0, CStringW members get the empty string and shared_ptr and vector members are made
	/// empty by their null constructors. Each returns the same pointer.
	/// </summary>
	internal static unsafe CInteropColor* blf(CInteropColor* p)
	{
		*p = default;
		// A color has no members that need teardown, so the generic destructor is enough.
		SetVTable(p, &DeletingDestructor<CInteropColor>);
		return p;
	}

	internal static unsafe CProgramOutputSettings* blj(CProgramOutputSettings* p)
	{
		*p = default;
		// The three strings are Executable, DisplayName and Parameters as CopyToNative writes
		// them; bll is this type's deleting destructor, and boq runs the matching teardown.
		SetVTable(p, &bll);
		ConstructCString((CStringW*)((IntPtr)p + 4));
		ConstructCString((CStringW*)((IntPtr)p + 8));
		ConstructCString((CStringW*)((IntPtr)p + 12));
		return p;
	}

	internal static unsafe CEffectSettings* bln(CEffectSettings* p)
	{
		*p = default;
		// Plain base settings: only EffectType at +4 is written later, so nothing beyond the
		// vtable needs building.
		SetVTable(p, &DeletingDestructor<CEffectSettings>);
		return p;
	}

	internal static unsafe CEffectSettingsImageResolution* blr(CEffectSettingsImageResolution* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsImageResolution>);
		return p;
	}

	internal static unsafe CEffectSettingsPageCurl* blv(CEffectSettingsPageCurl* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsPageCurl>);
		return p;
	}

	internal static unsafe CEffectSettingsPerspectiveShear* blz(CEffectSettingsPerspectiveShear* p)
	{
		*p = default;
		SetVTable(p, &bmb);
		// Border starts empty through bqf, the same call AssignShared uses for a null border;
		// Shadow starts empty through ConstructNullShared.
		bqf((dw*)&p->Border, null);
		ConstructNullShared((dv*)&p->Shadow, null);
		return p;
	}

	internal static unsafe CEffectSettingsSpotlightMagnify* bmd(CEffectSettingsSpotlightMagnify* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsSpotlightMagnify>);
		return p;
	}

	internal static unsafe CEffectSettingsBorder* ConstructEffectSettingsBorder(CEffectSettingsBorder* p)
	{
		*p = default;
		// All three colors start empty, so a later AssignShared always swaps into a valid shared
		// field.
		SetVTable(p, &DeletingDestructor);
		ConstructNullShared((du*)&p->MainColor, null);
		ConstructNullShared((du*)&p->HighlightColor, null);
		ConstructNullShared((du*)&p->ShadowColor, null);
		return p;
	}

	internal static unsafe CEffectSettingsCaption* bml(CEffectSettingsCaption* p)
	{
		*p = default;
		SetVTable(p, &bmn);
		// The four format strings are constructed before ImageCaption, and box destroys them after
		// it, in reverse order.
		ConstructCString(&p->TimeFormat);
		ConstructCString(&p->DateFormat);
		ConstructCString(&p->CustomTimeFormat);
		ConstructCString(&p->CustomDateFormat);
		// ImageCaption starts empty through bpw, which AssignShared also uses when the managed
		// caption is null.
		bpw((dt*)&p->ImageCaption, null);
		return p;
	}

	internal static unsafe CCaptionOptions* bmp(CCaptionOptions* p)
	{
		*p = default;
		SetVTable(p, &bmr);
		// Five color pointers, then two strings; boy destroys them in exactly the opposite order.
		ConstructNullShared((du*)&p->BorderColor, null);
		ConstructNullShared((du*)&p->TextColor, null);
		ConstructNullShared((du*)&p->BackgroundColor, null);
		ConstructNullShared((du*)&p->ShadowColor, null);
		ConstructNullShared((du*)&p->OutlineColor, null);
		ConstructCString(&p->FontFaceName);
		ConstructCString(&p->Caption);
		return p;
	}

	internal static unsafe CEffectSettingsColorAdjustment* bmt(CEffectSettingsColorAdjustment* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsColorAdjustment>);
		return p;
	}

	internal static unsafe CEffectSettingsColorReplacement* bmx(CEffectSettingsColorReplacement* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor);
		// Builds the +8 vector that CopyToNative rebuilds and the Shadow-style destructor overload
		// for this type tears down with bps.
		bpt((ds*)((IntPtr)p + 8));
		return p;
	}

	internal static unsafe CEffectColorReplacement* bnb(CEffectColorReplacement* p)
	{
		*p = default;
		SetVTable(p, &bnd);
		// OldColor and NewColor start empty, so a managed replacement with a null color keeps an
		// empty native pointer.
		ConstructNullShared((du*)&p->OldColor, null);
		ConstructNullShared((du*)&p->NewColor, null);
		return p;
	}

	internal static unsafe CEffectSettingsEdge* bnf(CEffectSettingsEdge* p)
	{
		*p = default;
		SetVTable(p, &bnh);
		// Directions is built first so that bpc, which releases Shadow and Border first, tears it
		// down last.
		ConstructVector(&p->Directions);
		bqf((dw*)&p->Border, null);
		ConstructNullShared((dv*)&p->Shadow, null);
		return p;
	}

	internal static unsafe CEffectSettingsFilter* bnj(CEffectSettingsFilter* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsFilter>);
		return p;
	}

	internal static unsafe CEffectSettingsRotation* bnn(CEffectSettingsRotation* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsRotation>);
		return p;
	}

	internal static unsafe CEffectSettingsScale* bnr(CEffectSettingsScale* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsScale>);
		return p;
	}

	internal static unsafe CEffectSettingsShadow* bnv(CEffectSettingsShadow* p)
	{
		*p = default;
		// Binds to the CEffectSettingsShadow overload above rather than the generic one, because a
		// non-generic match wins overload resolution.
		SetVTable(p, &DeletingDestructor);
		ConstructNullShared((du*)((IntPtr)p + 12), null);
		return p;
	}

	internal static unsafe CEffectSettingsTrim* bnz(CEffectSettingsTrim* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor<CEffectSettingsTrim>);
		return p;
	}

	internal static unsafe CEffectSettingsWatermark* bod(CEffectSettingsWatermark* p)
	{
		*p = default;
		SetVTable(p, &bof);
		// FilePath at +8 and TransparentColor at +60, the two members bpi releases.
		ConstructCString((CStringW*)((IntPtr)p + 8));
		ConstructNullShared((du*)((IntPtr)p + 60), null);
		return p;
	}

	internal static unsafe CDocumentInfo* boh(CDocumentInfo* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor);
		// +8 holds FilePath and +48 DocumentName, the fields CopyToNative assigns.
		ConstructCString((CStringW*)((IntPtr)p + 8));
		ConstructCString((CStringW*)((IntPtr)p + 48));
		return p;
	}

	internal static unsafe CStringListContainer* bol(CStringListContainer* p)
	{
		*p = default;
		SetVTable(p, &DeletingDestructor);
		ConstructVector((dq*)((IntPtr)p + 4));
		return p;
	}

	/// <summary>
	/// The destructors below tear down the non-trivial members in reverse order; the deleting
	/// destructors in Module1.SettingsCopyAndStdMembers.cs call them before freeing.
	/// </summary>
	internal static unsafe void boq(CProgramOutputSettings* p)
	{
		// Reverse of blj's order: +12, then +8, then +4.
		DestroyCString((CStringW*)((IntPtr)p + 12));
		DestroyCString((CStringW*)((IntPtr)p + 8));
		DestroyCString((CStringW*)((IntPtr)p + 4));
	}

	internal static unsafe void bou(CEffectSettingsPerspectiveShear* p)
	{
		// Shadow was constructed after Border in blz, so it is released first.
		ReleaseShared((dv*)&p->Shadow);
		ReleaseShared((dw*)&p->Border);
	}

	internal static unsafe void bow(CEffectSettingsBorder* p)
	{
		ReleaseShared((du*)&p->ShadowColor);
		ReleaseShared((du*)&p->HighlightColor);
		ReleaseShared((du*)&p->MainColor);
	}

	internal static unsafe void box(CEffectSettingsCaption* p)
	{
		// ImageCaption was built last in bml, so it goes first, followed by the four format
		// strings in reverse.
		bpv((dt*)&p->ImageCaption);
		DestroyCString(&p->CustomDateFormat);
		DestroyCString(&p->CustomTimeFormat);
		DestroyCString(&p->DateFormat);
		DestroyCString(&p->TimeFormat);
	}

	internal static unsafe void boy(CCaptionOptions* p)
	{
		DestroyCString(&p->Caption);
		DestroyCString(&p->FontFaceName);
		ReleaseShared((du*)&p->OutlineColor);
		ReleaseShared((du*)&p->ShadowColor);
		ReleaseShared((du*)&p->BackgroundColor);
		ReleaseShared((du*)&p->TextColor);
		ReleaseShared((du*)&p->BorderColor);
	}

	internal static unsafe void bpb(CEffectColorReplacement* p)
	{
		ReleaseShared((du*)&p->NewColor);
		ReleaseShared((du*)&p->OldColor);
	}

	internal static unsafe void bpc(CEffectSettingsEdge* p)
	{
		ReleaseShared((dv*)&p->Shadow);
		ReleaseShared((dw*)&p->Border);
		// bpp handles the Directions vector, which bnf built before the two pointers.
		bpp(&p->Directions);
	}

	internal static unsafe void bpi(CEffectSettingsWatermark* p)
	{
		ReleaseShared((du*)((IntPtr)p + 60));
		DestroyCString((CStringW*)((IntPtr)p + 8));
	}

	/// <summary>
	/// Writes a managed string into a native CStringW field: a temporary is built from the
	/// characters, assigned to the field and destroyed. A null string gives the empty string.
	/// </summary>
	internal static unsafe void AssignString(CStringW* field, string value)
	{
		// Substituting "" means fixed always pins a real string; a null or empty value gives a
		// zero-length temporary.
		string text = value ?? "";
		CStringW temporary;
		fixed (char* chars = text)
		{
			ConstructCString(&temporary, chars, text.Length);
		}
		// The field must already hold a constructed CStringW, as the constructors above ensure,
		// because eng assigns into it rather than building it.
		eng(field, &temporary);
		DestroyCString(&temporary);
	}

	/// <summary>
	/// Replaces a shared_ptr field with a new owner of the converted child (empty for a null child):
	/// the temporary is swapped into the field and then releases the field's old object.
	/// </summary>
	internal static unsafe void AssignShared(du* field, InteropColor source)
	{
		du temporary;
		// A non-null child becomes a fresh native object owned by the temporary; a null child
		// leaves the temporary empty.
		if (source != null) cum(&temporary, ToNative(source)); else ConstructNullShared(&temporary, null);
		bro(field, &temporary);
		// After the swap the temporary holds the field's previous object. For example, a field
		// holding color A that receives B ends with B while A is released here.
		ReleaseShared(&temporary);
	}

	internal static unsafe void AssignShared(dt* field, CaptionOptions source)
	{
		dt temporary;
		// The same swap-and-release sequence, using bpw/brm/bpv for the caption pointer type.
		if (source != null) cun(&temporary, ToNative(source)); else bpw(&temporary, null);
		brm(field, &temporary);
		bpv(&temporary);
	}

	internal static unsafe void AssignShared(dv* field, EffectSettingsShadow source)
	{
		dv temporary;
		if (source != null) cul(&temporary, ToNative(source)); else ConstructNullShared(&temporary, null);
		brq(field, &temporary);
		ReleaseShared(&temporary);
	}

	internal static unsafe void AssignShared(dw* field, EffectSettingsBorder source)
	{
		dw temporary;
		// A null managed border empties the native field, so no earlier border survives the copy.
		if (source != null) cuk(&temporary, ToNative(source)); else bqf(&temporary, null);
		brs(field, &temporary);
		ReleaseShared(&temporary);
	}

	/// <summary>
	/// The CopyToNative overloads below reverse the matching CopyToManaged. A null source leaves dest untouched; +0 is
	/// never written, and effect settings get EffectType at +4.
	/// </summary>
	internal static unsafe CProgramOutputSettings* CopyToNative(ProgramOutputSettings source, CProgramOutputSettings* dest)
	{
		if (source == null)
		{
			return dest;
		}
		// The offsets match the three strings blj constructs; the flags that follow are single
		// bytes at +16 to +18.
		AssignString((CStringW*)((IntPtr)dest + 4), source.Executable);
		AssignString((CStringW*)((IntPtr)dest + 8), source.DisplayName);
		AssignString((CStringW*)((IntPtr)dest + 12), source.Parameters);
		*(bool*)((IntPtr)dest + 16) = source.IsImageOutput;
		*(bool*)((IntPtr)dest + 17) = source.IsVideoOutput;
		*(bool*)((IntPtr)dest + 18) = source.IsAnimatedGIFOutput;
		return dest;
	}

	internal static unsafe CEffectSettingsPerspectiveShear* CopyToNative(EffectSettingsPerspectiveShear source, CEffectSettingsPerspectiveShear* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		dest->PerspectiveSettingsType = (int)source.Type;
		dest->Horizontal = source.Horizontal;
		dest->Vertical = source.Vertical;
		// Border is assigned before Shadow; each null managed child empties its native field.
		AssignShared((dw*)&dest->Border, source.Border);
		AssignShared((dv*)&dest->Shadow, source.Shadow);
		return dest;
	}

	internal static unsafe CEffectSettingsBorder* CopyToNative(EffectSettingsBorder source, CEffectSettingsBorder* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		dest->Is3DBorder = source.Is3DBorder;
		dest->IncreaseImageSize = source.IncreaseImageSize;
		// The three colors go through separate swaps, so one null color empties only its own
		// field.
		AssignShared((du*)&dest->MainColor, source.MainColor);
		AssignShared((du*)&dest->HighlightColor, source.HighlightColor);
		AssignShared((du*)&dest->ShadowColor, source.ShadowColor);
		dest->Width = source.Width;
		dest->ShadowWidth = source.ShadowWidth;
		return dest;
	}

	internal static unsafe CEffectSettingsCaption* CopyToNative(EffectSettingsCaption source, CEffectSettingsCaption* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		dest->IncludeUserName = source.IncludeUserName;
		dest->IncludeComputerName = source.IncludeComputerName;
		dest->IncludeUserComment = source.IncludeUserComment;
		dest->PromptForUserComment = source.PromptForUserComment;
		dest->IncludeTimeDate = source.IncludeTimeDate;
		dest->PrintAtBottom = source.PrintAtBottom;
		AssignString(&dest->TimeFormat, source.TimeFormat);
		AssignString(&dest->DateFormat, source.DateFormat);
		AssignString(&dest->CustomTimeFormat, source.CustomTimeFormat);
		AssignString(&dest->CustomDateFormat, source.CustomDateFormat);
		// The enum is stored by its integer value, so the native and managed enums must share
		// numbering.
		dest->DateTimeOrder = (int)source.DateTimeOrder;
		// Runs CopyToNative for CaptionOptions on a new native object, so the nested colors and
		// strings are copied as well.
		AssignShared((dt*)&dest->ImageCaption, source.ImageCaption);
		dest->IncludeAppName = source.IncludeAppName;
		dest->IncludeAppVersion = source.IncludeAppVersion;
		dest->IncludeOsVersion = source.IncludeOsVersion;
		return dest;
	}

	internal static unsafe CCaptionOptions* CopyToNative(CaptionOptions source, CCaptionOptions* dest)
	{
		if (source == null)
		{
			return dest;
		}
		// This type has no EffectType; it is not cast to CEffectSettings.
		dest->HasBorder = source.HasBorder;
		AssignShared((du*)&dest->BorderColor, source.BorderColor);
		AssignShared((du*)&dest->TextColor, source.TextColor);
		AssignShared((du*)&dest->BackgroundColor, source.BackgroundColor);
		AssignShared((du*)&dest->ShadowColor, source.ShadowColor);
		AssignShared((du*)&dest->OutlineColor, source.OutlineColor);
		dest->FontHeight = source.FontHeight;
		dest->FontWeight = source.FontWeight;
		dest->FontItalic = source.FontItalic;
		dest->FontUnderline = source.FontUnderline;
		dest->FontPitchFamily = source.FontPitchFamily;
		AssignString(&dest->FontFaceName, source.FontFaceName);
		AssignString(&dest->Caption, source.Caption);
		return dest;
	}

	/// <summary>
	/// Rebuilds the vector at +8: each managed replacement becomes a native one owned by a new
	/// shared_ptr, which the vector moves in, leaving the temporary empty for its release.
	/// </summary>
	internal static unsafe CEffectSettingsColorReplacement* CopyToNative(EffectSettingsColorReplacement source, CEffectSettingsColorReplacement* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		ds* replacements = (ds*)((IntPtr)dest + 8);
		// bri runs before any element is added; a null ColorReplacements list leaves the vector as
		// bri leaves it.
		bri(replacements);
		if (source.ColorReplacements != null)
		{
			foreach (EffectColorReplacement replacement in source.ColorReplacements)
			{
				el element;
				// Each managed replacement goes through ToNative, which runs CopyToNative for
				// EffectColorReplacement on a new native object.
				cuo(&element, ToNative(replacement));
				cts(replacements, &element);
				bwq(&element);
			}
		}
		return dest;
	}

	/// <summary>
	/// Appends the native replacements to dest.ColorReplacements, creating the list when it is null;
	/// a reused dest keeps its earlier entries first, as the other list mappers do.
	/// </summary>
	internal static unsafe EffectSettingsColorReplacement CopyToManaged(CEffectSettingsColorReplacement* source, EffectSettingsColorReplacement dest)
	{
		if (source == null)
		{
			return dest;
		}
		// dest itself is dereferenced here, so only source may be null.
		if (dest.ColorReplacements == null)
		{
			dest.ColorReplacements = new List<EffectColorReplacement>();
		}
		ds* replacements = (ds*)((IntPtr)source + 8);
		// Indices run from 0 while below brk's value. If brk gives 2 and dest already holds 1
		// entry, the list ends with 3, the old one first.
		for (uint index = 0u; index < brk(replacements); index++)
		{
			// ctr yields the shared element at the index; the object it owns is converted by
			// ToManaged into a new managed replacement.
			dest.ColorReplacements.Add(ToManaged(GetSharedObject(ctr(replacements, index))));
		}
		return dest;
	}

	internal static unsafe CEffectColorReplacement* CopyToNative(EffectColorReplacement source, CEffectColorReplacement* dest)
	{
		if (source == null)
		{
			return dest;
		}
		AssignShared((du*)&dest->OldColor, source.OldColor);
		AssignShared((du*)&dest->NewColor, source.NewColor);
		// The mode enum is stored by its integer value; ColorAccuracy is copied unchanged.
		dest->ColorReplacementMode = (int)source.ColorReplacementMode;
		dest->ColorAccuracy = source.ColorAccuracy;
		return dest;
	}

	internal static unsafe CEffectSettingsEdge* CopyToNative(EffectSettingsEdge source, CEffectSettingsEdge* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		dest->Size = source.Size;
		dest->Type = (int)source.Type;
		// bqz runs on Directions before any push, so the native list follows the managed one.
		bqz(&dest->Directions);
		if (source.Directions != null)
		{
			foreach (WPFCommonControls.Direction direction in source.Directions)
			{
				// Converts between the two Direction enums by numeric value, so both must keep the
				// same numbering.
				GeneratedEnums.Direction.Direction value = (GeneratedEnums.Direction.Direction)direction;
				// ctp receives the address of the local converted value for each direction.
				ctp(&dest->Directions, &value);
			}
		}
		dest->BevelDirection = (int)source.BevelDirection;
		AssignShared((dw*)&dest->Border, source.Border);
		AssignShared((dv*)&dest->Shadow, source.Shadow);
		return dest;
	}

	internal static unsafe CEffectSettingsShadow* CopyToNative(EffectSettingsShadow source, CEffectSettingsShadow* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		dest->Size = source.Size;
		// Color lands at +12, the member the Shadow deleting destructor releases.
		AssignShared((du*)((IntPtr)dest + 12), source.Color);
		dest->Direction = (int)source.Direction;
		return dest;
	}

	internal static unsafe CEffectSettingsWatermark* CopyToNative(EffectSettingsWatermark source, CEffectSettingsWatermark* dest)
	{
		if (source == null)
		{
			return dest;
		}
		((CEffectSettings*)dest)->EffectType = (int)source.EffectType;
		// Layout: string +8, doubles +16/+24/+32, bool +40, int +44, double +48, bools +56 to +58.
		AssignString((CStringW*)((IntPtr)dest + 8), source.FilePath);
		*(double*)((IntPtr)dest + 16) = source.HorizontalOffset;
		*(double*)((IntPtr)dest + 24) = source.VerticalOffset;
		*(double*)((IntPtr)dest + 32) = source.ImageScale;
		*(bool*)((IntPtr)dest + 40) = source.Emboss;
		*(int*)((IntPtr)dest + 44) = (int)source.EmbossDirection;
		*(double*)((IntPtr)dest + 48) = source.EmbossDepth;
		*(bool*)((IntPtr)dest + 56) = source.Overlay;
		*(bool*)((IntPtr)dest + 57) = source.SmoothScale;
		*(bool*)((IntPtr)dest + 58) = source.UseTransparentColor;
		// TransparentColor at +60 sits after the three bools at +56 to +58 and one unused byte.
		AssignShared((du*)((IntPtr)dest + 60), source.TransparentColor);
		return dest;
	}

	/// <summary>
	/// Writes the document fields at the offsets CopyToManaged reads; the thumbnail handle is stored as 32
	/// bits.
	/// </summary>
	internal static unsafe CDocumentInfo* CopyToNative(DocumentInfo source, CDocumentInfo* dest)
	{
		if (source == null)
		{
			return dest;
		}
		AssignString((CStringW*)((IntPtr)dest + 8), source.FilePath);
		// Dimensions becomes two ints at +12 and +16, read back by ToManaged(CSize) below.
		ToNative((CSize*)((IntPtr)dest + 12), source.Dimensions);
		*(double*)((IntPtr)dest + 24) = source.FileSize;
		*(bool*)((IntPtr)dest + 32) = source.IsAnimatedGif;
		*(bool*)((IntPtr)dest + 33) = source.IsImage;
		*(bool*)((IntPtr)dest + 34) = source.IsVideo;
		*(int*)((IntPtr)dest + 36) = source.DurationInSeconds;
		*(bool*)((IntPtr)dest + 40) = source.ShouldCleanupFile;
		*(int*)((IntPtr)dest + 44) = (int)source.ThumbnailHandle;
		// DocumentName at +48 is the last member; the 56-byte free in the destructor covers it.
		AssignString((CStringW*)((IntPtr)dest + 48), source.DocumentName);
		return dest;
	}

	/// <summary>
	/// Rebuilds the string vector at +4 from source.Values; the vector copies each temporary string.
	/// </summary>
	internal static unsafe CStringListContainer* CopyToNative(StringListContainer source, CStringListContainer* dest)
	{
		if (source == null)
		{
			return dest;
		}
		dq* values = (dq*)((IntPtr)dest + 4);
		// bqq runs on the vector before any push, so the native list follows Values.
		bqq(values);
		if (source.Values != null)
		{
			foreach (string value in source.Values)
			{
				CStringW item;
				// The item is constructed empty first because AssignString assigns into an
				// existing string.
				ConstructCString(&item);
				AssignString(&item, value);
				PushBack(values, &item);
				// The vector keeps its own copy, so the local item is destroyed on each pass.
				DestroyCString(&item);
			}
		}
		return dest;
	}

	/// <summary>
	/// Reads width and height as the two ints ToNative(CSize*, Size) writes.
	/// </summary>
	internal static unsafe Size ToManaged(CSize source)
	{
		// Width from +0 and height from +4 become the doubles of a WPF Size; for example, ints 800
		// and 600 give Size(800, 600).
		return new Size(*(int*)&source, *(int*)((IntPtr)(&source) + 4));
	}
}
