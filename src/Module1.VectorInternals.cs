/*
 * Supplies helpers for three growable arrays, each laid out as three 32-bit words: word 0 points
 * at the first entry, word 4 one past the last live entry, and word 8 one past the allocated
 * capacity. One array holds 4-byte Direction values moved with memmove; one holds 4-byte CStringW
 * entries copied with eng and torn down with DestroyCString; one holds 8-byte el entries copied
 * with bpx, whose second word goes to ReleaseObject on teardown. The assign routines read all
 * three words, choose to regrow, to overwrite then append, or to overwrite then trim, and write
 * word 4 last. Addresses are handled as 32-bit integers throughout.
 */
using System;
using System.Runtime.CompilerServices;
using GeneratedClasses;
using GeneratedEnums.Direction;
using TSCCLRLib;
using ATL;
using std;
using I4 = System.Int32;
#pragma warning disable

internal partial class Module1
{
/// <summary>
/// Returns the address of word 8 of the Direction array, the capacity-end pointer, so callers can
/// read or overwrite it in place.
/// </summary>
internal unsafe static Direction** VectorCapacityEndField (dr* b) { return (Direction**) ((IntPtr) b + 8); }

/// <summary>
/// Identity casts on the Direction array header; nothing is read or written.
/// </summary>
internal unsafe static dr* bsf (dr* b) { return (dr*) b; }

internal unsafe static dr* eqr (dr* b) { return (dr*) b; }
internal unsafe static eg* eqi (dr* b) { return (eg*) b; }

/// <summary>
/// Has an empty body, so calling it has no effect on b.
/// </summary>
internal unsafe static void VectorNoOp(dr* b) { }

/// <summary>
/// Has an empty body and ignores the range.
/// </summary>
internal unsafe static void bsi (dr* b, Direction* _First, Direction* _Last) {}

/// <summary>
/// Subtraction binds tighter than the shift, so this is (word 8 minus word 0) / 4, the capacity in
/// 4-byte slots. For example, 40 bytes between the two words gives 10.
/// </summary>
internal unsafe static uint bsj (dr* b) { return (uint) (*(I4*) ((IntPtr) b + 8) - *(I4*) b >> 2); }

/// <summary>
/// The ceiling that bux checks its growth against; the same number is its hard limit on _Count.
/// </summary>
internal unsafe static uint bsk (dr* b) { return 1073741823U; }

/// <summary>
/// Forwards the entry count with entry size 4 and alignment 4 to bxw, and returns the result as the
/// entry pointer; b is not used.
/// </summary>
internal unsafe static Direction* bsl (eg* b, uint _Count) { return (Direction*) bxw (_Count, 4U, 4U); }

/// <summary>
/// Passes the slot count rather than a byte size, together with entry size and alignment, so
/// callers must give the same count they used with bsl.
/// </summary>
internal unsafe static void bsm (eg* b, Direction* _Ptr, uint _Count) {
    bxt ((void*) _Ptr, _Count, 4U, 4U);
}

/// <summary>
/// Identity casts and field access for the 8-byte el array, which has the same three-word header as
/// the others.
/// </summary>
internal unsafe static ej* bsn (ds* b) { return (ej*) b; }

/// <summary>
/// Address of word 8 of the el array, the end of its capacity.
/// </summary>
internal unsafe static el** VectorCapacityEndField (ds* b) { return (el**) ((IntPtr) b + 8); }

internal unsafe static ds* bsp (ds* b) { return (ds*) b; }

internal unsafe static ds* equ (ds* b) { return (ds*) b; }
internal unsafe static ej* eql (ds* b) { return (ej*) b; }

internal unsafe static void VectorNoOp (ds* b) { }

/// <summary>
/// Walks 8-byte entries, reading the second word of each, and passes every nonzero one to
/// ReleaseObject. A zero word is skipped. The cursor sits at entry + 4, so the stop test subtracts 4
/// again. An empty range returns before the do-loop, which would otherwise run past _Last.
/// </summary>
internal unsafe static void bss (ds* b, el* _First, el* _Last) {
    // An empty range returns at once, so the do-loop's end test is never reached when _First
    // equals _Last.
    if ((IntPtr) _First != (IntPtr) _Last) {
        var _Ptr2 = (el*) ((IntPtr) _First + 4);
        do {
            var _Result_ptr = (uint) (*(I4*)  _Ptr2);
            if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
            _Ptr2 = (el*) ((IntPtr) _Ptr2 + 8);
        } while ((IntPtr) _Ptr2 + -4 != (IntPtr) _Last);
    }
}

/// <summary>
/// (word 8 minus word 0) / 8: the capacity counted in 8-byte slots. For example, 64 bytes gives 8.
/// </summary>
internal unsafe static uint bst (ds* b) { return (uint) (*(I4*) ((IntPtr) b + 8) - *(I4*) b >> 3); }

/// <summary>
/// The limit bvc compares against when growing, so that a count times 8 still fits in 32 bits.
/// </summary>
internal unsafe static uint bsu (ds* b) { return 536870911U; }

/// <summary>
/// Same forwarding as bsl but with an entry size of 8.
/// </summary>
internal unsafe static el* bsv (ej* b, uint _Count) { return (el*) bxw (_Count, 8U, 4U); }

internal unsafe static void bsw (ej* b, el* _Ptr, uint _Count) {
    bxt ((void*) _Ptr, _Count, 8U, 4U);
}

/// <summary>
/// Swaps only the first two 32-bit words of b and _Right, using one temporary. Any bytes from
/// offset 8 onward are left where they are.
/// </summary>
internal unsafe static void SwapSharedBase (dt* b, dt* _Right) {
    I4 _Ptr;
    _Ptr = *(I4*) b;
    *(I4*) b = *(I4*) _Right;
    *(I4*) _Right = _Ptr;
    _Ptr = *(I4*) ((IntPtr) b + 4);
    *(I4*) ((IntPtr) b + 4) = *(I4*) ((IntPtr) _Right + 4);
    *(I4*) ((IntPtr) _Right + 4) = _Ptr;
}

/// <summary>
/// Same two-word exchange as the overload above, for du.
/// </summary>
internal unsafe static void SwapSharedBase (du* b, du* _Right) {
    I4 _Ptr;
    _Ptr = *(I4*) b;
    *(I4*) b = *(I4*) _Right;
    *(I4*) _Right = _Ptr;
    _Ptr = *(I4*) ((IntPtr) b + 4);
    *(I4*) ((IntPtr) b + 4) = *(I4*) ((IntPtr) _Right + 4);
    *(I4*) ((IntPtr) _Right + 4) = _Ptr;
}

/// <summary>
/// Same two-word exchange, for dv.
/// </summary>
internal unsafe static void SwapSharedBase (dv* b, dv* _Right) {
    I4 _Ptr;
    _Ptr = *(I4*) b;
    *(I4*) b = *(I4*) _Right;
    *(I4*) _Right = _Ptr;
    _Ptr = *(I4*) ((IntPtr) b + 4);
    *(I4*) ((IntPtr) b + 4) = *(I4*) ((IntPtr) _Right + 4);
    *(I4*) ((IntPtr) _Right + 4) = _Ptr;
}

/// <summary>
/// Same two-word exchange, for dw.
/// </summary>
internal unsafe static void SwapSharedBase (dw* b, dw* _Right) {
    I4 _Ptr;
    _Ptr = *(I4*) b;
    *(I4*) b = *(I4*) _Right;
    *(I4*) _Right = _Ptr;
    _Ptr = *(I4*) ((IntPtr) b + 4);
    *(I4*) ((IntPtr) b + 4) = *(I4*) ((IntPtr) _Right + 4);
    *(I4*) ((IntPtr) _Right + 4) = _Ptr;
}

/// <summary>
/// Identity casts; 1073741823 is the CStringW entry limit, matching the Direction one.
/// </summary>
internal unsafe static dq* btb (dq* b) { return (dq*) b; }
internal unsafe static dq* eqv (dq* b) { return (dq*) b; }
internal unsafe static ec* eqm (dq* b) { return (ec*) b; }
internal unsafe static uint btc (ec* A_0) { return 1073741823U; }

/// <summary>
/// Address of word 8 of the CStringW array.
/// </summary>
internal unsafe static CStringW** VectorCapacityEndFieldAlt (dq* b) { return (CStringW**) ((IntPtr) b + 8); }

internal unsafe static dr* btd (dr* b) { return (dr*) b; }

internal unsafe static dr* eqw (dr* b) { return (dr*) b; }
internal unsafe static eg* eqp (dr* b) { return (eg*) b; }

/// <summary>
/// Same 4-byte entry limit as bsk, reached through the allocator-typed pointer.
/// </summary>
internal unsafe static uint bte (eg* A_0) { return 1073741823U; }

/// <summary>
/// Address of word 8 of the Direction array; it matches VectorCapacityEndField.
/// </summary>
internal unsafe static Direction** VectorCapacityEndFieldAlt (dr* b) { return (Direction**) ((IntPtr) b + 8); }

internal unsafe static ds* btf (ds* b) { return (ds*) b; }

internal unsafe static ds* eqx (ds* b) { return (ds*) b; }
internal unsafe static ej* eqs (ds* b) { return (ej*) b; }

/// <summary>
/// The 8-byte entry limit, reached through the allocator-typed pointer.
/// </summary>
internal unsafe static uint btg (ej* A_0) { return 536870911U; }

/// <summary>
/// Address of word 8 of the el array.
/// </summary>
internal unsafe static el** VectorCapacityEndFieldAlt (ds* b) { return (el**) ((IntPtr) b + 8); }

internal unsafe static dq* bth (dq* _Val) { return _Val; }

/// <summary>
/// Passes a default forward_iterator_tag, so the call resolves to the forward-range assign for
/// CStringW entries.
/// </summary>
internal unsafe static void AssignRange (dq* b, CStringW* _First, CStringW* _Last) {
    forward_iterator_tag _Cat;
    AssignForwardRange (b, _First, _Last, _Cat);
}
/// <summary>
/// Zeroes first, last and capacity end, which leaves an array with no storage and size 0. _Al is
/// ignored. Returning b lets a constructor chain on it.
/// </summary>
internal unsafe static dq* ConstructEmptyVector (dq* b, ec* _Al) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

/// <summary>
/// Copy-constructs the range onto raw slots at _Dest through buv, handing b over as its allocator
/// pointer.
/// </summary>
internal unsafe static CStringW* UninitializedCopy (dq* b, CStringW* _First, CStringW* _Last, CStringW* _Dest) { 
    return buv (_First, _Last, _Dest, (ec*) b);
}
internal unsafe static dr* btl (dr* _Val) { return _Val; }

/// <summary>
/// Direction counterpart of AssignRange; it dispatches to bux.
/// </summary>
internal unsafe static void btm (dr* b, Direction* _First, Direction* _Last) {
    forward_iterator_tag _Cat;
    bux (b, _First, _Last, _Cat);
}
/// <summary>
/// Zeroes the three words of the Direction array, ignoring _Al.
/// </summary>
internal unsafe static dr* ConstructEmptyVector (dr* b, eg* _Al) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

/// <summary>
/// _Count is a byte count, not an entry count. For example, 3 entries give 12, memmove copies 12
/// bytes, and the result is _Dest + 12. Because memmove is used, overlapping ranges are allowed.
/// </summary>
internal unsafe static Direction* bto (dr* b, Direction* _First, Direction* _Last, Direction* _Dest) { 
    var _Count = (uint) ((I4) _Last - (I4) _First);
    memmove (_Dest, _First, _Count);
    return (Direction*) ((I4) _Count + (I4) _Dest);
}
internal unsafe static ds* btp (ds* _Val) { return _Val; }

/// <summary>
/// el counterpart of AssignRange; it dispatches to bvc.
/// </summary>
internal unsafe static void btq (ds* b, el* _First, el* _Last) {
    forward_iterator_tag _Cat;
    bvc (b, _First, _Last, _Cat);
}
/// <summary>
/// Zeroes the three words of the el array, ignoring _Al.
/// </summary>
internal unsafe static ds* ConstructEmptyVector (ds* b, ej* _Al) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

/// <summary>
/// Copy-constructs el entries at _Dest through bvf, handing b over as the allocator pointer.
/// </summary>
internal unsafe static el* bts (ds* b, el* _First, el* _Last, el* _Dest) { 
    return bvf (_First, _Last, _Dest, (ej*) b);
}
/// <summary>
/// Has an empty body and ignores both arguments.
/// </summary>
internal unsafe static void btx (ec* _Left, ec* _Right) { }
/// <summary>
/// Zeroes the three header words; the tag argument only picks this overload.
/// </summary>
internal unsafe static dq* ConstructEmptyVectorPair (dq* b, _Zero_then_variadic_args_t A_0) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}
internal unsafe static void btz (eg* _Left, eg* _Right) { }
internal unsafe static dr* ConstructEmptyVectorPair (dr* b, _Zero_then_variadic_args_t A_0) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}
internal unsafe static void bub (ej* _Left, ej* _Right) { }
internal unsafe static ds* ConstructEmptyVectorPair (ds* b, _Zero_then_variadic_args_t A_0) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

