/*
 * Gathers into one static class the state and native entry points that a mixed managed/native
 * layer shares, plus a few small managed helpers. The static fields keep fixed addresses so native
 * code can hold pointers to them across garbage collections. The extern declarations cover pointer
 * encoding, raw and heap memory, BSTR and VARIANT handling, ATL module registration, C++ exception
 * and cast support, thread-safe one-time initialisation and DLL entry, and each must match its
 * native signature and calling convention exactly. The managed helpers return their target
 * pointer, start dependency injection, force a collection, or copy three 32-bit values between
 * colour structures.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using Atl;
using GeneratedClasses;
using SnagitCommonDotNet.Utilities;
using SnagitCommonInterop;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps a static value-type field at one address for the life of the
	/// domain, so native code may keep a raw pointer to it; without it the field could move and
	/// such pointers would go stale.
	/// </summary>
	[FixedAddressValueType]
	internal static Progress CurrentProgress;

	[FixedAddressValueType]
	internal static int UnloadEventRunning;

	[FixedAddressValueType]
	internal static Progress PendingProgress;

	[FixedAddressValueType]
	internal static int UnloadEventsArmed;

	[FixedAddressValueType]
	internal static Progress ReportedProgress;

	[FixedAddressValueType]
	internal static bool IsInitialized;

	[FixedAddressValueType]
	internal static Progress ActiveProgress;

	/// <summary>
	/// Holds a pointer into a run of parameterless unmanaged function pointers; only its type is
	/// shown here, so any code walking it must keep it within whatever bound the native side gives.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void** __onexitend_app_domain;

	/// <summary>
	/// The GCHandle of the at-exit lock object, kept as an untyped pointer; null while there is no
	/// lock object.
	/// </summary>
	[FixedAddressValueType]
	internal static unsafe void* LockObjectHandle;

	[FixedAddressValueType]
	internal static int LockDepth;

	[FixedAddressValueType]
	internal static uint __exit_list_size_app_domain;

	[FixedAddressValueType]
	internal static unsafe void** __onexitbegin_app_domain;

	/// <summary>
	/// DecodePointer reverses EncodePointer, so a value must go through both of these in the same
	/// process to come back unchanged. ReliabilityContract promises that the call neither corrupts
	/// state nor fails, which lets it be used inside constrained execution regions.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* DecodePointer(void* _Ptr);

	/// <summary>
	/// EncodePointer mixes a pointer with a per-process secret, so the stored value cannot be
	/// called directly and must be passed back through DecodePointer before use.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SuppressUnmanagedCodeSecurity]
	public static extern unsafe void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Cdecl imports leave stack cleanup to the caller and StdCall imports leave it to the callee,
	/// so each declaration's convention must match the native definition or the stack is left
	/// unbalanced after the call.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void EndProgram();

	/// <summary>
	/// Declared with the Unmanaged and PreserveSig flags beside DllImport, so the signature is
	/// used exactly as written and no HRESULT is turned into an exception.
	/// </summary>
	[DllImport("MFC140U.dll", EntryPoint = "operator_new", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* @new(uint size);

	[DllImport("ucrtbase.dll", EntryPoint = "_invalid_parameter_noinfo_noreturn", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	[DllImport("MSVCP140.dll", EntryPoint = "?_Xlength_error@std@@YAXPBD@Z", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReportError(sbyte* message);

	/// <summary>
	/// Throws a native C++ exception carrying the object and its throw description; control does
	/// not return to the caller normally.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "_CxxThrowException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxUnregisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __CxxUnregisterExceptionObject(void* exceptionObject, int rethrow);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxQueryExceptionSize", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int __CxxQueryExceptionSize();

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxDetectRethrow", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxDetectRethrow(void* exceptionPointers);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxRegisterExceptionObject", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__CxxExceptionFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __CxxExceptionFilter(void* exceptionObject, void* type, int adjectives, void* buildObject);

	/// <summary>
	/// ThisCall passes the first argument as the object pointer, so the pointer given here is the
	/// instance being set up, and the same pointer comes back as the result.
	/// </summary>
	[DllImport("MFC140U.dll", EntryPoint = "CStringW_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringW* ConstructCString(ATL.CStringW* pointer);

	/// <summary>
	/// Copies count bytes even when the source and destination ranges overlap, and returns
	/// destination.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "memmove", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* memmove(void* destination, void* source, uint count);

	[DllImport("MFC140U.dll", EntryPoint = "CStringW_assign", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringW* eng(ATL.CStringW* target, ATL.CStringW* source);

	[DllImport("MFC140U.dll", EntryPoint = "CStringW_dtor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DestroyCString(ATL.CStringW* pointer);

	/// <summary>
	/// The copy constructor: initialises target from source under the same
	/// ThisCall rule, with target as the instance.
	/// </summary>
	[DllImport("MFC140U.dll", EntryPoint = "CStringW_copy_ctor", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringW* enf(ATL.CStringW* target, ATL.CStringW* source);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void ReleaseBlock(void* block, uint size);

	[DllImport("MFC140U.dll", EntryPoint = "operator_delete_sized", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void delete(void* block, uint size);

	[DllImport("ucrtbase.dll", EntryPoint = "_c_exit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void ResetRuntime();

	[DllImport("MFC140U.dll", EntryPoint = "operator_new_array", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* AcquireMemory(uint size);

	/// <summary>
	/// VariantCopy returns an HRESULT and does not throw, so the caller must check it. A
	/// destination passed to VariantCopy should already hold a valid VARIANT, for example one
	/// prepared with VariantInit, because its old contents are cleared first.
	/// </summary>
	[DllImport("OLEAUT32.dll", EntryPoint = "VariantCopy", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int VariantCopy(tagVARIANT* destination, tagVARIANT* source);

	[DllImport("OLEAUT32.dll", EntryPoint = "VariantInit", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void VariantInit(tagVARIANT* variant);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _com_issue_error(int result);

	/// <summary>
	/// Initialises target from length UTF-16 characters at text, with target passed as the instance
	/// pointer.
	/// </summary>
	[DllImport("MFC140U.dll", EntryPoint = "CStringW_ctor_chars", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe ATL.CStringW* ConstructCString(ATL.CStringW* target, char* text, int length);

	[DllImport("MFC140U.dll", EntryPoint = "CSimpleStringW_GetString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* GetString(CSimpleStringT* self);

	[DllImport("MFC140U.dll", EntryPoint = "operator_delete_array", CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void FreeBlock(void* block);

	/// <summary>
	/// WideCharToMultiByte returns the number of bytes written, or 0 on failure. Passing 0 as
	/// multiByteLength makes it return the buffer size needed instead of converting, so callers
	/// usually call it twice.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "WideCharToMultiByte", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int WideCharToMultiByte(uint codePage, uint flags, char* wideText, int wideLength, sbyte* multiByteText, int multiByteLength, sbyte* defaultChar, int* usedDefaultChar);

	[DllImport("MFC140U.dll", EntryPoint = "CSimpleStringW_GetLength", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int GetLength(CSimpleStringT* self);

	/// <summary>
	/// Performs a runtime dynamic cast. When isReference is 0 a failed cast returns null, and when
	/// it is nonzero a failed cast throws instead.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__RTDynamicCast", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* __RTDynamicCast(void* instance, int vfDelta, void* sourceType, void* targetType, int isReference);

	/// <summary>
	/// Returns 0 when both type descriptions name the same type, and a nonzero value otherwise.
	/// </summary>
	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_type_info_compare", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __std_type_info_compare(__std_type_info_data* left, __std_type_info_data* right);

	/// <summary>
	/// spinCount sets how many times a waiting thread spins before it blocks. A section set up this
	/// way must be released with DeleteCriticalSection before its memory is reused.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InitializeCriticalSectionWithCount(_RTL_CRITICAL_SECTION* criticalSection, uint spinCount, uint flags);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe CAtlComModule* CreateComModule(CAtlComModule* module);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RegisterComModule(CAtlComModule* module);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void UnregisterComModule(CAtlComModule* module);

	[DllImport("KERNEL32.dll", EntryPoint = "GetProcessHeap", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* GetProcessHeap();

	[DllImport("KERNEL32.dll", EntryPoint = "DeleteCriticalSection", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void DeleteCriticalSection(_RTL_CRITICAL_SECTION* criticalSection);

	[DllImport("ucrtbase.dll", EntryPoint = "free", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void free(void* block);

	[DllImport("USER32.dll", EntryPoint = "UnregisterClassW", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int UnregisterClassW(char* className, HINSTANCE__* instance);

	[DllImport("KERNEL32.dll", EntryPoint = "HeapDestroy", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int HeapDestroy(void* heap);

	/// <summary>
	/// HeapAlloc returns null on failure unless the flags request exceptions, and a block obtained
	/// from it must be freed with HeapFree on the same heap handle.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "HeapAlloc", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapAlloc(void* heap, uint flags, uint size);

	/// <summary>
	/// Raises a structured exception with code and up to argumentCount values read from arguments;
	/// a nonzero noncontinuable flag forbids resuming after it.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "RaiseException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void RaiseException(uint code, uint flags, uint argumentCount, uint* arguments);

	[DllImport("MFC140U.dll", EntryPoint = "AfxThrowMemoryException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowMemoryException();

	/// <summary>
	/// When HeapReAlloc fails it returns null and leaves the original block valid, so the old
	/// pointer must not be overwritten before the result is checked.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "HeapReAlloc", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* HeapReAlloc(void* heap, uint flags, void* block, uint size);

	[DllImport("OLEAUT32.dll", EntryPoint = "SysStringByteLen", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint SysStringByteLen(char* text);

	[DllImport("MFC140U.dll", EntryPoint = "AfxThrowOleException", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void AfxThrowOleException(int result);

	/// <summary>
	/// Allocates a BSTR of length bytes, copying them from text when text is not null. The length
	/// prefix counts bytes, so an odd length is allowed, and the result must eventually be freed as
	/// a BSTR.
	/// </summary>
	[DllImport("OLEAUT32.dll", EntryPoint = "SysAllocStringByteLen", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe char* SysAllocStringByteLen(sbyte* text, uint length);

	/// <summary>
	/// Because the imports set SetLastError, the runtime saves the error code after each call. The
	/// saved value is read with Marshal.GetLastWin32Error.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "GetLastError", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern uint GetLastError();

	[DllImport("MSVCP140.dll", EntryPoint = "__ExceptionPtrDestroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrDestroy(void* exceptionPtr);

	/// <summary>
	/// Returns the usable size of block, which can be larger than the size first requested.
	/// </summary>
	[DllImport("KERNEL32.dll", EntryPoint = "HeapSize", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe uint HeapSize(void* heap, uint flags, void* block);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_copy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

	[DllImport("MSVCP140.dll", EntryPoint = "__ExceptionPtrCopy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __ExceptionPtrCopy(void* destination, void* source);

	[DllImport("KERNEL32.dll", EntryPoint = "HeapFree", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int HeapFree(void* heap, uint flags, void* block);

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__std_exception_destroy", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void __std_exception_destroy(__std_exception_data* data);

	[DllImport("MFC140U.dll", EntryPoint = "AfxIsModuleDll", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern int AfxIsModuleDll();

	/// <summary>
	/// Uses the DLL entry-point shape: the module instance, a reason code for attach or detach, and
	/// a reserved pointer. A nonzero return means success, and a zero return during process attach
	/// fails the load.
	/// </summary>
	[DllImport("MFC140U.dll", EntryPoint = "InternalDllMain", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int InternalDllMain(HINSTANCE__* instance, uint reason, void* reserved);

	[DllImport("MFC140U.dll", EntryPoint = "AfxGetInstanceHandleHelper", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe HINSTANCE__* AfxGetInstanceHandleHelper();

	[DllImport("MFC140U.dll", EntryPoint = "RawDllMain", CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int RawDllMain(HINSTANCE__* instance, uint reason, void* reserved);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe void* _getFiberPtrId();

	/// <summary>
	/// Runs the runtime's exit cleanup without ending the process.
	/// </summary>
	[DllImport("ucrtbase.dll", EntryPoint = "_cexit", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _cexit();

	[DllImport("KERNEL32.dll", EntryPoint = "Sleep", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void Sleep(uint milliseconds);

	[DllImport("ucrtbase.dll", EntryPoint = "abort", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void abort();

	/// <summary>
	/// Sets up the value that guarded stack frames compare against on return. It has to run before
	/// any function that depends on that check.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void __security_init_cookie();

	[DllImport("VCRUNTIME140.dll", EntryPoint = "__FrameUnwindFilter", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	[DllImport("ucrtbase.dll", EntryPoint = "terminate", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void terminate();

	/// <summary>
	/// The single-byte return marshalling (U1) matches a native bool that is one byte wide. timeout
	/// bounds how long a thread waits for another thread's initialisation to finish.
	/// </summary>
	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool _Init_thread_wait(uint timeout);

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_notify();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_unlock();

	[MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
	[SuppressUnmanagedCodeSecurity]
	internal static extern void _Init_thread_lock();

	/// <summary>
	/// Returns target without reading source, so nothing moves between the two objects. Neither
	/// pointer is dereferenced, so a null target simply comes back as null.
	/// </summary>
	internal unsafe static CDependencyInjection* PassThroughDependencyInjection(CDependencyInjection* target, CDependencyInjection* source)
	{
		return target;
	}

	/// <summary>
	/// Behaves the same as the method above: target returned unchanged, source ignored.
	/// </summary>
	internal unsafe static CDependencyInjection* PassThroughDependencyInjectionAlt(CDependencyInjection* target, CDependencyInjection* source)
	{
		return target;
	}

	/// <summary>
	/// Only forwards to the managed dependency-injection setup. Whatever registrations that setup
	/// makes must exist before any code resolves services from it.
	/// </summary>
	internal static void InitializeDependencies()
	{
		DependencyInjection.Initialize();
	}

	/// <summary>
	/// Like the dependency-injection pair above, both garbage-collection variants return target and
	/// never touch source.
	/// </summary>
	internal unsafe static CGarbageCollectionUtil* PassThroughGarbageCollectionUtil(CGarbageCollectionUtil* target, CGarbageCollectionUtil* source)
	{
		return target;
	}

	internal unsafe static CGarbageCollectionUtil* PassThroughGarbageCollectionUtilAlt(CGarbageCollectionUtil* target, CGarbageCollectionUtil* source)
	{
		return target;
	}

	/// <summary>
	/// Forces a blocking collection of all generations. It does not wait for finalizers, so objects
	/// with pending finalizers can still be alive when this returns.
	/// </summary>
	internal static void CollectGarbage()
	{
		GC.Collect();
	}

	/// <summary>
	/// Both pointers must address at least 16 readable and writable bytes. Only bytes 4 to 15 are
	/// copied, as three 32-bit values, and target's first four bytes keep their old contents. For
	/// example, a source holding 10, 20 and 30 at offsets 4, 8 and 12 leaves target with those same
	/// three values, and passing the same pointer twice changes nothing.
	/// </summary>
	internal unsafe static CInteropColor* CopyColorComponents(CInteropColor* target, CInteropColor* source)
	{
		*(int*)((byte*)target + 4) = *(int*)((byte*)source + 4);
		*(int*)((byte*)target + 8) = *(int*)((byte*)source + 8);
		*(int*)((byte*)target + 12) = *(int*)((byte*)source + 12);
		// Returning target lets calls be chained in the way an assignment operator's result can
		// be.
		return target;
	}
}
