using System;
using System.Threading;
using ATL;
using GeneratedClasses;
using GeneratedEnums.Direction;
using std;

internal partial class Module1
{
	/// <summary>
	/// The vtable shared by every control block TakeSharedOwnership makes, allocated on first use: slot 0
	/// RefCountDestroy, slot 1 RefCountDeleteThis, slot 2 unused, slot 3 cri.
	/// </summary>
	internal static unsafe void** RefCountVtable;

	/// <summary>
	/// Allocates count elements of elemSize bytes; bxt frees them with the same count and size. The
	/// alignment asked for is at most 4 here, which the allocator always gives.
	/// </summary>
	internal static unsafe void* bxw(uint count, uint elemSize, uint align)
	{
		return @new(count * elemSize);
	}

	internal static unsafe void bxt(void* block, uint count, uint elemSize, uint align)
	{
		delete(block, count * elemSize);
	}

	internal static unsafe void bxt(uint block, uint count, uint elemSize, uint align)
	{
		bxt((void*)block, count, elemSize, align);
	}

	/// <summary>
	/// Placement delete, called when constructing into storage the caller owns fails, so nothing is
	/// freed.
	/// </summary>
	internal static unsafe void delete(void* block, void* place)
	{
	}

	/// <summary>
	/// Appends _Count copies of _Ch and a terminator. Past the capacity the text moves to a heap
	/// buffer of (new size | 15) or 1.5 times the old capacity, whichever is larger, at most StdStringMaxSize;
	/// the old buffer is freed only when it was on the heap (capacity 16 or more).
	/// </summary>
	internal static unsafe void AppendRepeatedChar(StdString* self, uint _Count, sbyte _Ch)
	{
		uint size = StdStringSize(self);
		uint capacity = (uint)*(int*)((long)self + 20L);
		sbyte* text = StdStringCharAt(self, 0u);
		if (_Count > capacity - size)
		{
			uint max = StdStringMaxSize(self);
			if (_Count > max - size)
			{
				throw new ArgumentOutOfRangeException(null, "string too long");
			}
			uint newCapacity = (size + _Count) | 15u;
			if (newCapacity > max || capacity > max - capacity / 2)
			{
				newCapacity = max;
			}
			else if (newCapacity < capacity + capacity / 2)
			{
				newCapacity = capacity + capacity / 2;
			}
			sbyte* newText = csd((jn*)self, newCapacity + 1);
			memmove(newText, text, size);
			if (capacity >= 16u)
			{
				DeallocateChars((jn*)self, text, capacity + 1);
			}
			*(int*)self = (int)newText;
			*(int*)((long)self + 20L) = (int)newCapacity;
			text = newText;
		}
		for (uint i = 0; i < _Count; i++)
		{
			text[size + i] = _Ch;
		}
		SetStdStringSize(self, size + _Count);
	}

	/// <summary>
	/// Drops one owner of the control block cb {vptr, uses at +4, weaks at +8, object at +12}. The
	/// last owner destroys the object through slot 0; the owners together hold one weak count, so
	/// the block then frees itself through slot 1 unless weak owners remain.
	/// </summary>
	internal static unsafe void ReleaseObject(uint cb)
	{
		if (Interlocked.Decrement(ref *(int*)(cb + 4)) == 0)
		{
			void** vtable = *(void***)cb;
			((delegate*<void*, void>)vtable[0])((void*)cb);
			if (Interlocked.Decrement(ref *(int*)(cb + 8)) == 0)
			{
				((delegate*<void*, void>)vtable[1])((void*)cb);
			}
		}
	}

	/// <summary>
	/// Control block slot 0: deletes the owned object through slot 0 of its own vtable, the scalar
	/// deleting destructor, with flags 1.
	/// </summary>
	internal static unsafe void RefCountDestroy(void* cb)
	{
		void* owned = *(void**)((long)cb + 12L);
		if (owned != null)
		{
			((delegate*<void*, uint, void*>)(*(void***)owned)[0])(owned, 1u);
		}
	}

	/// <summary>
	/// Control block slot 1: frees the 16-byte block.
	/// </summary>
	internal static unsafe void RefCountDeleteThis(void* cb)
	{
		delete(cb, 16u);
	}

	/// <summary>
	/// Copy-assignment for every shared-pointer type. The source's block gains its owner before the
	/// old block loses one, so assigning a pointer to itself keeps the object alive.
	/// </summary>
	internal static unsafe T* bpx<T>(T* self, T* source) where T : unmanaged
	{
		uint controlBlock = (uint)*(int*)((long)source + 4L);
		if (controlBlock != 0)
		{
			Interlocked.Increment(ref *(int*)(controlBlock + 4));
		}
		uint oldControlBlock = (uint)*(int*)((long)self + 4L);
		*(int*)self = *(int*)source;
		*(int*)((long)self + 4L) = (int)controlBlock;
		if (oldControlBlock != 0)
		{
			ReleaseObject(oldControlBlock);
		}
		return self;
	}

