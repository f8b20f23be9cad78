/*
 * The start of the module's load: RunLoadSteps runs the load steps in the C runtime's order, each after
 * storing its own error text, and the exit lists that the steps set up are run here at unload,
 * newest entry first. The at-exit lock object is kept in a GCHandle whose value sits in LockObjectHandle.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Counts the loads of the module; the load that brings it back to 0 at unload runs emc.
    /// </summary>
    [FixedAddressValueType]
    internal static int LoadedDomainCount;

    /// <summary>
    /// Set by RunLoadSteps once the per-process step has run; RunNativeExitCleanup clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool bkd;

    /// <summary>
    /// Set by RunLoadSteps when its native step moved the native start-up state to initialized, so that
    /// RunNativeExitCleanup calls _cexit once.
    /// </summary>
    [FixedAddressValueType]
    internal static bool bkh;

    /// <summary>
    /// Set by RunLoadSteps when the native step starts; RunNativeExitCleanup clears it.
    /// </summary>
    [FixedAddressValueType]
    internal static bool bkk;

    /// <summary>
    /// Set by RunLoadSteps once the default domain is initialised, so that emc runs RunNativeExitCleanup.
    /// </summary>
    [FixedAddressValueType]
    internal static bool bkb;

    /// <summary>
    /// Module exit list, begin and end kept encoded with EncodePointer, and its size in entries.
    /// _initatexit_m sets them up, _atexit_m appends, _exit_callback runs the list. The entries
    /// are typed void* because Mono's JIT stops on a pointer to a function pointer type.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void** __onexitbegin_m;

    [FixedAddressValueType]
    internal static unsafe void** __onexitend_m;

    [FixedAddressValueType]
    internal static uint __exit_list_size_m;

    /// <summary>
    /// The native DllMain reason while native code is in DllMain (0 detach, 1 attach). It starts
    /// at uint.MaxValue, no reason, which __scrt_is_safe_for_managed_code takes as safe.
    /// </summary>
    [FixedAddressValueType]
    internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

    [FixedAddressValueType]
    internal static __scrt_native_startup_state __scrt_current_native_startup_state;

    /// <summary>
    /// The record InvokeDllMainAttach fills at load and DllMainExitHandler hands to
    /// InvokeDllMainDetach at unload.
    /// </summary>
    [FixedAddressValueType]
    internal static PostDllMain PostDllMainRecord;

    /// <summary>
    /// Runs the load steps in order: the default appdomain, the native and per-process steps (only
    /// while IsSafeToStartNative holds), the appdomain step, then arms OnUnloadEvent. Each step
    /// first stores its own error text, so LoadNativeModule reports the step that threw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RunLoadSteps(LanguageSupport* languageSupport)
    {
        IsInitialized = AppDomain.CurrentDomain.IsDefaultAppDomain();
        if (IsInitialized)
        {
            FailAppDomainInit(languageSupport);
        }
        if (IsSafeToStartNative())
        {
            SetLoadErrorMessage(languageSupport, "The C++ module failed to load during native initialization.\n");
            bkk = true;
            if (!__scrt_is_safe_for_managed_code())
            {
                abort();
            }
            // The module has no native initialisers to run between initializing and initialized.
            if (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
            {
                __scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
                bkh = true;
            }
            SetLoadErrorMessage(languageSupport, "The C++ module failed to load during process initialization.\n");
            _initatexit_m();
            RegisterRawDllMainExit();
            fixed (PostDllMain* postDllMain = &PostDllMainRecord)
            {
                InvokeDllMainAttach(postDllMain);
            }
            _atexit_m(&DllMainExitHandler);
            bkd = true;
        }
        bkb = true;
        SetLoadErrorMessage(languageSupport, "The C++ module failed to load during appdomain initialization.\n");
        _initatexit_app_domain();
        UnloadEventsArmed = 1;
        FailUnloadRegistration(languageSupport);
    }

    internal static unsafe void DllMainExitHandler()
    {
        fixed (PostDllMain* postDllMain = &PostDllMainRecord)
        {
            InvokeDllMainDetach(postDllMain);
        }
    }

    /// <summary>
    /// Initialises the default appdomain. The module runs there already, so the callback that
    /// would be sent into it runs directly.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void ell()
    {
        KeepCookieAlive(null);
    }

    /// <summary>
    /// True: RunLoadSteps has a per-process step (the exit list and the DllMain attach calls).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool elh()
    {
        return true;
    }

    /// <summary>
    /// True: RunLoadSteps has a native step (the native start-up state that _cexit later undoes).
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool eli()
    {
        return true;
    }

    /// <summary>
    /// Runs the native exit cleanup once the default domain was initialised by RunLoadSteps.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void emc()
    {
        if (IsNativeInitialized())
        {
            RunNativeExitCleanup(null);
        }
    }

    /// <summary>
    /// Makes value the lock object: a new handle when LockObjectHandle holds none, else a new target.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void emp(object value)
    {
        ValueType stored = GetStoredValue();
        if (stored == null)
        {
            LockObjectHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
        }
        else
        {
            GCHandle handle = (GCHandle)stored;
            handle.Target = value;
        }
    }

    /// <summary>
    /// The lock object, or null when LockObjectHandle holds no handle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static object emq()
    {
        ValueType stored = GetStoredValue();
        if (stored == null)
        {
            return null;
        }
        return ((GCHandle)stored).Target;
    }

    /// <summary>
    /// Frees the lock object's handle and clears LockObjectHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void emr()
    {
        ValueType stored = GetStoredValue();
        if (stored != null)
        {
            ((GCHandle)stored).Free();
            LockObjectHandle = null;
        }
    }

    [SecurityCritical]
    internal static unsafe void _app_exit_callback()
    {
        fixed (uint* size = &__exit_list_size_app_domain)
        fixed (void*** end = &__onexitend_app_domain)
        fixed (void*** begin = &__onexitbegin_app_domain)
        {
            _exit_callback_helper(size, end, begin);
        }
    }

    [SecurityCritical]
    internal static unsafe void _exit_callback()
    {
        fixed (uint* size = &__exit_list_size_m)
        fixed (void*** end = &__onexitend_m)
        fixed (void*** begin = &__onexitbegin_m)
        {
            _exit_callback_helper(size, end, begin);
        }
    }

    /// <summary>
    /// Runs one exit list from its last entry to its first. Each entry is cleared before it is
    /// called, so it runs once; if a call moved the list (it registered more), the walk goes on
    /// from the new end. Afterwards the block is freed, the size set to 0 so the list is not run
    /// again, and the lock count taken by the list's set-up is returned.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void _exit_callback_helper(uint* __pexit_list_size, void*** __ponexitend_e, void*** __ponexitbegin_e)
    {
        if (*__pexit_list_size == 0)
        {
            return;
        }
        void** begin = (void**)DecodePointer(*__ponexitbegin_e);
        void** end = (void**)DecodePointer(*__ponexitend_e);
        try
        {
            void** cursor = end;
            while (--cursor >= begin)
            {
                delegate*<void> function = (delegate*<void>)*cursor;
                if (function != null)
                {
                    *cursor = null;
                    function();
                    void** newBegin = (void**)DecodePointer(*__ponexitbegin_e);
                    void** newEnd = (void**)DecodePointer(*__ponexitend_e);
                    if (newBegin != begin || newEnd != end)
                    {
                        begin = newBegin;
                        end = newEnd;
                        cursor = newEnd;
                    }
                }
            }
        }
        finally
        {
            Marshal.FreeHGlobal(new IntPtr(begin));
            *__pexit_list_size = 0;
            ReleaseLockDepth();
        }
    }

    /// <summary>
    /// Appends func to the module exit list; 0 on success, -1 on failure.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int _atexit_m(delegate*<void> func)
    {
        fixed (uint* size = &__exit_list_size_m)
        fixed (void*** end = &__onexitend_m)
        fixed (void*** begin = &__onexitbegin_m)
        {
            return _atexit_helper(func, size, end, begin);
        }
    }

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    internal static extern unsafe void ejc(Atl.wp* atlObject);

    /// <summary>
    /// Destroys count elements of size bytes from the last to the first. If a destructor throws,
    /// the elements below it are still destroyed before the exception goes on.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, uint size, uint count, delegate*<void*, void> destructor)
    {
        bool success = false;
        byte* element = (byte*)ptr + size * count;
        try
        {
            while (count-- > 0)
            {
                element -= size;
                destructor(element);
            }
            success = true;
        }
        finally
        {
            if (!success)
            {
                __ehvec_dtor(ptr, size, count, destructor);
            }
        }
    }
}
