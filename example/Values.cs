/*
 * Walks a series of native value helpers: a CStringW with an embedded NUL, CRect normalising, a
 * GUID read, alignment, an overflow-checked add, a shared pointer with two owners, vector growth,
 * and a std::string leaving its inline buffer.
 */
using System;
using ATL;
using GeneratedClasses;
using msclr.interop;
using SnagitCommonDotNet;
using std;

partial class Program
{
    static unsafe void Values()
    {
        // String marshalling: managed text to native UTF-16, into a CStringW and back, embedded NUL kept.
        char* chars;
        using (new UnmanagedUnicodeString(&chars, "tab\0stop"))
        {
            CStringW s;
            // The length 8 is passed explicitly, so the NUL at index 3 is kept instead of ending
            // the string.
            Module1.ConstructCString(&s, chars, 8);
            string back = InteropStrings.ToManagedString(&s);
            Console.WriteLine($"strings: \"tab\\0stop\" -> CStringW -> {back.Length} chars, \"{back.Replace("\0", "\\0")}\"");
            Module1.DestroyCString(&s);
        }

        // Native value helpers: CRect, GUID, alignment, checked add.
        CRect r;
        // Read as left, top, right, bottom, 40 exceeds 10 and 30 exceeds 5, so normalising swaps
        // both pairs, giving width 30 and height 25.
        Module1.ConstructRect(&r, 40, 30, 10, 5);
        Module1.NormalizeRect(&r);
        Console.WriteLine($"CRect (40, 30, 10, 5) normalised: width {Module1.RectWidth(&r)}, height {Module1.RectHeight(&r)}");
        var guid = new Guid("0f1e2d3c-4b5a-6978-8796-a5b4c3d2e1f0");
        uint sum = 7;
        fixed (byte* native = guid.ToByteArray())
        {
            // AlignUp(10, 8) rounds up to 16. sum starts at 7 so the print shows whether the
            // overflowing add wrote to it.
            Console.WriteLine($"ReadGuid -> {Module1.ReadGuid((_GUID*) native)}, AlignUp(10, 8) -> {Module1.AlignUp(10, 8u)}, TryAddUInt32(max, 1) -> 0x{Module1.TryAddUInt32(&sum, uint.MaxValue, 1u):X8} (result still {sum})");
        }

        // shared_ptr: a copy shares the colour; it is destroyed when the last owner releases.
        du first, second;
        Module1.cum(&first, Module1.ToNative(new InteropColor { Red = 200, Green = 100, Blue = 50 }));
        Module1.ConstructNullShared(&second, null);
        Module1.bpx(&second, &first);
        // The control block pointer is the pair's second word, and its word 1 is printed as the
        // owner count.
        int* controlBlock = *(int**) ((byte*) &second + 4);
        Console.WriteLine($"shared_ptr: copy shares the colour, owners {controlBlock[1]}");
        Module1.ReleaseShared(&first);
        // GetSharedObject reads the pair's first word, so second still reaches the colour after
        // first is released.
        var colour = Module1.ToManaged(Module1.GetSharedObject(&second));
        Console.WriteLine($"shared_ptr: first released, owners {controlBlock[1]}, colour still ({colour.Red}, {colour.Green}, {colour.Blue})");
        Module1.ReleaseShared(&second);

        // vector<CStringW>: push_back grows the capacity to 1.5 times.
        dq names;
        Module1.ConstructVector(&names);
        string capacities = "";
        foreach (string name in new[] { "a", "b", "c", "d", "e" })
        {
            CStringW s;
            fixed (char* p = name) Module1.ConstructCString(&s, p, name.Length);
            Module1.EmplaceBack(&names, &s);
            Module1.DestroyCString(&s);
            // With growth of old plus half the old capacity, or the needed size when that is
            // larger, the five appends print capacities 1, 2, 3, 4, 6.
            capacities += " " + Module1.brz(&names);
        }
        // VectorAt(4) is begin + 16, the fifth element e.
        Console.WriteLine($"vector: 5 push_backs, capacities{capacities}, last \"{InteropStrings.ToManagedString(Module1.VectorAt(&names, 4))}\"");
        Module1.bqq(&names);

        // std::string: resize from the 16-byte inline buffer onto the heap.
        StdString text;
        Module1.InitEmptyStdString(&text);
        // A 16-byte inline buffer holds up to 15 chars plus the NUL, so size 10 stays inline and
        // size 20 moves to the heap. The text then reads as ten x followed by ten y.
        Module1.ResizeStdString(&text, 10u, (sbyte) 'x');
        bool inlineAt10 = !Module1.IsStdStringOnHeap((jp*) &text);
        Module1.ResizeStdString(&text, 20u, (sbyte) 'y');
        Console.WriteLine($"std::string: resize 10 inline {inlineAt10}, resize 20 on heap {Module1.IsStdStringOnHeap((jp*) &text)}, \"{new string(Module1.StdStringCharAt(&text, 0u))}\"");
        Module1.TidyStdString(&text);
    }
}
