/*
 * Tests string, rectangle, GUID, shared-pointer, vector and std::string helpers reached through
 * Module1 by building native values by hand and reading their internals at fixed byte offsets.
 * NativeString makes CStringW values that the tests release with DestroyCString, and NativeObject
 * makes 8-byte objects whose destructor bumps the static destroyed counter, which tests reset
 * before counting. References, Uses and Capacity peek at counts and storage size. IsFreed tests a
 * release by asking for a same-size block and comparing addresses, so nothing may allocate between
 * the free and the check.
 */
using System;
using System.Collections.Generic;
using ATL;
using GeneratedClasses;
using GeneratedEnums.Direction;
using msclr.interop;
using msclr.interop.details;
using std;
using Xunit;

namespace CommonInterop.Tests
{
	/// <summary>String marshalling, native value helpers, shared_ptr, vectors, std::string.</summary>
	public unsafe class ContainerTests
	{
		/// <summary>
		/// The length is passed explicitly, so embedded nul characters survive; fixed pins the
		/// managed string only for the call.
		/// </summary>
		static CStringW NativeString(string text)
		{
			CStringW s;
			fixed (char* chars = text)
			{
				Module1.ConstructCString(&s, chars, text.Length);
			}
			return s;
		}

		/// <summary>The stand-in's reference count, 4 bytes before the characters.</summary>
		static int References(CStringW* s) => *(int*)(*(byte**)s - 4);

		/// <summary>
		/// glibc keeps a freed small block in a per-thread cache and gives it to the next request of
		/// the same size on this thread, so getting the address back shows the block was freed. Each
		/// test calls it once first, so that the first call's own set-up allocates nothing in between.
		/// </summary>
		static bool IsFreed(void* block, uint size)
		{
			void* again = Module1.AcquireMemory(size);
			Module1.FreeBlock(again);
			return again == block;
		}

		// A native object with a vtable whose slot 0 is a deleting destructor that counts its calls.
		static int destroyed;
		static void** objectVtable;

		/// <summary>
		/// Bit 0 of flags asks for the storage to be freed too, and the 8 passed to delete matches
		/// the 8 bytes NativeObject allocates.
		/// </summary>
		static void* CountingDestructor(void* self, uint flags)
		{
			destroyed++;
			if ((flags & 1) != 0)
			{
				Module1.delete(self, 8u);
			}
			return self;
		}

		/// <summary>
		/// The one-slot vtable is built once and shared by every object; each object's first word
		/// points at it.
		/// </summary>
		static CInteropColor* NativeObject()
		{
			if (objectVtable == null)
			{
				objectVtable = (void**)Module1.@new(4u);
				objectVtable[0] = (delegate*<void*, uint, void*>)&CountingDestructor;
			}
			void** obj = (void**)Module1.@new(8u);
			obj[0] = objectVtable;
			return (CInteropColor*)obj;
		}

		/// <summary>
		/// Reads the word at byte offset 4 as a pointer and returns the int 4 bytes into its
		/// target; the shared-pointer test reads that as the use count.
		/// </summary>
		static int Uses(du* p) => *(int*)(*(byte**)((byte*)p + 4) + 4);

		/// <summary>
		/// (int at offset 8 minus int at offset 0) divided by elementSize, e.g. 24 bytes of 4-byte
		/// elements give 6.
		/// </summary>
		static uint Capacity(void* vector, int elementSize) => (uint)((*(int*)((byte*)vector + 8) - *(int*)vector) / elementSize);

		[Fact]
		public void NativeStringKeepsEmbeddedNulsAndGuardsItsLength()
		{
			CStringW s = NativeString("a\0b\0");
			// Both nuls come back, so conversion uses the stored length, not the first terminator.
			Assert.Equal("a\0b\0", InteropStrings.ToManagedString(&s));

			// The pointer is copied out because &s could not be taken inside the lambda once s is
			// captured.
			CStringW* native = &s;
			// The int 12 bytes before the characters is read as the length; -1 must be rejected.
			int* length = (int*)(*(byte**)native - 12);
			*length = -1;
			Assert.Throws<ArgumentOutOfRangeException>(() => InteropStrings.ToManagedString(native));
			*length = 4;
			Module1.DestroyCString(&s);
		}

