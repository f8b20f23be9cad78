/*
 * Copies settings objects field by field at fixed byte offsets, frees them through deleting
 * destructors, and supplies the small vector and shared-pointer helpers those objects embed. Each
 * settings copy routine writes into self from source, leaves offset 0 alone, and returns self.
 * Ints, doubles and bytes are copied as raw memory. CStringW slots go through eng, two-word
 * pointer pairs go through bpx, and embedded vectors go through bpl, bpo or bpr, which assign only
 * when the two addresses differ. Vectors keep first, last and end as 32-bit values at offsets 0, 4
 * and 8. Pointer pairs keep the object at 0 and a control block at 4, which is passed to
 * ReleaseObject when it is nonzero.
 */
using System.Runtime.InteropServices;
using ATL;
using GeneratedClasses;
using GeneratedEnums.Direction;
using std;

internal partial class Module1
{
	/// <summary>
	/// Copy-assigns the three 4-byte CStringW slots and then the three flag bytes. The last byte is
	/// at 18, which fits the 20 bytes bll frees.
	/// </summary>
	internal static unsafe CProgramOutputSettings* blk(CProgramOutputSettings* self, CProgramOutputSettings* source)
	{
		// Strings are copied through eng rather than as raw ints, so each slot's own string
		// handling runs.
		eng((CStringW*)((long)self + 4), (CStringW*)((long)source + 4));
		eng((CStringW*)((long)self + 8), (CStringW*)((long)source + 8));
		eng((CStringW*)((long)self + 12), (CStringW*)((long)source + 12));
		*(byte*)((long)self + 16) = *(byte*)((long)source + 16);
		*(byte*)((long)self + 17) = *(byte*)((long)source + 17);
		*(byte*)((long)self + 18) = *(byte*)((long)source + 18);
		return self;
	}

	/// <summary>
	/// Deleting destructor: boq always runs, and the 20-byte block is released only when bit 0 of
	/// flags is set. Self is returned in both cases.
	/// </summary>
	internal static unsafe void* bll(CProgramOutputSettings* self, uint flags)
	{
		boq(self);
		if (((flags & 1) != 0))
		{
			delete(self, 20u);
		}
		return self;
	}

	/// <summary>
	/// Only the int at offset 4 is copied.
	/// </summary>
	internal static unsafe CEffectSettings* blo(CEffectSettings* self, CEffectSettings* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		return self;
	}

	/// <summary>
	/// Two ints at 4 and 8.
	/// </summary>
	internal static unsafe CEffectSettingsImageResolution* bls(CEffectSettingsImageResolution* self, CEffectSettingsImageResolution* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		return self;
	}

	/// <summary>
	/// Three consecutive ints at 4, 8 and 12.
	/// </summary>
	internal static unsafe CEffectSettingsPageCurl* blw(CEffectSettingsPageCurl* self, CEffectSettingsPageCurl* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		*(int*)((long)self + 12L) = *(int*)((long)source + 12L);
		return self;
	}

	/// <summary>
	/// The doubles start at 16, not 12, because of 8-byte alignment after the two ints. The two
	/// 8-byte members at 48 and 56 are copied through bpx instead of as raw memory.
	/// </summary>
	internal static unsafe CEffectSettingsPerspectiveShear* bma(CEffectSettingsPerspectiveShear* self, CEffectSettingsPerspectiveShear* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		*(double*)((long)self + 16L) = *(double*)((long)source + 16L);
		*(double*)((long)self + 24L) = *(double*)((long)source + 24L);
		*(double*)((long)self + 32L) = *(double*)((long)source + 32L);
		*(double*)((long)self + 40L) = *(double*)((long)source + 40L);
		// Layout: the pairs take 48..55 and 56..63, so the object ends at 64, which is the size
		// bmb passes to delete.
		bpx((dw*)((long)self + 48L), (dw*)((long)source + 48L));
		bpx((dv*)((long)self + 56L), (dv*)((long)source + 56L));
		return self;
	}

	/// <summary>
	/// bou runs first, then the 64-byte block is released if flags bit 0 is set.
	/// </summary>
	internal static unsafe void* bmb(CEffectSettingsPerspectiveShear* self, uint flags)
	{
		bou(self);
		if (((flags & 1) != 0))
		{
			delete(self, 64u);
		}
		return self;
	}