/// <summary>
/// Runs DestroyCString on each 4-byte entry and frees no storage.
/// </summary>
internal unsafe static void DestroyRange (CStringW* _First, CStringW* _Last, ec* _Al) { 
    for (var _Ptr = _First; _Ptr != _Last; _Ptr = (CStringW*) ((IntPtr) _Ptr + 4)) {
        DestroyCString (_Ptr);
    }
}

/// <summary>
/// Has an empty body, so Direction entries get no per-entry step.
/// </summary>
internal unsafe static void bue (Direction* _First, Direction* _Last, eg* _Al) {
}

/// <summary>
/// Same walk as bss without the header argument. Each nonzero second word goes to ReleaseObject.
/// </summary>
internal unsafe static void buf (el* _First, el* _Last, ej* _Al) { 
    if ((IntPtr) _First != (IntPtr) _Last) {
        var _Ptr = (el*) ((IntPtr) _First + 4);
        do {
            var _Result_ptr = (uint) (*(I4*)  _Ptr);
            if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
            _Ptr = (el*) ((IntPtr) _Ptr + 8);
        } while ((IntPtr) _Ptr + -4 != (IntPtr) _Last);
    }
}

/// <summary>
/// These five overloads exchange two pointer slots through one temporary, and the objects they
/// point to are not touched.
/// </summary>
internal unsafe static void bug (CCaptionOptions** _Left, CCaptionOptions** _Right) {
    CCaptionOptions* _Tmp = *_Left;
    *_Left = *_Right;
    *_Right = _Tmp;
}