		[Fact]
		public void UnmanagedUnicodeStringCopiesAndFreesOnDispose()
		{
			IsFreed(null, 600u);
			// The 'y' after the embedded nul is checked by length, so the copy must take all 299
			// chars.
			string text = new string('x', 297) + "\0y";
			char* copy;
			var native = new UnmanagedUnicodeString(&copy, text);
			Assert.Equal(text, new string(copy, 0, text.Length));
			native.Dispose();
			Assert.True(IsFreed(copy, 600u));

			// Starts non-null so the assertion shows that a null string writes null into the
			// output pointer.
			char* none = (char*)1;
			using (new UnmanagedUnicodeString(&none, null)) { }
			Assert.True(none == null);
		}

		class Recorder : IDisposable
		{
			public List<string> Log;
			public string Name;
			public void Dispose() => Log.Add(Name);
		}

		[Fact]
		public void MarshalContextDisposesEveryDisposableInOrder()
		{
			var log = new List<string>();
			var context = new marshal_context();
			context._clean_up_list.AddLast(new Recorder { Log = log, Name = "first" });
			// Not IDisposable: Dispose must skip it and still reach "second", keeping insertion
			// order.
			context._clean_up_list.AddLast("not disposable");
			context._clean_up_list.AddLast(new Recorder { Log = log, Name = "second" });
			context.Dispose();
			Assert.Equal(new[] { "first", "second" }, log);
		}

		[Fact]
		public void CharBufferHandsOverOwnershipAsStated()
		{
			IsFreed(null, 520u);
			CharBuffer chars;
			Module1.AllocateHandle(&chars, 520u);
			sbyte* held = Module1.PeekHandle(&chars);
			Assert.True(held != null && *(sbyte**)&chars == held);
			Module1.FreeHandle(&chars);
			// FreeHandle releases the block but leaves the stale pointer in place; only IsFreed
			// shows the release.
			Assert.True(*(sbyte**)&chars == held);
			Assert.True(IsFreed(held, 520u));

			Module1.AllocateHandle(&chars, 520u);
			held = Module1.PeekHandle(&chars);
			Assert.True(Module1.DetachHandle(&chars) == held);
			// DetachHandle gives the block to the caller and clears the buffer, so the test frees
			// it with FreeBlock.
			Assert.True(*(sbyte**)&chars == null);
			Module1.FreeBlock(held);
		}

		[Fact]
		public void RectangleWidthHeightNormaliseAndFill()
		{
			CRect r;
			// Read as left 30, top 50, right 10, bottom 20: width 10 - 30 = -20 and height 20 - 50
			// = -30, so construction does not normalise.
			Module1.ConstructRect(&r, 30, 50, 10, 20);
			Assert.Equal(-20, Module1.RectWidth(&r));
			Assert.Equal(-30, Module1.RectHeight(&r));
			// Each inverted pair is swapped, giving 10, 20, 30, 50 and width 20.
			Module1.NormalizeRect(&r);
			Assert.Equal(new[] { 10, 20, 30, 50 }, new[] { ((int*)&r)[0], ((int*)&r)[1], ((int*)&r)[2], ((int*)&r)[3] });
			Assert.Equal(20, Module1.RectWidth(&r));
			Module1.ConstructRect(&r);
			// The OR is 0 only if every value is 0, so the default constructor zeroes these
			// fields.
			Assert.Equal(0, Module1.RectWidth(&r) | Module1.RectHeight(&r) | ((int*)&r)[0] | ((int*)&r)[1]);
		}

		[Fact]
		public void GuidAlignAndColorHelpers()
		{
			var guid = new Guid("00112233-4455-6677-8899-aabbccddeeff");
			// ToByteArray gives the GUID's in-memory field layout, which ReadGuid must read back
			// to an equal value.
			byte[] bytes = guid.ToByteArray();
			fixed (byte* native = bytes)
			{
				Assert.Equal(guid, Module1.ReadGuid((_GUID*)native));
			}

			// Rounds up to a multiple of 8; a value already aligned stays as it is.
			Assert.Equal(16, Module1.AlignUp(10, 8u));
			Assert.Equal(16, Module1.AlignUp(16, 8u));

			int* target = stackalloc int[] { 7, 0, 0, 0 };
			int* source = stackalloc int[] { 99, 10, 20, 30 };
			// Only the three ints after the first are copied; the target's first int stays 7.
			Module1.CopyColorComponents((CInteropColor*)target, (CInteropColor*)source);
			Assert.Equal(new[] { 7, 10, 20, 30 }, new[] { target[0], target[1], target[2], target[3] });
		}