	/// <summary>
	/// Makes the empty shared pointer self the first owner of _Px, for every shared-pointer type: a
	/// new 16-byte control block {RefCountVtable, uses 1, weaks 1, _Px} goes to +4 and _Px to +0.
	/// </summary>
	internal static unsafe void TakeSharedOwnership<T>(T* self, void* _Px, dp tag) where T : unmanaged
	{
		if (RefCountVtable == null)
		{
			void** vtable = (void**)@new(16u);
			vtable[0] = (delegate*<void*, void>)&RefCountDestroy;
			vtable[1] = (delegate*<void*, void>)&RefCountDeleteThis;
			vtable[3] = (delegate*<_Ref_count_base*, type_info*, void*>)&cri;
			RefCountVtable = vtable;
		}
		int* controlBlock = (int*)@new(16u);
		controlBlock[0] = (int)RefCountVtable;
		controlBlock[1] = 1;
		controlBlock[2] = 1;
		controlBlock[3] = (int)_Px;
		*(int*)self = (int)_Px;
		*(int*)((long)self + 4L) = (int)controlBlock;
	}

	/// <summary>
	/// Copy-constructs the strings of [_First, _Last) into raw storage at _Dest and returns the end
	/// of the written range.
	/// </summary>
	internal static unsafe CStringW* buv(CStringW* _First, CStringW* _Last, CStringW* _Dest, ec* _Al)
	{
		for (; _First != _Last; _First = (CStringW*)((long)_First + 4L))
		{
			enf(_Dest, _First);
			_Dest = (CStringW*)((long)_Dest + 4L);
		}
		return _Dest;
	}

	/// <summary>
	/// Copy-constructs the shared pointers of [_First, _Last) into raw storage at _Dest, each slot
	/// made empty and then assigned, so every block gains one owner. Returns the end written.
	/// </summary>
	internal static unsafe el* bvf(el* _First, el* _Last, el* _Dest, ej* _Al)
	{
		for (; _First != _Last; _First = (el*)((long)_First + 8L))
		{
			*(long*)_Dest = 0L;
			bpx(_Dest, _First);
			_Dest = (el*)((long)_Dest + 8L);
		}
		return _Dest;
	}

	/// <summary>
	/// Move-constructs the shared pointers of [_First, _Last) into raw storage at _Dest, leaving the
	/// sources empty. Returns the end written.
	/// </summary>
	internal static unsafe el* cvm(el* _First, el* _Last, el* _Dest, ej* _Al)
	{
		for (; _First != _Last; _First = (el*)((long)_First + 8L))
		{
			cvc(_Al, _Dest, _First);
			_Dest = (el*)((long)_Dest + 8L);
		}
		return _Dest;
	}

	/// <summary>
	/// Appends a copy of _Val. Without spare capacity the buffer grows to bvo's 1.5 times; the new
	/// element is built first, so _Val may lie in the old buffer, then the old elements are copied
	/// and ReplaceVectorBuffer frees the old buffer.
	/// </summary>
	internal static unsafe void EmplaceBack(dq* self, CStringW* _Val)
	{
		if (cua(self))
		{
			AppendWithSpareCapacity(self, _Val);
			return;
		}
		uint size = bqs(self);
		if (size == bsa(self))
		{
			ThrowVectorTooLong();
		}
		uint newCapacity = bvo(self, size + 1);
		CStringW* newVec = AllocateElements((ec*)self, newCapacity);
		ConstructElement((ec*)self, (CStringW*)((long)newVec + size * 4), _Val);
		RelocateElements(self, *(CStringW**)self, *(CStringW**)((long)self + 4L), newVec);
		ReplaceVectorBuffer(self, newVec, size + 1, newCapacity);
	}

	/// <summary>
	/// The same append for directions, which are copied as plain words.
	/// </summary>
	internal static unsafe void ctq(dr* self, Direction* _Val)
	{
		Direction* last = *(Direction**)((long)self + 4L);
		if (cud(self))
		{
			cux((eg*)self, last, _Val);
			*(int*)((long)self + 4L) = (int)last + 4;
			return;
		}
		uint size = brb(self);
		if (size == bsk(self))
		{
			ThrowVectorTooLong();
		}
		uint newCapacity = bvp(self, size + 1);
		Direction* newVec = bsl((eg*)self, newCapacity);
		cux((eg*)self, (Direction*)((long)newVec + size * 4), _Val);
		cuc(self, *(Direction**)self, last, newVec);
		cub(self, newVec, size + 1, newCapacity);
	}

	/// <summary>
	/// The same append for shared pointers, moving _Val in (it is left empty) and moving the old
	/// elements over.
	/// </summary>
	internal static unsafe void ctt(ds* self, el* _Val)
	{
		if (cug(self))
		{
			cvb(self, _Val);
			return;
		}
		uint size = brk(self);
		if (size == bsu(self))
		{
			ThrowVectorTooLong();
		}
		uint newCapacity = bvq(self, size + 1);
		el* newVec = bsv((ej*)self, newCapacity);
		cvc((ej*)self, (el*)((long)newVec + size * 8), _Val);
		cuf(self, *(el**)self, *(el**)((long)self + 4L), newVec);
		cue(self, newVec, size + 1, newCapacity);
	}

	/// <summary>
	/// vector's length error for every element type: the count asked for is past the maximum.
	/// </summary>
	internal static void ThrowVectorTooLong()
	{
		throw new ArgumentOutOfRangeException(null, "vector too long");
	}
}