internal unsafe static void buh (_Ref_count_base** _Left, _Ref_count_base** _Right) {
    _Ref_count_base* _Tmp = *_Left;
    *_Left = *_Right;
    *_Right = _Tmp;
}

internal unsafe static void bui (CInteropColor** _Left, CInteropColor** _Right) {
    CInteropColor* _Tmp = *_Left;
    *_Left = *_Right;
    *_Right = _Tmp;
}

internal unsafe static void buj (CEffectSettingsShadow** _Left, CEffectSettingsShadow** _Right) {
    CEffectSettingsShadow* _Tmp = *_Left;
    *_Left = *_Right;
    *_Right = _Tmp;
}

internal unsafe static void buk (CEffectSettingsBorder** _Left, CEffectSettingsBorder** _Right) {
    CEffectSettingsBorder* _Tmp = *_Left;
    *_Left = *_Right;
    *_Right = _Tmp;
}

/// <summary>
/// Zeroes first, last and capacity end so that the header is valid before any entry is added.
/// </summary>
internal unsafe static dq* ConstructVectorPointers (dq* b) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

/// <summary>
/// Identity functions that return the pointer they are given.
/// </summary>
internal unsafe static ec* bum (ec* b) { return b; }

internal unsafe static dr* ConstructVectorPointers (dr* b) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