	/// <summary>
	/// The two bytes sit at 32 and 33, and the next double starts at 40 rather than 34 because it
	/// is kept on an 8-byte boundary.
	/// </summary>
	internal static unsafe CEffectSettingsSpotlightMagnify* bme(CEffectSettingsSpotlightMagnify* self, CEffectSettingsSpotlightMagnify* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(double*)((long)self + 8L) = *(double*)((long)source + 8L);
		*(double*)((long)self + 16L) = *(double*)((long)source + 16L);
		*(double*)((long)self + 24L) = *(double*)((long)source + 24L);
		*(byte*)((long)self + 32L) = *(byte*)((long)source + 32L);
		*(byte*)((long)self + 33L) = *(byte*)((long)source + 33L);
		*(double*)((long)self + 40L) = *(double*)((long)source + 40L);
		*(double*)((long)self + 48L) = *(double*)((long)source + 48L);
		return self;
	}

	/// <summary>
	/// Layout: int at 4 and bytes at 8 and 9, then three 8-byte pairs at 12, 20 and 28 ending at
	/// 36. The doubles are padded up to 40 and 48, giving the 56 bytes DeletingDestructor frees.
	/// </summary>
	internal static unsafe CEffectSettingsBorder* bmi(CEffectSettingsBorder* self, CEffectSettingsBorder* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(byte*)((long)self + 8L) = *(byte*)((long)source + 8L);
		*(byte*)((long)self + 9L) = *(byte*)((long)source + 9L);
		// The du pairs hold CInteropColor pointers (see bro) and are copied through bpx, not as
		// raw memory.
		bpx((du*)((long)self + 12L), (du*)((long)source + 12L));
		bpx((du*)((long)self + 20L), (du*)((long)source + 20L));
		bpx((du*)((long)self + 28L), (du*)((long)source + 28L));
		*(double*)((long)self + 40L) = *(double*)((long)source + 40L);
		*(double*)((long)self + 48L) = *(double*)((long)source + 48L);
		return self;
	}

	/// <summary>
	/// bow runs first, then the 56-byte block is freed when flags bit 0 is set.
	/// </summary>
	internal static unsafe void* DeletingDestructor(CEffectSettingsBorder* self, uint flags)
	{
		bow(self);
		if (((flags & 1) != 0))
		{
			delete(self, 56u);
		}
		return self;
	}

	internal static unsafe CEffectSettingsCaption* bmm(CEffectSettingsCaption* self, CEffectSettingsCaption* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(byte*)((long)self + 8L) = *(byte*)((long)source + 8L);
		*(byte*)((long)self + 9L) = *(byte*)((long)source + 9L);
		*(byte*)((long)self + 10L) = *(byte*)((long)source + 10L);
		*(byte*)((long)self + 11L) = *(byte*)((long)source + 11L);
		*(byte*)((long)self + 12L) = *(byte*)((long)source + 12L);
		*(byte*)((long)self + 13L) = *(byte*)((long)source + 13L);
		// The six bytes at 8..13 are padded to 16, so the four strings take 16, 20, 24 and 28. The
		// int follows at 32.
		eng((CStringW*)((long)self + 16), (CStringW*)((long)source + 16));
		eng((CStringW*)((long)self + 20), (CStringW*)((long)source + 20));
		eng((CStringW*)((long)self + 24), (CStringW*)((long)source + 24));
		eng((CStringW*)((long)self + 28), (CStringW*)((long)source + 28));
		*(int*)((long)self + 32L) = *(int*)((long)source + 32L);
		// dt is copied through bpx. The bytes at 44 to 46 follow its 8 bytes.
		bpx((dt*)((long)self + 36L), (dt*)((long)source + 36L));
		*(byte*)((long)self + 44L) = *(byte*)((long)source + 44L);
		*(byte*)((long)self + 45L) = *(byte*)((long)source + 45L);
		*(byte*)((long)self + 46L) = *(byte*)((long)source + 46L);
		return self;
	}

	/// <summary>
	/// box runs first. The size 48 is one past the last byte copied by bmm (46), rounded up to a
	/// 4-byte boundary.
	/// </summary>
	internal static unsafe void* bmn(CEffectSettingsCaption* self, uint flags)
	{
		box(self);
		if (((flags & 1) != 0))
		{
			delete(self, 48u);
		}
		return self;
	}

	/// <summary>
	/// Layout: byte at 4, five du pairs at 8..47, five ints at 48..67, and two strings at 68 and
	/// 72, ending at 76, which matches bmr.
	/// </summary>
	internal static unsafe CCaptionOptions* bmq(CCaptionOptions* self, CCaptionOptions* source)
	{
		*(byte*)((long)self + 4L) = *(byte*)((long)source + 4L);
		// The pairs start at 8, so the single byte at 4 is followed by three bytes of padding.
		bpx((du*)((long)self + 8L), (du*)((long)source + 8L));
		bpx((du*)((long)self + 16L), (du*)((long)source + 16L));
		bpx((du*)((long)self + 24L), (du*)((long)source + 24L));
		bpx((du*)((long)self + 32L), (du*)((long)source + 32L));
		bpx((du*)((long)self + 40L), (du*)((long)source + 40L));
		*(int*)((long)self + 48L) = *(int*)((long)source + 48L);
		*(int*)((long)self + 52L) = *(int*)((long)source + 52L);
		*(int*)((long)self + 56L) = *(int*)((long)source + 56L);
		*(int*)((long)self + 60L) = *(int*)((long)source + 60L);
		*(int*)((long)self + 64L) = *(int*)((long)source + 64L);
		// Strings go through eng like the other CStringW slots.
		eng((CStringW*)((long)self + 68), (CStringW*)((long)source + 68));
		eng((CStringW*)((long)self + 72), (CStringW*)((long)source + 72));
		return self;
	}

