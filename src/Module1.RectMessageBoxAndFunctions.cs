/*
 * Provides the native-layout helpers behind a message box wrapper: rectangle edge arithmetic on
 * four ints at offsets 0, 4, 8 and 12, managed objects kept in native memory as GCHandle values
 * stored in an int, and accessors for callable objects whose implementation pointer is the int at
 * offset 36. CreateVersatileCustomMessageBox allocates 56 bytes and constructs the box in them.
 * CreateMessageBoxFromData places a managed VersatileCustomMessageBox in the handle slot at offset
 * 12 and subscribes a proxy obtained through cyk. OnMessageBoxButtonClicked lets the callable at
 * offset 16 decide whether a click closes the box. A handle slot must be allocated by
 * StoreMessageBoxRef, cyu or czb before ReadMessageBox, czm, cyy or cyz dereference it, and
 * FreeMessageBox or cza release it.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using SnagitCommonInterop;

internal partial class Module1
{
    /// <summary>
    /// Width is the right edge at offset 8 minus the left edge at offset 0: left 10 and right 30
    /// give 20. Reversed edges give a negative width, so call NormalizeRect first when the sign
    /// matters.
    /// </summary>
    internal static unsafe int RectWidth(CRect* b)
    {
        return *(int*) ((byte*) b + 8) - *(int*) b;
    }

    /// <summary>
    /// Height is the bottom edge at offset 12 minus the top edge at offset 4: top 5 and bottom 2
    /// give -3 until NormalizeRect swaps them.
    /// </summary>
    internal static unsafe int RectHeight(CRect* b)
    {
        return *(int*) ((byte*) b + 12) - *(int*) ((byte*) b + 4);
    }

    /// <summary>
    /// Orders each axis in place so that left &lt;= right and top &lt;= bottom, checking the two
    /// axes independently. For example, left 30 and right 10 become left 10 and right 30, after
    /// which RectWidth returns 20. Equal or already ordered edges are left as they are.
    /// </summary>
    internal static unsafe void NormalizeRect(CRect* b)
    {
        int h, l, n, r;
        int p = *(int*) b;
        n = *(int*) ((byte*) b + 8);
        if (p > n)
        {
            // The old left value is kept in s because offset 0 is overwritten before offset 8 is
            // written; without it both edges would end up holding the right value.
            int s = p;
            *(int*) b = n;
            *(int*) ((byte*) b + 8) = s;
        }

        // The vertical pair is handled the same way whether or not the horizontal swap ran.
        l = *(int*) ((byte*) b + 4);
        h = *(int*) ((byte*) b + 12);
        if (l > h)
        {
            r = l;
            *(int*) ((byte*) b + 4) = h;
            *(int*) ((byte*) b + 12) = r;
        }
    }

    /// <summary>
    /// Fills the four edges in the order left, top, right, bottom and returns the same pointer, so
    /// the call can be chained. No ordering is imposed; pass the result through NormalizeRect if edges may be
    /// reversed.
    /// </summary>
    internal static unsafe CRect* ConstructRect(CRect* h, int l, int t, int r, int b)
    {
        *(int*) h = l;
        *(int*) ((byte*) h + 4) = t;
        *(int*) ((byte*) h + 8) = r;
        *(int*) ((byte*) h + 12) = b;
        return h;
    }

    /// <summary>
    /// Zeroes all four edges, giving an empty rectangle at the origin whose width and height from
    /// RectWidth and RectHeight are both 0.
    /// </summary>
    internal static unsafe CRect* ConstructRect(CRect* b)
    {
        *(int*) b = 0;
        *(int*) ((byte*) b + 4) = 0;
        *(int*) ((byte*) b + 8) = 0;
        *(int*) ((byte*) b + 12) = 0;
        return b;
    }

    internal static unsafe IVersatileCustomMessageBox* cxy(IVersatileCustomMessageBox* b,
        IVersatileCustomMessageBox* A_0)
    {
        return b;
    }

    internal static unsafe IVersatileCustomMessageBox* err(IVersatileCustomMessageBox* b,
        IVersatileCustomMessageBox* A_0)
    {
        return b;
    }

    /// <summary>
    /// Forwards to TidyFunction, the same call DestroyFunctionBase makes for this pointer type.
    /// </summary>
    internal static unsafe void cxz(std.kh* b)
    {
        Module1.TidyFunction((std.kh*) b);
    }

    /// <summary>
    /// The handle slot at offset 12 must already hold an allocated GCHandle, because
    /// ReplaceMessageBox reads its current target through ReadMessageBox before retargeting it. The
    /// ButtonClicked subscription is added only after the new box is stored in the slot.
    /// </summary>
    internal static unsafe void CreateMessageBoxFromData(CVersatileCustomMessageBox* b, VersatileCustomMessageBoxData* data)
    {
        // Builds the managed message box from two native strings, read from offset 0 and offset 4
        // of the data block. The result is stored through ReplaceMessageBox into the handle slot at offset 12,
        // so any box already held there is disposed first.
        var versatileCustomMessageBox =
            new SnagitCommonDotNet.Utilities.VersatileCustomMessageBox(
                GeneratedClasses.InteropStrings.ToManagedString((ATL.CStringW*) data), GeneratedClasses.InteropStrings.ToManagedString((ATL.CStringW*) ((byte*) data + 4)));
        Module1.ReplaceMessageBox((msclr.ki*) ((byte*) b + 12), versatileCustomMessageBox);
        // cyk returns the proxy cached in the map at offset 4 and creates it only on the first
        // call, so every subscription made for this block uses one proxy object bound to b.
        versatileCustomMessageBox.ButtonClicked += Module1.cyk((msclr.delegate_map.@internal.kj*) ((byte*) b + 4), b).ButtonClickedCB;
    }

    /// <summary>
    /// e.Close starts as true, so a click closes the box unless a stored callable says otherwise.
    /// Offset 52 equals 16 + 36, which is the implementation-pointer word of the callable at offset
    /// 16, so the test matches IsFunctionEmpty returning false for that member. When that word is
    /// 0, no callable is invoked and the box closes. Otherwise the callable receives e.ButtonId,
    /// and its bool result decides Close.
    /// </summary>
    internal static unsafe void OnMessageBoxButtonClicked(CVersatileCustomMessageBox* b, object o,
        SnagitCommonDotNet.Utilities.VersatileCustomMessageBoxEventArgs e)
    {
        e.Close = true;
        if (*(int*) ((byte*) b + 52) != 0)
        {
            e.Close = Module1.InvokeFunction((std.kh*) ((byte*) b + 16), e.ButtonId);
        }
    }

    /// <summary>
    /// Returns the box currently targeted by the handle slot, or null when that handle's target is
    /// null. cyh behaves the same way.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Utilities.VersatileCustomMessageBox cyg(msclr.ki* b)
    {
        return Module1.ReadMessageBox((kl*) b);
    }

    internal static unsafe SnagitCommonDotNet.Utilities.VersatileCustomMessageBox cyh(msclr.ki* b)
    {
        return Module1.ReadMessageBox((kl*) b);
    }

    /// <summary>
    /// Retargets the slot through ReplaceMessageBox and returns b so calls can be chained. cyw does
    /// the same.
    /// </summary>
    internal static unsafe msclr.ki* cyi(msclr.ki* b,
        SnagitCommonDotNet.Utilities.VersatileCustomMessageBox _right)
    {
        Module1.ReplaceMessageBox(b, _right);
        return b;
    }

    /// <summary>
    /// Allocates a new GCHandle for _ptr and writes its value into the first four bytes of b.
    /// Whatever handle the slot held before is neither read nor freed, so this suits only a slot
    /// that does not yet own a handle. cyu does the same for the kl-typed slot.
    /// </summary>
    internal static unsafe msclr.ki* StoreMessageBoxRef(msclr.ki* b,
        SnagitCommonDotNet.Utilities.VersatileCustomMessageBox _ptr)
    {
        *(int*) b = GCHandle.ToIntPtr(GCHandle.Alloc(_ptr)).ToInt32();
        return b;
    }

    /// <summary>
    /// Creates the proxy lazily. The handle slot at offset 4 of the map must already exist, for
    /// example from czb. On the first call its target is null, so a proxy bound to pNativeTarget is
    /// created and stored with cyz. Later calls return that same proxy even if a different
    /// pNativeTarget is passed.
    /// </summary>
    internal static unsafe CVersatileCustomMessageBox.delegate_proxy_type cyk(
        msclr.delegate_map.@internal.kj* b,
        CVersatileCustomMessageBox* pNativeTarget)
    {
        var ptr = (km*) ((byte*) b + 4);
        if (Module1.cyy(ptr) == null)
        {
            Module1.cyz(ptr, new CVersatileCustomMessageBox.delegate_proxy_type(pNativeTarget));
        }

        // The proxy is read back from the handle rather than from the new expression, so both
        // branches return the object the slot actually holds.
        return Module1.cyy(ptr);
    }

    /// <summary>
    /// Clears the callable through TidyFunction.
    /// </summary>
    internal static unsafe void DestroyFunctionBase(std.kh* b)
    {
        Module1.TidyFunction(b);
    }

    /// <summary>
    /// True when the implementation pointer at offset 36 is non-zero, the opposite of
    /// IsFunctionEmpty for the same block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyo(std.kh* b)
    {
        return *(int*) ((byte*) b + 36) != 0;
    }

    /// <summary>
    /// Empties the callable through TidyFunction and returns b. A_0 is not read.
    /// </summary>
    internal static unsafe std.kh* AssignNullFunction(std.kh* b, void* A_0)
    {
        Module1.TidyFunction((std.kh*) b);
        return b;
    }

    /// <summary>
    /// Writes 0 at offset 36 without releasing anything already stored there, so it belongs on
    /// freshly allocated storage. IsFunctionEmpty then returns true. ConstructEmptyFunctionBase
    /// does the same.
    /// </summary>
    internal static unsafe std.kh* ConstructEmptyFunction(std.kh* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    /// <summary>
    /// Turns the int held in the slot back into a GCHandle and returns its target cast to
    /// VersatileCustomMessageBox. The slot must hold a live handle; after FreeMessageBox it holds
    /// 0, which is not one.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe SnagitCommonDotNet.Utilities.VersatileCustomMessageBox ReadMessageBox(kl* b)
    {
        return (SnagitCommonDotNet.Utilities.VersatileCustomMessageBox) GCHandle.FromIntPtr(new IntPtr(*(int*) b))
            .Target;
    }

    /// <summary>
    /// Each handle allocated by StoreMessageBoxRef or cyu is released by one call here.
    /// </summary>
    [SecurityCritical, DebuggerStepThrough]
    internal static unsafe void FreeMessageBox(kl* b)
    {
        // Frees the handle and zeroes the slot. After this, ReadMessageBox and czm must not be called on the
        // slot until a new handle is stored.
        GCHandle.FromIntPtr(new IntPtr(*(int*) b)).Free();
        *(int*) b = 0;
    }

    internal static unsafe kl* cyu(kl* b, SnagitCommonDotNet.Utilities.VersatileCustomMessageBox t)
    {
        *(int*) b = GCHandle.ToIntPtr(GCHandle.Alloc(t)).ToInt32();
        return b;
    }

    /// <summary>
    /// True when the slot's handle targets a non-null box. The int flag only carries that test into
    /// the bool result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool cyv(msclr.ki* b)
    {
        int thisForm;
        if (Module1.ReadMessageBox((kl*) b) == null)
        {
            thisForm = 0;
        }
        else
        {
            thisForm = 1;
        }

        return thisForm != 0;
    }

    internal static unsafe msclr.ki* cyw(msclr.ki* b,
        SnagitCommonDotNet.Utilities.VersatileCustomMessageBox _right)
    {
        Module1.ReplaceMessageBox(b, _right);
        return b;
    }

    /// <summary>
    /// Reads the proxy stored in the handle slot; null until a proxy has been set. cyy is
    /// identical, and cyk relies on that null to decide when to create the proxy.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe CVersatileCustomMessageBox.delegate_proxy_type cyx(km* b)
    {
        return (CVersatileCustomMessageBox.delegate_proxy_type) GCHandle.FromIntPtr(new IntPtr(*(int*) b)).Target;
    }

    [SecuritySafeCritical]
    internal static unsafe CVersatileCustomMessageBox.delegate_proxy_type cyy(km* b)
    {
        return (CVersatileCustomMessageBox.delegate_proxy_type) GCHandle.FromIntPtr(new IntPtr(*(int*) b)).Target;
    }

    /// <summary>
    /// Changes the target of the handle already in the slot. The int in the slot is unchanged and
    /// no new handle is allocated, so the slot must have been initialized, for example by czb.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe km* cyz(km* b, CVersatileCustomMessageBox.delegate_proxy_type t)
    {
        // GCHandle is a struct wrapping the handle value, so setting Target on this local copy
        // updates the handle the slot refers to.
        var handle = GCHandle.FromIntPtr(new IntPtr(*(int*) b));
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// Releases the proxy handle and writes 0 back, the counterpart of czb. cyx, cyy and cyz must
    /// not run on the slot after this.
    /// </summary>
    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe void cza(km* b)
    {
        GCHandle.FromIntPtr(new IntPtr(*(int*) b)).Free();
        *(int*) b = 0;
    }

    /// <summary>
    /// Allocates a handle whose target is null, so cyy returns null until cyk stores a proxy
    /// through cyz.
    /// </summary>
    [SecuritySafeCritical, DebuggerStepThrough]
    internal static unsafe km* czb(km* b)
    {
        *(int*) b = GCHandle.ToIntPtr(GCHandle.Alloc(null)).ToInt32();
        return b;
    }

    /// <summary>
    /// An implementation pointer of 0 at offset 36 means no callable is stored.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.kh* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.kh* ConstructEmptyFunctionBase(std.kh* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    /// <summary>
    /// Exchanges the stored callables of the two blocks through SwapFunctionImpls.
    /// </summary>
    internal static unsafe void czf(std.kh* b, std.kh* _Right)
    {
        Module1.SwapFunctionImpls((std.kh*) b, (std.kh*) _Right);
    }

    /// <summary>
    /// Reuses the existing handle and changes only its target, disposing the previous box first.
    /// Example: if the slot holds box A and B is passed, A is disposed and the slot targets B;
    /// passing B again does nothing; passing null disposes B and leaves the slot targeting null.
    /// </summary>
    internal static unsafe void ReplaceMessageBox(msclr.ki* b,
        SnagitCommonDotNet.Utilities.VersatileCustomMessageBox _new_ptr)
    {
        // The cast to object makes this a reference comparison, so storing the box the slot
        // already holds neither disposes it nor rewrites the handle.
        if ((object) Module1.ReadMessageBox((kl*) b) != _new_ptr)
        {
            int num;
            if (Module1.ReadMessageBox((kl*) b) == null)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }

            if ((byte) num != 0)
            {
                // The as cast skips disposal for a target that does not implement IDisposable.
                var disposable = Module1.ReadMessageBox((kl*) b) as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }

            // czm writes into the handle already in the slot, so the slot keeps the same int value
            // and only its target changes.
            Module1.czm((kl*) b, _new_ptr);
        }
    }

    /// <summary>
    /// Stores the pointer as an int at offset 36. The previous value is overwritten without being
    /// released.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.kh* b, std.kn* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    /// <summary>
    /// Reads back the pointer stored at offset 36; the result is null when the callable is empty.
    /// </summary>
    internal static unsafe std.kn* GetFunctionImpl(std.kh* b)
    {
        return (std.kn*) *(int*) ((byte*) b + 36);
    }

    /// <summary>
    /// GetFunctionStorage returns b itself, so the stored callable sits in the block's own storage
    /// exactly when the pointer at offset 36 equals the address of b.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.kh* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [DebuggerStepThrough, SecurityCritical]
    internal static unsafe kl* czm(kl* b, SnagitCommonDotNet.Utilities.VersatileCustomMessageBox t)
    {
        var handle = GCHandle.FromIntPtr(new IntPtr(*(int*) b));
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// The inline storage begins at offset 0 of the block. GetFunctionStorageConst returns the same
    /// address.
    /// </summary>
    internal static unsafe void* GetFunctionStorage(std.kh* b)
    {
        return b;
    }

    internal static unsafe void* GetFunctionStorageConst(std.kh* b)
    {
        return b;
    }

    /// <summary>
    /// Returns its argument unchanged; czr does the same for a uint pointer.
    /// </summary>
    internal static unsafe std.kh* ForwardArg(std.kh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe uint* czr(uint* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Allocates 56 bytes of native storage and constructs the message box in it through ConstructVersatileCustomMessageBox. If
    /// ConstructVersatileCustomMessageBox throws, the flag is still false, so the finally block frees the raw storage and it is
    /// not leaked.
    /// </summary>
    internal static unsafe IVersatileCustomMessageBox* CreateVersatileCustomMessageBox()
    {
        // 56 bytes are requested. When constructed, OnMessageBoxButtonClicked reads offsets up to
        // 52 of this block, so a smaller size would put that read outside the block.
        var cversatileCustomMessageBox = (CVersatileCustomMessageBox*) @new(56u);
        CVersatileCustomMessageBox* result;
        var flag = false;
        try
        {
            if (cversatileCustomMessageBox != null)
            {
                result = ConstructVersatileCustomMessageBox(cversatileCustomMessageBox);
                // flag becomes true only after construction returns, so an exception from
                // ConstructVersatileCustomMessageBox leaves it false for the finally block.
                flag = true;
            }
            else
            {
                // A null allocation sets flag as well, so delete is not called on a null pointer
                // and the caller receives null.
                result = null;
                flag = true;
            }
        }
        finally
        {
            if (!flag)
            {
                delete(cversatileCustomMessageBox, 56u);
            }
        }

        // The pointer is reinterpreted as the interface pointer with no change to its address.
        return (IVersatileCustomMessageBox*) result;
    }

    internal static unsafe void czv(GeneratedClasses.v.__l2.kq* b,
        GeneratedClasses.ITrackerbirdController* A_0)
    {
    }

    internal static unsafe void daa(GeneratedClasses.q.__l2.kr* b,
        GeneratedClasses.IProgramOutputManagerController* A_0)
    {
    }

    internal static unsafe void dae(GeneratedClasses.j.__l2.ks* b,
        GeneratedClasses.IFeatureSwitchController* A_0)
    {
    }

    internal static unsafe void dal(GeneratedClasses.o.__l2.kt* b,
        GeneratedClasses.IOutputController* A_0)
    {
    }

    internal static unsafe void dap(GeneratedClasses.m.__l2.ku* b,
        GeneratedClasses.IImportController* A_0)
    {
    }

    internal static unsafe void das(GeneratedClasses.i.__l2.kv* b,
        GeneratedClasses.IBuiltInOutputHandler* A_0)
    {
    }

    internal static unsafe void daw(GeneratedClasses.g.__l2.kw* b,
        GeneratedClasses.IAppUtilsController* A_0)
    {
    }

    internal static unsafe void daz(GeneratedClasses.k.__l2.kx* b,
        GeneratedClasses.IIPCNotifyController* A_0)
    {
    }

    internal static unsafe void dbc(GeneratedClasses.u.__l2.ky* b,
        GeneratedClasses.IRedirect* A_0)
    {
    }

    internal static unsafe void dbg(GeneratedClasses.f.__l2.kz* b,
        GeneratedClasses.IAboutDialogController* A_0)
    {
    }

    /// <summary>
    /// dbj through dbs each forward to TidyFunction for their own pointer type, matching the
    /// DestroyFunctionBase overloads that follow.
    /// </summary>
    internal static unsafe void dbj(std.ld* b)
    {
        Module1.TidyFunction((std.ld*) b);
    }

    internal static unsafe void dbk(std.lj* b)
    {
        Module1.TidyFunction((std.lj*) b);
    }

    internal static unsafe void dbl(std.ln* b)
    {
        Module1.TidyFunction((std.ln*) b);
    }

    internal static unsafe void dbm(std.ly* b)
    {
        Module1.TidyFunction((std.ly*) b);
    }

    internal static unsafe void dbn(std.mc* b)
    {
        Module1.TidyFunction((std.mc*) b);
    }

    internal static unsafe void dbo(std.me* b)
    {
        Module1.TidyFunction((std.me*) b);
    }

    internal static unsafe void dbp(std.mi* b)
    {
        Module1.TidyFunction((std.mi*) b);
    }

    internal static unsafe void dbq(std.mk* b)
    {
        Module1.TidyFunction((std.mk*) b);
    }

    internal static unsafe void dbr(std.mm* b)
    {
        Module1.TidyFunction((std.mm*) b);
    }

    internal static unsafe void dbs(std.mq* b)
    {
        Module1.TidyFunction((std.mq*) b);
    }

    /// <summary>
    /// These DestroyFunctionBase overloads differ only in pointer type, and each clears the
    /// callable through TidyFunction.
    /// </summary>
    internal static unsafe void DestroyFunctionBase(std.mq* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.mm* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.mk* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.mi* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.me* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.mc* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.ly* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.ln* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.lj* b)
    {
        Module1.TidyFunction(b);
    }

    internal static unsafe void DestroyFunctionBase(std.ld* b)
    {
        Module1.TidyFunction(b);
    }

    /// <summary>
    /// The one-line casts that follow come in two kinds. Those returning the argument with a new
    /// type only relabel the same address. Those that dereference it read the first four bytes of
    /// the block and treat that int as the pointer.
    /// </summary>
    internal static unsafe std.nq* ddl(std.np* b)
    {
        return (std.nq*) b;
    }

    /// <summary>
    /// Reads the wrapper pointer stored in the first four bytes of b. A stored 0 yields null.
    /// </summary>
    internal static unsafe GeneratedClasses.CAboutDialogWrapper* ddm(std.mt* b)
    {
        return (GeneratedClasses.CAboutDialogWrapper*) *(int*) b;
    }

    internal static unsafe std.ns* ddo(std.nr* b)
    {
        return (std.ns*) b;
    }

    /// <summary>
    /// Reads the interface pointer held in the first four bytes of b, in the same way as ddm.
    /// </summary>
    internal static unsafe GeneratedClasses.IAboutDialog* ddp(std.ms* b)
    {
        return (GeneratedClasses.IAboutDialog*) *(int*) b;
    }

    internal static unsafe std.nu* dds(std.nt* b)
    {
        return (std.nu*) b;
    }

    /// <summary>
    /// Same first-four-bytes read as ddm, yielding the app utils wrapper pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.CDotNetAppUtilsWrapper* ddt(std.mv* b)
    {
        return (GeneratedClasses.CDotNetAppUtilsWrapper*) *(int*) b;
    }

    internal static unsafe std.nw* ddv(std.nv* b)
    {
        return (std.nw*) b;
    }

    internal static unsafe GeneratedClasses.IDotNetAppUtils* ddw(std.mo* b)
    {
        return (GeneratedClasses.IDotNetAppUtils*) *(int*) b;
    }

    internal static unsafe std.ny* deb(std.nx* b)
    {
        return (std.ny*) b;
    }

    internal static unsafe GeneratedClasses.CWindowUtilWrapper* dec(std.mz* b)
    {
        return (GeneratedClasses.CWindowUtilWrapper*) *(int*) b;
    }

    internal static unsafe std.oa* dee(std.nz* b)
    {
        return (std.oa*) b;
    }

    /// <summary>
    /// Reads the window utility interface pointer from the first four bytes of b.
    /// </summary>
    internal static unsafe GeneratedClasses.IWindowUtil* def(std.mg* b)
    {
        return (GeneratedClasses.IWindowUtil*) *(int*) b;
    }

    internal static unsafe std.oc* dej(std.ob* b)
    {
        return (std.oc*) b;
    }

    internal static unsafe GeneratedClasses.COutputManagerInteropWrapper* dek(std.nc* b)
    {
        return (GeneratedClasses.COutputManagerInteropWrapper*) *(int*) b;
    }

    internal static unsafe std.oe* dem(std.od* b)
    {
        return (std.oe*) b;
    }

    internal static unsafe GeneratedClasses.IOutputManagerInterop* den(std.ma* b)
    {
        return (GeneratedClasses.IOutputManagerInterop*) *(int*) b;
    }

    internal static unsafe std.og* deq(std.of* b)
    {
        return (std.og*) b;
    }

    /// <summary>
    /// Reads the output id provider wrapper pointer from the first four bytes of b.
    /// </summary>
    internal static unsafe GeneratedClasses.COutputIdProviderWrapper* der(std.ne* b)
    {
        return (GeneratedClasses.COutputIdProviderWrapper*) *(int*) b;
    }

    internal static unsafe std.oi* det(std.oh* b)
    {
        return (std.oi*) b;
    }

    internal static unsafe GeneratedClasses.IOutputIdProvider* deu(std.lw* b)
    {
        return (GeneratedClasses.IOutputIdProvider*) *(int*) b;
    }

    internal static unsafe std.ok* dew(std.oj* b)
    {
        return (std.ok*) b;
    }

    internal static unsafe GeneratedClasses.CSharingStateInteropWrapper* dex(std.nf* b)
    {
        return (GeneratedClasses.CSharingStateInteropWrapper*) *(int*) b;
    }

    internal static unsafe std.om* dez(std.ol* b)
    {
        return (std.om*) b;
    }

    internal static unsafe GeneratedClasses.ISharingStateInterop* dfa(std.lu* b)
    {
        return (GeneratedClasses.ISharingStateInterop*) *(int*) b;
    }

    internal static unsafe std.op* dfc(std.oo* b)
    {
        return (std.op*) b;
    }

    internal static unsafe GeneratedClasses.COutputterInteropWrapper* dfd(std.ng* b)
    {
        return (GeneratedClasses.COutputterInteropWrapper*) *(int*) b;
    }

    internal static unsafe std.os* dff(std.oq* b)
    {
        return (std.os*) b;
    }

    /// <summary>
    /// Reads the outputter interface pointer from the first four bytes of b.
    /// </summary>
    internal static unsafe GeneratedClasses.IOutputterInterop* dfg(std.ls* b)
    {
        return (GeneratedClasses.IOutputterInterop*) *(int*) b;
    }

    internal static unsafe std.ou* dfi(std.ot* b)
    {
        return (std.ou*) b;
    }

    internal static unsafe GeneratedClasses.COutputInstallerInteropWrapper* dfj(std.nh* b)
    {
        return (GeneratedClasses.COutputInstallerInteropWrapper*) *(int*) b;
    }

    internal static unsafe std.ow* dfl(std.ov* b)
    {
        return (std.ow*) b;
    }

    internal static unsafe GeneratedClasses.IOutputInstallerInterop* dfm(std.lq* b)
    {
        return (GeneratedClasses.IOutputInstallerInterop*) *(int*) b;
    }

    internal static unsafe std.oy* dfp(std.ox* b)
    {
        return (std.oy*) b;
    }

    internal static unsafe GeneratedClasses.CFeatureSwitchWrapper* dfq(std.nj* b)
    {
        return (GeneratedClasses.CFeatureSwitchWrapper*) *(int*) b;
    }

    internal static unsafe std.pa* dfs(std.oz* b)
    {
        return (std.pa*) b;
    }

    internal static unsafe GeneratedClasses.IFeatureSwitch* dft(std.ll* b)
    {
        return (GeneratedClasses.IFeatureSwitch*) *(int*) b;
    }

    internal static unsafe std.pc* dfw(std.pb* b)
    {
        return (std.pc*) b;
    }

    /// <summary>
    /// Reads the registry config wrapper pointer from the first four bytes of b.
    /// </summary>
    internal static unsafe GeneratedClasses.CRegistryConfigWrapper* dfx(std.nl* b)
    {
        return (GeneratedClasses.CRegistryConfigWrapper*) *(int*) b;
    }

    internal static unsafe std.pe* dfz(std.pd* b)
    {
        return (std.pe*) b;
    }

    internal static unsafe GeneratedClasses.IRegistryConfig* dga(std.lh* b)
    {
        return (GeneratedClasses.IRegistryConfig*) *(int*) b;
    }

    internal static unsafe std.pg* dgc(std.pf* b)
    {
        return (std.pg*) b;
    }

    internal static unsafe GeneratedClasses.CShareHistoryInteropWrapper* dgd(std.nm* b)
    {
        return (GeneratedClasses.CShareHistoryInteropWrapper*) *(int*) b;
    }

    internal static unsafe std.pi* dgf(std.ph* b)
    {
        return (std.pi*) b;
    }

    internal static unsafe GeneratedClasses.IShareHistoryInterop* dgg(std.lf* b)
    {
        return (GeneratedClasses.IShareHistoryInterop*) *(int*) b;
    }

    internal static unsafe std.pk* dgj(std.pj* b)
    {
        return (std.pk*) b;
    }

    internal static unsafe GeneratedClasses.CToasterInteropWrapper* dgk(std.no* b)
    {
        return (GeneratedClasses.CToasterInteropWrapper*) *(int*) b;
    }

    internal static unsafe std.pm* dgm(std.pl* b)
    {
        return (std.pm*) b;
    }

    internal static unsafe GeneratedClasses.IToasterInterop* dgn(std.lb* b)
    {
        // Reads the toaster interface pointer from the first four bytes of b, the last of the
        // dereferencing accessors in this group.
        return (GeneratedClasses.IToasterInterop*) *(int*) b;
    }

    /// <summary>
    /// dgp through dhh each exchange the stored callables of two blocks of the same type through
    /// SwapFunctionImpls.
    /// </summary>
    internal static unsafe void dgp(std.mq* b, std.mq* _Right)
    {
        Module1.SwapFunctionImpls((std.mq*) b, (std.mq*) _Right);
    }

    internal static unsafe void dgr(std.mm* b, std.mm* _Right)
    {
        Module1.SwapFunctionImpls((std.mm*) b, (std.mm*) _Right);
    }

    internal static unsafe void dgt(std.mk* b, std.mk* _Right)
    {
        Module1.SwapFunctionImpls((std.mk*) b, (std.mk*) _Right);
    }

    internal static unsafe void dgv(std.mi* b, std.mi* _Right)
    {
        Module1.SwapFunctionImpls((std.mi*) b, (std.mi*) _Right);
    }

    internal static unsafe void dgx(std.me* b, std.me* _Right)
    {
        Module1.SwapFunctionImpls((std.me*) b, (std.me*) _Right);
    }

    internal static unsafe void dgz(std.mc* b, std.mc* _Right)
    {
        Module1.SwapFunctionImpls((std.mc*) b, (std.mc*) _Right);
    }

    internal static unsafe void dhb(std.ly* b, std.ly* _Right)
    {
        Module1.SwapFunctionImpls((std.ly*) b, (std.ly*) _Right);
    }

    internal static unsafe void dhd(std.ln* b, std.ln* _Right)
    {
        Module1.SwapFunctionImpls((std.ln*) b, (std.ln*) _Right);
    }

    internal static unsafe void dhf(std.lj* b, std.lj* _Right)
    {
        Module1.SwapFunctionImpls((std.lj*) b, (std.lj*) _Right);
    }

    internal static unsafe void dhh(std.ld* b, std.ld* _Right)
    {
        Module1.SwapFunctionImpls((std.ld*) b, (std.ld*) _Right);
    }

    internal static unsafe std.nq* dhj(std.pn* b)
    {
        return (std.nq*) b;
    }

    /// <summary>
    /// Returns b relabeled as the address of a pointer. Reading through the result gives the same
    /// value as reading the first four bytes of b directly, and writing through it replaces that
    /// value.
    /// </summary>
    internal static unsafe GeneratedClasses.CAboutDialogWrapper** dhk(std.np* b)
    {
        return (GeneratedClasses.CAboutDialogWrapper**) b;
    }

    internal static unsafe std.ns* dhl(std.po* b)
    {
        return (std.ns*) b;
    }

    internal static unsafe GeneratedClasses.IAboutDialog** dhm(std.nr* b)
    {
        return (GeneratedClasses.IAboutDialog**) b;
    }

    /// <summary>
    /// Same offset-36 layout as the std.kh overloads. Each typed group of SetFunctionImpl,
    /// GetFunctionImpl, IsFunctionImplLocal, IsFunctionEmpty and ConstructEmptyFunctionBase repeats
    /// that logic for one pointer type.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.mq* b, std.pp* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.pp* GetFunctionImpl(std.mq* b)
    {
        return (std.pp*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.mq* b)
    {
        // True when the callable is stored inside the block itself, since its storage begins at
        // the block's own address.
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.mq* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    /// <summary>
    /// Marks the callable empty without releasing any previous value, so this is only for new
    /// storage.
    /// </summary>
    internal static unsafe std.mq* ConstructEmptyFunctionBase(std.mq* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    internal static unsafe std.nu* dhu(std.pq* b)
    {
        return (std.nu*) b;
    }

    /// <summary>
    /// Returns b as the address of an app utils wrapper pointer, the pointer-to-pointer form of
    /// ddt's read.
    /// </summary>
    internal static unsafe GeneratedClasses.CDotNetAppUtilsWrapper** dhv(std.nt* b)
    {
        return (GeneratedClasses.CDotNetAppUtilsWrapper**) b;
    }

    internal static unsafe std.nw* dhw(std.pr* b)
    {
        return (std.nw*) b;
    }

    internal static unsafe GeneratedClasses.IDotNetAppUtils** dhx(std.nv* b)
    {
        return (GeneratedClasses.IDotNetAppUtils**) b;
    }

    /// <summary>
    /// Offset-36 group for std.mm: store, read, locality test, emptiness test and empty
    /// initialization.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.mm* b, std.ps* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.ps* GetFunctionImpl(std.mm* b)
    {
        return (std.ps*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.mm* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.mm* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.mm* ConstructEmptyFunctionBase(std.mm* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    /// <summary>
    /// Offset-36 group for std.mk, with the same rules as the std.kh overloads.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.mk* b, std.pt* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.pt* GetFunctionImpl(std.mk* b)
    {
        return (std.pt*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.mk* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.mk* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.mk* ConstructEmptyFunctionBase(std.mk* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    /// <summary>
    /// Offset-36 group for std.mi. SetFunctionImpl overwrites without releasing the old pointer.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.mi* b, std.pu* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.pu* GetFunctionImpl(std.mi* b)
    {
        return (std.pu*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.mi* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.mi* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.mi* ConstructEmptyFunctionBase(std.mi* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    internal static unsafe std.ny* dit(std.pv* b)
    {
        return (std.ny*) b;
    }

    /// <summary>
    /// Returns b as the address of a window utility wrapper pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.CWindowUtilWrapper** diu(std.nx* b)
    {
        return (GeneratedClasses.CWindowUtilWrapper**) b;
    }

    internal static unsafe std.oa* div(std.pw* b)
    {
        return (std.oa*) b;
    }

    internal static unsafe GeneratedClasses.IWindowUtil** diw(std.nz* b)
    {
        return (GeneratedClasses.IWindowUtil**) b;
    }

    /// <summary>
    /// Offset-36 group for std.me. A zero pointer means empty, and a pointer equal to b means
    /// stored inline.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.me* b, std.px* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.px* GetFunctionImpl(std.me* b)
    {
        return (std.px*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.me* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.me* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.me* ConstructEmptyFunctionBase(std.me* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    /// <summary>
    /// Offset-36 group for std.mc, the same layout as the groups above.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.mc* b, std.py* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.py* GetFunctionImpl(std.mc* b)
    {
        return (std.py*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.mc* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.mc* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.mc* ConstructEmptyFunctionBase(std.mc* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    internal static unsafe std.oc* djl(std.pz* b)
    {
        return (std.oc*) b;
    }

    /// <summary>
    /// Returns b as the address of an output manager wrapper pointer; writing through it changes
    /// the first four bytes of b.
    /// </summary>
    internal static unsafe GeneratedClasses.COutputManagerInteropWrapper** djm(std.ob* b)
    {
        return (GeneratedClasses.COutputManagerInteropWrapper**) b;
    }

    internal static unsafe std.oe* djn(std.qa* b)
    {
        return (std.oe*) b;
    }

    internal static unsafe GeneratedClasses.IOutputManagerInterop** djo(std.od* b)
    {
        return (GeneratedClasses.IOutputManagerInterop**) b;
    }

    /// <summary>
    /// Offset-36 group for std.ly, the last typed group of callable helpers.
    /// </summary>
    internal static unsafe void SetFunctionImpl(std.ly* b, std.qb* _Ptr)
    {
        *(int*) ((byte*) b + 36) = (int) _Ptr;
    }

    internal static unsafe std.qb* GetFunctionImpl(std.ly* b)
    {
        return (std.qb*) *(int*) ((byte*) b + 36);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionImplLocal(std.ly* b)
    {
        return *(int*) ((byte*) b + 36) == (int) b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsFunctionEmpty(std.ly* b)
    {
        return *(int*) ((byte*) b + 36) == 0;
    }

    internal static unsafe std.ly* ConstructEmptyFunctionBase(std.ly* b)
    {
        *(int*) ((byte*) b + 36) = 0;
        return b;
    }

    internal static unsafe std.og* djw(std.qc* b)
    {
        return (std.og*) b;
    }

    /// <summary>
    /// Returns b as the address of an output id provider wrapper pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.COutputIdProviderWrapper** djx(std.of* b)
    {
        return (GeneratedClasses.COutputIdProviderWrapper**) b;
    }

    internal static unsafe std.oi* djy(std.qd* b)
    {
        return (std.oi*) b;
    }

    internal static unsafe GeneratedClasses.IOutputIdProvider** djz(std.oh* b)
    {
        return (GeneratedClasses.IOutputIdProvider**) b;
    }

    internal static unsafe std.ok* dka(std.qe* b)
    {
        return (std.ok*) b;
    }

    internal static unsafe GeneratedClasses.CSharingStateInteropWrapper** dkb(std.oj* b)
    {
        return (GeneratedClasses.CSharingStateInteropWrapper**) b;
    }

    internal static unsafe std.om* dkc(std.qf* b)
    {
        return (std.om*) b;
    }

    internal static unsafe GeneratedClasses.ISharingStateInterop** dkd(std.ol* b)
    {
        return (GeneratedClasses.ISharingStateInterop**) b;
    }

    internal static unsafe std.op* dke(std.qg* b)
    {
        return (std.op*) b;
    }

    /// <summary>
    /// Returns b as the address of an outputter wrapper pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.COutputterInteropWrapper** dkf(std.oo* b)
    {
        return (GeneratedClasses.COutputterInteropWrapper**) b;
    }

    internal static unsafe std.os* dkg(std.qh* b)
    {
        return (std.os*) b;
    }

    internal static unsafe GeneratedClasses.IOutputterInterop** dkh(std.oq* b)
    {
        return (GeneratedClasses.IOutputterInterop**) b;
    }

    internal static unsafe std.ou* dki(std.qi* b)
    {
        return (std.ou*) b;
    }

    /// <summary>
    /// Returns b as the address of an output installer wrapper pointer. Reading through it matches
    /// what dfj reads from the first four bytes.
    /// </summary>
    internal static unsafe GeneratedClasses.COutputInstallerInteropWrapper** dkj(std.ot* b)
    {
        return (GeneratedClasses.COutputInstallerInteropWrapper**) b;
    }
}