internal unsafe static eg* buo (eg* b) { return b; }

internal unsafe static ds* ConstructVectorPointers (ds* b) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}

internal unsafe static ej* buq (ej* b) { return b; }

/// <summary>
/// Returns its argument unchanged, since a raw pointer is already its own unwrapped form.
/// </summary>
internal unsafe static CStringW* UnwrapIterator (CStringW* _Src) { return _Src; }

internal unsafe static void AssignForwardRange (dq* b, CStringW* _First, CStringW* _Last, forward_iterator_tag __unnamed002) {
    // Counts come from byte differences shifted by 2. For example, a 20-byte source range is 5
    // entries.
    var _Old_ptr = (CStringW*) *(I4*) b;
    var _Count = (uint) ((I4) _Last - (I4) _First >> 2);
    var _Old_size = (uint) (*(I4*) ((IntPtr) b + 4) - (I4) _Old_ptr >> 2);
    var _Old_capacity = (uint) (*(I4*) ((IntPtr) b + 8) - (I4) _Old_ptr >> 2);
    // When the new range does not fit, every old entry goes through DestroyCString and the old block is freed
    // before the new one is allocated. The old contents are gone before the copy, so the source
    // range must not lie inside this array.
    if (_Count > _Old_capacity) {
        if (_Count > 1073741823U) {
            ThrowVectorTooLong ();
        }

        var _New_capacity = (uint) _Old_capacity;
        var _Half_cap = _New_capacity >> 1;
        uint _New_cap;
        // Tests whether growing by half would overshoot the limit bsa gives for b. With capacity
        // 10 and _Count 12: half is 5, hybrid is 15, and 15 is chosen. With _Count 20 the result
        // is 20.
        if (_New_capacity > (uint) bsa (b) - _Half_cap) {
            _New_cap = _Count;
        } else {
            var _Hybrid_cap = _Half_cap + _New_capacity;
            _New_cap = _Hybrid_cap >= _Count ? _Hybrid_cap : _Count;
        }

        // Word 0 is read again here before the old entries are walked.
        _Old_ptr = (CStringW*) *(I4*) b;
        if (_Old_ptr != null) {
            var _Old_last = (CStringW*) *(I4*) ((IntPtr) b + 4);
            for (var _First2 = _Old_ptr; _First2 != _Old_last; _First2 = (CStringW*) ((IntPtr) _First2 + 4)) {
                DestroyCString (_First2);
            }

            // bxt gets the old capacity, not the old size, along with entry size and alignment 4.
            bxt ((void*) *(I4*) b, _Old_capacity, 4U, 4U);
        }

        // After bqr, the copy target is taken from word 0 as it stands then, and buv's return
        // value becomes the new word 4.
        bqr (b, _New_cap);
        var _New_ptr = (CStringW*) *(I4*) b;
        *(I4*) ((IntPtr) b + 4) = (I4) buv (_First, _Last, _New_ptr, (ec*) b);
    } else if (_Count > _Old_size) {
        // _Mid splits the source. The first _Old_size entries are assigned over live ones with
        // eng, and the rest are constructed after the old end by buv. For example, with size 3,
        // capacity 8 and _Count 5, three entries are assigned, two are appended, and word 4 ends 5
        // entries in.
        var _Mid = (CStringW*) ((IntPtr) _First + (I4) (_Old_size << 2));
        var _Dest = _Old_ptr;
        for (var _Src = _First; _Src != _Mid; _Src = (CStringW*) ((IntPtr) _Src + 4)) {
            eng (_Dest, _Src);
            _Dest = (CStringW*) ((IntPtr) _Dest + 4);
        }

        var _Dest2 = (CStringW*) *(I4*) ((IntPtr) b + 4);
        *(I4*) ((IntPtr) b + 4) = (I4) buv (_Mid, _Last, _Dest2, (ec*) b);
    } else {
        // The new range is no longer than the current one. Every entry is assigned in place, and
        // only the leftover tail from _Newlast to the old end goes through DestroyCString.
        var _Newlast = (CStringW*) ((IntPtr) _Old_ptr + (I4) (_Count << 2));
        var _Dest3 = _Old_ptr;
        for (var _Src2 = _First; _Src2 != _Last; _Src2 = (CStringW*) ((IntPtr) _Src2 + 4)) {
            eng (_Dest3, _Src2);
            _Dest3 = (CStringW*) ((IntPtr) _Dest3 + 4);
        }

        // The tail loop runs zero times when _Count equals the old size.
        var _Oldlast = (CStringW*) *(I4*) ((IntPtr) b + 4);
        for (var _Src3 = _Newlast; _Src3 != _Oldlast; _Src3 = (CStringW*) ((IntPtr) _Src3 + 4)) {
            DestroyCString (_Src3);
        }

        *(I4*) ((IntPtr) b + 4) = (I4) _Newlast;
    }
}

