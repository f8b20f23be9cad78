/*
 * Exercises the native-facing wrappers around managed services. Each test builds a service, wraps
 * it, calls the wrapper's Call methods with native strings or raw values, and then checks the
 * service's recorded state, sometimes also reading it back through the wrapper. NativeString
 * builds an ATL.CStringW, and each test destroys the strings it made. The last two tests follow a
 * one-word slot that holds a handle to a managed object: replacing the object disposes the old one
 * while the word stays the same, and freeing the slot zeroes the word, after which a second free
 * throws.
 */
using System;
using System.Runtime.CompilerServices;
using GeneratedClasses;
using GeneratedEnums.BoolItem;
using GeneratedEnums.ColorPickerMode;
using GeneratedEnums.DocumentShareType;
using GeneratedEnums.IntItem;
using GeneratedEnums.RegistryKeyPath;
using GeneratedEnums.RegistryKeyRoot;
using GeneratedEnums.StringItem;
using SnagitCommonDotNet;
using SnagitCommonDotNet.About;
using SnagitCommonDotNet.Outputs;
using SnagitCommonDotNet.Registry;
using SnagitCommonDotNet.ShareHistory;
using SnagitCommonDotNet.Utilities;
using Xunit;

namespace CommonInterop.Tests
{
    /// <summary>Host calls reach the managed services; the managed-object slots.</summary>
    public unsafe class ServiceTests
    {
        static ATL.CStringW NativeString(string text)
        {
            ATL.CStringW s;
            fixed (char* chars = text)
            {
                Module1.ConstructCString(&s, chars, text.Length);
            }
            return s;
        }

        [Fact]
        public void AppUtilsAndAboutDialogCallsReachTheService()
        {
            var utils = new DotNetAppUtils();
            var about = new AboutDialog();
            // Each wrapper is 8 raw bytes, and its service handle is written 4 bytes in.
            var appWrapper = (CDotNetAppUtilsWrapper*)Module1.@new(8);
            var aboutWrapper = (CAboutDialogWrapper*)Module1.@new(8);
            Module1.WriteAppUtils((AppUtilsHandle*)((byte*)appWrapper + 4), utils);
            Module1.WriteAboutDialog((AboutDialogHandle*)((byte*)aboutWrapper + 4), about);
            ATL.CStringW culture = NativeString("de-DE");

            Module1.CallEnsureApplication(appWrapper);
            Module1.CallSetUICulture(appWrapper, &culture);
            Module1.CallLoadThemes(appWrapper, 3);
            Module1.CallInitializeColorPicker(appWrapper, ColorPickerMode.Compact);
            // Calling this twice must show up as a reload count of 2, so each call reaches the
            // service.
            Module1.CallReloadColorPickerMyColors(appWrapper);
            Module1.CallReloadColorPickerMyColors(appWrapper);
            // The raw parent pointer 0x1234 must arrive unchanged as the dialog's ParentHandle.
            Module1.CallShowAboutDialog(aboutWrapper, (void*)0x1234);

            Assert.True(utils.ApplicationEnsured);
            Assert.Equal("de-DE", utils.UICulture);
            Assert.Equal(3, utils.Theme);
            Assert.Equal(ColorPickerMode.Compact, utils.ColorPickerMode);
            Assert.Equal(2, utils.ColorPickerReloadCount);
            Assert.Equal(new IntPtr(0x1234), about.ParentHandle);

            Module1.DestroyCString(&culture);
            // The service handles are freed before the 8-byte wrappers that hold them are deleted.
            Module1.FreeAppUtils((AppUtilsHandle*)((byte*)appWrapper + 4));
            Module1.FreeAboutDialog((AboutDialogHandle*)((byte*)aboutWrapper + 4));
            Module1.delete(appWrapper, 8);
            Module1.delete(aboutWrapper, 8);
        }