	/// <summary>
	/// boy runs first, then the 76-byte block is freed if flags bit 0 is set.
	/// </summary>
	internal static unsafe void* bmr(CCaptionOptions* self, uint flags)
	{
		boy(self);
		if (((flags & 1) != 0))
		{
			delete(self, 76u);
		}
		return self;
	}

	/// <summary>
	/// One int and five doubles. The first double already sits on an 8-byte boundary at 8.
	/// </summary>
	internal static unsafe CEffectSettingsColorAdjustment* bmu(CEffectSettingsColorAdjustment* self, CEffectSettingsColorAdjustment* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(double*)((long)self + 8L) = *(double*)((long)source + 8L);
		*(double*)((long)self + 16L) = *(double*)((long)source + 16L);
		*(double*)((long)self + 24L) = *(double*)((long)source + 24L);
		*(double*)((long)self + 32L) = *(double*)((long)source + 32L);
		*(double*)((long)self + 40L) = *(double*)((long)source + 40L);
		return self;
	}

	/// <summary>
	/// The ds vector at 8 holds 8-byte el elements and is assigned through bpr, which does nothing
	/// when both sides are the same vector.
	/// </summary>
	internal static unsafe CEffectSettingsColorReplacement* bmy(CEffectSettingsColorReplacement* self, CEffectSettingsColorReplacement* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		bpr((ds*)((long)self + 8L), (ds*)((long)source + 8L));
		return self;
	}

	/// <summary>
	/// Copying starts at offset 8, so offsets 0 and 4 are both left as they are.
	/// </summary>
	internal static unsafe CEffectColorReplacement* bnc(CEffectColorReplacement* self, CEffectColorReplacement* source)
	{
		// Two du pairs take 8..23, then an int at 24, padding, and a double at 32. The object ends
		// at 40, the size bnd frees.
		bpx((du*)((long)self + 8L), (du*)((long)source + 8L));
		bpx((du*)((long)self + 16L), (du*)((long)source + 16L));
		*(int*)((long)self + 24L) = *(int*)((long)source + 24L);
		*(double*)((long)self + 32L) = *(double*)((long)source + 32L);
		return self;
	}

	/// <summary>
	/// bpb runs first, then the 40-byte block is freed when flags bit 0 is set.
	/// </summary>
	internal static unsafe void* bnd(CEffectColorReplacement* self, uint flags)
	{
		bpb(self);
		if (((flags & 1) != 0))
		{
			delete(self, 40u);
		}
		return self;
	}

	/// <summary>
	/// Layout: the 12-byte dr vector at 28 ends at 40, the int takes 40..43, and the two pairs take
	/// 44..59. The data ends at 60, and delete in bnh uses 64, a multiple of 8.
	/// </summary>
	internal static unsafe CEffectSettingsEdge* bng(CEffectSettingsEdge* self, CEffectSettingsEdge* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(double*)((long)self + 8L) = *(double*)((long)source + 8L);
		*(double*)((long)self + 16L) = *(double*)((long)source + 16L);
		*(int*)((long)self + 24L) = *(int*)((long)source + 24L);
		// The Direction vector is assigned element-wise through bpo instead of sharing source's
		// buffer.
		bpo((dr*)((long)self + 28L), (dr*)((long)source + 28L));
		*(int*)((long)self + 40L) = *(int*)((long)source + 40L);
		// The dw and dv pairs hold CEffectSettingsBorder and CEffectSettingsShadow pointers, per
		// brs and brq.
		bpx((dw*)((long)self + 44L), (dw*)((long)source + 44L));
		bpx((dv*)((long)self + 52L), (dv*)((long)source + 52L));
		return self;
	}

	/// <summary>
	/// bpc runs first, then the 64-byte block is freed if flags bit 0 is set.
	/// </summary>
	internal static unsafe void* bnh(CEffectSettingsEdge* self, uint flags)
	{
		bpc(self);
		if (((flags & 1) != 0))
		{
			delete(self, 64u);
		}
		return self;
	}