internal unsafe static ec* but (ec* _Arg) { return _Arg; }
internal unsafe static dq* ConstructEmptyVectorPair (dq* b, _One_then_variadic_args_t __unnamed000, ec* _Val1) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}
internal unsafe static Direction* buw (Direction* _Src) { return _Src; }

/// <summary>
/// Direction version of AssignForwardRange. Entries are plain 4-byte values, so the old entries are
/// not walked before bxt, and overwriting is a memmove.
/// </summary>
internal unsafe static void bux (dr* b, Direction* _First, Direction* _Last, forward_iterator_tag __unnamed002) {
    var _Old_ptr = (Direction*) *(I4*) b;
    var _Count = (uint) ((I4) _Last - (I4) _First >> 2);
    var _Old_size = (uint) (*(I4*) ((IntPtr) b + 4) - (I4) _Old_ptr >> 2);
    var _Old_capacity = (uint) (*(I4*) ((IntPtr) b + 8) - (I4) _Old_ptr >> 2);
    if (_Count > _Old_capacity) {
        // 1073741823 is the largest count of 4-byte entries whose byte size still fits in 32 bits.
        // Larger requests go to ThrowVectorTooLong before any memory is touched.
        if (_Count > 1073741823U) {
            ThrowVectorTooLong ();
        }

        var _New_capacity = (uint) _Old_capacity;
        var _Half_cap = _New_capacity >> 1;
        uint _New_cap;
        // Growth follows the same rule as in AssignForwardRange, checked against bsk.
        if (_New_capacity > (uint) bsk (b) - _Half_cap) {
            _New_cap = _Count;
        } else {
            var _Hybrid_cap = _Half_cap + _New_capacity;
            _New_cap = _Hybrid_cap >= _Count ? _Hybrid_cap : _Count;
        }

        _Old_ptr = (Direction*) *(I4*) b;
        if (_Old_ptr != null) {
            // bxt is given the old capacity and the Direction entry size, 4.
            bxt ((void*) _Old_ptr, _Old_capacity, 4U, 4U);
        }

        // bra runs before word 0 is reread, and bva's return value becomes the new word 4.
        bra (b, _New_cap);
        var _New_ptr = (Direction*) *(I4*) b;
        *(I4*) ((IntPtr) b + 4) = (I4) bva (_First, _Last, _New_ptr, (eg*) b);
    } else if (_Count > _Old_size) {
        // memmove copies the first _Old_size entries, _Old_size times 4 bytes, over the live ones,
        // and bva then appends the rest at the old end.
        var _Mid = (Direction*) ((IntPtr) _First + (I4) (_Old_size << 2));
        var _Cnt = (uint) ((I4) _Mid - (I4) _First);
        memmove (_Old_ptr, _First, _Cnt);
        var _Dest = (Direction*) *(I4*) ((IntPtr) b + 4);
        *(I4*) ((IntPtr) b + 4) = (I4) bva (_Mid, _Last, _Dest, (eg*) b);
    } else {
        // Nothing is torn down past _Newlast here; word 4 is just moved back.
        var _Newlast = (Direction*) ((IntPtr) _Old_ptr + (I4) (_Count << 2));
        var _Cnt = (uint) ((I4) _Last - (I4) _First);
        memmove (_Old_ptr, _First, _Cnt);
        *(I4*) ((IntPtr) b + 4) = (I4) _Newlast;
    }
}

internal unsafe static eg* buy (eg* _Arg) { return _Arg; }
internal unsafe static dr* ConstructEmptyVectorPair (dr* b, _One_then_variadic_args_t __unnamed000, eg* _Val1) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}
/// <summary>
/// Same byte-count memmove as bto. _Al is not used.
/// </summary>
internal unsafe static Direction* bva (Direction* _First, Direction* _Last, Direction* _Dest, eg* _Al) { 
    var _Count = (uint) ((I4) _Last - (I4) _First);
    memmove (_Dest, _First, _Count);
    return (Direction*) ((I4) _Count + (I4) _Dest);
}
internal unsafe static el* bvb (el* _Src) { return _Src; }

