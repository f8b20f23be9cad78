/*
 * Lets native code reach managed service objects by keeping each object behind a GCHandle whose
 * value is stored as a 32-bit int in a native word. Write* and Store* allocate a handle and put
 * its value in the slot. Read* turn that value back into the typed object, Assign* pass a new
 * object to Replace*, and Free* release the handle and zero the slot, so a slot's life is one
 * write, any number of reads, then one free. The Call* entry points find the handle four bytes
 * into a native wrapper, read the object and forward one call to it. The Slot helpers either zero
 * a two-word pair or pass its second word to ReleaseObject, and the CharBuffer helpers keep a raw
 * memory block in one word the same way.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// Every Call* method relies on a wrapper layout where the GCHandle value sits at byte offset 4
    /// (wrapper at 0x2000, handle read from 0x2004). The word before it is never touched here.
    /// EnsureApplication is forwarded with no arguments and no result.
    /// </summary>
    internal unsafe static void CallEnsureApplication(GeneratedClasses.CDotNetAppUtilsWrapper* b)
    {
        ReadAppUtils((AppUtilsHandle*)((int)b + 4)).EnsureApplication();
    }
    /// <summary>
    /// ToManagedString converts the native language code before the call, so the managed
    /// SetUICulture receives a managed string rather than the native pointer.
    /// </summary>
    internal unsafe static void CallSetUICulture(GeneratedClasses.CDotNetAppUtilsWrapper* b, ATL.CStringW* languageCode)
    {
        ReadAppUtils((AppUtilsHandle*)((int)b + 4)).SetUICulture(GeneratedClasses.InteropStrings.ToManagedString(languageCode));
    }
    /// <summary>
    /// themeNum is passed through unchanged and nothing here checks its range, so any bound is
    /// enforced by the managed LoadThemes.
    /// </summary>
    internal unsafe static void CallLoadThemes(GeneratedClasses.CDotNetAppUtilsWrapper* b, int themeNum)
    {
        ReadAppUtils((AppUtilsHandle*)((int)b + 4)).LoadThemes(themeNum);
    }
    /// <summary>
    /// Uses the same offset-4 lookup as the other Call* methods, and the enum value crosses
    /// unchanged as the default picker mode.
    /// </summary>
    internal unsafe static void CallInitializeColorPicker(GeneratedClasses.CDotNetAppUtilsWrapper* b, GeneratedEnums.ColorPickerMode.ColorPickerMode defaultMode)
    {
        ReadAppUtils((AppUtilsHandle*)((int)b + 4)).InitializeColorPicker(defaultMode);
    }
    /// <summary>
    /// Forwards with no arguments. Nothing here checks that InitializeColorPicker ran first, so any
    /// ordering rule lives in the managed implementation.
    /// </summary>
    internal unsafe static void CallReloadColorPickerMyColors(GeneratedClasses.CDotNetAppUtilsWrapper* b)
    {
        ReadAppUtils((AppUtilsHandle*)((int)b + 4)).ReloadColorPickerMyColors();
    }
    /// <summary>
    /// The About dialog wrapper uses the same layout as the app-utils wrapper, with its GCHandle
    /// value at offset 4.
    /// </summary>
    internal unsafe static void CallShowAboutDialog(GeneratedClasses.CAboutDialogWrapper* b, void* parentHandle)
    {
        // The native parent window pointer is wrapped as an IntPtr without validation, so a null
        // pointer arrives as IntPtr.Zero.
        IntPtr h = ((IntPtr)parentHandle);
        ReadAboutDialog((AboutDialogHandle*)((int)b + 4)).ShowAboutDialog(h);
    }
    /// <summary>
    /// Reads the first word of the pair as a pointer, while ReleaseSlotGj works on the second word.
    /// The pair therefore holds a pointer at offset 0 and a releasable value at offset 4.
    /// </summary>
    internal unsafe static GeneratedClasses.CDocumentInfo* GetDocumentInfo(std.SlotGj* b)
    {
        return (GeneratedClasses.CDocumentInfo*)*((int*)b);
    }
    /// <summary>
    /// All Release helpers share one rule: the second word of the pair is the value to release, and
    /// zero means empty. If the word at b+4 holds 0, nothing happens; if it holds 5,
    /// ReleaseObject(5) runs. The word is left as is afterwards, and only the Reset helpers write
    /// zero into it.
    /// </summary>
    internal unsafe static void ReleaseSlotGf(std.SlotGf* b)
    {
        // The signed 32-bit word is reinterpreted as unsigned, so a stored -1 reaches
        // ReleaseObject as 4294967295 and is not treated as empty.
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Follows the same second-word rule as ReleaseSlotGf: it skips zero and releases any other
    /// value.
    /// </summary>
    internal unsafe static void ReleaseSlotGe(std.SlotGe* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Uses the same offset-4 release as the other Release helpers, with zero meaning nothing to
    /// release.
    /// </summary>
    internal unsafe static void ReleaseSlotGd(std.SlotGd* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same pattern: it reads the word at offset 4 and calls ReleaseObject only when that word is
    /// nonzero.
    /// </summary>
    internal unsafe static void ReleaseSlotGc(std.SlotGc* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, and the first word of the pair is ignored.
    /// </summary>
    internal unsafe static void ReleaseSlotGb(std.SlotGb* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same rule: a pair zeroed beforehand releases nothing.
    /// </summary>
    internal unsafe static void ReleaseSlotGa(std.SlotGa* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release rule as the other Release helpers.
    /// </summary>
    internal unsafe static void ReleaseSlotFz(std.SlotFz* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same pattern: it skips zero and releases anything else.
    /// </summary>
    internal unsafe static void ReleaseSlotFy(std.SlotFy* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, and the word is not cleared after the call.
    /// </summary>
    internal unsafe static void ReleaseSlotFx(std.SlotFx* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release rule as the others.
    /// </summary>
    internal unsafe static void ReleaseSlotFw(std.SlotFw* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Moves ownership of the block out of the buffer. It reads the stored pointer, writes zero in
    /// its place and returns the pointer, so a later FreeHandle on this buffer no longer refers to
    /// the detached block and the caller holds the only copy.
    /// </summary>
    internal static unsafe sbyte* DetachHandle(msclr.interop.details.CharBuffer* b)
    {
        // The read must come before the zeroing write. In the other order the returned pointer
        // would always be null.
        int h = *((int*)b);
        *((int*)b) = 0;
        return (sbyte*)h;
    }
    /// <summary>
    /// Returns the stored pointer without changing the buffer, so the buffer keeps ownership of the
    /// block.
    /// </summary>
    internal static unsafe sbyte* PeekHandle(msclr.interop.details.CharBuffer* b)
    {
        return (sbyte*)*((int*)b);
    }
    /// <summary>
    /// Passes the stored pointer to FreeBlock but leaves it in the buffer, so the buffer still
    /// holds the freed address until something overwrites it.
    /// </summary>
    internal static unsafe void FreeHandle(msclr.interop.details.CharBuffer* b)
    {
        FreeBlock((void*)*((int*)b));
    }
    /// <summary>
    /// Stores the result of AcquireMemory(size) in the first word and returns the same buffer so
    /// calls can be chained. The previous content is overwritten without being read.
    /// </summary>
    internal static unsafe msclr.interop.details.CharBuffer* AllocateHandle(msclr.interop.details.CharBuffer* b, uint size)
    {
        *((int*)b) = (int)AcquireMemory(size);
        return b;
    }
    /// <summary>
    /// Root and handle share one layout, with the GCHandle value at offset 0, so the root pointer
    /// is reused directly as a handle pointer. The wrapper layout used by the Call* methods puts it
    /// at offset 4 instead.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.About.IAboutDialog ReadAboutDialogRef(msclr.AboutDialogRoot* b)
    {
        return ReadAboutDialog((AboutDialogHandle*)b);
    }
    /// <summary>
    /// Delegates to ReplaceAboutDialog and returns b, so the call can be chained like an assignment
    /// operator.
    /// </summary>
    internal static unsafe msclr.AboutDialogRoot* AssignAboutDialogRef(msclr.AboutDialogRoot* b, SnagitCommonDotNet.About.IAboutDialog _right)
    {
        ReplaceAboutDialog(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates a fresh Normal GCHandle, which keeps _ptr reachable until the handle is freed, and
    /// stores its value in the root's first word. Whatever the slot held before is neither read nor
    /// freed here.
    /// </summary>
    internal static unsafe msclr.AboutDialogRoot* StoreAboutDialogRef(msclr.AboutDialogRoot* b, SnagitCommonDotNet.About.IAboutDialog _ptr)
    {
        // GCHandle.Alloc with no handle type gives a Normal handle. A null _ptr still yields a
        // valid handle whose Target is null, which is the case the Has*Ref helpers report as
        // false.
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reinterprets the root as a handle at offset 0 and defers to ReadAppUtils, which the Call*
    /// methods also use.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Utilities.IDotNetAppUtils ReadAppUtilsRef(msclr.AppUtilsRoot* b)
    {
        return ReadAppUtils((AppUtilsHandle*)b);
    }
    /// <summary>
    /// Hands the new object to ReplaceAppUtils and returns the same root for chaining.
    /// </summary>
    internal static unsafe msclr.AppUtilsRoot* AssignAppUtilsRef(msclr.AppUtilsRoot* b, SnagitCommonDotNet.Utilities.IDotNetAppUtils _right)
    {
        ReplaceAppUtils(b, _right);
        return b;
    }
    /// <summary>
    /// Works like StoreAboutDialogRef: it allocates a new handle and overwrites the first word
    /// without looking at the old value.
    /// </summary>
    internal static unsafe msclr.AppUtilsRoot* StoreAppUtilsRef(msclr.AppUtilsRoot* b, SnagitCommonDotNet.Utilities.IDotNetAppUtils _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the window utility object through the offset-0 handle layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Utilities.IWindowUtil ReadWindowUtilRef(msclr.WindowUtilRoot* b)
    {
        return ReadWindowUtil((WindowUtilHandle*)b);
    }
    /// <summary>
    /// Returns b after ReplaceWindowUtil so the result can be used in a chained assignment.
    /// </summary>
    internal static unsafe msclr.WindowUtilRoot* AssignWindowUtilRef(msclr.WindowUtilRoot* b, SnagitCommonDotNet.Utilities.IWindowUtil _right)
    {
        ReplaceWindowUtil(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates a Normal handle that keeps the window utility alive until FreeWindowUtil runs on
    /// this slot.
    /// </summary>
    internal static unsafe msclr.WindowUtilRoot* StoreWindowUtilRef(msclr.WindowUtilRoot* b, SnagitCommonDotNet.Utilities.IWindowUtil _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the output manager through the same offset-0 layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Outputs.IOutputManagerInterop ReadOutputManagerRef(msclr.OutputManagerRoot* b)
    {
        return ReadOutputManager((OutputManagerHandle*)b);
    }
    /// <summary>
    /// Delegates replacement to ReplaceOutputManager. This is the path for a slot that already
    /// holds a handle, because Store* ignores the old value.
    /// </summary>
    internal static unsafe msclr.OutputManagerRoot* AssignOutputManagerRef(msclr.OutputManagerRoot* b, SnagitCommonDotNet.Outputs.IOutputManagerInterop _right)
    {
        ReplaceOutputManager(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates and stores a new handle, and the slot's previous content is overwritten.
    /// </summary>
    internal static unsafe msclr.OutputManagerRoot* StoreOutputManagerRef(msclr.OutputManagerRoot* b, SnagitCommonDotNet.Outputs.IOutputManagerInterop _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the output id provider through the offset-0 handle layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Outputs.IOutputIdProvider ReadOutputIdRef(msclr.OutputIdRoot* b)
    {
        return ReadOutputId((OutputIdHandle*)b);
    }
    /// <summary>
    /// Returns b after ReplaceOutputId so calls can be chained.
    /// </summary>
    internal static unsafe msclr.OutputIdRoot* AssignOutputIdRef(msclr.OutputIdRoot* b, SnagitCommonDotNet.Outputs.IOutputIdProvider _right)
    {
        ReplaceOutputId(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates a Normal handle for the provider, which stays reachable until freed.
    /// </summary>
    internal static unsafe msclr.OutputIdRoot* StoreOutputIdRef(msclr.OutputIdRoot* b, SnagitCommonDotNet.Outputs.IOutputIdProvider _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the sharing state object through the offset-0 layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Outputs.ISharingStateInterop ReadSharingStateRef(msclr.SharingStateRoot* b)
    {
        return ReadSharingState((SharingStateHandle*)b);
    }
    /// <summary>
    /// Delegates to ReplaceSharingState and returns the same root.
    /// </summary>
    internal static unsafe msclr.SharingStateRoot* AssignSharingStateRef(msclr.SharingStateRoot* b, SnagitCommonDotNet.Outputs.ISharingStateInterop _right)
    {
        ReplaceSharingState(b, _right);
        return b;
    }
    /// <summary>
    /// Stores a new handle's value in the first word without reading the old one.
    /// </summary>
    internal static unsafe msclr.SharingStateRoot* StoreSharingStateRef(msclr.SharingStateRoot* b, SnagitCommonDotNet.Outputs.ISharingStateInterop _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the outputter object through the offset-0 handle layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Outputs.IOutputterInterop ReadOutputterRef(msclr.OutputterRoot* b)
    {
        return ReadOutputter((OutputterHandle*)b);
    }
    /// <summary>
    /// Returns b after ReplaceOutputter for chaining.
    /// </summary>
    internal static unsafe msclr.OutputterRoot* AssignOutputterRef(msclr.OutputterRoot* b, SnagitCommonDotNet.Outputs.IOutputterInterop _right)
    {
        ReplaceOutputter(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates a Normal handle that keeps the outputter reachable until FreeOutputter.
    /// </summary>
    internal static unsafe msclr.OutputterRoot* StoreOutputterRef(msclr.OutputterRoot* b, SnagitCommonDotNet.Outputs.IOutputterInterop _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the output installer through the offset-0 layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Outputs.IOutputInstallerInterop ReadOutputInstallerRef(msclr.OutputInstallerRoot* b)
    {
        return ReadOutputInstaller((OutputInstallerHandle*)b);
    }
    /// <summary>
    /// Delegates replacement to ReplaceOutputInstaller.
    /// </summary>
    internal static unsafe msclr.OutputInstallerRoot* AssignOutputInstallerRef(msclr.OutputInstallerRoot* b, SnagitCommonDotNet.Outputs.IOutputInstallerInterop _right)
    {
        ReplaceOutputInstaller(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates and stores a new handle for the installer, and the old slot value is discarded.
    /// </summary>
    internal static unsafe msclr.OutputInstallerRoot* StoreOutputInstallerRef(msclr.OutputInstallerRoot* b, SnagitCommonDotNet.Outputs.IOutputInstallerInterop _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Delegates to ReplaceFeatureSwitch and returns b. ReadFeatureSwitch and HasFeatureSwitchRef
    /// read the slot through the same offset-0 layout.
    /// </summary>
    internal static unsafe msclr.FeatureSwitchRoot* AssignFeatureSwitchRef(msclr.FeatureSwitchRoot* b, SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch _right)
    {
        ReplaceFeatureSwitch(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates a Normal handle that keeps the feature switch object alive until
    /// FreeFeatureSwitch.
    /// </summary>
    internal static unsafe msclr.FeatureSwitchRoot* StoreFeatureSwitchRef(msclr.FeatureSwitchRoot* b, SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the registry config object through the offset-0 handle layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.Registry.IRegistryConfig ReadRegistryConfigRef(msclr.RegistryConfigRoot* b)
    {
        return ReadRegistryConfig((RegistryConfigHandle*)b);
    }
    /// <summary>
    /// Returns b after ReplaceRegistryConfig so calls can be chained.
    /// </summary>
    internal static unsafe msclr.RegistryConfigRoot* AssignRegistryConfigRef(msclr.RegistryConfigRoot* b, SnagitCommonDotNet.Registry.IRegistryConfig _right)
    {
        ReplaceRegistryConfig(b, _right);
        return b;
    }
    /// <summary>
    /// Stores a new handle's value and ignores the slot's previous content.
    /// </summary>
    internal static unsafe msclr.RegistryConfigRoot* StoreRegistryConfigRef(msclr.RegistryConfigRoot* b, SnagitCommonDotNet.Registry.IRegistryConfig _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the share history object through the offset-0 layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.ShareHistory.IShareHistoryInterop ReadShareHistoryRef(msclr.ShareHistoryRoot* b)
    {
        return ReadShareHistory((ShareHistoryHandle*)b);
    }
    /// <summary>
    /// Delegates replacement to ReplaceShareHistory.
    /// </summary>
    internal static unsafe msclr.ShareHistoryRoot* AssignShareHistoryRef(msclr.ShareHistoryRoot* b, SnagitCommonDotNet.ShareHistory.IShareHistoryInterop _right)
    {
        ReplaceShareHistory(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates a Normal handle for the share history object. It is freed only through
    /// FreeShareHistory.
    /// </summary>
    internal static unsafe msclr.ShareHistoryRoot* StoreShareHistoryRef(msclr.ShareHistoryRoot* b, SnagitCommonDotNet.ShareHistory.IShareHistoryInterop _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Reads the toaster object through the offset-0 handle layout.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.IToasterInterop ReadToasterRef(msclr.ToasterRoot* b)
    {
        return ReadToaster((ToasterHandle*)b);
    }
    /// <summary>
    /// Returns b after ReplaceToaster for chaining.
    /// </summary>
    internal static unsafe msclr.ToasterRoot* AssignToasterRef(msclr.ToasterRoot* b, SnagitCommonDotNet.IToasterInterop _right)
    {
        ReplaceToaster(b, _right);
        return b;
    }
    /// <summary>
    /// Allocates and stores a new handle for the toaster object without reading the old slot value.
    /// </summary>
    internal static unsafe msclr.ToasterRoot* StoreToasterRef(msclr.ToasterRoot* b, SnagitCommonDotNet.IToasterInterop _ptr)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)_ptr)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// Follows the offset-4 release rule: it skips zero and passes any other value to
    /// ReleaseObject.
    /// </summary>
    internal static unsafe void ReleaseSlotGh(std.SlotGh* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, and the first word of the pair is untouched.
    /// </summary>
    internal static unsafe void ReleaseSlotGi(std.SlotGi* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Zeroes both words of the pair and returns it. Afterwards ReleaseSlotHf sees zero at offset 4
    /// and does nothing, so a reset pair is safely releasable.
    /// </summary>
    internal static unsafe std.SlotGf* ResetSlotHf(std.SlotGf* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Clears both words, so the pair reads as empty to ReleaseSlotHg.
    /// </summary>
    internal static unsafe std.SlotGe* ResetSlotHg(std.SlotGe* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Same two-word reset. The old values are overwritten without being released.
    /// </summary>
    internal static unsafe std.SlotGd* ResetSlotHh(std.SlotGd* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Clears both words and returns the pair for chaining.
    /// </summary>
    internal static unsafe std.SlotGc* ResetSlotHi(std.SlotGc* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Same reset, which leaves ReleaseSlotHj with nothing to release.
    /// </summary>
    internal static unsafe std.SlotGb* ResetSlotHj(std.SlotGb* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Zeroes offsets 0 and 4 of the pair.
    /// </summary>
    internal static unsafe std.SlotGa* ResetSlotHk(std.SlotGa* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Same two-word reset as the other Reset helpers.
    /// </summary>
    internal static unsafe std.SlotFz* ResetSlotHl(std.SlotFz* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Clears both words, and nothing held before is released.
    /// </summary>
    internal static unsafe std.SlotFy* ResetSlotHm(std.SlotFy* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Same reset, which marks the pair empty for ReleaseSlotHn.
    /// </summary>
    internal static unsafe std.SlotFx* ResetSlotHn(std.SlotFx* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Zeroes both words and returns the pair.
    /// </summary>
    internal static unsafe std.SlotFw* ResetSlotHo(std.SlotFw* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Same two-word reset, which pairs with ReleaseSlotHp.
    /// </summary>
    internal static unsafe std.SlotGh* ResetSlotHp(std.SlotGh* b)
    {
        *((int*)b) = 0;
        *((int*)((int)b + 4)) = 0;
        return b;
    }
    /// <summary>
    /// Releases only the second word. The pointer at offset 0 that GetDocumentInfo returns is not
    /// touched here.
    /// </summary>
    internal unsafe static void ReleaseSlotGj(std.SlotGj* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Pairs with ResetSlotHf: a reset pair has zero at offset 4, so this does nothing.
    /// </summary>
    internal unsafe static void ReleaseSlotHf(std.SlotGf* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, with zero meaning empty.
    /// </summary>
    internal unsafe static void ReleaseSlotHg(std.SlotGe* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same rule: it releases the offset-4 value when nonzero.
    /// </summary>
    internal unsafe static void ReleaseSlotHh(std.SlotGd* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release rule as the others.
    /// </summary>
    internal unsafe static void ReleaseSlotHi(std.SlotGc* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Releases the second word unless it is zero.
    /// </summary>
    internal unsafe static void ReleaseSlotHj(std.SlotGb* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, and the word is left unchanged afterwards.
    /// </summary>
    internal unsafe static void ReleaseSlotHp(std.SlotGh* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same rule as the other Release helpers.
    /// </summary>
    internal unsafe static void ReleaseSlotHk(std.SlotGa* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, skipping zero.
    /// </summary>
    internal unsafe static void ReleaseSlotHl(std.SlotFz* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same rule: a nonzero offset-4 value goes to ReleaseObject.
    /// </summary>
    internal unsafe static void ReleaseSlotHm(std.SlotFy* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release rule.
    /// </summary>
    internal unsafe static void ReleaseSlotHn(std.SlotFx* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// Same offset-4 release, skipping zero.
    /// </summary>
    internal unsafe static void ReleaseSlotHo(std.SlotFw* b)
    {
        uint h = (uint)(*((int*)((int)b + 4)));
        if (h != 0u)
        {
            ReleaseObject(h);
        }
    }
    /// <summary>
    /// The explicit GCHandle conversion is GCHandle.FromIntPtr, which throws
    /// InvalidOperationException when the stored value is zero, so the slot must hold a live
    /// handle. The target is then cast to the interface, and reading never frees or changes the
    /// handle.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.About.IAboutDialog ReadAboutDialog(AboutDialogHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        // The cast throws InvalidCastException if the handle's target is not an IAboutDialog, and
        // returns null if the target is null.
        return ((SnagitCommonDotNet.About.IAboutDialog)l.Target);
    }
    /// <summary>
    /// Frees the GCHandle first and then zeroes the slot, so the object can be collected and the
    /// slot reads as empty. A second Free on the same slot goes through FromIntPtr with zero and
    /// throws.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeAboutDialog(AboutDialogHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Does the same work as StoreAboutDialogRef but is typed on the handle pointer. It allocates a
    /// Normal handle and overwrites the first word.
    /// </summary>
    internal unsafe static AboutDialogHandle* WriteAboutDialog(AboutDialogHandle* b, SnagitCommonDotNet.About.IAboutDialog t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    /// <summary>
    /// The U1 return marshals the bool as one byte for native callers. The slot must hold an
    /// allocated handle, and the result is false only when that handle's target is null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAboutDialogRef(msclr.AboutDialogRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadAboutDialog((AboutDialogHandle*)b)), null)));
    }
    /// <summary>
    /// Behaves exactly like AssignAboutDialogRef: both forward to ReplaceAboutDialog and return b.
    /// </summary>
    internal static unsafe msclr.AboutDialogRoot* AssignAboutDialogHandle(msclr.AboutDialogRoot* b, SnagitCommonDotNet.About.IAboutDialog _right)
    {
        ReplaceAboutDialog(b, _right);
        return b;
    }
    /// <summary>
    /// Also serves every Call* method on the app-utils wrapper. A zero value at the wrapper's
    /// offset 4 throws here before any call is forwarded.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Utilities.IDotNetAppUtils ReadAppUtils(AppUtilsHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Utilities.IDotNetAppUtils)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeAppUtils(AppUtilsHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Allocates a Normal handle and stores its value. An earlier handle in the slot is not freed
    /// here.
    /// </summary>
    internal unsafe static AppUtilsHandle* WriteAppUtils(AppUtilsHandle* b, SnagitCommonDotNet.Utilities.IDotNetAppUtils t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasAppUtilsRef(msclr.AppUtilsRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadAppUtils((AppUtilsHandle*)b)), null)));
    }
    /// <summary>
    /// Same as AssignAppUtilsRef, delegating to ReplaceAppUtils.
    /// </summary>
    internal static unsafe msclr.AppUtilsRoot* AssignAppUtilsHandle(msclr.AppUtilsRoot* b, SnagitCommonDotNet.Utilities.IDotNetAppUtils _right)
    {
        ReplaceAppUtils(b, _right);
        return b;
    }
    /// <summary>
    /// FromIntPtr requires a nonzero value, and the target is cast to the window utility interface.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Utilities.IWindowUtil ReadWindowUtil(WindowUtilHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Utilities.IWindowUtil)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeWindowUtil(WindowUtilHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Stores a new Normal handle's value in the first word.
    /// </summary>
    internal unsafe static WindowUtilHandle* WriteWindowUtil(WindowUtilHandle* b, SnagitCommonDotNet.Utilities.IWindowUtil t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasWindowUtilRef(msclr.WindowUtilRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadWindowUtil((WindowUtilHandle*)b)), null)));
    }
    /// <summary>
    /// Identical to AssignWindowUtilRef.
    /// </summary>
    internal static unsafe msclr.WindowUtilRoot* AssignWindowUtilHandle(msclr.WindowUtilRoot* b, SnagitCommonDotNet.Utilities.IWindowUtil _right)
    {
        ReplaceWindowUtil(b, _right);
        return b;
    }
    /// <summary>
    /// Throws for a zero slot, and casts the target to the output manager interface.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Outputs.IOutputManagerInterop ReadOutputManager(OutputManagerHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Outputs.IOutputManagerInterop)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeOutputManager(OutputManagerHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Allocates a new handle, and the old slot content is overwritten.
    /// </summary>
    internal unsafe static OutputManagerHandle* WriteOutputManager(OutputManagerHandle* b, SnagitCommonDotNet.Outputs.IOutputManagerInterop t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOutputManagerRef(msclr.OutputManagerRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadOutputManager((OutputManagerHandle*)b)), null)));
    }
    /// <summary>
    /// Same as AssignOutputManagerRef.
    /// </summary>
    internal static unsafe msclr.OutputManagerRoot* AssignOutputManagerHandle(msclr.OutputManagerRoot* b, SnagitCommonDotNet.Outputs.IOutputManagerInterop _right)
    {
        ReplaceOutputManager(b, _right);
        return b;
    }
    /// <summary>
    /// Converts the stored value back to the output id provider. Zero throws
    /// InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Outputs.IOutputIdProvider ReadOutputId(OutputIdHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Outputs.IOutputIdProvider)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeOutputId(OutputIdHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Stores a new Normal handle for the provider.
    /// </summary>
    internal unsafe static OutputIdHandle* WriteOutputId(OutputIdHandle* b, SnagitCommonDotNet.Outputs.IOutputIdProvider t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOutputIdRef(msclr.OutputIdRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadOutputId((OutputIdHandle*)b)), null)));
    }
    /// <summary>
    /// Identical to AssignOutputIdRef.
    /// </summary>
    internal static unsafe msclr.OutputIdRoot* AssignOutputIdHandle(msclr.OutputIdRoot* b, SnagitCommonDotNet.Outputs.IOutputIdProvider _right)
    {
        ReplaceOutputId(b, _right);
        return b;
    }
    /// <summary>
    /// Reads the sharing state object, and a zero slot throws.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Outputs.ISharingStateInterop ReadSharingState(SharingStateHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Outputs.ISharingStateInterop)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeSharingState(SharingStateHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Allocates and stores a new handle for the sharing state.
    /// </summary>
    internal unsafe static SharingStateHandle* WriteSharingState(SharingStateHandle* b, SnagitCommonDotNet.Outputs.ISharingStateInterop t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasSharingStateRef(msclr.SharingStateRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadSharingState((SharingStateHandle*)b)), null)));
    }
    /// <summary>
    /// Same as AssignSharingStateRef.
    /// </summary>
    internal static unsafe msclr.SharingStateRoot* AssignSharingStateHandle(msclr.SharingStateRoot* b, SnagitCommonDotNet.Outputs.ISharingStateInterop _right)
    {
        ReplaceSharingState(b, _right);
        return b;
    }
    /// <summary>
    /// Reads the outputter object. The cast throws if the target is another type.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Outputs.IOutputterInterop ReadOutputter(OutputterHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Outputs.IOutputterInterop)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeOutputter(OutputterHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Stores a new Normal handle's value, overwriting the slot.
    /// </summary>
    internal unsafe static OutputterHandle* WriteOutputter(OutputterHandle* b, SnagitCommonDotNet.Outputs.IOutputterInterop t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOutputterRef(msclr.OutputterRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadOutputter((OutputterHandle*)b)), null)));
    }
    /// <summary>
    /// Identical to AssignOutputterRef.
    /// </summary>
    internal static unsafe msclr.OutputterRoot* AssignOutputterHandle(msclr.OutputterRoot* b, SnagitCommonDotNet.Outputs.IOutputterInterop _right)
    {
        ReplaceOutputter(b, _right);
        return b;
    }
    /// <summary>
    /// Reads the installer object through FromIntPtr and a cast.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Outputs.IOutputInstallerInterop ReadOutputInstaller(OutputInstallerHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Outputs.IOutputInstallerInterop)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeOutputInstaller(OutputInstallerHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Allocates a handle and writes its value into the first word.
    /// </summary>
    internal unsafe static OutputInstallerHandle* WriteOutputInstaller(OutputInstallerHandle* b, SnagitCommonDotNet.Outputs.IOutputInstallerInterop t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasOutputInstallerRef(msclr.OutputInstallerRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadOutputInstaller((OutputInstallerHandle*)b)), null)));
    }
    /// <summary>
    /// Same as AssignOutputInstallerRef.
    /// </summary>
    internal static unsafe msclr.OutputInstallerRoot* AssignOutputInstallerHandle(msclr.OutputInstallerRoot* b, SnagitCommonDotNet.Outputs.IOutputInstallerInterop _right)
    {
        ReplaceOutputInstaller(b, _right);
        return b;
    }
    /// <summary>
    /// Reads the feature switch object, and a zero slot throws.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch ReadFeatureSwitch(FeatureSwitchHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeFeatureSwitch(FeatureSwitchHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Stores a new Normal handle for the feature switch.
    /// </summary>
    internal unsafe static FeatureSwitchHandle* WriteFeatureSwitch(FeatureSwitchHandle* b, SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasFeatureSwitchRef(msclr.FeatureSwitchRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadFeatureSwitch((FeatureSwitchHandle*)b)), null)));
    }
    /// <summary>
    /// Identical to AssignFeatureSwitchRef.
    /// </summary>
    internal static unsafe msclr.FeatureSwitchRoot* AssignFeatureSwitchHandle(msclr.FeatureSwitchRoot* b, SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch _right)
    {
        ReplaceFeatureSwitch(b, _right);
        return b;
    }
    /// <summary>
    /// Reads the registry config object through FromIntPtr and a cast.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.Registry.IRegistryConfig ReadRegistryConfig(RegistryConfigHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.Registry.IRegistryConfig)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeRegistryConfig(RegistryConfigHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
    /// <summary>
    /// Allocates and stores a handle, and the previous value is not freed.
    /// </summary>
    internal unsafe static RegistryConfigHandle* WriteRegistryConfig(RegistryConfigHandle* b, SnagitCommonDotNet.Registry.IRegistryConfig t)
    {
        IntPtr h = ((IntPtr)GCHandle.Alloc(((object)t)));
        *((int*)b) = (int)h.ToPointer();
        return b;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasRegistryConfigRef(msclr.RegistryConfigRoot* b)
    {
        return (!(ReferenceEquals(((object)ReadRegistryConfig((RegistryConfigHandle*)b)), null)));
    }
    /// <summary>
    /// Same as AssignRegistryConfigRef.
    /// </summary>
    internal static unsafe msclr.RegistryConfigRoot* AssignRegistryConfigHandle(msclr.RegistryConfigRoot* b, SnagitCommonDotNet.Registry.IRegistryConfig _right)
    {
        ReplaceRegistryConfig(b, _right);
        return b;
    }
    /// <summary>
    /// Reads the share history object, and zero in the slot throws InvalidOperationException.
    /// </summary>
    [SecuritySafeCritical()]
    internal unsafe static SnagitCommonDotNet.ShareHistory.IShareHistoryInterop ReadShareHistory(ShareHistoryHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        return ((SnagitCommonDotNet.ShareHistory.IShareHistoryInterop)l.Target);
    }
    [SecurityCritical()]
    [DebuggerStepThroughAttribute()]
    internal unsafe static void FreeShareHistory(ShareHistoryHandle* b)
    {
        IntPtr h = new IntPtr(*((int*)b));
        GCHandle l = ((GCHandle)h);
        l.Free();
        *((int*)b) = 0;
    }
}