	/// <summary>
	/// Three ints at 4, 8 and 12.
	/// </summary>
	internal static unsafe CEffectSettingsFilter* bnk(CEffectSettingsFilter* self, CEffectSettingsFilter* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		*(int*)((long)self + 12L) = *(int*)((long)source + 12L);
		return self;
	}

	/// <summary>
	/// Two ints and a trailing byte at 12.
	/// </summary>
	internal static unsafe CEffectSettingsRotation* bno(CEffectSettingsRotation* self, CEffectSettingsRotation* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		*(byte*)((long)self + 12L) = *(byte*)((long)source + 12L);
		return self;
	}

	/// <summary>
	/// Two ints, a byte at 12 padded to 16, then four ints at 16..31.
	/// </summary>
	internal static unsafe CEffectSettingsScale* bns(CEffectSettingsScale* self, CEffectSettingsScale* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		*(byte*)((long)self + 12L) = *(byte*)((long)source + 12L);
		*(int*)((long)self + 16L) = *(int*)((long)source + 16L);
		*(int*)((long)self + 20L) = *(int*)((long)source + 20L);
		*(int*)((long)self + 24L) = *(int*)((long)source + 24L);
		*(int*)((long)self + 28L) = *(int*)((long)source + 28L);
		return self;
	}

	/// <summary>
	/// The du pair at 12 spans 12..19, so the last int is at 20.
	/// </summary>
	internal static unsafe CEffectSettingsShadow* bnw(CEffectSettingsShadow* self, CEffectSettingsShadow* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(int*)((long)self + 8L) = *(int*)((long)source + 8L);
		bpx((du*)((long)self + 12L), (du*)((long)source + 12L));
		*(int*)((long)self + 20L) = *(int*)((long)source + 20L);
		return self;
	}

	/// <summary>
	/// A byte at 8 is padded to 12, followed by four ints at 12..27.
	/// </summary>
	internal static unsafe CEffectSettingsTrim* boa(CEffectSettingsTrim* self, CEffectSettingsTrim* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		*(byte*)((long)self + 8L) = *(byte*)((long)source + 8L);
		*(int*)((long)self + 12L) = *(int*)((long)source + 12L);
		*(int*)((long)self + 16L) = *(int*)((long)source + 16L);
		*(int*)((long)self + 20L) = *(int*)((long)source + 20L);
		*(int*)((long)self + 24L) = *(int*)((long)source + 24L);
		return self;
	}

	/// <summary>
	/// Layout: string at 8, padded to 16 for three doubles. A byte at 40 is followed by an int at
	/// 44, then a double at 48 and bytes at 56..58.
	/// </summary>
	internal static unsafe CEffectSettingsWatermark* boe(CEffectSettingsWatermark* self, CEffectSettingsWatermark* source)
	{
		*(int*)((long)self + 4L) = *(int*)((long)source + 4L);
		eng((CStringW*)((long)self + 8), (CStringW*)((long)source + 8));
		*(double*)((long)self + 16L) = *(double*)((long)source + 16L);
		*(double*)((long)self + 24L) = *(double*)((long)source + 24L);
		*(double*)((long)self + 32L) = *(double*)((long)source + 32L);
		*(byte*)((long)self + 40L) = *(byte*)((long)source + 40L);
		*(int*)((long)self + 44L) = *(int*)((long)source + 44L);
		*(double*)((long)self + 48L) = *(double*)((long)source + 48L);
		*(byte*)((long)self + 56L) = *(byte*)((long)source + 56L);
		*(byte*)((long)self + 57L) = *(byte*)((long)source + 57L);
		*(byte*)((long)self + 58L) = *(byte*)((long)source + 58L);
		// The du pair at 60 ends at 68, and bof frees 72, the next multiple of 8.
		bpx((du*)((long)self + 60L), (du*)((long)source + 60L));
		return self;
	}

	/// <summary>
	/// bpi runs first, then the 72-byte block is freed if flags bit 0 is set.
	/// </summary>
	internal static unsafe void* bof(CEffectSettingsWatermark* self, uint flags)
	{
		bpi(self);
		if (((flags & 1) != 0))
		{
			delete(self, 72u);
		}
		return self;
	}

	/// <summary>
	/// Only the CStringW vector at offset 4 is assigned.
	/// </summary>
	internal static unsafe CStringListContainer* bom(CStringListContainer* self, CStringListContainer* source)
	{
		bpl((dq*)((long)self + 4L), (dq*)((long)source + 4L));
		return self;
	}