/// <summary>
/// Same assign logic for 8-byte entries, with a limit of 536870911 so that count times 8 stays
/// within 32 bits. Teardown of an entry means passing its second word to ReleaseObject when that
/// word is nonzero.
/// </summary>
internal unsafe static void bvc (ds* b, el* _First, el* _Last, forward_iterator_tag __unnamed002) {
    var _Old_ptr = (el*) *(I4*) b;
    var _Count = (uint) ((I4) _Last - (I4) _First >> 3);
    uint _Old_size = (uint) (*(I4*) ((IntPtr) b + 4) - (I4) _Old_ptr >> 3);
    var _Old_capacity = (uint) (*(I4*) ((IntPtr) b + 8) - (I4) _Old_ptr >> 3);
    // The regrow branch walks the old entries, releasing each nonzero second word, before bxt is
    // called with the old capacity and entry size 8.
    if (_Count > _Old_capacity) {
        if (_Count > 536870911U) {
            ThrowVectorTooLong ();
        }

        var _New_capacity = (uint) _Old_capacity;
        var _Half_cap = _New_capacity >> 1;
        uint _New_cap;
        // Same growth rule as the 4-byte assign routines, checked against bsu.
        if (_New_capacity > (uint) bsu (b) - _Half_cap) {
            _New_cap = _Count;
        } else {
            var _Hybrid_cap = _Half_cap + _New_capacity;
            _New_cap = _Hybrid_cap >= _Count ? _Hybrid_cap : _Count;
        }

        _Old_ptr = (el*) *(I4*) b;
        if (_Old_ptr != null) {
            var _Old_last = (el*) *(I4*) ((IntPtr) b + 4);
            for (var _First2 = _Old_ptr; _First2 != _Old_last; _First2 = (el*) ((IntPtr) _First2 + 8)) {
                var _Result_ptr = (uint) (*(I4*) ((IntPtr) _First2 + 4));
                if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
            }

            bxt ((void*) *(I4*) b, _Old_capacity, 8U, 4U);
        }

        // brj runs before word 0 is reread, and bvf's return value becomes the new word 4.
        brj (b, _New_cap);
        var _New_ptr = (el*) *(I4*) b;
        *(I4*) ((IntPtr) b + 4) = (I4) bvf (_First, _Last, _New_ptr, (ej*) b);
    } else if (_Count > _Old_size) {
        // _Old_size is shifted by 3 because entries are 8 bytes. The first part goes through bpx
        // over live entries, and the remainder goes to bvf.
        var _Mid = (el*) ((IntPtr) _First + (I4) (_Old_size << 3));
        var _Dest = _Old_ptr;
        for (var _Src = _First; _Src != _Mid; _Src = (el*) ((IntPtr) _Src + 8)) {
            bpx (_Dest, _Src);
            _Dest = (el*) ((IntPtr) _Dest + 8);
        }

        var _Dest2 = (el*) *(I4*) ((IntPtr) b + 4);
        *(I4*) ((IntPtr) b + 4) = (I4) bvf (_Mid, _Last, _Dest2, (ej*) b);
    } else {
        var _Newlast = (el*) ((IntPtr) _Old_ptr + (I4) (_Count << 3));
        var _Dest3 = _Old_ptr;
        for (var _Src2 = _First; _Src2 != _Last; _Src2 = (el*) ((IntPtr) _Src2 + 8)) {
            bpx (_Dest3, _Src2);
            _Dest3 = (el*) ((IntPtr) _Dest3 + 8);
        }

        var _Oldlast = (el*) *(I4*) ((IntPtr) b + 4);
        // The cursor starts at the second word of the first surplus entry, and the test is made
        // before each pass, so an empty tail does nothing.
        for (var _Src3 = (el*) ((IntPtr) _Newlast + 4); (IntPtr) _Src3 + -4 != (IntPtr) _Oldlast; _Src3 = (el*) ((IntPtr) _Src3 + 8)) {
            var _Result_ptr = (uint) (*(I4*) _Src3);
            if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
        }

        *(I4*) ((IntPtr) b + 4) = (I4) _Newlast;
    }
}

internal unsafe static ej* bvd (ej* _Arg) { return _Arg; }
/// <summary>
/// Zeroes the three header words; the tag and _Val1 only choose the overload.
/// </summary>
internal unsafe static ds* ConstructEmptyVectorPair (ds* b, _One_then_variadic_args_t __unnamed000, ej* _Val1) { 
    *(I4*) b = 0;
    *(I4*) ((IntPtr) b + 4) = 0;
    *(I4*) ((IntPtr) b + 8) = 0;
    return b;
}
/// <summary>
/// Have empty bodies and ignore all arguments.
/// </summary>
internal unsafe static void btx(ec* A_0, ec* A_1, dp A_2) {}
internal unsafe static void btz(eg* A_0, eg* A_1, dp A_2) {}
internal unsafe static void bub(ej* A_0, ej* A_1, dp A_2) {}
 
/// <summary>
/// Calls DestroyCString on each 4-byte entry and advances _First itself. No storage is freed.
/// </summary>
internal unsafe static void DestroyRange(CStringW* _First, CStringW* _Last, ec* _Al, dp __unnamed003) { 
    for (; _First != _Last; _First = (CStringW*) ((IntPtr) _First + 4)) {
        DestroyCString (_First);
    }
}

/// <summary>
/// Has an empty body.
/// </summary>
internal unsafe static void bvh(Direction* A_0, Direction* A_1, eg* A_2, be A_3) {}

/// <summary>
/// Same release walk as buf; the dp argument only picks the overload.
/// </summary>
internal unsafe static void bvi (el* _First, el* _Last, ej* _Al, dp __unnamed003) { 
    if ((IntPtr) _First != (IntPtr) _Last) {
        var _Ptr = (el*) ((IntPtr) _First + 4);
        do {
            var _Result_ptr = (uint) (*(I4*)  _Ptr);
            if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
            _Ptr = (el*) ((IntPtr) _Ptr + 8);
        } while ((IntPtr) _Ptr + -4 != (IntPtr) _Last);
    }
}

/// <summary>
/// Identity functions on pointer-to-pointer slots.
/// </summary>
internal unsafe static CCaptionOptions** bvj (CCaptionOptions** _Arg) { return _Arg; }

internal unsafe static _Ref_count_base** bvk (_Ref_count_base** _Arg) { return _Arg; }

internal unsafe static CInteropColor** bvl (CInteropColor** _Arg) { return _Arg; }

internal unsafe static CEffectSettingsShadow** bvm (CEffectSettingsShadow** _Arg) { return _Arg; }

