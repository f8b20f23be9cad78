// Native C++ standard library types, mirrored by size for pointer access (32-bit layouts).
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace std
{
    /// <summary>
    /// 12 bytes, the span of three 4-byte words in the 32-bit layout; dq, dr and ds share this size
    /// but are distinct types, so a pointer to one needs a cast to act as another.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct dq
    {}

    /// <summary>
    /// Same 12-byte size as dq, but an equal Size does not make the native layouts equal.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct dr
    {}

    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ds
    {}

    /// <summary>
    /// One byte, the smallest size C++ gives any object, even one with no data members; ec, eg, ej
    /// and jn all share it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ec
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct eg
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ej
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct jn
    {}

    /// <summary>
    /// 8 bytes, the span of two 4-byte pointers in the 32-bit layout; dt through el share this
    /// size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct dt
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct du
    {}

    /// <summary>
    /// dv, like each 8-byte struct here, is stepped 8 bytes at a time: index 2 of a dv array begins
    /// 16 bytes in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct dv
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct dw
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct el
    {}

    /// <summary>
    /// SlotFw opens a run of 8-byte structs whose names differ only in their last two letters; each
    /// is its own type, so none can stand in for another without a cast.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotFw
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotFx
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotFy
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotFz
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGa
    {}

    /// <summary>
    /// default(SlotGb) is 8 zero bytes; no managed constructor or field gives an instance any other
    /// content.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGb
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGd
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGe
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGf
    {}

    /// <summary>
    /// sizeof(SlotGh) in unsafe code is 8, the amount that pointer arithmetic such as p + 1 steps
    /// by.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGh
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGi
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct SlotGj
    {}

    /// <summary>
    /// amtrk_wrapper and the five _wrapper structs after it each take 8 bytes, with nothing but
    /// that size defined on the managed side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct amtrk_wrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct amtprog_wrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct amtftc_wrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct amtotc_wrapper
    {}

    /// <summary>
    /// An array of n of these spans 8 × n bytes, so 3 elements take 24; the Size must match the
    /// native element stride for indexing to land on each element.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct amiotc_wrapper
    {}

    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct amtobh_wrapper
    {}

    /// <summary>
    /// 12 bytes in the 32-bit layout of this standard library base class; no field is mirrored, so
    /// its reference counts are read and changed only by native code.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct _Ref_count_base
    {}

    /// <summary>
    /// 24 bytes; StdString, jm, jo and jp share this size but are unrelated as types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct StdString
    {}

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct jm
    {}

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct jo
    {}

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct jp
    {
        /// <summary>
        /// Nesting _Bxty inside jp adds nothing to jp's 24 bytes, since a nested type declaration
        /// is not a field; _Bxty's own 16 bytes count only where an instance of it is placed.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 16)]
        [NativeCppClass]
        [UnsafeValueType]
        internal struct _Bxty
        {
        }
    }

    /// <summary>
    /// forward_iterator_tag and random_access_iterator_tag are empty classes in the C++ standard
    /// library, used to pick overloads, so 1 byte is their full size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct forward_iterator_tag
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct random_access_iterator_tag
    {}

    /// <summary>
    /// _General_ptr_iterator_tag and _Really_trivial_ptr_iterator_tag likewise take 1 byte each and
    /// are mirrored with no fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct _General_ptr_iterator_tag
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct _Really_trivial_ptr_iterator_tag
    {}

    /// <summary>
    /// _One_then_variadic_args_t, _Zero_then_variadic_args_t and _Unused_parameter below are also
    /// 1-byte types with no fields here.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct _One_then_variadic_args_t
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct _Zero_then_variadic_args_t
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct _Unused_parameter
    {}

    /// <summary>
    /// be and dp close the 1-byte run in this part of the namespace.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct be
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct dp
    {}

    /// <summary>
    /// 40 bytes, the largest size in this namespace; kh and the ten structs through ld share it, so
    /// an array of four of them spans 160 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kh
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mm
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mk
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mi
    {}

    /// <summary>
    /// Each 40-byte struct stays opaque: offsets inside it are known only to native code, so
    /// managed code passes only its address.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct me
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ly
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ln
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lj
    {}

    [StructLayout(LayoutKind.Sequential, Size = 40)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ld
    {}

    /// <summary>
    /// 4 bytes, the width of one pointer in the 32-bit layout; kn begins a run of such structs
    /// through pl.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct kn
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pp
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ps
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pt
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pu
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct px
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct py
    {}

    /// <summary>
    /// qb sits among the p-names yet has the same 4-byte size; the order in which types are
    /// declared has no effect on any struct's size or layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qb
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lb
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lf
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lh
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ll
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ls
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lu
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct lw
    {}

    /// <summary>
    /// A 4-byte struct with no fields still occupies its full Size in any array or enclosing
    /// layout, so two ma values side by side take 8 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ma
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mg
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mo
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ms
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mt
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mv
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct mz
    {}

    /// <summary>
    /// nc and the structs after it keep the same 4-byte Size; default(nc) is four zero bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ne
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nf
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ng
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nh
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nj
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nl
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nm
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct no
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct np
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nr
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nt
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nv
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nx
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nz
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ob
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct od
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct of
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oh
    {}

    /// <summary>
    /// oj is 4 bytes; an oj placed inside another struct takes 4 bytes of that struct's size.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oj
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ol
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oo
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ot
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ov
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ox
    {}

    /// <summary>
    /// Pointer arithmetic on oz* advances 4 bytes per element, so p + 3 lies 12 bytes past p.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oz
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pb
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pd
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pf
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ph
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pj
    {}

    /// <summary>
    /// pl ends this 4-byte run; the 1-byte structs follow.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pl
    {}

    /// <summary>
    /// nq opens a run of 1-byte structs through pm, each the smallest size any C++ object can have.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ns
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nu
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct nw
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ny
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oa
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oc
    {}

    /// <summary>
    /// An array of five oe values spans 5 bytes, since a 1-byte struct with no fields has no
    /// padding between elements.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oe
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct og
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oi
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ok
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct om
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct op
    {}

    /// <summary>
    /// os, at 1 byte, gives pointer steps of a single byte: p + 10 is 10 bytes past p.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct os
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ou
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct ow
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct oy
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pa
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pe
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pg
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pi
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pk
    {}

    [StructLayout(LayoutKind.Sequential, Size = 1)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pm
    {}

    /// <summary>
    /// pn through qi return to 4 bytes each; these sizes, like the others, are fixed by Size alone
    /// and not by any field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pn
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct po
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pq
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pr
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pv
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pw
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct pz
    {}

    /// <summary>
    /// Sizes in this file come in 1, 4, 8, 12, 16, 24 and 40 bytes; each is a multiple of 4 except
    /// the 1-byte types.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qa
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qc
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qd
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qe
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qf
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qg
    {}

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qh
    {}

    /// <summary>
    /// qi closes the namespace with the same 4-byte size; a struct added here needs its Size taken
    /// from the native type, not inferred from a neighbour.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct qi
    {}
}