	/// <summary>
	/// The self-check keeps an object from assigning from itself. AssignForwardRange is given the source range
	/// [first, last) taken from offsets 0 and 4.
	/// </summary>
	internal static unsafe dq* bpl(dq* self, dq* _Right)
	{
		if (self != _Right)
		{
			forward_iterator_tag tag;
			// forward_iterator_tag is an empty marker type, so the uninitialised local passes no
			// data. The range is source's first and last, not its end, so only live elements are
			// copied.
			AssignForwardRange(self, *(CStringW**)_Right, *(CStringW**)((long)_Right + 4L), tag);
		}
		return self;
	}

	/// <summary>
	/// Destroys the CStringW vector through bqq.
	/// </summary>
	internal static unsafe void bpm(dq* self)
	{
		bqq(self);
	}

	/// <summary>
	/// All three pointers at zero form the empty state that bqq and bqz recognise as nothing to
	/// free.
	/// </summary>
	internal static unsafe dq* ConstructVector(dq* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// Same self-check and range assignment as bpl, for Direction elements through bux.
	/// </summary>
	internal static unsafe dr* bpo(dr* self, dr* _Right)
	{
		if (self != _Right)
		{
			forward_iterator_tag tag;
			bux(self, *(Direction**)_Right, *(Direction**)((long)_Right + 4L), tag);
		}
		return self;
	}

	/// <summary>
	/// Releases the Direction vector through bqz.
	/// </summary>
	internal static unsafe void bpp(dr* self)
	{
		bqz(self);
	}

	internal static unsafe dr* ConstructVector(dr* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// Same pattern for the el vector, using bvc.
	/// </summary>
	internal static unsafe ds* bpr(ds* self, ds* _Right)
	{
		if (self != _Right)
		{
			forward_iterator_tag tag;
			bvc(self, *(el**)_Right, *(el**)((long)_Right + 4L), tag);
		}
		return self;
	}

	/// <summary>
	/// Tears down the el vector through bri, which also releases each element's control block.
	/// </summary>
	internal static unsafe void bps(ds* self)
	{
		bri(self);
	}

	/// <summary>
	/// Empty el vector: first, last and end are all zero.
	/// </summary>
	internal static unsafe ds* bpt(ds* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// Releases only the control block at offset 4. Neither word is cleared afterwards, so the pair
	/// must not be released twice.
	/// </summary>
	internal static unsafe void bpv(dt* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// The pointer argument is ignored, and both words are set to zero.
	/// </summary>
	internal static unsafe dt* bpw(dt* self, void* nullPointer)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// The object pointer at 0 is not read. Any release goes through the control block at 4.
	/// </summary>
	internal static unsafe void ReleaseShared(du* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// Same zeroing as ConstructEmptyShared(du*). The second argument is unused.
	/// </summary>
	internal static unsafe du* ConstructNullShared(du* self, void* nullPointer)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Same release rule as for du, applied to the dv pair.
	/// </summary>
	internal static unsafe void ReleaseShared(dv* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	internal static unsafe dv* ConstructNullShared(dv* self, void* nullPointer)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Same release rule for the dw pair.
	/// </summary>
	internal static unsafe void ReleaseShared(dw* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// Null-construction for dw. The argument is ignored.
	/// </summary>
	internal static unsafe dw* bqf(dw* self, void* nullPointer)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Default construction: both words are zero, so a later release finds no control block.
	/// </summary>
	internal static unsafe dt* ConstructEmptyShared(dt* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	internal static unsafe du* ConstructEmptyShared(du* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	internal static unsafe dv* ConstructEmptyShared(dv* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	internal static unsafe dw* ConstructEmptyShared(dw* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		return self;
	}

	/// <summary>
	/// Allocator copy: nothing is stored, and _Al is not read.
	/// </summary>
	internal static unsafe ec* bqk(ec* self, ec* _Al)
	{
		return self;
	}

	/// <summary>
	/// Address of the last pointer at offset 4. The Alt variant returns the same address.
	/// </summary>
	internal static unsafe CStringW** VectorLastField(dq* self)
	{
		return (CStringW**)((long)self + 4L);
	}

	internal static unsafe CStringW** VectorLastFieldAlt(dq* self)
	{
		return (CStringW**)((long)self + 4L);
	}

	/// <summary>
	/// Address of the first pointer at offset 0.
	/// </summary>
	internal static unsafe CStringW** VectorFirstField(dq* self)
	{
		return (CStringW**)self;
	}

	internal static unsafe CStringW** VectorFirstFieldAlt(dq* self)
	{
		return (CStringW**)self;
	}

	/// <summary>
	/// The allocator is the vector's own address reinterpreted. The ec routines here ignore self,
	/// so no allocator storage is read.
	/// </summary>
	internal static unsafe ec* bqn(dq* self)
	{
		return (ec*)self;
	}

	/// <summary>
	/// Allocator assignment does nothing.
	/// </summary>
	internal static unsafe void bqo(dq* self, ec* _Al)
	{
	}

	internal static unsafe dq* ZeroVectorPointers(dq* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// Tears down a vector of 4-byte CStringW elements laid out as first, last and end pointers at
	/// offsets 0, 4 and 8. Each live element in [first, last) is destroyed with DestroyCString. The whole
	/// capacity (end - first) is then freed, not just the live part. An empty vector with first ==
	/// 0 is left untouched.
	/// </summary>
	internal static unsafe void bqq(dq* self)
	{
		uint first = (uint)(*(int*)self);
		if (first != 0)
		{
			CStringW* last = (CStringW*)*(int*)((long)self + 4L);
			for (CStringW* current = (CStringW*)first; current != last; current = (CStringW*)((long)current + 4))
			{
				DestroyCString(current);
			}
			// first is read again from memory before the capacity is computed.
			first = (uint)(*(int*)self);
			// The count is in elements, not bytes: end - first = 40 bytes gives 40 >> 2 = 10.
			// Zeroing afterwards lets a repeat call see first == 0 and return at once.
			bxt(first, (uint)((*(int*)((long)self + 8L) - first) >> 2), 4u, 4u);
			*(int*)self = 0;
			*(int*)((long)self + 4L) = 0;
			*(int*)((long)self + 8L) = 0;
		}
	}

	/// <summary>
	/// bqr gives a vector fresh storage for _Newcapacity CStringW slots, leaving it empty (first ==
	/// last) with end at the capacity boundary. Earlier pointers are overwritten without being
	/// freed, so the vector must own no buffer when this is called.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bqr(dq* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		// A request of zero returns false and leaves all three pointers at zero, with no
		// allocation.
		if (_Newcapacity == 0)
		{
			return false;
		}
		// 0x3FFFFFFF is the largest count whose byte size (count * 4) still fits 32 bits, the same
		// value bsa reports as the maximum. Anything above it goes to ThrowVectorTooLong before the allocation.
		if (_Newcapacity > 0x3FFFFFFF)
		{
			ThrowVectorTooLong();
		}
		// Example: capacity 3 at buffer B gives first = last = B and end = B + 12.
		void* buffer = bxw(_Newcapacity, 4u, 4u);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		*(int*)((long)self + 8L) = (int)(_Newcapacity * 4 + (long)buffer);
		return true;
	}

	/// <summary>
	/// Size in elements: last - first = 12 bytes gives 3.
	/// </summary>
	internal static unsafe uint bqs(dq* self)
	{
		return (uint)((*(int*)((long)self + 4L) - *(int*)self) >> 2);
	}

	/// <summary>
	/// Allocator copy for eg: nothing is stored.
	/// </summary>
	internal static unsafe eg* bqt(eg* self, eg* _Al)
	{
		return self;
	}

	/// <summary>
	/// Address of dr's last pointer. The Alt variant is identical.
	/// </summary>
	internal static unsafe Direction** VectorLastField(dr* self)
	{
		return (Direction**)((long)self + 4L);
	}

	internal static unsafe Direction** VectorLastFieldAlt(dr* self)
	{
		return (Direction**)((long)self + 4L);
	}

	/// <summary>
	/// Address of dr's first pointer.
	/// </summary>
	internal static unsafe Direction** VectorFirstField(dr* self)
	{
		return (Direction**)self;
	}

	internal static unsafe Direction** VectorFirstFieldAlt(dr* self)
	{
		return (Direction**)self;
	}

	/// <summary>
	/// Allocator reference is the vector's own address.
	/// </summary>
	internal static unsafe eg* bqw(dr* self)
	{
		return (eg*)self;
	}

	internal static unsafe void bqx(dr* self, eg* _Al)
	{
	}

	/// <summary>
	/// Zeroes dr's three pointers.
	/// </summary>
	internal static unsafe dr* ZeroVectorPointers(dr* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// Unlike bqq, no element is destroyed first. The storage is freed as a capacity count of
	/// 4-byte elements.
	/// </summary>
	internal static unsafe void bqz(dr* self)
	{
		uint first = (uint)*(int*)self;
		if (first != 0)
		{
			bxt(first, (uint)((*(int*)((long)self + 8L) - first) >> 2), 4u, 4u);
			*(int*)self = 0;
			*(int*)((long)self + 4L) = 0;
			*(int*)((long)self + 8L) = 0;
		}
	}

	/// <summary>
	/// Same as bqr for Direction elements: zero capacity returns false, and above 0x3FFFFFFF
	/// ThrowVectorTooLong is reached before any allocation.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool bra(dr* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 0x3FFFFFFF)
		{
			ThrowVectorTooLong();
		}
		void* buffer = bxw(_Newcapacity, 4u, 4u);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		*(int*)((long)self + 8L) = (int)(_Newcapacity * 4 + (long)buffer);
		return true;
	}

	/// <summary>
	/// Number of Direction elements, (last - first) &gt;&gt; 2.
	/// </summary>
	internal static unsafe uint brb(dr* self)
	{
		return (uint)((*(int*)((long)self + 4L) - *(int*)self) >> 2);
	}

	/// <summary>
	/// Allocator copy for ej: nothing is stored.
	/// </summary>
	internal static unsafe ej* brc(ej* self, ej* _Al)
	{
		return self;
	}

	/// <summary>
	/// Address of ds's last pointer. The Alt variant is identical.
	/// </summary>
	internal static unsafe el** VectorLastField(ds* self)
	{
		return (el**)((long)self + 4L);
	}

	internal static unsafe el** VectorLastFieldAlt(ds* self)
	{
		return (el**)((long)self + 4L);
	}

	/// <summary>
	/// Address of ds's first pointer.
	/// </summary>
	internal static unsafe el** VectorFirstField(ds* self)
	{
		return (el**)self;
	}

	internal static unsafe el** VectorFirstFieldAlt(ds* self)
	{
		return (el**)self;
	}

	/// <summary>
	/// Allocator reference is the vector's own address.
	/// </summary>
	internal static unsafe ej* brf(ds* self)
	{
		return (ej*)self;
	}

	internal static unsafe void brg(ds* self, ej* _Al)
	{
	}

	internal static unsafe ds* ZeroVectorPointers(ds* self)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		return self;
	}

	/// <summary>
	/// el elements are 8 bytes, and each element's second word is a control block released like a
	/// pointer pair's.
	/// </summary>
	internal static unsafe void bri(ds* self)
	{
		uint first = (uint)*(int*)self;
		if (first != 0)
		{
			el* last = (el*)*(int*)((long)self + 4L);
			// Only live elements in [first, last) are visited, stepping 8 bytes at a time.
			for (el* current = (el*)first; current != last; current = (el*)((long)current + 8))
			{
				uint controlBlock = (uint)*(int*)((long)current + 4L);
				if (controlBlock != 0)
				{
					ReleaseObject(controlBlock);
				}
			}
			first = (uint)*(int*)self;
			// Capacity in elements uses >> 3: end - first = 64 bytes gives 8.
			bxt(first, (uint)((*(int*)((long)self + 8L) - first) >> 3), 8u, 4u);
			*(int*)self = 0;
			*(int*)((long)self + 4L) = 0;
			*(int*)((long)self + 8L) = 0;
		}
	}

	/// <summary>
	/// The limit is 0x1FFFFFFF here because elements are 8 bytes: 0x1FFFFFFF * 8 = 0xFFFFFFF8 still
	/// fits 32 bits.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool brj(ds* self, uint _Newcapacity)
	{
		*(int*)self = 0;
		*(int*)((long)self + 4L) = 0;
		*(int*)((long)self + 8L) = 0;
		if (_Newcapacity == 0)
		{
			return false;
		}
		if (_Newcapacity > 0x1FFFFFFF)
		{
			ThrowVectorTooLong();
		}
		void* buffer = bxw(_Newcapacity, 8u, 4u);
		*(int*)self = (int)buffer;
		*(int*)((long)self + 4L) = (int)buffer;
		*(int*)((long)self + 8L) = (int)(_Newcapacity * 8 + (long)buffer);
		return true;
	}

	/// <summary>
	/// Number of el elements, (last - first) &gt;&gt; 3.
	/// </summary>
	internal static unsafe uint brk(ds* self)
	{
		return (uint)((*(int*)((long)self + 4L) - *(int*)self) >> 3);
	}

	/// <summary>
	/// Same release as ReleaseShared: only a nonzero control block at 4 is passed to ReleaseObject.
	/// </summary>
	internal static unsafe void DropSharedOwner(dt* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// Swaps both words between two dt pairs, so no reference count changes. The casts show dt
	/// points at CCaptionOptions.
	/// </summary>
	internal static unsafe void brm(dt* self, dt* _Other)
	{
		CCaptionOptions* storedPointer = (CCaptionOptions*)*(int*)self;
		*(int*)self = *(int*)_Other;
		*(int*)_Other = (int)storedPointer;
		_Ref_count_base* storedControlBlock = (_Ref_count_base*)*(int*)((long)self + 4L);
		*(int*)((long)self + 4L) = *(int*)((long)_Other + 4L);
		*(int*)((long)_Other + 4L) = (int)storedControlBlock;
	}

	internal static unsafe void DropSharedOwner(du* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// Swap for du pairs, which point at CInteropColor.
	/// </summary>
	internal static unsafe void bro(du* self, du* _Other)
	{
		CInteropColor* storedPointer = (CInteropColor*)*(int*)self;
		*(int*)self = *(int*)_Other;
		*(int*)_Other = (int)storedPointer;
		_Ref_count_base* storedControlBlock = (_Ref_count_base*)*(int*)((long)self + 4L);
		*(int*)((long)self + 4L) = *(int*)((long)_Other + 4L);
		*(int*)((long)_Other + 4L) = (int)storedControlBlock;
	}

	internal static unsafe void DropSharedOwner(dv* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// Swap for dv pairs, which point at CEffectSettingsShadow.
	/// </summary>
	internal static unsafe void brq(dv* self, dv* _Other)
	{
		CEffectSettingsShadow* storedPointer = (CEffectSettingsShadow*)*(int*)self;
		*(int*)self = *(int*)_Other;
		*(int*)_Other = (int)storedPointer;
		_Ref_count_base* storedControlBlock = (_Ref_count_base*)*(int*)((long)self + 4L);
		*(int*)((long)self + 4L) = *(int*)((long)_Other + 4L);
		*(int*)((long)_Other + 4L) = (int)storedControlBlock;
	}

	internal static unsafe void DropSharedOwner(dw* self)
	{
		uint controlBlock = (uint)*(int*)((long)self + 4L);
		if (controlBlock != 0)
		{
			ReleaseObject(controlBlock);
		}
	}

	/// <summary>
	/// Swap for dw pairs, which point at CEffectSettingsBorder.
	/// </summary>
	internal static unsafe void brs(dw* self, dw* _Other)
	{
		CEffectSettingsBorder* storedPointer = (CEffectSettingsBorder*)*(int*)self;
		*(int*)self = *(int*)_Other;
		*(int*)_Other = (int)storedPointer;
		_Ref_count_base* storedControlBlock = (_Ref_count_base*)*(int*)((long)self + 4L);
		*(int*)((long)self + 4L) = *(int*)((long)_Other + 4L);
		*(int*)((long)_Other + 4L) = (int)storedControlBlock;
	}

	/// <summary>
	/// Another allocator accessor returning the vector's address.
	/// </summary>
	internal static unsafe ec* brt(dq* self)
	{
		return (ec*)self;
	}

	/// <summary>
	/// Address of the end pointer at offset 8.
	/// </summary>
	internal static unsafe CStringW** VectorEndField(dq* self)
	{
		return (CStringW**)((long)self + 8L);
	}

	/// <summary>
	/// Returns the vector's own address.
	/// </summary>
	internal static unsafe dq* VectorData(dq* self)
	{
		return (dq*)self;
	}

	internal static unsafe dq* VectorDataAlt(dq* self)
	{
		return (dq*)self;
	}

	internal static unsafe ec* eqf(dq* self)
	{
		return (ec*)self;
	}

	/// <summary>
	/// Does nothing.
	/// </summary>
	internal static unsafe void VectorNoOp(dq* self)
	{
	}

	/// <summary>
	/// Destroys [_First, _Last) without freeing storage or moving any pointer. self is not used.
	/// </summary>
	internal static unsafe void DestroyVectorRange(dq* self, CStringW* _First, CStringW* _Last)
	{
		for (CStringW* current = _First; current != _Last; current = (CStringW*)((long)current + 4))
		{
			DestroyCString(current);
		}
	}

	/// <summary>
	/// Capacity in elements: end - first = 20 bytes gives 5.
	/// </summary>
	internal static unsafe uint brz(dq* self)
	{
		return (uint)((*(int*)((long)self + 8L) - *(int*)self) >> 2);
	}

	/// <summary>
	/// Fixed maximum, 0x3FFFFFFF, the same bound bqr enforces.
	/// </summary>
	internal static unsafe uint bsa(dq* self)
	{
		return 1073741823u;
	}

	/// <summary>
	/// Allocates _Count 4-byte slots through bxw. self is ignored.
	/// </summary>
	internal static unsafe CStringW* AllocateElements(ec* self, uint _Count)
	{
		return (CStringW*)bxw(_Count, 4u, 4u);
	}

	/// <summary>
	/// Frees through bxt with the same trailing arguments bqq uses.
	/// </summary>
	internal static unsafe void bsc(ec* self, CStringW* _Ptr, uint _Count)
	{
		bxt(_Ptr, _Count, 4u, 4u);
	}

	/// <summary>
	/// Allocator reference for dr, again the vector's own address.
	/// </summary>
	internal static unsafe eg* bsd(dr* self)
	{
		return (eg*)self;
	}
}
