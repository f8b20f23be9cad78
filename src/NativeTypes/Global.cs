// Native global types of the module, mirrored for pointer access (32-bit layouts), and the CRT start-up types.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// No fields are declared, so managed code never reads this struct's contents; its 4 bytes come
/// only from Size and are reached through pointers handed to native code. Size must equal the
/// native object's size, or pointer arithmetic, arrays and offsets of any enclosing struct built on
/// it shift.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct AboutDialogHandle
{}

/// <summary>
/// NativeCppClass marks the struct as an unmanaged C++ type, and UnsafeValueType flags it as
/// possibly holding a native buffer that can overrun; every mirrored struct in these files carries
/// both attributes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct AppUtilsHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct WindowUtilHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct OutputManagerHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct OutputIdHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct SharingStateHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct OutputterHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct OutputInstallerHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct FeatureSwitchHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct RegistryConfigHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct ShareHistoryHandle
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct ToasterHandle
{}

/// <summary>
/// kl and km have the same 4-byte size as the handle structs beside them, yet as separate types a
/// pointer to one converts to a pointer to another only by an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct kl
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct km
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct LanguageSupport
{}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct PostDllMain
{}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
[UnsafeValueType]
internal struct PostRawDllMain
{}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct CRect
{}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct CSize
{}

/// <summary>
/// GUIDs are 16 bytes on every platform: a 4-byte part, two 2-byte parts and eight single bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _GUID
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct HINSTANCE__
{}

/// <summary>
/// 8 bytes holds the two 4-byte pointers, to the exception record and to the context record, that
/// this Windows type has on 32-bit.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct _EXCEPTION_POINTERS
{}

/// <summary>
/// 24 bytes is the 32-bit Windows size; the 64-bit native struct is 40 bytes, so this mirror only
/// fits a 32-bit build.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[UnsafeValueType]
internal struct _RTL_CRITICAL_SECTION
{}

/// <summary>
/// VARIANT is 16 bytes on 32-bit Windows and 24 on 64-bit, another size tied to the 32-bit layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct tagVARIANT
{}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct _s__ThrowInfo
{}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct __std_exception_data
{}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct __std_type_info_data
{}

[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
[UnsafeValueType]
internal struct type_info
{}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
[UnsafeValueType]
internal struct CDependencyInjection
{}

[StructLayout(LayoutKind.Sequential, Size = 1)]
[NativeCppClass]
[UnsafeValueType]
internal struct CGarbageCollectionUtil
{}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[UnsafeValueType]
internal struct IVersatileCustomMessageBox
{}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[UnsafeValueType]
internal struct VersatileCustomMessageBoxData
{}

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
[UnsafeValueType]
internal struct CVersatileCustomMessageBox
{
    /// <summary>
    /// Lets the managed box's button event call into a native CVersatileCustomMessageBox through a
    /// raw pointer that the proxy neither owns nor frees.
    /// </summary>
    public class delegate_proxy_type
    {
        /// <summary>
        /// Raw native address, not tracked by the garbage collector; null marks the proxy as
        /// detached.
        /// </summary>
        private unsafe CVersatileCustomMessageBox* m_p_native_target;

        unsafe public delegate_proxy_type(CVersatileCustomMessageBox* pNativeTarget)
        {
            m_p_native_target = pNativeTarget;
        }

        /// <summary>
        /// After this, ButtonClickedCB throws instead of calling Module1.OnMessageBoxButtonClicked;
        /// a second call changes nothing.
        /// </summary>
        unsafe public void detach()
        {
            m_p_native_target = null;
        }

        unsafe public void ButtonClickedCB(object arg0, SnagitCommonDotNet.Utilities.VersatileCustomMessageBoxEventArgs arg1)
        {
            // The field is read once so the null check and the call use the same address, even if
            // detach runs on another thread in between.
            CVersatileCustomMessageBox* pNativeTarget = this.m_p_native_target;
            if (pNativeTarget == null)
            {
                throw new ArgumentNullException("Delegate call failed: Native sink was not attached or has already detached from the managed proxy (m_p_native_target == NULL). Hint: see if native sink was destructed or not constructed properly");
            }
            Module1.OnMessageBoxButtonClicked(pNativeTarget, arg0, arg1);
        }
    }
}

/// <summary>
/// Members take 0, 1 and 2 in declaration order; inserting or reordering one changes the numbers
/// stored or passed.
/// </summary>
internal enum Progress
{
    NotStarted,
    Started,
    Finished
}

/// <summary>
/// uninitialized is 0, so a zeroed value reads as uninitialized; initializing is 1 and initialized
/// is 2.
/// </summary>
internal enum __scrt_native_startup_state
{
    uninitialized,
    initializing,
    initialized
}

namespace TSCCLRLib
{
}

namespace SnagitCommonInterop
{
    internal interface IScreencastInfoDialog
    {
        void SignedInSuccessful();
    }
}

namespace CrtImplementationDetails
{
    internal class ThisModule
    {
    }

    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message) : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Carries both the exception that stopped the load and the one raised while cleaning up.
    /// </summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        /// <summary>
        /// message and innerException go to the base as Message and InnerException, while
        /// nestedException is kept apart in a read-only property set only here.
        /// </summary>
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException) : base(message, innerException)
        {
            NestedException = nestedException;
        }

        public Exception NestedException { get; }
    }

    /// <summary>
    /// Runs the handlers added to it when the appdomain unloads or the process exits.
    /// </summary>
    internal class ModuleUninitializer
    {
        /// <summary>
        /// Created once when the class is first initialized; readonly keeps every caller on this
        /// one instance.
        /// </summary>
        internal static readonly ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// Subscribes the same delegate to both events and never removes it, so if both events are
        /// raised it runs twice, and adding it twice subscribes it twice per event.
        /// </summary>
        internal void AddHandler(EventHandler handler)
        {
            AppDomain.CurrentDomain.DomainUnload += handler;
            AppDomain.CurrentDomain.ProcessExit += handler;
        }
    }
}
