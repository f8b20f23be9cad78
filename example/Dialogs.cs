/*
 * Exercises the screencast dialog, the message box and the output controller wrapper from both the
 * managed and the native side. Native callables are built by hand as an 8-byte object whose first
 * word points to a five-slot table of static functions. SetFunctionImpl then installs each
 * callable into a native object, and that native object invokes BoxDoCall or SignInDoCall through
 * it. The screencast section also destroys its native dialog and then clicks sign in once more.
 */
using System;
using System.Runtime.InteropServices;
using SnagitCommonDotNet;
using SnagitCommonInterop;

partial class Program
{
    // The host's callables: {vptr, refused button id}; _Do_call answers "close" unless the id is refused.
    static unsafe byte BoxDoCall(void* impl, int* id)
    {
        Console.WriteLine($"  native box callback asked about button {*id}");
        // The refused id sits in the callable's second word. With 2 stored there, asking about
        // button 1 returns 1 and asking about button 2 returns 0.
        return (byte) (*id != *(int*) ((byte*) impl + 4) ? 1 : 0);
    }
    static unsafe void SignInDoCall(void* impl) => Console.WriteLine("  native sign-in callback ran");
    static unsafe void ReleaseCallable(void* impl, byte dealloc) { if (dealloc != 0) Module1.delete(impl, 8u); }
    static unsafe void DestroyController(void* cb) => Console.WriteLine("  control block: _Destroy");
    static unsafe void FreeControlBlock(void* cb) { Console.WriteLine("  control block: _Delete_this"); Module1.delete(cb, 16u); }

    /// <summary>
    /// Twenty bytes hold five 4-byte pointers, so this table assumes 32-bit pointers. Slot 3 stays
    /// null and slot 4 is always ReleaseCallable.
    /// </summary>
    static unsafe void** DialogsTable(void* a, void* b, void* c)
    {
        var t = (void**) Module1.@new(20u);
        t[0] = a; t[1] = b; t[2] = c; t[3] = null; t[4] = (delegate*<void*, byte, void>) &ReleaseCallable;
        return t;
    }

    static unsafe byte* DialogsZeroed(uint size)
    {
        var p = (byte*) Module1.@new(size);
        for (var i = 0; i < size; i++) p[i] = 0;
        return p;
    }

    static unsafe void Dialogs()
    {
        var dialog = new CScreencastInfoDialog();
        dialog.m_closingCallback = () => Console.WriteLine("  closing callback ran");
        Console.WriteLine("screencast dialog: user closes it");
        dialog.Control.Close();
        dialog.SignedInSuccessful();
        Console.WriteLine($"screencast dialog: SignedInSuccessful -> dialog signed in = {dialog.Control.IsSignedIn}");

        var native = Module1.ConstructScreencastInfoDialog((CScreencastInfoDialogNative*) Module1.@new(56u));
        // Word 3 of the native dialog holds a GCHandle to the managed dialog. It is read as a
        // 32-bit int and turned back into the object.
        var owner = (CScreencastInfoDialog) GCHandle.FromIntPtr(new IntPtr(*(int*) ((byte*) native + 12))).Target;
        var signIn = (void**) Module1.@new(8u);
        signIn[0] = DialogsTable(null, null, (delegate*<void*, void>) &SignInDoCall);
        Module1.SetFunctionImpl((std.kh*) ((byte*) native + 16), (std.kn*) signIn);
        Console.WriteLine("screencast dialog: user clicks sign in");
        owner.Control.ClickSignIn();
        Module1.DestroyScreencastInfoDialog(native);
        Module1.delete(native, 56u);
        // Only ArgumentNullException is caught here, so any other exception raised after the
        // destructor ends the run.
        try { owner.Control.ClickSignIn(); }
        catch (ArgumentNullException) { Console.WriteLine("screencast dialog: sign in after the destructor -> ArgumentNullException"); }

        var b = (byte*) Module1.CreateVersatileCustomMessageBox();
        var data = DialogsZeroed(8u);
        // The lengths 13 and 29 are the character counts of the two literals. The title goes in
        // word 0 of data and the message in word 1.
        fixed (char* t = "Save changes?") Module1.ConstructCString((ATL.CStringW*) data, t, 13);
        fixed (char* m = "The image has not been saved.") Module1.ConstructCString((ATL.CStringW*) (data + 4), m, 29);
        Module1.CreateMessageBoxFromData((CVersatileCustomMessageBox*) b, (VersatileCustomMessageBoxData*) data);
        var box = Module1.ReadMessageBox((kl*) (b + 12));
        Console.WriteLine($"message box: CreateMessageBoxFromData -> \"{box.Title}\" / \"{box.Message}\"");
        box.ClickButton(2);
        Console.WriteLine($"message box: click 2, no callback -> closed = {box.IsClosed}");
        var callable = (void**) Module1.@new(8u);
        callable[0] = DialogsTable(null, null, (delegate*<void*, int*, byte>) &BoxDoCall);
        *(int*) (callable + 1) = 2;
        // Word 1 of the callable holds the refused id 2, which BoxDoCall reads at byte 4.
        Module1.SetFunctionImpl((std.kh*) (b + 16), (std.kn*) callable);
        box.ClickButton(2);
        Console.WriteLine($"message box: click 2, callback refuses 2 -> closed = {box.IsClosed}");
        box.ClickButton(1);
        Console.WriteLine($"message box: click 1, callback refuses 2 -> closed = {box.IsClosed}");

        // Word 0 points to a table whose slot 0 is DestroyController and slot 1 is
        // FreeControlBlock. Words 1 and 2 start at 1 and word 3 is null.
        var cb = (void**) Module1.@new(16u);
        cb[0] = DialogsTable((delegate*<void*, void>) &DestroyController, (delegate*<void*, void>) &FreeControlBlock, null);
        cb[1] = (void*) 1;
        cb[2] = (void*) 1;
        cb[3] = null;
        // Eight zeroed bytes: word 0 stays null and word 1, at byte 4, is set to the control
        // block.
        var obj = DialogsZeroed(8u);
        *(void***) (obj + 4) = cb;
        var wrapper = new ManagedOutputControllerWrapper((std.amtotc_wrapper*) obj);
        Console.WriteLine("controller wrapper: Dispose");
        wrapper.Dispose();
        Console.WriteLine("controller wrapper: Dispose again (nothing happens)");
        wrapper.Dispose();
    }
}