        [Fact]
        public void WindowUtilWrapperAnswersFromTheService()
        {
            var service = new WindowUtil();
            var wrapper = new CWindowUtilWrapper(service);
            // The answer follows the service's open-window count: 0 gives false and 2 gives true.
            // The modal flag is answered separately and does not change the window answer.
            Assert.False(wrapper.CallAreWindowsOpen());
            service.OpenWindowCount = 2;
            Assert.True(wrapper.CallAreWindowsOpen());
            Assert.False(wrapper.CallIsModalWindowActive());
            service.OpenWindowCount = 0;
            service.ModalWindowActive = true;
            Assert.False(wrapper.CallAreWindowsOpen());
            Assert.True(wrapper.CallIsModalWindowActive());
        }

        [Fact]
        public void OutputManagerWrapperPassesStringsAndIcon()
        {
            var service = new OutputManagerInterop();
            // "ftp" is installed in the service but is not a valid plugin id until
            // LoadInstalledOutputs runs, while "mail" becomes valid as soon as LoadBuiltInOutput
            // is called.
            service.InstalledOutputIds.Add("ftp");
            var wrapper = new COutputManagerInteropWrapper(service);
            // The title carries a non-ASCII character and the description an embedded NUL, so the
            // string conversion must keep the whole text.
            ATL.CStringW id = NativeString("mail"), title = NativeString("E-mail \u2709"), description = NativeString("Send\0attached"), other = NativeString("ftp");

            wrapper.CallLoadBuiltInOutput(&id, &title, &description, (void*)0x77, DocumentShareType.Video);
            Assert.True(wrapper.CallIsValidPluginId(&id));
            Assert.False(wrapper.CallIsValidPluginId(&other));
            Assert.False(wrapper.CallCanEditOutputs());
            wrapper.CallLoadInstalledOutputs();
            Assert.True(wrapper.CallIsValidPluginId(&other));
            Assert.True(wrapper.CallCanEditOutputs());

            BuiltInOutput output = service.BuiltInOutputs["mail"];
            Assert.Equal("E-mail \u2709", output.Title);
            Assert.Equal("Send\0attached", output.Description);
            // The icon pointer 0x77 and the share type must reach the stored output unchanged.
            Assert.Equal(new IntPtr(0x77), output.Icon);
            Assert.Equal(DocumentShareType.Video, output.ShareTypes);
            Module1.DestroyCString(&id);
            Module1.DestroyCString(&title);
            Module1.DestroyCString(&description);
            Module1.DestroyCString(&other);
        }

        [Fact]
        public void OutputInstallerWrapperForwardsEachCall()
        {
            var service = new OutputInstallerInterop();
            var wrapper = new COutputInstallerInteropWrapper(service);
            ATL.CStringW package = NativeString("/outputs/cloud.pkg"), plugin = NativeString("cloud");

            // After installing the package, the test expects "cloud" among the installed ids,
            // alongside the load, the pending-operation run, the default install and the
            // permissions error that the calls below trigger.
            wrapper.CallInstallOutput(&package, false);
            wrapper.CallLoadInstalledOutput(&plugin);
            wrapper.CallDoPendingOutputOperations();
            wrapper.CallInstallDefaultOutputs();
            wrapper.CallShowInstallPermissionsError();
            Assert.Contains("cloud", service.InstalledOutputIds);
            Assert.Contains("cloud", service.LoadedOutputIds);
            Assert.Equal(1, service.PendingOperationsRunCount);
            Assert.True(service.DefaultOutputsInstalled);
            Assert.Equal(1, service.PermissionsErrorCount);
            // The first uninstall of "cloud" returns true and the repeat returns false, since the
            // id is already gone.
            Assert.True(wrapper.CallUninstallOutput(&plugin, true));
            Assert.False(wrapper.CallUninstallOutput(&plugin, true));
            // Installs again so that UninstallOutputs has something to clear; it must empty the
            // installed list.
            wrapper.CallInstallOutput(&package, true);
            wrapper.CallUninstallOutputs();
            Assert.Empty(service.InstalledOutputIds);
            Module1.DestroyCString(&package);
            Module1.DestroyCString(&plugin);
        }

