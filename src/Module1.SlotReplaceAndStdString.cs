/*
 * Bridges native memory and managed objects in three ways: slots whose first 32-bit word holds a
 * GCHandle to an interop interface object, fixed-layout native structs copied to and from managed
 * settings classes, and a string layout that keeps up to 15 characters inline or else points to a
 * heap buffer. Handles are created by the Write methods, decoded by Read, repointed by Retarget
 * and released by Free. The Replace methods combine Read and Retarget to dispose the old object
 * before reusing the same handle for a new one, and the Assign and Has methods are thin wrappers
 * over Replace and Read. The string helpers share one layout: the inline buffer or a heap pointer
 * at offset 0, the length at offset 16 and the capacity at offset 20, where a capacity of 16 or
 * more means the heap form. ToNative allocates and constructs native storage and then fills it
 * through CopyToNative, while ToManaged creates a managed object and fills it through
 * CopyToManaged, each reading or writing fixed byte offsets.
 */
using GeneratedClasses;

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Policy;

internal partial class Module1 {
    /// <summary>
    /// Allocates a new GCHandle for t and stores it in self's first word. Any handle already there
    /// is overwritten without being freed, so this is for an empty slot; the handle is later
    /// repointed by RetargetShareHistory, which reads the same word.
    /// </summary>
    internal static unsafe ShareHistoryHandle* WriteShareHistory(ShareHistoryHandle* self, SnagitCommonDotNet.ShareHistory.IShareHistoryInterop t) {
        IntPtr handle;
        // GCHandle.Alloc without a type argument makes a normal handle, which keeps t reachable
        // until the handle is freed, even if no other managed reference to it remains.
        handle = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)self = (int)handle.ToPointer();
        // Returning self lets the caller chain on the slot it just filled.
        return self;
    }

    /// <summary>
    /// Reinterprets the root as a handle slot, so the root's first word must be the handle word.
    /// Returns true only when the handle's current target is non-null; a handle that Retarget
    /// pointed at null reads as false even though the handle itself is still allocated.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasShareHistoryRef(msclr.ShareHistoryRoot* self) {
        byte hasValue;
        if (ReadShareHistory((ShareHistoryHandle*)self) == null) {
            hasValue = 0;
        } else {
            hasValue = 1;
        }
        return hasValue != 0;
    }

    /// <summary>
    /// Assignment operator: replaces the held object through ReplaceShareHistory and returns
    /// self so calls can chain.
    /// </summary>
    internal static unsafe msclr.ShareHistoryRoot* AssignShareHistoryHandle(msclr.ShareHistoryRoot* self, SnagitCommonDotNet.ShareHistory.IShareHistoryInterop _right) {
        ReplaceShareHistory(self, _right);
        return self;
    }

    /// <summary>
    /// Turns the stored 32-bit word back into an IntPtr and then into a GCHandle. The explicit
    /// IntPtr-to-GCHandle conversion throws InvalidOperationException for zero, so the slot must
    /// hold a live handle. A slot that FreeToaster has zeroed, or one that was never written,
    /// cannot be read.
    /// </summary>
    [SecuritySafeCritical()]
    internal static unsafe SnagitCommonDotNet.IToasterInterop ReadToaster(ToasterHandle* self) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        // Target is null when the handle was retargeted to null, and the caller gets null in that
        // case. A target that does not implement IToasterInterop would throw InvalidCastException
        // here, so only WriteToaster and RetargetToaster should set it.
        return (SnagitCommonDotNet.IToasterInterop)((SnagitCommonDotNet.IToasterInterop)handle.Target);
    }

    /// <summary>
    /// Releases the handle so the object it held can be collected, then zeroes the word. The order
    /// matters: zeroing first would lose the only copy of the handle. After this call the slot is
    /// empty, and reading or freeing it again throws in the conversion rather than touching a stale
    /// handle.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe void FreeToaster(ToasterHandle* self) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Free();
        *(int*)self = 0;
    }

    /// <summary>
    /// Same allocation as WriteShareHistory for a toaster object. It overwrites any existing word
    /// without freeing it, so call it only on an empty slot and pair it with FreeToaster.
    /// </summary>
    internal static unsafe ToasterHandle* WriteToaster(ToasterHandle* self, SnagitCommonDotNet.IToasterInterop t) {
        IntPtr handle;
        handle = (IntPtr)GCHandle.Alloc((object)t);
        *(int*)self = (int)handle.ToPointer();
        return self;
    }

    /// <summary>
    /// True when the handle's target is non-null. Like ReadToaster, it needs a live handle in the
    /// root's first word and throws on a zeroed one.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool HasToasterRef(msclr.ToasterRoot* self) {
        byte hasValue;
        if (ReadToaster((ToasterHandle*)self) == null) {
            hasValue = 0;
        } else {
            hasValue = 1;
        }
        return hasValue != 0;
    }

    /// <summary>
    /// Replaces the held object through ReplaceToaster, which disposes the previous one if it
    /// differs, and returns self so assignments can chain.
    /// </summary>
    internal static unsafe msclr.ToasterRoot* AssignToasterHandle(msclr.ToasterRoot* self, SnagitCommonDotNet.IToasterInterop _right) {
        ReplaceToaster(self, _right);
        return self;
    }

    /// <summary>
    /// Points the slot's existing handle at a new object after disposing the old one. Example: the
    /// slot holds A; assigning A again does nothing; assigning B disposes A if A is IDisposable and
    /// leaves the handle targeting B; assigning null disposes B and leaves a handle whose target is
    /// null.
    /// </summary>
    internal static unsafe void ReplaceAboutDialog(msclr.AboutDialogRoot* self, SnagitCommonDotNet.About.IAboutDialog _new_ptr) {
        // The identity check keeps a reassignment of the current object from disposing that object
        // and then storing it again.
        if (ReadAboutDialog((AboutDialogHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadAboutDialog((AboutDialogHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            // When the old object is not IDisposable, `as` yields null and the Dispose call is
            // skipped, so non-disposable objects are only dropped from the handle.
            disposable = ReadAboutDialog((AboutDialogHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            // Retargeting keeps the same GCHandle, so the slot's stored word does not change; only
            // the object it refers to does.
            RetargetAboutDialog((AboutDialogHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence as ReplaceAboutDialog, for the app utilities slot.
    /// </summary>
    internal static unsafe void ReplaceAppUtils(msclr.AppUtilsRoot* self, SnagitCommonDotNet.Utilities.IDotNetAppUtils _new_ptr) {
        if (ReadAppUtils((AppUtilsHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadAppUtils((AppUtilsHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadAppUtils((AppUtilsHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetAppUtils((AppUtilsHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence as ReplaceAboutDialog, for the window utility slot.
    /// </summary>
    internal static unsafe void ReplaceWindowUtil(msclr.WindowUtilRoot* self, SnagitCommonDotNet.Utilities.IWindowUtil _new_ptr) {
        if (ReadWindowUtil((WindowUtilHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadWindowUtil((WindowUtilHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadWindowUtil((WindowUtilHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetWindowUtil((WindowUtilHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the output manager slot. The old object is
    /// disposed before the handle moves, so it is unusable by the time the new one is visible.
    /// </summary>
    internal static unsafe void ReplaceOutputManager(msclr.OutputManagerRoot* self, SnagitCommonDotNet.Outputs.IOutputManagerInterop _new_ptr) {
        if (ReadOutputManager((OutputManagerHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadOutputManager((OutputManagerHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadOutputManager((OutputManagerHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetOutputManager((OutputManagerHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the output id provider slot.
    /// </summary>
    internal static unsafe void ReplaceOutputId(msclr.OutputIdRoot* self, SnagitCommonDotNet.Outputs.IOutputIdProvider _new_ptr) {
        if (ReadOutputId((OutputIdHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadOutputId((OutputIdHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadOutputId((OutputIdHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetOutputId((OutputIdHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the sharing state slot.
    /// </summary>
    internal static unsafe void ReplaceSharingState(msclr.SharingStateRoot* self, SnagitCommonDotNet.Outputs.ISharingStateInterop _new_ptr) {
        if (ReadSharingState((SharingStateHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadSharingState((SharingStateHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadSharingState((SharingStateHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetSharingState((SharingStateHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the outputter slot.
    /// </summary>
    internal static unsafe void ReplaceOutputter(msclr.OutputterRoot* self, SnagitCommonDotNet.Outputs.IOutputterInterop _new_ptr) {
        if (ReadOutputter((OutputterHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadOutputter((OutputterHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadOutputter((OutputterHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetOutputter((OutputterHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the output installer slot.
    /// </summary>
    internal static unsafe void ReplaceOutputInstaller(msclr.OutputInstallerRoot* self, SnagitCommonDotNet.Outputs.IOutputInstallerInterop _new_ptr) {
        if (ReadOutputInstaller((OutputInstallerHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadOutputInstaller((OutputInstallerHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadOutputInstaller((OutputInstallerHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetOutputInstaller((OutputInstallerHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the feature switch slot.
    /// </summary>
    internal static unsafe void ReplaceFeatureSwitch(msclr.FeatureSwitchRoot* self, SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch _new_ptr) {
        if (ReadFeatureSwitch((FeatureSwitchHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadFeatureSwitch((FeatureSwitchHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadFeatureSwitch((FeatureSwitchHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetFeatureSwitch((FeatureSwitchHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the registry configuration slot.
    /// </summary>
    internal static unsafe void ReplaceRegistryConfig(msclr.RegistryConfigRoot* self, SnagitCommonDotNet.Registry.IRegistryConfig _new_ptr) {
        if (ReadRegistryConfig((RegistryConfigHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadRegistryConfig((RegistryConfigHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadRegistryConfig((RegistryConfigHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetRegistryConfig((RegistryConfigHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the share history slot.
    /// AssignShareHistoryHandle routes through here.
    /// </summary>
    internal static unsafe void ReplaceShareHistory(msclr.ShareHistoryRoot* self, SnagitCommonDotNet.ShareHistory.IShareHistoryInterop _new_ptr) {
        if (ReadShareHistory((ShareHistoryHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadShareHistory((ShareHistoryHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadShareHistory((ShareHistoryHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetShareHistory((ShareHistoryHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Same compare, dispose, retarget sequence, for the toaster slot. AssignToasterHandle routes
    /// through here, and ReadToaster's zero-handle rule applies to every read it makes.
    /// </summary>
    internal static unsafe void ReplaceToaster(msclr.ToasterRoot* self, SnagitCommonDotNet.IToasterInterop _new_ptr) {
        if (ReadToaster((ToasterHandle*)self) != _new_ptr) {
            System.IDisposable disposable;
            byte hasValue;
            if (ReadToaster((ToasterHandle*)self) == null) {
                hasValue = 0;
            } else {
                hasValue = 1;
            }
            disposable = ReadToaster((ToasterHandle*)self) as System.IDisposable;
            if (hasValue != 0 && disposable != null) {
                disposable.Dispose();
            }
            RetargetToaster((ToasterHandle*)self, _new_ptr);
        }
    }

    /// <summary>
    /// Decodes the existing handle from self's first word and sets its Target to t. No handle is
    /// allocated or freed, and the previous target is only released from the handle, not disposed;
    /// disposal is the Replace method's job. The word must already hold a live handle, because the
    /// conversion throws on zero.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe AboutDialogHandle* RetargetAboutDialog(AboutDialogHandle* self, SnagitCommonDotNet.About.IAboutDialog t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the app utilities handle in place, with the same live-handle precondition as
    /// RetargetAboutDialog.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe AppUtilsHandle* RetargetAppUtils(AppUtilsHandle* self, SnagitCommonDotNet.Utilities.IDotNetAppUtils t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the window utility handle in place; self is returned unchanged.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe WindowUtilHandle* RetargetWindowUtil(WindowUtilHandle* self, SnagitCommonDotNet.Utilities.IWindowUtil t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the output manager handle in place; a null t leaves an allocated handle with no
    /// target.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe OutputManagerHandle* RetargetOutputManager(OutputManagerHandle* self, SnagitCommonDotNet.Outputs.IOutputManagerInterop t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the output id handle in place, without disposing the previous target.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe OutputIdHandle* RetargetOutputId(OutputIdHandle* self, SnagitCommonDotNet.Outputs.IOutputIdProvider t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the sharing state handle in place, with the same live-handle precondition.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe SharingStateHandle* RetargetSharingState(SharingStateHandle* self, SnagitCommonDotNet.Outputs.ISharingStateInterop t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the outputter handle in place; self is returned unchanged.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe OutputterHandle* RetargetOutputter(OutputterHandle* self, SnagitCommonDotNet.Outputs.IOutputterInterop t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the output installer handle in place, without disposing the previous target.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe OutputInstallerHandle* RetargetOutputInstaller(OutputInstallerHandle* self, SnagitCommonDotNet.Outputs.IOutputInstallerInterop t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the feature switch handle in place; a null t clears the target but keeps the
    /// handle.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe FeatureSwitchHandle* RetargetFeatureSwitch(FeatureSwitchHandle* self, SnagitCommonDotNet.FeatureSwitch.IFeatureSwitch t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the registry configuration handle in place, with the same live-handle
    /// precondition.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe RegistryConfigHandle* RetargetRegistryConfig(RegistryConfigHandle* self, SnagitCommonDotNet.Registry.IRegistryConfig t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the share history handle in place; the word written by WriteShareHistory is reused
    /// as is.
    /// </summary>
    [DebuggerStepThrough()]
    [SecurityCritical()]
    internal static unsafe ShareHistoryHandle* RetargetShareHistory(ShareHistoryHandle* self, SnagitCommonDotNet.ShareHistory.IShareHistoryInterop t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Retargets the toaster handle in place; FreeToaster remains responsible for releasing the
    /// handle.
    /// </summary>
    [SecurityCritical()]
    [DebuggerStepThrough()]
    internal static unsafe ToasterHandle* RetargetToaster(ToasterHandle* self, SnagitCommonDotNet.IToasterInterop t) {
        nint pointer;
        pointer = new IntPtr(*(int*)self);
        GCHandle handle;
        handle = (GCHandle)((GCHandle)pointer);
        handle.Target = t;
        return self;
    }

    /// <summary>
    /// Reads the slot's first 32-bit word and returns it as a raw interface pointer. No ownership
    /// or reference count changes, and a zero word yields a null pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.ITrackerbirdController* GetTrackerbirdController(std.SlotFw* self) {
        return (GeneratedClasses.ITrackerbirdController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IProgramOutputManagerController* GetProgramOutputManagerController(std.SlotFx* self) {
        return (GeneratedClasses.IProgramOutputManagerController*)(*(int*)self);
    }

    /// <summary>
    /// Same first-word read, typed as the feature switch controller pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.IFeatureSwitchController* GetFeatureSwitchController(std.SlotFy* self) {
        return (GeneratedClasses.IFeatureSwitchController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IOutputController* GetOutputController(std.SlotFz* self) {
        return (GeneratedClasses.IOutputController*)(*(int*)self);
    }

    /// <summary>
    /// Starts both the object pointer and the control-block pointer at zero before TakeSharedOwnership takes
    /// ownership, so a failure inside TakeSharedOwnership leaves an empty pair rather than stale values.
    /// </summary>
    internal static unsafe std.SlotGh* cpu(std.SlotGh* self, GeneratedClasses.CStringListContainer* _Px) {
        *(int*)self = 0;
        *(int*)((int)self + 4) = 0;
        std.dp tag = default(std.dp);
        TakeSharedOwnership(self, _Px, tag);
        return self;
    }

    /// <summary>
    /// Same first-word read, typed as the import controller pointer.
    /// </summary>
    internal static unsafe GeneratedClasses.IImportController* GetImportController(std.SlotGa* self) {
        return (GeneratedClasses.IImportController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IBuiltInOutputHandler* GetBuiltInOutputHandler(std.SlotGb* self) {
        return (GeneratedClasses.IBuiltInOutputHandler*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IAppUtilsController* GetAppUtilsController(std.SlotGc* self) {
        return (GeneratedClasses.IAppUtilsController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IIPCNotifyController* GetIPCNotifyController(std.SlotGd* self) {
        return (GeneratedClasses.IIPCNotifyController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IRedirect* GetRedirect(std.SlotGe* self) {
        return (GeneratedClasses.IRedirect*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IAboutDialogController* GetAboutDialogController(std.SlotGf* self) {
        return (GeneratedClasses.IAboutDialogController*)(*(int*)self);
    }

    /// <summary>
    /// Performs exactly the same read as GetAboutDialogController, so both return the same pointer
    /// for a given slot. The other Alt getters below pair with their counterparts in the same way.
    /// </summary>
    internal static unsafe GeneratedClasses.IAboutDialogController* GetAboutDialogControllerAlt(std.SlotGf* self) {
        return (GeneratedClasses.IAboutDialogController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IRedirect* GetRedirectAlt(std.SlotGe* self) {
        return (GeneratedClasses.IRedirect*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IIPCNotifyController* GetIPCNotifyControllerAlt(std.SlotGd* self) {
        return (GeneratedClasses.IIPCNotifyController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IAppUtilsController* GetAppUtilsControllerAlt(std.SlotGc* self) {
        return (GeneratedClasses.IAppUtilsController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IBuiltInOutputHandler* GetBuiltInOutputHandlerAlt(std.SlotGb* self) {
        return (GeneratedClasses.IBuiltInOutputHandler*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IImportController* GetImportControllerAlt(std.SlotGa* self) {
        return (GeneratedClasses.IImportController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IOutputController* GetOutputControllerAlt(std.SlotFz* self) {
        return (GeneratedClasses.IOutputController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IFeatureSwitchController* GetFeatureSwitchControllerAlt(std.SlotFy* self) {
        return (GeneratedClasses.IFeatureSwitchController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.IProgramOutputManagerController* GetProgramOutputManagerControllerAlt(std.SlotFx* self) {
        return (GeneratedClasses.IProgramOutputManagerController*)(*(int*)self);
    }

    internal static unsafe GeneratedClasses.ITrackerbirdController* GetTrackerbirdControllerAlt(std.SlotFw* self) {
        return (GeneratedClasses.ITrackerbirdController*)(*(int*)self);
    }

    /// <summary>
    /// Writes the object pointer to offset 0 and the control-block pointer to offset 4, the
    /// two-word layout that cpu zeroes. This is a plain overwrite: no reference count is touched
    /// and any pair already stored is not released, so callers must handle ownership themselves.
    /// </summary>
    internal static unsafe void SetSharedPointerAndBlock(std.SlotGh* self, GeneratedClasses.CStringListContainer* _Px, std._Ref_count_base* _Rx) {
        *(int*)self = (int)_Px;
        *(int*)((int)self + 4) = (int)_Rx;
    }

    /// <summary>
    /// Identical two-word store to SetSharedPointerAndBlock, under different parameter names.
    /// </summary>
    internal static unsafe void SetSharedPointerAndBlockAlt(std.SlotGh* self, GeneratedClasses.CStringListContainer* _Other_ptr, std._Ref_count_base* _Other_rep) {
        *(int*)self = (int)_Other_ptr;
        *(int*)((int)self + 4) = (int)_Other_rep;
    }

    internal static unsafe void cre(std.SlotGh* _This, GeneratedClasses.CStringListContainer* _Ptr) {
    }

    internal static unsafe void crf(std.SlotGh* owner, GeneratedClasses.CStringListContainer* pointer, std.dp tag) {
    }

    /// <summary>
    /// Returns null for every typeInfo, so any lookup through this control block finds nothing.
    /// </summary>
    internal static unsafe void* cri(std._Ref_count_base* self, type_info* typeInfo) {
        return default(void*);
    }

    internal static unsafe std.jn* crl(std.jn* _Arg) {
        return _Arg;
    }

    internal static unsafe std.jn* crn(std.jn* _Arg) {
        return _Arg;
    }

    internal static unsafe std.jp* cro(std.jp* _Val) {
        return _Val;
    }

    internal static unsafe std.StdString* crq(std.StdString* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Returns the address of character _Off in the string. The buffer is the inline bytes at
    /// offset 0 while capacity is below 16, otherwise the heap pointer stored at offset 0. There is
    /// no bounds check; _Off equal to the size addresses the terminator.
    /// </summary>
    internal static unsafe sbyte* StdStringCharAt(std.StdString* self, uint _Off) {
        sbyte* buffer;
        buffer = (sbyte*)self;
        byte isLarge;
        // Example: capacity 15 keeps the inline buffer, while capacity 31 switches to reading a
        // pointer from offset 0.
        if (16u > (uint)(*(int*)((int)self + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (isLarge != 0) {
            buffer = (sbyte*)(*(int*)self);
        }
        return (sbyte*)((int)buffer + (int)_Off);
    }

    /// <summary>
    /// The length lives at offset 16 and excludes the terminator.
    /// </summary>
    internal static unsafe uint StdStringSize(std.StdString* self) {
        return (uint)(*(int*)((int)self + 16));
    }

    /// <summary>
    /// Stores the new length and writes a zero terminator right after it. The buffer holds capacity
    /// + 1 bytes, so _Newsize must not exceed the capacity. Example: inline capacity 15 with
    /// _Newsize 15 writes the terminator into the 16th inline byte.
    /// </summary>
    internal static unsafe void SetStdStringSize(std.StdString* self, uint _Newsize) {
        *(int*)((int)self + 16) = (int)_Newsize;
        // The buffer is chosen after the length is stored, but the choice depends only on the
        // capacity, so this order does not change which buffer is used.
        sbyte* buffer;
        buffer = (sbyte*)self;
        byte isLarge;
        if (16u > (uint)(*(int*)((int)self + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (isLarge != 0) {
            buffer = (sbyte*)(*(int*)self);
        }
        *(sbyte*)((int)buffer + (int)_Newsize) = 0;
    }

    /// <summary>
    /// Applies the same inline-or-heap test as StdStringCharAt at the same offsets and returns the
    /// start of the buffer.
    /// </summary>
    internal static unsafe sbyte* crv(std.jp* self) {
        sbyte* buffer;
        buffer = (sbyte*)self;
        byte isLarge;
        if (16u > (uint)(*(int*)((int)self + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        if (isLarge != 0) {
            buffer = (sbyte*)(*(int*)self);
        }
        return buffer;
    }

    /// <summary>
    /// Returns uint.MaxValue whatever allocator is passed.
    /// </summary>
    internal static unsafe uint crx(std.jn* allocator) {
        return 4294967295u;
    }

    internal static unsafe std.jn* cry(std.jm* self) {
        return (std.jn*)self;
    }

    internal static unsafe std.jn* crz(std.jo* self) {
        return (std.jn*)self;
    }

    /// <summary>
    /// Returns a fixed bound equal to int.MaxValue, independent of the string's contents or
    /// capacity.
    /// </summary>
    internal static unsafe uint StdStringMaxSize(std.StdString* self) {
        return 2147483647u;
    }

    /// <summary>
    /// Returns the pointer to the larger of the two values, compared as unsigned. Ties return
    /// _Left: 3 and 3 gives _Left, 2 and 5 gives _Right.
    /// </summary>
    internal static unsafe uint* csb(uint* _Left, uint* _Right) {
        uint* result;
        if ((uint)(*(int*)_Left) >= (uint)(*(int*)_Right)) {
            result = _Left;
        } else {
            result = _Right;
        }
        return result;
    }

    /// <summary>
    /// Allocates _Count single-byte elements with byte alignment; DeallocateChars releases with the same
    /// element size and alignment.
    /// </summary>
    internal static unsafe sbyte* csd(std.jn* self, uint _Count) {
        return (sbyte*)bxw(_Count, 1u, 1u);
    }

    internal static unsafe sbyte** csh(sbyte** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Copies the 32-bit pointer value held in value into the location _Ptr; the first argument is
    /// not used.
    /// </summary>
    internal static unsafe void csi(std.jn* unused, sbyte** _Ptr, sbyte** value) {
        *(int*)_Ptr = *(int*)value;
    }

    /// <summary>
    /// Shrinking or keeping the size only moves the terminator; growing hands the difference to AppendRepeatedChar
    /// with fill character _Ch. Example: size 5, _Newsize 8 appends 3 copies of _Ch.
    /// </summary>
    internal static unsafe void ResizeStdString(std.StdString* self, uint _Newsize, sbyte _Ch) {
        uint size;
        size = StdStringSize(self);
        if (_Newsize <= size) {
            SetStdStringSize(self, _Newsize);
        } else {
            // Only the difference is passed on, so AppendRepeatedChar must extend from the current
            // end rather than set an absolute size.
            AppendRepeatedChar(self, (uint)(_Newsize - size), _Ch);
        }
    }

    internal static unsafe void csm(std.jo* self) {
    }

    internal static unsafe std.jn* erm(std.jm* self) {
        return (std.jn*)((std.jn*)self);
    }

    internal static unsafe std.jn* ern(std.jo* self) {
        return (std.jn*)((std.jn*)self);
    }

    internal static unsafe void csn(std.jn* unused, sbyte** _Ptr) {
    }

    internal static unsafe sbyte** cso(sbyte** _Val) {
        return _Val;
    }

    /// <summary>
    /// Passes the same element size and alignment of 1 that csd used, so _Count must equal the
    /// count used when the block was allocated.
    /// </summary>
    internal static unsafe void DeallocateChars(std.jn* self, sbyte* _Ptr, uint _Count) {
        bxt((void*)_Ptr, _Count, 1u, 1u);
    }

    /// <summary>
    /// Frees any heap buffer and returns the string to the empty inline state. The capacity has to
    /// be read before it is reset to 15; otherwise the heap test would fail and the block would not
    /// be released.
    /// </summary>
    internal static unsafe void TidyStdString(std.StdString* self) {
        uint capacity;
        capacity = (uint)(*(int*)((int)self + 20));
        // The heap block held capacity + 1 bytes, counting the terminator. Example: capacity 31
        // releases 32 bytes, and capacity 15 releases nothing because the text is inline.
        if (16u <= capacity) {
            bxt((void*)(*(int*)self), capacity + 1u, 1u, 1u);
        }
        *(int*)((int)self + 16) = 0;
        *(int*)((int)self + 20) = 15;
        *(sbyte*)self = 0;
    }

    internal static unsafe std.jn* css(std.jn* self) {
        return self;
    }

    internal static unsafe std.jp._Bxty* cst(std.jp._Bxty* self) {
        return self;
    }

    internal static unsafe void csx(std.jp._Bxty* self) {
    }

    internal static unsafe void csy(std.jp* self) {
    }

    internal static unsafe void csz(std.jm* self) {
    }

    internal static unsafe void cta(std.jo* self) {
    }

    internal static unsafe std.jp* ctb(std.jm* self) {
        return (std.jp*)((std.jp*)self);
    }

    internal static unsafe std.jp* ctc(std.jo* self) {
        return (std.jp*)((std.jp*)self);
    }

    internal static unsafe void csf(sbyte* _Left, sbyte* _Right) {
        *((sbyte*)_Left) = *((sbyte*)_Right);
    }

    /// <summary>
    /// Sets the empty inline state (length 0, capacity 15, terminator at byte 0) without freeing
    /// anything. Use it only on memory that does not yet own a heap buffer, or that buffer is lost.
    /// </summary>
    internal static unsafe void InitEmptyStdString(std.StdString* self) {
        *(int*)((int)self + 16) = 0;
        *(int*)((int)self + 20) = 15;
        *(sbyte*)self = 0;
    }

    /// <summary>
    /// Same test as the string accessors: a capacity of 16 or more means offset 0 holds a heap
    /// pointer rather than characters.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsStdStringOnHeap(std.jp* self) {
        byte isLarge;
        if (16u > (uint)(*(int*)((int)self + 20))) {
            isLarge = 0;
        } else {
            isLarge = 1;
        }
        return isLarge != 0;
    }

    internal static unsafe sbyte* ctf(sbyte* _Ptr) {
        return _Ptr;
    }

    internal static unsafe std.jp* ero(std.jm* self) {
        return (std.jp*)((std.jp*)self);
    }

    internal static unsafe std.jp* erp(std.jo* self) {
        return (std.jp*)((std.jp*)self);
    }

    /// <summary>
    /// Converts a managed colour to a newly allocated native struct, or returns null for a null
    /// source. The caller owns the returned memory.
    /// </summary>
    internal static unsafe CInteropColor* ToNative(SnagitCommonDotNet.InteropColor source) {
        CInteropColor* result;
        if (source == null) {
            return default(CInteropColor*);
        }
        CInteropColor* memory;
        // The 16 bytes form four 4-byte words; CopyToNative fills the words at offsets 4, 8 and 12
        // and leaves offset 0 as construction set it.
        memory = (CInteropColor*)@new((uint)16);
        {
            bool constructed = false;
            try {
                // When @new returns null, result becomes null and constructed is set, so the
                // finally block does not try to delete a null block.
                if (memory != default(CInteropColor*)) {
                    result = blf(memory);
                    constructed = true;
                } else {
                    result = default(CInteropColor*);
                    constructed = true;
                }
            } finally {
                // constructed is still false here only if blf threw, and then the raw block is
                // released with the size it was allocated with.
                if (!constructed) {
                    delete((void*)memory, (uint)16);
                }
            }
        }
        return CopyToNative(source, result);
    }

    /// <summary>
    /// Writes Red, Green and Blue to offsets 4, 8 and 12. A null source leaves dest untouched and
    /// returns it.
    /// </summary>
    internal static unsafe CInteropColor* CopyToNative(SnagitCommonDotNet.InteropColor source, CInteropColor* dest) {
        if (source == null) {
            return dest;
        }
        *(int*)((int)dest + 4) = source.Red;
        *(int*)((int)dest + 8) = source.Green;
        *(int*)((int)dest + 12) = source.Blue;
        return dest;
    }

    /// <summary>
    /// A null native pointer maps to a null managed object; otherwise a fresh object is filled by
    /// CopyToManaged.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.InteropColor ToManaged(CInteropColor* source) {
        if (source == null) {
            return default(SnagitCommonDotNet.InteropColor);
        }
        return CopyToManaged(source, new SnagitCommonDotNet.InteropColor());
    }

    /// <summary>
    /// Reads offsets 4, 8 and 12 into Red, Green and Blue, mirroring CopyToNative, so a round trip
    /// keeps the three channels.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.InteropColor CopyToManaged(CInteropColor* source, SnagitCommonDotNet.InteropColor dest) {
        if (source == null) {
            return dest;
        }
        dest.Red = *(int*)((int)source + 4);
        dest.Green = *(int*)((int)source + 8);
        dest.Blue = *(int*)((int)source + 12);
        return dest;
    }

    /// <summary>
    /// Converts managed program output settings to a newly allocated 20-byte native struct, using
    /// the same allocate, construct and clean-up pattern as the colour conversion. A null source
    /// gives null.
    /// </summary>
    internal static unsafe CProgramOutputSettings* ToNative(SnagitCommonDotNet.ProgramOutput.ProgramOutputSettings source) {
        CProgramOutputSettings* result;
        if (source == null) {
            return default(CProgramOutputSettings*);
        }
        CProgramOutputSettings* memory;
        memory = (CProgramOutputSettings*)@new((uint)20);
        {
            bool constructed = false;
            try {
                if (memory != default(CProgramOutputSettings*)) {
                    result = blj(memory);
                    constructed = true;
                } else {
                    result = default(CProgramOutputSettings*);
                    constructed = true;
                }
            } finally {
                if (!constructed) {
                    delete((void*)memory, (uint)20);
                }
            }
        }
        return CopyToNative(source, result);
    }

    /// <summary>
    /// A null pointer gives null; otherwise a fresh settings object is filled by CopyToManaged.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.ProgramOutput.ProgramOutputSettings ToManaged(CProgramOutputSettings* source) {
        if (source == null) {
            return default(SnagitCommonDotNet.ProgramOutput.ProgramOutputSettings);
        }
        return CopyToManaged(source, new SnagitCommonDotNet.ProgramOutput.ProgramOutputSettings());
    }

    /// <summary>
    /// The three string fields are read from offsets 4, 8 and 12 through
    /// InteropStrings.ToManagedString, and the three flags from the bytes at offsets 16, 17 and 18.
    /// </summary>
    internal static unsafe SnagitCommonDotNet.ProgramOutput.ProgramOutputSettings CopyToManaged(CProgramOutputSettings* source, SnagitCommonDotNet.ProgramOutput.ProgramOutputSettings dest) {
        if (source == null) {
            return dest;
        }
        dest.Executable = InteropStrings.ToManagedString((ATL.CStringW*)((int)source + 4));
        dest.DisplayName = InteropStrings.ToManagedString((ATL.CStringW*)((int)source + 8));
        dest.Parameters = InteropStrings.ToManagedString((ATL.CStringW*)((int)source + 12));
        // Any nonzero byte counts as true, not only 1.
        dest.IsImageOutput = *(byte*)((int)source + 16) != 0;
        dest.IsVideoOutput = *(byte*)((int)source + 17) != 0;
        dest.IsAnimatedGIFOutput = *(byte*)((int)source + 18) != 0;
        return dest;
    }

    /// <summary>
    /// Converts effect settings by dispatching on the runtime type to the matching subtype
    /// overload, and falls back to a base 8-byte struct that carries only the effect type. A null
    /// source gives null.
    /// </summary>
    internal static unsafe CEffectSettings* ToNative(SnagitCommonDotNet.EffectVms.EffectSettings source) {
        if (source == null) {
            return default(CEffectSettings*);
        }
        // The is tests run in order and the first match wins, so a type deriving from an earlier
        // listed type would take that earlier branch.
        if (source is SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution)(source as SnagitCommonDotNet.EffectVms.EffectSettingsImageResolution));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl)(source as SnagitCommonDotNet.EffectVms.EffectSettingsPageCurl));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear)(source as SnagitCommonDotNet.EffectVms.EffectSettingsPerspectiveShear));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify)(source as SnagitCommonDotNet.EffectVms.EffectSettingsSpotlightMagnify));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsBorder) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsBorder)(source as SnagitCommonDotNet.EffectVms.EffectSettingsBorder));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsCaption) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsCaption)(source as SnagitCommonDotNet.EffectVms.EffectSettingsCaption));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment)(source as SnagitCommonDotNet.EffectVms.EffectSettingsColorAdjustment));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsColorReplacement) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsColorReplacement)(source as SnagitCommonDotNet.EffectVms.EffectSettingsColorReplacement));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsEdge) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsEdge)(source as SnagitCommonDotNet.EffectVms.EffectSettingsEdge));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsFilter) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsFilter)(source as SnagitCommonDotNet.EffectVms.EffectSettingsFilter));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsRotation) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsRotation)(source as SnagitCommonDotNet.EffectVms.EffectSettingsRotation));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsScale) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsScale)(source as SnagitCommonDotNet.EffectVms.EffectSettingsScale));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsShadow) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsShadow)(source as SnagitCommonDotNet.EffectVms.EffectSettingsShadow));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsTrim) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsTrim)(source as SnagitCommonDotNet.EffectVms.EffectSettingsTrim));
        } else if (source is SnagitCommonDotNet.EffectVms.EffectSettingsWatermark) {
            return (CEffectSettings*)ToNative((SnagitCommonDotNet.EffectVms.EffectSettingsWatermark)(source as SnagitCommonDotNet.EffectVms.EffectSettingsWatermark));
        }
        CEffectSettings* result;
        CEffectSettings* memory;
        // The fallback struct is two words: construction sets offset 0, and the effect type is
        // written to offset 4 below, the same offset CopyToNative uses.
        memory = (CEffectSettings*)@new((uint)8);
        {
            bool constructed = false;
            try {
                if (memory != default(CEffectSettings*)) {
                    result = bln(memory);
                    constructed = true;
                } else {
                    result = default(CEffectSettings*);
                    constructed = true;
                }
            } finally {
                if (!constructed) {
                    delete((void*)memory, (uint)8);
                }
            }
        }
        *(int*)((int)result + 4) = (int)source.EffectType;
        return result;
    }

    /// <summary>
    /// Writes only the effect type, at offset 4. A null source leaves dest untouched.
    /// </summary>
    internal static unsafe CEffectSettings* CopyToNative(SnagitCommonDotNet.EffectVms.EffectSettings source, CEffectSettings* dest) {
        if (source == null) {
            return dest;
        }
        *(int*)((int)dest + 4) = (int)source.EffectType;
        return dest;
    }

    internal static unsafe SnagitCommonDotNet.EffectVms.EffectSettings CopyToManaged(CEffectSettings* source, SnagitCommonDotNet.EffectVms.EffectSettings dest) {
        if (source == null) {
            return dest;
        }
        return dest;
    }
}