internal unsafe static CEffectSettingsBorder** bvn (CEffectSettingsBorder** _Arg) { return _Arg; }

/// <summary>
/// Computes a growth target from the slot count between word 0 and word 8. Adding half is skipped
/// when it would pass 1073741823, and the result is never below _Newsize. For example, 8 slots with
/// _Newsize 9 gives 12.
/// </summary>
internal unsafe static uint bvo (dq* b, uint _Newsize) { 
    var _Oldsize = (uint) (*(I4*) ((IntPtr) b + 8) - *(I4*) b >> 2);
    var _Half      = _Oldsize >> 1;
    if (_Oldsize > (uint) 1073741823U - _Half) {
        return _Newsize;
    }

    var _Hybrid     = _Half + _Oldsize;
    return _Hybrid >= _Newsize ? _Hybrid : _Newsize;
}

/// <summary>
/// Same rule for the Direction array.
/// </summary>
internal unsafe static uint bvp (dr* b, uint _Newsize) { 
    var _Oldsize = (uint) (*(I4*) ((IntPtr) b + 8) - *(I4*) b >> 2);
    var _Half      = _Oldsize >> 1;
    if (_Oldsize > (uint) 1073741823U - _Half) {
        return _Newsize;
    }

    var _Hybrid     = _Half + _Oldsize;
    return _Hybrid >= _Newsize ? _Hybrid : _Newsize;
}

/// <summary>
/// Same rule with 8-byte slots and the 536870911 limit. For example, 6 slots with _Newsize 7 gives
/// 9.
/// </summary>
internal unsafe static uint bvq (ds* b, uint _Newsize) { 
    var _Oldsize = (uint) (*(I4*) ((IntPtr) b + 8) - *(I4*) b >> 3);
    var _Half      = _Oldsize >> 1;
    if (_Oldsize > (uint) 536870911U - _Half) {
        return _Newsize;
    }

    var _Hybrid     = _Half + _Oldsize;
    return _Hybrid >= _Newsize ? _Hybrid : _Newsize;
}

/// <summary>
/// Entry count from a byte difference. For example, 12 bytes gives 3. A reversed range gives a
/// negative result.
/// </summary>
internal unsafe static int Distance (CStringW* _First, CStringW* _Last) { return (int) ((I4) _Last - (I4) _First >> 2); }

/// <summary>
/// Moves by _Off times 4 bytes, so a negative _Off moves backward.
/// </summary>
internal unsafe static CStringW* OffsetPointer (CStringW* _First, int _Off) { return (CStringW*) (_Off * 4 + (I4) _First); }

/// <summary>
/// Assigns each entry through eng into live destination slots and returns one past the last slot
/// written. An empty range returns _Dest.
/// </summary>
internal unsafe static CStringW* CopyRange (CStringW* _First, CStringW* _Last, CStringW* _Dest) { 
    var _Ptr2 = _Dest;
    for (var _Ptr = _First; _Ptr != _Last; _Ptr = (CStringW*) ((IntPtr) _Ptr + 4)) {
        eng (_Ptr2, _Ptr);
        _Ptr2 = (CStringW*) ((IntPtr) _Ptr2 + 4);
    }

    return _Ptr2;
}

internal unsafe static CStringW* UnwrapPointer (CStringW* _Ptr) { return _Ptr; }

/// <summary>
/// Returns b; A_0 is ignored.
/// </summary>
internal unsafe static _Unused_parameter* bvx (_Unused_parameter* b, be* A_0) { return b; }

/// <summary>
/// Writes _Src into the slot and returns the slot so that calls can be chained.
/// </summary>
internal unsafe static CStringW** StoreIterator (CStringW** _Dest, CStringW* _Src) { 
    *_Dest = _Src;
    return _Dest;
}

/// <summary>
/// Direction counterparts of Distance, OffsetPointer and the byte-count memmove copy.
/// </summary>
internal unsafe static int bvz (Direction* _First, Direction* _Last) { return (int) ((I4) _Last - (I4) _First >> 2); }

internal unsafe static Direction* bwa (Direction* _First, int _Off) { return (Direction*) (_Off * 4 + (I4) _First); }

internal unsafe static Direction* bwb (Direction* _First, Direction* _Last, Direction* _Dest) { 
    var _Count = (uint) ((I4) _Last - (I4) _First);
    memmove (_Dest, _First, _Count);
    return (Direction*) ((I4) _Count + (I4) _Dest);
}

/// <summary>
/// Returns b; both arguments are ignored.
/// </summary>
internal unsafe static _Really_trivial_ptr_iterator_tag* bwc (_Really_trivial_ptr_iterator_tag* b, Direction** A_0, Direction** A_1) { return b; }

/// <summary>
/// Same memmove copy; the allocator and tag arguments only choose this overload.
/// </summary>
internal unsafe static Direction* bwd (Direction* _First, Direction* _Last, Direction* _Dest, eg* __unnamed003, _Really_trivial_ptr_iterator_tag __unnamed004, be __unnamed005) { 
    var _Count = (uint) ((I4) _Last - (I4) _First);
    memmove (_Dest, _First, _Count);
    return (Direction*) ((I4) _Count + (I4) _Dest);
}

