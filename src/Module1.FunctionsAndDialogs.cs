using System;
using System.Runtime.InteropServices;
using SnagitCommonInterop;

internal partial class Module1
{
    /// <summary>
    /// std::function _Tidy, shared by every std::function type here: the impl pointer at offset 36
    /// is told to delete itself (vtable slot 4, freeing its memory only when it is not stored
    /// inside the object), then the pointer is cleared.
    /// </summary>
    internal static unsafe void TidyFunction<T>(T* b) where T : unmanaged
    {
        void* impl = *(void**) ((byte*) b + 36);
        if (impl != null)
        {
            ((delegate*<void*, byte, void>) (*(void***) impl)[4])(impl, (byte) (impl != b ? 1 : 0));
            *(int*) ((byte*) b + 36) = 0;
        }
    }

    /// <summary>
    /// std::function _Swap: two impls held outside the objects just trade pointers; otherwise the
    /// contents go through a 40-byte temporary by three moves, a local impl being moved with its
    /// _Move (vtable slot 1) into the destination's storage and then tidied.
    /// </summary>
    internal static unsafe void SwapFunctionImpls<T>(T* b, T* _Right) where T : unmanaged
    {
        void* impl = *(void**) ((byte*) b + 36);
        void* rightImpl = *(void**) ((byte*) _Right + 36);
        if (impl != b && rightImpl != _Right)
        {
            *(void**) ((byte*) b + 36) = rightImpl;
            *(void**) ((byte*) _Right + 36) = impl;
            return;
        }

        byte* temp = stackalloc byte[40];
        *(int*) (temp + 36) = 0;
        ResetMove(temp, (byte*) b);
        ResetMove((byte*) b, (byte*) _Right);
        ResetMove((byte*) _Right, temp);

        static void ResetMove(byte* dest, byte* src)
        {
            void* srcImpl = *(void**) (src + 36);
            if (srcImpl == src)
            {
                *(void**) (dest + 36) = ((delegate*<void*, void*, void*>) (*(void***) srcImpl)[1])(srcImpl, dest);
                TidyFunction(src);
            }
            else if (srcImpl != null)
            {
                *(void**) (dest + 36) = srcImpl;
                *(int*) (src + 36) = 0;
            }
        }
    }

    /// <summary>
    /// std::function&lt;bool(int)&gt;::operator(): an empty function throws; otherwise the impl's
    /// _Do_call (vtable slot 2) gets the argument by address and its answer is returned.
    /// </summary>
    internal static unsafe bool InvokeFunction(std.kh* b, int _Args)
    {
        void* impl = *(void**) ((byte*) b + 36);
        if (impl == null)
        {
            throw new InvalidOperationException("bad_function_call");
        }

        return ((delegate*<void*, int*, byte>) (*(void***) impl)[2])(impl, &_Args) != 0;
    }

    /// <summary>
    /// Constructs the 56-byte native message box: the delegate map's proxy handle at offset 8 and
    /// the box handle at offset 12 get handles with a null target, and the button callback at
    /// offset 16 starts empty.
    /// </summary>
    internal static unsafe CVersatileCustomMessageBox* ConstructVersatileCustomMessageBox(CVersatileCustomMessageBox* b)
    {
        czb((km*) ((byte*) b + 8));
        cyu((kl*) ((byte*) b + 12), null);
        ConstructEmptyFunction((std.kh*) ((byte*) b + 16));
        return b;
    }

    /// <summary>
    /// Constructs the 56-byte native screencast dialog as ConstructVersatileCustomMessageBox does the message box: the managed
    /// CScreencastInfoDialog's handle goes to offset 12, the delegate map's proxy handle at offset 8
    /// holds the proxy for this object, subscribed to the dialog's SignInClicked, and the sign-in
    /// callback at offset 16 starts empty.
    /// </summary>
    internal static unsafe CScreencastInfoDialogNative* ConstructScreencastInfoDialog(CScreencastInfoDialogNative* b)
    {
        var dialog = new CScreencastInfoDialog();
        var proxy = new CScreencastInfoDialogNative.delegate_proxy_type(b);
        *(int*) ((byte*) b + 8) = GCHandle.ToIntPtr(GCHandle.Alloc(proxy)).ToInt32();
        *(int*) ((byte*) b + 12) = GCHandle.ToIntPtr(GCHandle.Alloc(dialog)).ToInt32();
        dialog.Control.SignInClicked += proxy.SignInClickedCB;
        ConstructEmptyFunction((std.kh*) ((byte*) b + 16));
        return b;
    }

    /// <summary>
    /// Destroys the native screencast dialog: the proxy is detached, so a later click throws
    /// instead of reaching freed memory, both handles are freed and the sign-in callback is tidied.
    /// </summary>
    internal static unsafe void DestroyScreencastInfoDialog(CScreencastInfoDialogNative* b)
    {
        ((CScreencastInfoDialogNative.delegate_proxy_type) GCHandle.FromIntPtr(new IntPtr(*(int*) ((byte*) b + 8))).Target).detach();
        cza((km*) ((byte*) b + 8));
        FreeMessageBox((kl*) ((byte*) b + 12));
        TidyFunction((std.kh*) ((byte*) b + 16));
    }

    /// <summary>
    /// Handler for the dialog's sign-in click: calls the native sign-in callback (a
    /// std::function&lt;void()&gt; at offset 16, impl at offset 52) only when one is set.
    /// </summary>
    internal static unsafe void callSignInClicked(CScreencastInfoDialogNative* b, object o, EventArgs e)
    {
        void* impl = *(void**) ((byte*) b + 52);
        if (impl != null)
        {
            ((delegate*<void*, void>) (*(void***) impl)[2])(impl);
        }
    }
}
