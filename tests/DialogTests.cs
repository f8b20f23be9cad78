/*
 * Drives the dialog, message-box and controller wrappers from managed code, using hand-built
 * native callables. Table lays out five-slot vtables from function pointers, and Callable makes an
 * 8-byte object holding a vtable and a refused button id. The static counters record which slot
 * ran. The function-block tests use zeroed 40-byte blocks in which the word at offset 36 points
 * either back into the block, for a callable stored inline, or to a heap object. The vtables are
 * built once and shared by all tests, so counters are saved first and compared as differences.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using SnagitCommonDotNet;
using SnagitCommonDotNet.Utilities;
using SnagitCommonInterop;
using Xunit;

namespace CommonInterop.Tests
{
    public unsafe class DialogTests
    {
        // Host-made callables: {vptr, refused button id}; _Do_call answers "close" unless the id is the refused one.
        static int s_signInCalls, s_localDeletes, s_freedImpls, s_destroyed, s_blocksFreed;

        /// <summary>
        /// Returns 1 unless the id equals the int stored 4 bytes into the callable. With refused id
        /// 2, ClickButton(2) gets 0 and the box stays open, while ClickButton(1) gets 1 and the box
        /// closes.
        /// </summary>
        static byte RefuseDoCall(void* impl, int* id) => (byte) (*id != *(int*) ((byte*) impl + 4) ? 1 : 0);
        static void SignInDoCall(void* impl) => s_signInCalls++;
        /// <summary>
        /// Copies both words, the vtable and the refused id, into the target storage and returns
        /// that address. The source is left as it was, so it still has to be tidied separately.
        /// </summary>
        static void* MoveTo(void* impl, void* where)
        {
            *(void**) where = *(void**) impl;
            *(int*) ((byte*) where + 4) = *(int*) ((byte*) impl + 4);
            return where;
        }
        /// <summary>
        /// A nonzero flag frees the 8-byte heap callable. Zero only counts a call, because an
        /// inline callable's storage belongs to the 40-byte block that holds it.
        /// </summary>
        static void DeleteThis(void* impl, byte dealloc)
        {
            if (dealloc != 0) { s_freedImpls++; Module1.delete(impl, 8u); }
            else s_localDeletes++;
        }
        static void Destroy(void* cb) => s_destroyed++;
        /// <summary>
        /// Frees the 16-byte block that the controller test allocates.
        /// </summary>
        static void DeleteBlock(void* cb) { s_blocksFreed++; Module1.delete(cb, 16u); }

        /// <summary>
        /// Each table is null until its property first builds it; after that, all tests share it.
        /// </summary>
        static void** s_funcVtbl, s_voidVtbl, s_cbVtbl;
        /// <summary>
        /// The function tables use slot 1 to move, slot 2 to call and slot 4 to delete, and leave
        /// the other slots null. The control-block table puts Destroy in slot 0 and DeleteBlock in
        /// slot 1.
        /// </summary>
        static void** FuncVtbl => s_funcVtbl != null ? s_funcVtbl : s_funcVtbl = Table(null, (delegate*<void*, void*, void*>) &MoveTo, (delegate*<void*, int*, byte>) &RefuseDoCall, null, (delegate*<void*, byte, void>) &DeleteThis);
        static void** VoidVtbl => s_voidVtbl != null ? s_voidVtbl : s_voidVtbl = Table(null, null, (delegate*<void*, void>) &SignInDoCall, null, (delegate*<void*, byte, void>) &DeleteThis);
        static void** CbVtbl => s_cbVtbl != null ? s_cbVtbl : s_cbVtbl = Table((delegate*<void*, void>) &Destroy, (delegate*<void*, void>) &DeleteBlock, null, null);

        static void** Table(void* a, void* b, void* c, void* d, void* e = null)
        {
            // 20 bytes holds five pointers only when pointers are 4 bytes wide; the int casts of
            // pointers in these tests rely on the same size.
            var t = (void**) Module1.@new(20u);
            t[0] = a; t[1] = b; t[2] = c; t[3] = d; t[4] = e;
            return t;
        }

        static void* Callable(void** vtbl, int refused)
        {
            // 8 bytes: the vtable in the first word and the refused id in the second.
            var impl = (void**) Module1.@new(8u);
            impl[0] = vtbl;
            *(int*) (impl + 1) = refused;
            return impl;
        }

        static byte* Zeroed(uint size)
        {
            var p = (byte*) Module1.@new(size);
            // The memory from @new is cleared by hand so that empty function blocks and data
            // blocks start at zero.
            for (var i = 0; i < size; i++) p[i] = 0;
            return p;
        }

        static void SetString(byte* at, string s)
        {
            // The string is pinned and its length is passed explicitly, so embedded NULs and
            // non-ASCII characters are copied too.
            fixed (char* c = s) Module1.ConstructCString((ATL.CStringW*) at, c, s.Length);
        }

        // screencast info dialog
        [Fact]
        public void DialogClosingReachesTheClosingCallbackAndSignInReachesTheDialog()
        {
            var dialog = new CScreencastInfoDialog();
            // Closing before any callback is set must neither throw nor count.
            dialog.Control.Close(); // no callback set: silent
            var closed = 0;
            dialog.m_closingCallback = () => closed++;
            dialog.Control.Close();
            Assert.Equal(1, closed);
            // A successful sign-in must set IsSignedIn on the control.
            dialog.SignedInSuccessful();
            Assert.True(dialog.Control.IsSignedIn);
        }

        [Fact]
        public void NativeDialogSignInReachesItsCallbackUntilTheDestructor()
        {
            // The word at offset 12 of the native dialog holds a GCHandle to its managed dialog,
            // which is resolved here.
            var native = Module1.ConstructScreencastInfoDialog((CScreencastInfoDialogNative*) Module1.@new(56u));
            var dialog = (CScreencastInfoDialog) GCHandle.FromIntPtr(new IntPtr(*(int*) ((byte*) native + 12))).Target;
            var (before, freed) = (s_signInCalls, s_freedImpls);
            // The function at offset 16 is still empty, so this click must do nothing.
            dialog.Control.ClickSignIn(); // the callback starts empty
            Module1.SetFunctionImpl((std.kh*) ((byte*) native + 16), (std.kn*) Callable(VoidVtbl, 0));
            dialog.Control.ClickSignIn();
            Assert.Equal(before + 1, s_signInCalls);

            // Destroying must free the installed callable exactly once and set the handle word to
            // zero. The 56 bytes themselves are freed separately afterwards.
            Module1.DestroyScreencastInfoDialog(native);
            Assert.Equal(freed + 1, s_freedImpls);
            Assert.Equal(0, *(int*) ((byte*) native + 12));
            Module1.delete(native, 56u);
            // Once the native side is gone, a click from the managed dialog throws, and the
            // sign-in counter does not move.
            Assert.Throws<ArgumentNullException>(() => dialog.Control.ClickSignIn());
            Assert.Equal(before + 1, s_signInCalls);
        }

        // versatile message box
        [Fact]
        public void MessageBoxClosesWithoutCallbackAndAsksTheCallbackWhenSet()
        {
            var b = (byte*) Module1.CreateVersatileCustomMessageBox();
            // A new box has zero in the word at offset 52, and reading at offset 12 gives no
            // managed box until data is supplied.
            Assert.Equal(0, *(int*) (b + 52));
            Assert.Null(Module1.ReadMessageBox((kl*) (b + 12)));

            // The data block holds two strings, the title at offset 0 and the message at offset 4.
            var data = Zeroed(8u);
            SetString(data, "First");
            SetString(data + 4, "Body one");
            Module1.CreateMessageBoxFromData((CVersatileCustomMessageBox*) b, (VersatileCustomMessageBoxData*) data);
            var box = Module1.ReadMessageBox((kl*) (b + 12));
            Assert.Equal("First", box.Title);
            Assert.Equal("Body one", box.Message);

            // With no callback set, any button closes the box.
            box.ClickButton(2);
            Assert.True(box.IsClosed);

            Module1.SetFunctionImpl((std.kh*) (b + 16), (std.kn*) Callable(FuncVtbl, 2));
            box.ClickButton(2);
            Assert.False(box.IsClosed);
            box.ClickButton(1);
            Assert.True(box.IsClosed);
        }

        [Fact]
        public void CallingAnEmptyFunctionThrowsBadFunctionCall()
        {
            var f = Zeroed(40u);
            // An all-zero function block counts as empty; invoking it must throw, and the message
            // must contain bad_function_call.
            var e = Assert.Throws<InvalidOperationException>(() => Module1.InvokeFunction((std.kh*) f, 1));
            Assert.Contains("bad_function_call", e.Message);
        }

        [Fact]
        public void SwapMovesALocalCallableAndTidyDeletesEachKindRight()
        {
            // Builds an inline callable: a vtable, refused id 5, and the word at offset 36
            // pointing back at the block. The remote block instead points at a heap callable that
            // refuses 7.
            var local = Zeroed(40u);
            *(void***) local = FuncVtbl;
            *(int*) (local + 4) = 5;
            *(void**) (local + 36) = local;
            var remote = Zeroed(40u);
            var impl = Callable(FuncVtbl, 7);
            *(void**) (remote + 36) = impl;
            var (locals, freed) = (s_localDeletes, s_freedImpls);

            // After czf the heap pointer has moved to local, and remote now points at itself
            // because the inline callable was moved into it. The invokes confirm this: local
            // refuses 7 and remote refuses 5.
            Module1.czf((std.kh*) local, (std.kh*) remote);
            Assert.Equal((long) impl, (long) *(void**) (local + 36));
            Assert.Equal((long) remote, (long) *(void**) (remote + 36));
            Assert.False(Module1.InvokeFunction((std.kh*) local, 7));
            Assert.False(Module1.InvokeFunction((std.kh*) remote, 5));
            Assert.True(Module1.InvokeFunction((std.kh*) remote, 7));
            Assert.Equal(locals + 2, s_localDeletes); // each moved-from local impl (the original, the temporary) tidied in place

            // Clearing local frees the heap callable. Clearing remote only tidies its inline
            // callable in place. Both words at offset 36 end up zero.
            Module1.AssignNullFunction((std.kh*) local, null);
            Module1.AssignNullFunction((std.kh*) remote, null);
            Assert.Equal(freed + 1, s_freedImpls);
            Assert.Equal(locals + 3, s_localDeletes);
            Assert.Equal(0, *(int*) (local + 36));
            Assert.Equal(0, *(int*) (remote + 36));
        }

        // controller wrappers
        [Fact]
        public void ControllerWrapperReleasesItsControlBlockAndFreesTheObjectOnce()
        {
            Func<IntPtr, IDisposable>[] makers =
            {
                p => new ManagedTrackerbirdControllerWrapper((std.amtrk_wrapper*) p),
                p => new ManagedProgramOutputManagerControllerWrapper((std.amtprog_wrapper*) p),
                p => new ManagedFeatureSwitchControllerWrapper((std.amtftc_wrapper*) p),
                p => new ManagedOutputControllerWrapper((std.amtotc_wrapper*) p),
                p => new ManagedImportControllerWrapper((std.amiotc_wrapper*) p),
                p => new ManagedBuiltInOutputHandlerWrapper((std.amtobh_wrapper*) p),
            };
            foreach (var make in makers)
            {
                // Builds a 16-byte block whose words are CbVtbl, 1, 1 and 0, and an 8-byte object
                // whose second word points to that block. The same layout is given to each wrapper
                // kind.
                var cb = (int*) Module1.@new(16u);
                cb[0] = (int) CbVtbl;
                cb[1] = 1;
                cb[2] = 1;
                cb[3] = 0;
                var obj = Zeroed(8u);
                *(int**) (obj + 4) = cb;
                var (destroyed, blocks) = (s_destroyed, s_blocksFreed);

                var wrapper = make((IntPtr) obj);
                // The first Dispose must call Destroy once, free the block once and clear the
                // _interface field, which is read by reflection.
                wrapper.Dispose();
                Assert.Equal(destroyed + 1, s_destroyed);
                Assert.Equal(blocks + 1, s_blocksFreed);
                var field = wrapper.GetType().GetField("_interface", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.True(Pointer.Unbox(field.GetValue(wrapper)) == null);

                // A second Dispose must be a no-op: neither counter moves.
                wrapper.Dispose();
                Assert.Equal(destroyed + 1, s_destroyed);
                Assert.Equal(blocks + 1, s_blocksFreed);
            }
        }
    }
}