        [Fact]
        public void OutputterWrapperReachesTheService()
        {
            var service = new OutputterInterop();
            // Each call must reach the service exactly once, so the count is 1.
            new COutputterInteropWrapper(service).CallForceCleanupAfterOutput();
            Assert.Equal(1, service.ForceCleanupCount);
        }

        [Fact]
        public void SharingStateWrapperReadsAndWritesThrough()
        {
            var service = new SharingStateInterop { OutputInProgress = true };
            var wrapper = new CSharingStateInteropWrapper(service);
            // Setting the wrapper's properties writes to the service, and changing the service is
            // visible through the wrapper. OutputInProgress is set only on the service and is read
            // through the wrapper.
            wrapper.CallPropertyCurrentDocumentShareType = DocumentShareType.AnimatedGif;
            wrapper.CallPropertyFinishPresetVisible = true;
            Assert.Equal(DocumentShareType.AnimatedGif, service.CurrentDocumentShareType);
            Assert.True(service.FinishPresetVisible);
            service.CurrentDocumentShareType = DocumentShareType.Image;
            service.FinishPresetVisible = false;
            Assert.Equal(DocumentShareType.Image, wrapper.CallPropertyCurrentDocumentShareType);
            Assert.False(wrapper.CallPropertyFinishPresetVisible);
            Assert.True(wrapper.CallPropertyOutputInProgress);
        }

        [Fact]
        public void ShareHistoryWrapperReachesTheService()
        {
            var service = new ShareHistoryInterop();
            new CShareHistoryInteropWrapper(service).CallRefresh();
            Assert.Equal(1, service.RefreshCount);
        }

        [Fact]
        public void ToasterWrapperPassesTitleBodyIconAndClipboard()
        {
            var service = new ToasterInterop();
            ATL.CStringW title = NativeString("Saved"), body = NativeString("Image copied\r\nto library"), clip = NativeString("https://example.invalid/a");
            // The icon pointer 0x42 must arrive as an IntPtr, and the body's CR-LF pair must be
            // kept.
            new CToasterInteropWrapper(service).CallShowToaster(&title, &body, (void*)0x42, &clip);
            Assert.Equal("Saved", service.LastTitle);
            Assert.Equal("Image copied\r\nto library", service.LastBody);
            Assert.Equal(new IntPtr(0x42), service.LastIconHandle);
            Assert.Equal("https://example.invalid/a", service.LastClipboardText);
            Module1.DestroyCString(&title);
            Module1.DestroyCString(&body);
            Module1.DestroyCString(&clip);
        }

        [Fact]
        public void RegistryConfigWrapperRoundTripsValues()
        {
            var service = new RegistryConfig();
            var wrapper = new CRegistryConfigWrapper(service);
            ATL.CStringW folder = NativeString(@"D:\Captures");
            wrapper.CallSetValue(BoolItem.CheckForUpdates, true);
            wrapper.CallSetValue(IntItem.Theme, 7);
            wrapper.CallSetValue(StringItem.OutputFolder, &folder);
            Assert.True(wrapper.CallGetValue(BoolItem.CheckForUpdates));
            // A bool that was never set reads as false.
            Assert.False(wrapper.CallGetValue(BoolItem.ShowTips));
            Assert.Equal(7, wrapper.CallGetValue(IntItem.Theme));
            Assert.Equal(@"D:\Captures", service.StringValues[StringItem.OutputFolder]);
            // KeyExists matches the path and the root together. Adding the key under LocalMachine
            // does not make it exist under CurrentUser.
            Assert.False(wrapper.CallKeyExists(RegistryKeyPath.Outputs, RegistryKeyRoot.LocalMachine));
            service.Keys.Add((RegistryKeyPath.Outputs, RegistryKeyRoot.LocalMachine));
            Assert.True(wrapper.CallKeyExists(RegistryKeyPath.Outputs, RegistryKeyRoot.LocalMachine));
            Assert.False(wrapper.CallKeyExists(RegistryKeyPath.Outputs, RegistryKeyRoot.CurrentUser));
            Module1.DestroyCString(&folder);
        }