internal unsafe static Direction** bwe (Direction** _Dest, Direction* _Src) { 
    *_Dest = _Src;
    return _Dest;
}

/// <summary>
/// el counterparts: the distance is bytes divided by 8, and the offset is _Off times 8 bytes.
/// </summary>
internal unsafe static int bwf (el* _First, el* _Last) { return (int) ((I4) _Last - (I4) _First >> 3); }

internal unsafe static el* bwg (el* _First, int _Off) { return (el*) (_Off * 8 + (I4) _First); }

/// <summary>
/// Copies 8-byte entries with bpx and returns the end of the written destination range.
/// </summary>
internal unsafe static el* bwh (el* _First, el* _Last, el* _Dest) { 
    var _Ptr2 = _Dest;
    for (var _Ptr = _First; _Ptr != _Last; _Ptr = (el*) ((IntPtr) _Ptr + 8)) {
        bpx (_Ptr2, _Ptr);
        _Ptr2 = (el*) ((IntPtr) _Ptr2 + 8);
    }

    return _Ptr2;
}

/// <summary>
/// Returns its argument unchanged.
/// </summary>
internal unsafe static el* bwj (el* _Ptr) { return _Ptr; }

/// <summary>
/// Stores _Src in the slot and returns the slot.
/// </summary>
internal unsafe static el** bwl (el** _Dest, el* _Src) { 
    *_Dest = _Src;
    return _Dest;
}

/// <summary>
/// Single-entry teardown for the CStringW array. The allocator argument is ignored.
/// </summary>
internal unsafe static void DestroyElement (ec* __unnamed000, CStringW* _Ptr) { 
    DestroyCString (_Ptr);
}

/// <summary>
/// Single-entry teardown for el: only the word at offset 4 is looked at, and zero is skipped.
/// </summary>
internal unsafe static void bwn (ej* __unnamed000, el* _Ptr) { 
    var _Result_ptr = (uint) (*(I4*) ((IntPtr) _Ptr + 4));
    if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
}

/// <summary>
/// Runs DestroyCString on the entry and then frees its 4 bytes only when bit 0 of A_0 is set. The pointer is
/// returned in both cases, so without that bit the memory stays with the caller.
/// </summary>
internal unsafe static void* DeletingDestructor(CStringW* b, uint A_0) { 
    DestroyCString (b);
    if ((A_0 & 1U) != 0U) delete ((void*) b, 4U);
    return (void*) b;
}

/// <summary>
/// el version of DeletingDestructor. The second word is released when nonzero, and 8 bytes are
/// deleted only when bit 0 of A_0 is set.
/// </summary>
internal unsafe static void* bwp(el* b, uint A_0) { 
    var _Result_ptr = (uint) (*(I4*) ((IntPtr) b + 4));
    if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
    if ((A_0 & 1U) != 0U) delete ((void*) b, 8U);
    return (void*) b;
}

/// <summary>
/// These two have the same body. Each releases the second word of one entry when it is nonzero.
/// </summary>
internal unsafe static void bwq (el* b) { 
    var _Result_ptr = (uint) (*(I4*) ((IntPtr) b + 4));
    if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
}

internal unsafe static void ReleaseSharedAlt(el* b) { 
    var _Result_ptr = (uint) (*(I4*) ((IntPtr) b + 4));
    if (_Result_ptr != 0U) ReleaseObject (_Result_ptr);
}

/// <summary>
/// Same as the two-argument Distance; the tag argument only picks the overload.
/// </summary>
internal unsafe static int Distance (CStringW* _First, CStringW* _Last, random_access_iterator_tag __unnamed002) { return (int) ((I4) _Last - (I4) _First >> 2); }

/// <summary>
/// Moves the stored pointer in place by _Off times 4 bytes. For example, _Off 3 adds 12.
/// </summary>
internal unsafe static void AdvancePointer (CStringW** _Where, int _Off) { 
    *(I4*) _Where = *(I4*) _Where + (_Off << 2);
}

/// <summary>
/// Same eng-based copy as CopyRange, stepping the parameters themselves, and it returns the
/// advanced _Dest.
/// </summary>
internal unsafe static CStringW* CopyRange (CStringW* _First, CStringW* _Last, CStringW* _Dest, _General_ptr_iterator_tag __unnamed003) {
    while (_First != _Last) {
        eng (_Dest, _First);
        _Dest = (CStringW*) ((IntPtr) _Dest + 4);
        _First = (CStringW*) ((IntPtr) _First + 4);
    }

    return _Dest;
}

/// <summary>
/// Builds the entry with enf. If enf throws, _Ok stays false, so the finally block calls delete
/// with _Ptr twice before the exception propagates.
/// </summary>
internal unsafe static void ConstructElementFromIterator (ec* __unnamed000, CStringW* _Ptr, CStringW* _It) { 
    var _Ptr2 = _Ptr;
    var _Ok = false;
    try {
        enf (_Ptr, _It);
        _Ok = true;
    } finally {
        if (!_Ok) {
            delete (_Ptr2, _Ptr);
        }
    }
}

/// <summary>
/// Entry count of a Direction range, 4 bytes per entry.
/// </summary>
internal unsafe static int bww (Direction* _First, Direction* _Last, random_access_iterator_tag __unnamed002) { return (int) ((I4) _Last - (I4) _First >> 2); }
}