		[Fact]
		public void SharedPointerDestroysItsObjectWhenTheLastOwnerReleases()
		{
			// destroyed is static and shared with the other vector test, so it is reset before
			// counting.
			destroyed = 0;
			du a, b, c;
			Module1.cum(&a, NativeObject());
			Module1.ConstructNullShared(&b, null);
			Module1.ConstructNullShared(&c, null);
			Assert.Equal(1, Uses(&a));

			Module1.bpx(&b, &a);
			// Assigning b to itself must leave the use count at 2.
			Module1.bpx(&b, &b);
			Assert.True(*(void**)&b == *(void**)&a);
			Assert.Equal(2, Uses(&a));

			// b still shares the object, so releasing a destroys nothing.
			Module1.ReleaseShared(&a);
			Assert.Equal(0, destroyed);
			// The test expects b empty and c the sole owner afterwards.
			Module1.bro(&b, &c);
			Assert.True(*(void**)&b == null);
			Assert.Equal(1, Uses(&c));

			Module1.ReleaseShared(&c);
			Assert.Equal(1, destroyed);
		}

		[Fact]
		public void VectorsGrowToOneAndAHalfTheirCapacity()
		{
			CStringW* strings = stackalloc CStringW[5];
			for (int i = 0; i < 5; i++)
			{
				strings[i] = NativeString("s" + i);
			}
			dq names;
			Module1.ConstructVector(&names);
			// Assigning 4 into an empty vector gives capacity 4; assigning 5 then grows to 4 + 4 /
			// 2 = 6.
			Module1.AssignForwardRange(&names, strings, strings + 4, default);
			Assert.Equal(4u, Capacity(&names, 4));
			Module1.AssignForwardRange(&names, strings, strings + 5, default);
			Assert.Equal(6u, Capacity(&names, 4));
			Module1.EmplaceBack(&names, Module1.VectorAt(&names, 0));
			Assert.Equal(6u, Module1.bqs(&names));
			// The source element lies in the storage being replaced, yet the last value must read
			// "s4"; capacity grows 6 + 6 / 2 = 9.
			Module1.EmplaceBack(&names, Module1.VectorAt(&names, 4));
			Assert.Equal(9u, Capacity(&names, 4));
			var values = new List<string>();
			for (uint i = 0; i < Module1.bqs(&names); i++)
			{
				values.Add(InteropStrings.ToManagedString(Module1.VectorAt(&names, i)));
			}
			Assert.Equal(new[] { "s0", "s1", "s2", "s3", "s4", "s0", "s4" }, values);
			Module1.bqq(&names);
			// No copy of strings[4] may remain, so its count is back to 1.
			Assert.Equal(1, References(strings + 4));

			dr directions;
			Module1.ConstructVector(&directions);
			var capacities = new List<uint>();
			for (int i = 0; i < 5; i++)
			{
				// Expected capacities 1, 2, 3, 4, 6 fit taking the larger of size + 1 and capacity
				// + capacity / 2 at each growth, e.g. 4 grows to max(5, 6) = 6; index 4 holds 4 %
				// 4 = 0, Left.
				Direction d = (Direction)(i % 4);
				Module1.ctq(&directions, &d);
				capacities.Add(Capacity(&directions, 4));
			}
			Assert.Equal(new uint[] { 1, 2, 3, 4, 6 }, capacities);
			Assert.Equal(Direction.Left, *Module1.VectorAt(&directions, 4));
			dr assigned;
			Module1.ConstructVector(&assigned);
			Module1.bux(&assigned, Module1.VectorAt(&directions, 0), Module1.VectorAt(&directions, 4), default);
			Assert.Equal(4u, Capacity(&assigned, 4));
			// An index equal to the size serves as the range's end pointer.
			Module1.bux(&assigned, Module1.VectorAt(&directions, 0), Module1.VectorAt(&directions, 5), default);
			Assert.Equal(6u, Capacity(&assigned, 4));
			Assert.Equal(Direction.Top, *Module1.VectorAt(&assigned, 1));
			Module1.bqz(&assigned);
			Module1.bqz(&directions);

			for (int i = 0; i < 5; i++)
			{
				Module1.DestroyCString(strings + i);
			}
		}