        /// <summary>
        /// Counts its Dispose calls, so the slot tests can see exactly when an object is released.
        /// </summary>
        sealed class DisposableToaster : SnagitCommonDotNet.IToasterInterop, IDisposable
        {
            public int DisposeCount;
            public void ShowToaster(string title, string body, IntPtr iconHandle, string clipboardStr) { }
            public void Dispose() => DisposeCount++;
        }

        /// <summary>
        /// NoInlining keeps the local toaster out of the test's own frame, so after the call only
        /// the slot's handle can keep the object alive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static WeakReference StoreFreshToaster(msclr.ToasterRoot* slot)
        {
            var toaster = new DisposableToaster();
            Module1.StoreToasterRef(slot, toaster);
            return new WeakReference(toaster);
        }

        // Every service slot takes this path (Store/Read/Has/Assign -> Replace -> retarget, Free); the toaster's
        // runs through both the Module1.ServiceSlots.cs names and their twins in Module1.SlotReplaceAndStdString.cs
        // (ReadToaster/FreeToaster/HasToasterRef/AssignToasterHandle/RetargetToaster).
        [Fact]
        public void ServiceSlotKeepsReplacesAndFrees()
        {
            int word;
            // The slot is a single stack int; the handle is written into it.
            var slot = (msclr.ToasterRoot*)&word;
            WeakReference stored = StoreFreshToaster(slot);
            int handle = word;
            // After a full collection the object must still be alive, which shows the handle holds
            // a strong reference.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.True(stored.IsAlive);
            var first = (DisposableToaster)Module1.ReadToasterRef(slot);
            Assert.Same(stored.Target, first);
            Assert.True(Module1.HasToasterRef(slot));

            var second = new DisposableToaster();
            // Assigning a new object must dispose the old one while keeping the same handle value
            // in the word.
            Module1.AssignToasterRef(slot, second);
            Assert.Equal(1, first.DisposeCount);
            Assert.Equal(handle, word);
            Assert.Same(second, Module1.ReadToaster((ToasterHandle*)slot));
            // Assigning the object the slot already holds must not dispose it.
            Module1.AssignToasterHandle(slot, second);
            Assert.Equal(0, second.DisposeCount);
            Assert.Equal(1, first.DisposeCount);

            // Assigning null disposes the current object and leaves the slot empty, but the handle
            // word does not change.
            Module1.AssignToasterRef(slot, null);
            Assert.Equal(1, second.DisposeCount);
            Assert.False(Module1.HasToasterRef(slot));
            Assert.Equal(handle, word);

            // Freeing the slot zeroes the word, and freeing it a second time must throw
            // InvalidOperationException.
            Module1.FreeToaster((ToasterHandle*)slot);
            Assert.Equal(0, word);
            var freed = (IntPtr)slot;
            Assert.Throws<InvalidOperationException>(() => Module1.FreeToaster((ToasterHandle*)freed));
        }

        [Fact]
        public void MessageBoxSlotTakesTheSamePath()
        {
            int word;
            var slot = (msclr.ki*)&word;
            // Repeats the toaster checks in the same order, with each box recording whether it has
            // been disposed.
            var first = new VersatileCustomMessageBox("t", "m");
            Module1.StoreMessageBoxRef(slot, first);
            int handle = word;
            Assert.Same(first, Module1.cyg(slot));
            Assert.True(Module1.cyv(slot));
            var second = new VersatileCustomMessageBox("t2", "m2");
            Module1.cyi(slot, second);
            Assert.True(first.Disposed);
            Assert.Equal(handle, word);
            Module1.cyw(slot, second);
            Assert.False(second.Disposed);
            // Replacing the box with null disposes the second box and leaves the slot empty.
            Module1.ReplaceMessageBox(slot, null);
            Assert.True(second.Disposed);
            Assert.False(Module1.cyv(slot));
            // As with the toaster, freeing zeroes the word and a second free throws.
            Module1.FreeMessageBox((kl*)slot);
            Assert.Equal(0, word);
            var freed = (IntPtr)slot;
            Assert.Throws<InvalidOperationException>(() => Module1.FreeMessageBox((kl*)freed));
        }
    }
}
