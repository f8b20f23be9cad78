/*
 * Runs the mixed-mode module's load and unload steps and owns native memory that managed code
 * hands out. LoadNativeModule counts each load in LoadedDomainCount and keeps a load error message in a GCHandle
 * slot, so a failed load can undo the count and report why. OnUnloadEvent and RunNativeExitCleanup
 * run the exit callbacks and reset the native startup flags. Exit functions are kept in encoded,
 * growable HGlobal arrays that _atexit_helper extends under a monitor lock whose object lives as
 * long as a depth counter stays above zero. Each controller wrapper and marshalling helper owns
 * one native allocation and frees it when disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;

internal partial class Module1
{
    /// <summary>
    /// Adds two unsigned values only when the sum fits. With tLeft = 4294967290 and tRight = 10,
    /// uint.MaxValue - tLeft is 5, which is less than 10, so the error code is returned and
    /// *ptResult is not written. Otherwise the sum is stored and 0 is returned.
    /// </summary>
    internal static unsafe int TryAddUInt32Result(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Returns the category pointer unchanged and ignores the name. The twenty-two overloads below
    /// do the same for their own pointer types.
    /// </summary>
    internal static unsafe Atl.xo* ForwardCategoryPointer1(Atl.xo* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.xq* ForwardCategoryPointer2(Atl.xq* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.xs* ForwardCategoryPointer3(Atl.xs* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.xu* ForwardCategoryPointer4(Atl.xu* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.xw* ForwardCategoryPointer5(Atl.xw* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.xy* ForwardCategoryPointer6(Atl.xy* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.ya* ForwardCategoryPointer7(Atl.ya* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yc* ForwardCategoryPointer8(Atl.yc* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.ye* ForwardCategoryPointer9(Atl.ye* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yg* ForwardCategoryPointer10(Atl.yg* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yi* ForwardCategoryPointer11(Atl.yi* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yk* ForwardCategoryPointer12(Atl.yk* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.ym* ForwardCategoryPointer13(Atl.ym* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yo* ForwardCategoryPointer14(Atl.yo* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yq* ForwardCategoryPointer15(Atl.yq* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.ys* ForwardCategoryPointer16(Atl.ys* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yu* ForwardCategoryPointer17(Atl.yu* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yw* ForwardCategoryPointer18(Atl.yw* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.yy* ForwardCategoryPointer19(Atl.yy* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.za* ForwardCategoryPointer20(Atl.za* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.zc* ForwardCategoryPointer21(Atl.zc* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.ze* ForwardCategoryPointer22(Atl.ze* category, char* pszCategoryName)
    {
        return category;
    }

    internal static unsafe Atl.zg* ForwardCategoryPointer23(Atl.zg* category, char* pszCategoryName)
    {
        return category;
    }

    /// <summary>
    /// Same check as TryAddUInt32Result: the sum is written only when tRight fits in the room left
    /// below uint.MaxValue, and 0 means success.
    /// </summary>
    internal static unsafe int TryAddUInt32(uint* ptResult, uint tLeft, uint tRight)
    {
        if (uint.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    /// <summary>
    /// Checks the room below int.MaxValue before adding. With tLeft = 2147483600 and tRight = 100
    /// the room is 47, so the call fails and *ptResult is left alone. With 5 + 7 it stores 12 and
    /// returns 0.
    /// </summary>
    internal static unsafe int TryAddInt32(int* ptResult, int tLeft, int tRight)
    {
        if ((long)int.MaxValue - tLeft < tRight)
        {
            return -2147024362;
        }
        *ptResult = tLeft + tRight;
        return 0;
    }

    internal static unsafe void ReleaseAtlObject(Atl.wp* atlObject)
    {
        ejc(atlObject);
    }

    /// <summary>
    /// Rounds n up to the next multiple of nAlign, which must be a power of two for the mask to
    /// work. For n = 10 and nAlign = 8: (8 + 10 - 1) &amp; ~7 = 17 &amp; ~7 = 16. For n = 16 the
    /// result stays 16.
    /// </summary>
    internal static int AlignUp(int n, uint nAlign)
    {
        return ((int)nAlign + n - 1) & ~((int)nAlign - 1);
    }

    /// <summary>
    /// Fills the PostDllMain record that InvokeDllMainDetach later reads: an int flag at offset 0
    /// taken from AfxIsModuleDll, and the instance handle at offset 4. InternalDllMain is called
    /// with reason 1 only when the flag is nonzero. The same record must later be passed to
    /// InvokeDllMainDetach so that detach sees the same flag and handle.
    /// </summary>
    internal static unsafe PostDllMain* InvokeDllMainAttach(PostDllMain* postDllMain)
    {
        *(int*)postDllMain = 0;
        *(int*)postDllMain = AfxIsModuleDll();
        HINSTANCE__* instance = AfxGetInstanceHandleHelper();
        *(HINSTANCE__**)((byte*)postDllMain + 4) = instance;
        if (*(int*)postDllMain != 0)
        {
            InternalDllMain(instance, 1u, null);
        }
        return postDllMain;
    }

    /// <summary>
    /// Calls InternalDllMain with reason 0 only when the attach step recorded a nonzero flag, and
    /// reuses the handle stored at offset 4.
    /// </summary>
    internal static unsafe void InvokeDllMainDetach(PostDllMain* postDllMain)
    {
        if (*(int*)postDllMain != 0)
        {
            InternalDllMain(*(HINSTANCE__**)((byte*)postDllMain + 4), 0u, null);
        }
    }

    /// <summary>
    /// RawDllMain always gets a null handle here, with reason 1 on attach and 0 on detach. The
    /// record is returned untouched.
    /// </summary>
    internal static unsafe PostRawDllMain* InvokeRawDllMainAttach(PostRawDllMain* postRawDllMain)
    {
        RawDllMain(null, 1u, null);
        return postRawDllMain;
    }

    internal static unsafe void InvokeRawDllMainDetach(PostRawDllMain* postRawDllMain)
    {
        RawDllMain(null, 0u, null);
    }

    /// <summary>
    /// Makes the attach call at once, then registers RawDllMainExitHandler through _atexit_m so
    /// that the matching reason 0 call runs when the module exit list runs.
    /// </summary>
    internal static unsafe void RegisterRawDllMainExit()
    {
        RawDllMain(null, 1u, null);
        _atexit_m(&RawDllMainExitHandler);
    }

    internal static unsafe void RawDllMainExitHandler()
    {
        RawDllMain(null, 0u, null);
    }

    /// <summary>
    /// Wraps both the exception that stopped the load and the one raised during cleanup, so neither
    /// is lost.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
    }

    internal static void ThrowModuleLoadException(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Handlers added here are run by ModuleUninitializer. FailUnloadRegistration uses it to hook
    /// OnUnloadEvent.
    /// </summary>
    internal static void RegisterUninitializer(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Builds a managed Guid from the native GUID layout: a 32-bit field at byte 0, 16-bit fields
    /// at bytes 4 and 6, then single bytes 8 to 15.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe Guid ReadGuid(_GUID* guid)
    {
        byte* bytes = (byte*)guid;
        Guid result = new Guid(*(uint*)bytes, *(ushort*)(bytes + 4), *(ushort*)(bytes + 6), bytes[8], bytes[9], bytes[10], bytes[11], bytes[12], bytes[13], bytes[14], bytes[15]);
        return result;
    }

    /// <summary>
    /// True only when __scrt_native_dllmain_reason is above 1. Reasons 0 and 1 give false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        return __scrt_native_dllmain_reason > 1u;
    }

    [SecuritySafeCritical]
    internal static unsafe int KeepCookieAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Allows native startup in two cases: elh() holds and bkd is clear, or eli() holds, bkk is
    /// clear and the native startup state is still uninitialized. RunNativeExitCleanup clears bkd
    /// and bkk, which opens both paths again.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsSafeToStartNative()
    {
        return (elh() && !bkd) || (eli() && !bkk && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsNativeInitialized()
    {
        return bkb;
    }

    /// <summary>
    /// Each Reset method below returns one piece of load or unload bookkeeping to its starting
    /// value. With UnloadEventsArmed at zero, OnUnloadEvent does nothing.
    /// </summary>
    internal static void ResetUnloadEventsArmed()
    {
        UnloadEventsArmed = 0;
    }

    /// <summary>
    /// Setting UnloadEventRunning back to 0 lets the next OnUnloadEvent pass its Interlocked.Exchange
    /// gate again.
    /// </summary>
    internal static void ResetUnloadEventRunning()
    {
        UnloadEventRunning = 0;
    }

    internal static void ResetDomainInitialized()
    {
        IsInitialized = false;
    }

    internal static void ResetUnloadProgress()
    {
        ActiveProgress = Progress.NotStarted;
    }

    internal static void ResetAppDomainProgress()
    {
        ReportedProgress = Progress.NotStarted;
    }

    internal static void ResetRegistrationProgress()
    {
        CurrentProgress = Progress.NotStarted;
    }

    internal static void ResetStartupProgress()
    {
        PendingProgress = Progress.NotStarted;
    }

    /// <summary>
    /// Replaces the stored load error text before calling ell, so a failure from here reports the
    /// appdomain message instead of the generic one.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void FailAppDomainInit(LanguageSupport* languageSupport)
    {
        SetLoadErrorMessage((LanguageSupport*)languageSupport, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        ell();
    }

    /// <summary>
    /// Stores the error text for unload registration first, so if hooking OnUnloadEvent fails, the
    /// load error names this step.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FailUnloadRegistration(LanguageSupport* languageSupport)
    {
        SetLoadErrorMessage((LanguageSupport*)languageSupport, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializer(new EventHandler(OnUnloadEvent));
    }

    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, then clears bkd. Only when bkh is set does it call _cexit, reset the
    /// native startup state to uninitialized and clear bkh, so that branch cannot run twice. bkk is
    /// cleared in every case, the cookie is never read, and the result is always 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int RunNativeExitCleanup(void* cookie)
    {
        _exit_callback();
        bkd = false;
        if (bkh)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            bkh = false;
        }
        bkk = false;
        return 0;
    }

    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void OnUnloadEvent(object A_0, EventArgs A_1)
    {
        // Runs at most once while UnloadEventsArmed is nonzero. Interlocked.Exchange sets UnloadEventRunning
        // to 1, and only the caller that saw 0 goes on.
        if (UnloadEventsArmed != 0 && Interlocked.Exchange(ref UnloadEventRunning, 1) == 0)
        {
            // The decrement is read before RunAppExitCallback, so emc runs after the callback and
            // only for the last count: LoadedDomainCount going from 1 to 0 triggers it, and 2 to 1 does not.
            bool lastDomain = Interlocked.Decrement(ref LoadedDomainCount) == 0;
            RunAppExitCallback();
            if (lastDomain)
            {
                emc();
            }
        }
    }

    /// <summary>
    /// Undoes the LoadedDomainCount increment made by LoadNativeModule and runs the exit callback. If that
    /// cleanup throws, the original load exception and the new one are rethrown together. A throw
    /// that is not an Exception is passed on as null.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void ReleaseOnFailure(LanguageSupport* languageSupport, Exception innerException)
    {
        try
        {
            bool lastDomain = Interlocked.Decrement(ref LoadedDomainCount) == 0;
            RunAppExitCallback();
            if (lastDomain)
            {
                emc();
            }
        }
        catch (Exception nestedException)
        {
            ThrowNestedLoadFailure(innerException, nestedException);
        }
        catch
        {
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    [SecurityCritical]
    internal static unsafe LanguageSupport* AllocateHandleSlot(LanguageSupport* languageSupport)
    {
        AllocGcHandle((LanguageSupport*)languageSupport);
        return languageSupport;
    }

    [SecurityCritical]
    internal static unsafe void FreeHandleSlot(LanguageSupport* languageSupport)
    {
        FreeGcHandle((LanguageSupport*)languageSupport);
    }

    /// <summary>
    /// Stores a generic error message first so that any failure reports something. Then it counts
    /// this load in LoadedDomainCount and calls RunLoadSteps.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadNativeModule(LanguageSupport* languageSupport)
    {
        bool incremented = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetLoadErrorMessage((LanguageSupport*)languageSupport, "The C++ module failed to load.\n");
            // The increment sits in the finally of an empty try inside a constrained region, so a
            // thread abort cannot land between the increment and setting the flag. The flag then
            // tells the catch blocks whether LoadedDomainCount needs undoing.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref LoadedDomainCount);
                incremented = true;
            }
            RunLoadSteps(languageSupport);
        }
        catch (Exception loadException)
        {
            // Only a load that reached the increment is undone. For example, LoadedDomainCount goes from 0 to 1,
            // RunLoadSteps throws, and ReleaseOnFailure brings it back to 0 and runs emc. The
            // ModuleLoadException carries whatever message is in the slot at that moment.
            if (incremented)
            {
                ReleaseOnFailure(languageSupport, loadException);
            }
            ThrowModuleLoadException(GetLoadErrorMessage((LanguageSupport*)languageSupport), loadException);
        }
        catch
        {
            if (incremented)
            {
                ReleaseOnFailure(languageSupport, null);
            }
            ThrowModuleLoadException(GetLoadErrorMessage((LanguageSupport*)languageSupport), null);
        }
    }

    /// <summary>
    /// The slot holds a GCHandle as a 32-bit value written by AllocGcHandle, and the message is the
    /// handle's target. AllocGcHandle must run before this and before SetLoadErrorMessage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetLoadErrorMessage(LanguageSupport* handleSlot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)handleSlot);
        return (string)handle.Target;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe LanguageSupport* SetLoadErrorMessage(LanguageSupport* handleSlot, string message)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)handleSlot);
        handle.Target = message;
        return handleSlot;
    }

    /// <summary>
    /// Frees the handle and zeroes the slot. Reading the message through the slot after this is not
    /// valid.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeGcHandle(LanguageSupport* handleSlot)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)handleSlot);
        handle.Free();
        *(int*)handleSlot = 0;
    }

    /// <summary>
    /// Allocates a handle with no target yet. SetLoadErrorMessage fills in its target later.
    /// </summary>
    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal static unsafe LanguageSupport* AllocGcHandle(LanguageSupport* handleSlot)
    {
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)handleSlot = handle.ToInt32();
        return handleSlot;
    }

    /// <summary>
    /// Converts the count to unsigned and forwards to the overload that takes a uint.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, uint size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (uint)count, destructor);
    }

    /// <summary>
    /// Returns a boxed GCHandle built from LockObjectHandle, or null when LockObjectHandle is null.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe ValueType GetStoredValue()
    {
        if (LockObjectHandle != null)
        {
            return GCHandle.FromIntPtr(new IntPtr(LockObjectHandle));
        }
        return null;
    }

    /// <summary>
    /// Clears LockObjectHandle before passing the new value to emp.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void SetStoredValue(object value)
    {
        LockObjectHandle = null;
        emp(value);
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasStoredValue()
    {
        return emq() != null;
    }

    /// <summary>
    /// On first use it creates the lock object and resets LockDepth to 0 before counting, so the
    /// first caller leaves LockDepth at 1. Each later call adds one.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void IncrementLockDepth()
    {
        if (!HasStoredValue())
        {
            SetStoredValue(new object());
            LockDepth = 0;
        }
        LockDepth = LockDepth + 1;
    }

    /// <summary>
    /// Calls emr when the count returns to zero. Two EnsureStoredValue calls give 2, and the second
    /// ReleaseLockDepth brings it back to 0.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void DecrementLockDepth()
    {
        LockDepth = LockDepth - 1;
        if (LockDepth == 0)
        {
            emr();
        }
    }

    /// <summary>
    /// Both lock methods use Monitor on the object from emq(), so each Enter must be matched by an
    /// Exit on the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterStoredLock()
    {
        Monitor.Enter(emq());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ExitStoredLock()
    {
        Monitor.Exit(emq());
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterStoredLock()
    {
        // Locks only when a stored object exists and returns whether it did. A false result makes
        // _atexit_helper skip the list update and return -1.
        bool entered = false;
        if (HasStoredValue())
        {
            EnterStoredLock();
            entered = true;
        }
        return entered;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitStoredLock()
    {
        bool exited = false;
        if (HasStoredValue())
        {
            ExitStoredLock();
            exited = true;
        }
        return exited;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool EnsureStoredValue()
    {
        IncrementLockDepth();
        return HasStoredValue();
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ReleaseLockDepth()
    {
        DecrementLockDepth();
    }

    /// <summary>
    /// Appends func to an encoded array of function pointers while holding the stored lock. Returns
    /// -1 when func is null, when there is no lock object, or when growing the array runs out of
    /// memory. Returns 0 once func is stored.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_helper(delegate*<void> func, uint* __pexit_list_size, void*** __ponexitend_e, void*** __ponexitbegin_e)
    {
        delegate*<void> registered = null;
        if (func == null)
        {
            return -1;
        }
        if (TryEnterStoredLock())
        {
            try
            {
                try
                {
                    // Begin and end are kept encoded with EncodePointer. They are decoded here and
                    // encoded again only after the new entry is written.
                    void** begin = (void**)DecodePointer(*__ponexitbegin_e);
                    void** end = (void**)DecodePointer(*__ponexitend_e);
                    int usedBytes = (int)((byte*)end - (byte*)begin);
                    // Entries are four bytes each, so usedBytes >> 2 is the entry count, and
                    // growth starts when no free slot would remain. With 32 slots and 31 used, 31
                    // < 31 is false and func goes into the last slot. At 32 used the array grows.
                    if (*__pexit_list_size - 1 < (uint)usedBytes >> 2)
                    {
                        try
                        {
                            // Growth doubles the byte size but adds at most 2048 bytes, which is
                            // at most 512 entries. So 32 slots (128 bytes) become 64 (256 bytes),
                            // while 1024 slots (4096 bytes) grow by 512 to 1536.
                            uint currentBytes = *__pexit_list_size * 4;
                            uint increment = currentBytes < 2048u ? currentBytes : 2048u;
                            IntPtr grown = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(currentBytes + increment)));
                            // end is rebuilt from its byte offset because ReAllocHGlobal may move
                            // the block.
                            end = (void**)((byte*)grown.ToPointer() + usedBytes);
                            begin = (void**)grown.ToPointer();
                            uint oldSize = *__pexit_list_size;
                            uint addedEntries = 512u < oldSize ? 512u : oldSize;
                            *__pexit_list_size = oldSize + addedEntries;
                        }
                        catch (OutOfMemoryException)
                        {
                            // If the doubling reallocation fails, a much smaller one is tried. A
                            // second failure reaches the outer catch, which leaves registered
                            // null, so the method returns -1.
                            IntPtr minimal = Marshal.ReAllocHGlobal(new IntPtr(begin), new IntPtr((int)(*__pexit_list_size * 4 + 16)));
                            end = (void**)((byte*)minimal.ToPointer() + ((byte*)end - (byte*)begin));
                            begin = (void**)minimal.ToPointer();
                            *__pexit_list_size = *__pexit_list_size + 4;
                        }
                    }
                    *end = func;
                    end++;
                    // registered is set only after the entry is written, so the return value shows
                    // whether func was actually stored.
                    registered = func;
                    *__ponexitbegin_e = (void**)EncodePointer(begin);
                    *__ponexitend_e = (void**)EncodePointer(end);
                }
                catch (OutOfMemoryException)
                {
                }
            }
            finally
            {
                // The lock is released on every path, including an out-of-memory exit.
                TryExitStoredLock();
            }
            if (registered != null)
            {
                return 0;
            }
        }
        return -1;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe int _initatexit_m()
    {
        // Sets up the module exit list: 128 bytes for 32 four-byte entries, with begin and end
        // both at the start and stored encoded. Returns 1 only when the lock object exists;
        // otherwise nothing is allocated.
        int initialized = 0;
        if (EnsureStoredValue())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (void**)EncodePointer(block.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32u;
            initialized = 1;
        }
        return initialized;
    }

    /// <summary>
    /// Same setup for the appdomain exit list, but it returns 1 even when EnsureStoredValue fails,
    /// in which case the list is left as it was.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (EnsureStoredValue())
        {
            IntPtr block = Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (void**)EncodePointer(block.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32u;
        }
        return 1;
    }

    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the pointer value as a metadata method token, resolves it in this module, and returns
    /// that method's native entry point from GetFunctionPointer.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
    {
        ModuleHandle module = GetThisModuleHandle();
        RuntimeMethodHandle method = module.ResolveMethodHandle((int)methodToken);
        IntPtr pointer = method.GetFunctionPointer();
        return (delegate*<void*>)pointer.ToPointer();
    }
}

namespace SnagitCommonInterop
{
    /// <summary>
    /// Mirrors a 56-byte native class so it can be reached by pointer. Its size comes from the
    /// layout attribute, not from fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 56)]
    [NativeCppClass]
    [UnsafeValueType]
    internal struct CScreencastInfoDialogNative
    {
        /// <summary>
        /// Lets a managed event call into a native CScreencastInfoDialog through a raw pointer that
        /// the proxy neither owns nor frees.
        /// </summary>
        public class delegate_proxy_type
        {
            private unsafe CScreencastInfoDialogNative* m_p_native_target;

            unsafe public delegate_proxy_type(CScreencastInfoDialogNative* pNativeTarget)
            {
                m_p_native_target = pNativeTarget;
            }

            /// <summary>
            /// After detach, SignInClickedCB throws instead of reaching native code. The native
            /// side therefore has to detach before its memory goes away.
            /// </summary>
            unsafe public void detach()
            {
                m_p_native_target = null;
            }

            /// <summary>
            /// Matches the EventHandler signature so it can be subscribed directly. It forwards
            /// sender, args and the target pointer to Module1.callSignInClicked.
            /// </summary>
            unsafe public void SignInClickedCB(object arg0, EventArgs arg1)
            {
                CScreencastInfoDialogNative* pNativeTarget = this.m_p_native_target;
                if (pNativeTarget == null)
                {
                    throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
                }
                Module1.callSignInClicked(pNativeTarget, arg0, arg1);
                return;
            }
        }
    }
}

/// <summary>
/// Owns one native object through _interface and releases it exactly once, whether through Dispose
/// or the finalizer path.
/// </summary>
public class ManagedTrackerbirdControllerWrapper : SnagitCommonDotNet.Trackerbird.ITrackerbirdController, IDisposable
{
    private bool _disposed;

    private unsafe std.amtrk_wrapper* _interface;

    internal unsafe ManagedTrackerbirdControllerWrapper(std.amtrk_wrapper* p) { _interface = p; }

    /// <summary>
    /// Teardown is guarded by _disposed. A nonzero 32-bit value at offset 4 of the native object is
    /// passed to ReleaseObject first, then the 8-byte object is deleted and the pointer cleared, so a
    /// later call finds nothing to free.
    /// </summary>
    unsafe private void intDispose()
    {
        if (!this._disposed)
        {
            this._disposed = true;
            std.amtrk_wrapper* ptr = this._interface;
            if (ptr != null)
            {
                std.amtrk_wrapper* ptr2 = ptr;
                uint num = *(uint*)((byte*)ptr2 + 4);
                if (num != 0u)
                {
                    Module1.ReleaseObject(num);
                }
                Module1.delete(ptr2, 8u);
                this._interface = null;
            }
        }
    }

    /// <summary>
    /// Both branches run the same teardown, so explicit and finalizer-driven disposal free the
    /// native object the same way.
    /// </summary>
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            intDispose();
        }
        else
        {
            intDispose();
        }
    }

    /// <summary>
    /// After an explicit dispose the finalizer is suppressed, because the native object is already
    /// gone.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Same one-time ownership and teardown as ManagedTrackerbirdControllerWrapper, here for an
/// amtprog_wrapper object.
/// </summary>
public class ManagedProgramOutputManagerControllerWrapper : SnagitCommonDotNet.ProgramOutput.IProgramOutputManagerController, IDisposable
{
    private bool _disposed;

    private unsafe std.amtprog_wrapper* _interface;

    internal unsafe ManagedProgramOutputManagerControllerWrapper(std.amtprog_wrapper* p) { _interface = p; }

    /// <summary>
    /// The value at offset 4 goes to ReleaseObject before the 8-byte object is deleted. Deleting
    /// first would leave that value unreadable.
    /// </summary>
    unsafe private void intDispose()
    {
        if (!this._disposed)
        {
            this._disposed = true;
            std.amtprog_wrapper* ptr = this._interface;
            if (ptr != null)
            {
                std.amtprog_wrapper* ptr2 = ptr;
                uint num = *(uint*)((byte*)ptr2 + 4);
                if (num != 0u)
                {
                    Module1.ReleaseObject(num);
                }
                Module1.delete(ptr2, 8u);
                this._interface = null;
            }
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            intDispose();
        }
        else
        {
            intDispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Same ownership pattern for an amtftc_wrapper object: ReleaseObject on the offset-4 value, then
/// delete, both at most once.
/// </summary>
public class ManagedFeatureSwitchControllerWrapper : SnagitCommonDotNet.FeatureSwitch.IFeatureSwitchController, IDisposable
{
    private bool _disposed;

    private unsafe std.amtftc_wrapper* _interface;

    internal unsafe ManagedFeatureSwitchControllerWrapper(std.amtftc_wrapper* p) { _interface = p; }

    /// <summary>
    /// _disposed is set before any native call, so a second Dispose returns at once even if the
    /// first one threw partway.
    /// </summary>
    unsafe private void intDispose()
    {
        if (!this._disposed)
        {
            this._disposed = true;
            std.amtftc_wrapper* ptr = this._interface;
            if (ptr != null)
            {
                std.amtftc_wrapper* ptr2 = ptr;
                uint num = *(uint*)((byte*)ptr2 + 4);
                if (num != 0u)
                {
                    Module1.ReleaseObject(num);
                }
                Module1.delete(ptr2, 8u);
                this._interface = null;
            }
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            intDispose();
        }
        else
        {
            intDispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Owns an amtotc_wrapper object with the same once-only release through ReleaseObject and delete.
/// </summary>
public class ManagedOutputControllerWrapper : SnagitCommonDotNet.Outputs.IOutputController, IDisposable
{
    private bool _disposed;

    private unsafe std.amtotc_wrapper* _interface;

    internal unsafe ManagedOutputControllerWrapper(std.amtotc_wrapper* p) { _interface = p; }

    unsafe private void intDispose()
    {
        if (!this._disposed)
        {
            this._disposed = true;
            std.amtotc_wrapper* ptr = this._interface;
            if (ptr != null)
            {
                std.amtotc_wrapper* ptr2 = ptr;
                uint num = *(uint*)((byte*)ptr2 + 4);
                if (num != 0u)
                {
                    Module1.ReleaseObject(num);
                }
                Module1.delete(ptr2, 8u);
                this._interface = null;
            }
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            intDispose();
        }
        else
        {
            intDispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Owns an amiotc_wrapper object. Teardown order and the _disposed guard match the other controller
/// wrappers.
/// </summary>
public class ManagedImportControllerWrapper : SnagitCommonDotNet.Outputs.IImportController, IDisposable
{
    private bool _disposed;

    private unsafe std.amiotc_wrapper* _interface;

    internal unsafe ManagedImportControllerWrapper(std.amiotc_wrapper* p) { _interface = p; }

    unsafe private void intDispose()
    {
        if (!this._disposed)
        {
            this._disposed = true;
            std.amiotc_wrapper* ptr = this._interface;
            if (ptr != null)
            {
                std.amiotc_wrapper* ptr2 = ptr;
                uint num = *(uint*)((byte*)ptr2 + 4);
                if (num != 0u)
                {
                    Module1.ReleaseObject(num);
                }
                Module1.delete(ptr2, 8u);
                this._interface = null;
            }
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            intDispose();
        }
        else
        {
            intDispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}


/// <summary>
/// Owns an amtobh_wrapper object, released once through ReleaseObject on its offset-4 value and then
/// deleted.
/// </summary>
public class ManagedBuiltInOutputHandlerWrapper : SnagitCommonDotNet.Outputs.IBuiltInOutputHandler, IDisposable
{
    private bool _disposed;

    private unsafe std.amtobh_wrapper* _interface;

    internal unsafe ManagedBuiltInOutputHandlerWrapper(std.amtobh_wrapper* p) { _interface = p; }

    /// <summary>
    /// _interface is nulled after delete, so nothing in this wrapper points at freed memory once
    /// teardown ends.
    /// </summary>
    unsafe private void intDispose()
    {
        if (!this._disposed)
        {
            this._disposed = true;
            std.amtobh_wrapper* ptr = this._interface;
            if (ptr != null)
            {
                std.amtobh_wrapper* ptr2 = ptr;
                uint num = *(uint*)((byte*)ptr2 + 4);
                if (num != 0u)
                {
                    Module1.ReleaseObject(num);
                }
                Module1.delete(ptr2, 8u);
                this._interface = null;
            }
        }
    }

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
    {
        if (A_0)
        {
            intDispose();
        }
        else
        {
            intDispose();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}


namespace msclr
{
    internal struct _detail_class
    {
        /// <summary>
        /// _safe_true takes dummy_struct.dummy_string while _safe_false keeps the default null, so
        /// the two are different references.
        /// </summary>
        public static string _safe_true = _detail_class.dummy_struct.dummy_string;

        public static string _safe_false;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
    }
}

namespace msclr.interop
{
    internal class context_node_base
    {
        /// <summary>
        /// Static flag shared by every marshalling node. It starts true.
        /// </summary>
        public static bool _Needs_Context = true;

        public context_node_base()
        {
        }
    }

    internal class marshal_context : IDisposable
    {
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        /// <summary>
        /// Disposes every IDisposable in _clean_up_list in list order and skips entries that are
        /// not IDisposable. Only the explicit Dispose path reaches this.
        /// </summary>
        private void intDispose()
        {
            foreach (object current in _clean_up_list)
            {
                IDisposable disposable = current as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                intDispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Both dispose paths free _ptr through FreeBlock.
    /// </summary>
    internal class NativeBuffer : context_node_base, IDisposable
    {
        private unsafe sbyte* _ptr;

        private unsafe void intDispose()
        {
            Module1.FreeBlock((void*)this._ptr);
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                Module1.FreeBlock((void*)this._ptr);
                return;
            }
            this.intDispose();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Copies a managed string into native UTF-16 memory and writes that pointer to the caller. The
    /// memory lives until this object is disposed, so the pointer must not be used after that.
    /// </summary>
    internal class UnmanagedUnicodeString : context_node_base, IDisposable
    {
        private IntPtr _ip;

        public unsafe UnmanagedUnicodeString(char** _to_object, string _from_object)
        {
            // StringToHGlobalUni returns IntPtr.Zero for a null string. In that case *_to_object
            // becomes null and FreeHGlobal skips the free later.
            IntPtr hglobalUni = Marshal.StringToHGlobalUni(_from_object);
            this._ip = hglobalUni;
            *_to_object = (char*)this._ip.ToPointer();
        }

        /// <summary>
        /// Frees _ip only when it is nonzero.
        /// </summary>
        private void FreeHGlobal()
        {
            if (this._ip != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this._ip);
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            if (A_0)
            {
                this.FreeHGlobal();
                return;
            }
            this.FreeHGlobal();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