		[Fact]
		public void VectorsDestroyWhatTheyDropAndEverythingOnTeardown()
		{
			CStringW* strings = stackalloc CStringW[3];
			for (int i = 0; i < 3; i++)
			{
				strings[i] = NativeString("t" + i);
			}
			dq names;
			Module1.ConstructVector(&names);
			Module1.AssignForwardRange(&names, strings, strings + 3, default);
			// Count 2 is the caller's string plus the vector's copy.
			Assert.Equal(2, References(strings + 2));
			// A shorter assignment must release what it drops, so strings[2] falls back to 1.
			Module1.AssignForwardRange(&names, strings + 1, strings + 2, default);
			Assert.Equal(1, References(strings + 2));
			Assert.Equal("t1", InteropStrings.ToManagedString(Module1.VectorAt(&names, 0)));
			Module1.bqq(&names);
			Assert.Equal(1, References(strings + 1));
			Assert.True(*(int*)&names == 0);

			destroyed = 0;
			el* pointers = stackalloc el[2];
			Module1.cuo(pointers, (CEffectColorReplacement*)NativeObject());
			Module1.cuo(pointers + 1, (CEffectColorReplacement*)NativeObject());
			ds list;
			Module1.bpt(&list);
			Module1.bvc(&list, pointers, pointers + 2, default);
			// The list still holds the second object, so releasing this local destroys nothing.
			Module1.bwq(pointers + 1);
			Assert.Equal(0, destroyed);
			// Shrinking the list to one element drops the second object's last reference, so
			// destroyed reaches 1.
			Module1.bvc(&list, pointers, pointers + 1, default);
			Assert.Equal(1, destroyed);

			el moved;
			for (int i = 0; i < 2; i++)
			{
				*(long*)&moved = 0;
				Module1.bpx(&moved, pointers);
				Module1.ctt(&list, &moved);
				Assert.True(*(void**)&moved == null);
			}
			// One element plus two appends is 3; capacity grows from 2 to max(3, 2 + 2 / 2) = 3.
			Assert.Equal(3u, Module1.brk(&list));
			Assert.Equal(3u, Capacity(&list, 8));
			// The list still holds three references to the first object, so only bri's teardown
			// destroys it.
			Module1.bwq(pointers);
			Assert.Equal(1, destroyed);
			Module1.bri(&list);
			Assert.Equal(2, destroyed);
		}

		[Fact]
		public void StdStringGrowsOutOfItsInlineBufferAndResets()
		{
			StdString s;
			Module1.InitEmptyStdString(&s);
			Module1.ResizeStdString(&s, 5u, (sbyte)'a');
			Assert.False(Module1.IsStdStringOnHeap((jp*)&s));
			// Five chars fit inline, so the data starts at the string's own address.
			Assert.True(Module1.StdStringCharAt(&s, 0u) == (sbyte*)&s);
			Assert.Equal("aaaaa", new string(Module1.StdStringCharAt(&s, 0u)));

			Module1.ResizeStdString(&s, 20u, (sbyte)'b');
			Assert.True(Module1.IsStdStringOnHeap((jp*)&s));
			// 20 chars exceed the inline capacity of 15 that TidyStdString leaves; ints 4 and 5
			// are read as size and capacity.
			Assert.Equal(31, ((int*)&s)[5]);
			Assert.Equal("aaaaabbbbbbbbbbbbbbb", new string(Module1.StdStringCharAt(&s, 0u)));

			Module1.ResizeStdString(&s, 3u, (sbyte)'x');
			Assert.Equal(3u, Module1.StdStringSize(&s));
			// new string(sbyte*) reads up to the nul, so a terminator must follow the 3 kept
			// chars.
			Assert.Equal("aaa", new string(Module1.StdStringCharAt(&s, 0u)));

			Module1.TidyStdString(&s);
			Assert.Equal(new[] { 0, 15 }, new[] { ((int*)&s)[4], ((int*)&s)[5] });
			Assert.False(Module1.IsStdStringOnHeap((jp*)&s));
		}
	}
}
