/*
 * Drives each managed service through the wrapper the native side would call, then prints the
 * service's own state to show where each call landed. Native strings are built with ServicesString
 * and released with ServicesFree after their last use. The final section works the raw
 * managed-object slots on one 4-byte block: store, assign, read, free, then reuse it for a message
 * box.
 */
using System;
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

partial class Program
{
    /// <summary>
    /// A CStringW occupies one 4-byte word here. The returned pointer must be released with
    /// ServicesFree.
    /// </summary>
    static unsafe ATL.CStringW* ServicesString(string text)
    {
        var s = (ATL.CStringW*) Module1.@new(4u);
        fixed (char* chars = text) Module1.ConstructCString(s, chars, text.Length);
        return s;
    }

    /// <summary>
    /// The string is destroyed before its 4 bytes are freed, which is the reverse of
    /// ServicesString. Freeing first would leave the destructor working on released memory.
    /// </summary>
    static unsafe void ServicesFree(ATL.CStringW* s)
    {
        Module1.DestroyCString(s);
        Module1.delete(s, 4u);
    }

    static unsafe void Services()
    {
        // App utilities and the About dialog: the host's native wrappers hold the service's GCHandle at +4.
        var utils = new DotNetAppUtils();
        var about = new AboutDialog();
        var appWrapper = (CDotNetAppUtilsWrapper*) Module1.@new(8u);
        var aboutWrapper = (CAboutDialogWrapper*) Module1.@new(8u);
        // Only the handle word at +4 is written. FreeAppUtils and FreeAboutDialog must release
        // these handles before the wrappers' memory is deleted.
        Module1.WriteAppUtils((AppUtilsHandle*) ((byte*) appWrapper + 4), utils);
        Module1.WriteAboutDialog((AboutDialogHandle*) ((byte*) aboutWrapper + 4), about);
        var culture = ServicesString("fr-FR");
        // Each call below is followed by a read of the service property it should change, so a
        // call routed to the wrong member shows in the output.
        Module1.CallEnsureApplication(appWrapper);
        Console.WriteLine($"app utils: CallEnsureApplication -> ensured = {utils.ApplicationEnsured}");
        Module1.CallSetUICulture(appWrapper, culture);
        Console.WriteLine($"app utils: CallSetUICulture(\"fr-FR\") -> culture = {utils.UICulture}");
        Module1.CallLoadThemes(appWrapper, 2);
        Console.WriteLine($"app utils: CallLoadThemes(2) -> theme = {utils.Theme}");
        Module1.CallInitializeColorPicker(appWrapper, ColorPickerMode.Compact);
        Console.WriteLine($"app utils: CallInitializeColorPicker(Compact) -> mode = {utils.ColorPickerMode}");
        Module1.CallReloadColorPickerMyColors(appWrapper);
        Console.WriteLine($"app utils: CallReloadColorPickerMyColors -> reloads = {utils.ColorPickerReloadCount}");
        // The parent is passed as a raw pointer value and printed through ToInt32, which keeps
        // only 32 bits.
        Module1.CallShowAboutDialog(aboutWrapper, (void*) 0x10020);
        Console.WriteLine($"about: CallShowAboutDialog(0x10020) -> parent = 0x{about.ParentHandle.ToInt32():X}");
        ServicesFree(culture);
        Module1.FreeAppUtils((AppUtilsHandle*) ((byte*) appWrapper + 4));
        Module1.FreeAboutDialog((AboutDialogHandle*) ((byte*) aboutWrapper + 4));
        Module1.delete(appWrapper, 8u);
        Module1.delete(aboutWrapper, 8u);

        // Window queries
        var windows = new WindowUtil { OpenWindowCount = 1 };
        var windowWrapper = new CWindowUtilWrapper(windows);
        Console.WriteLine($"window util: CallAreWindowsOpen -> {windowWrapper.CallAreWindowsOpen()}, CallIsModalWindowActive -> {windowWrapper.CallIsModalWindowActive()}");

        // Output manager
        var outputs = new OutputManagerInterop();
        // ftp is placed in the service's installed list before the wrapper exists. The validity
        // check can then be compared before and after CallLoadInstalledOutputs.
        outputs.InstalledOutputIds.Add("ftp");
        var outputWrapper = new COutputManagerInteropWrapper(outputs);
        ATL.CStringW* id = ServicesString("mail"), title = ServicesString("E-mail"), description = ServicesString("Send as attachment"), ftp = ServicesString("ftp");
        outputWrapper.CallLoadBuiltInOutput(id, title, description, (void*) 0x3A, DocumentShareType.Image);
        // The new entry is looked up by the id string passed as the first argument.
        var mail = outputs.BuiltInOutputs["mail"];
        Console.WriteLine($"output manager: CallLoadBuiltInOutput -> \"{mail.Id}\" \"{mail.Title}\" \"{mail.Description}\" icon 0x{mail.Icon.ToInt32():X} {mail.ShareTypes}");
        Console.WriteLine($"output manager: CallIsValidPluginId(\"ftp\") -> {outputWrapper.CallIsValidPluginId(ftp)}, CallCanEditOutputs -> {outputWrapper.CallCanEditOutputs()}");
        outputWrapper.CallLoadInstalledOutputs();
        Console.WriteLine($"output manager: CallLoadInstalledOutputs, then CallIsValidPluginId(\"ftp\") -> {outputWrapper.CallIsValidPluginId(ftp)}, CallCanEditOutputs -> {outputWrapper.CallCanEditOutputs()}");
        ServicesFree(id);
        ServicesFree(title);
        ServicesFree(description);
        ServicesFree(ftp);

        // Output installer
        var installer = new OutputInstallerInterop();
        var installerWrapper = new COutputInstallerInteropWrapper(installer);
        ATL.CStringW* package = ServicesString("/outputs/cloud.pkg"), cloud = ServicesString("cloud");
        // The five calls run in this order, and one line afterwards reports what each left in the
        // service.
        installerWrapper.CallInstallOutput(package, false);
        installerWrapper.CallLoadInstalledOutput(cloud);
        installerWrapper.CallDoPendingOutputOperations();
        installerWrapper.CallInstallDefaultOutputs();
        installerWrapper.CallShowInstallPermissionsError();
        Console.WriteLine($"output installer: install, load, pending, defaults, permissions error -> installed [{string.Join(",", installer.InstalledOutputIds)}], loaded [{string.Join(",", installer.LoadedOutputIds)}], pending runs {installer.PendingOperationsRunCount}, defaults {installer.DefaultOutputsInstalled}, errors shown {installer.PermissionsErrorCount}");
        // Interpolation evaluates left to right, so the first uninstall runs before the second,
        // and the second sees what the first left.
        Console.WriteLine($"output installer: CallUninstallOutput(\"cloud\") -> {installerWrapper.CallUninstallOutput(cloud, true)}, again -> {installerWrapper.CallUninstallOutput(cloud, true)}");
        // The package is installed again so that CallUninstallOutputs has something to remove.
        installerWrapper.CallInstallOutput(package, true);
        installerWrapper.CallUninstallOutputs();
        Console.WriteLine($"output installer: install then CallUninstallOutputs -> installed count {installer.InstalledOutputIds.Count}");
        ServicesFree(package);
        ServicesFree(cloud);

        // Outputter, sharing state and share history
        var outputter = new OutputterInterop();
        // The wrapper is not kept. The service object alone carries the result.
        new COutputterInteropWrapper(outputter).CallForceCleanupAfterOutput();
        Console.WriteLine($"outputter: CallForceCleanupAfterOutput -> cleanups = {outputter.ForceCleanupCount}");
        // OutputInProgress is set on the service directly and read only through the wrapper, while
        // the two properties below go the other way.
        var sharing = new SharingStateInterop { OutputInProgress = true };
        var sharingWrapper = new CSharingStateInteropWrapper(sharing);
        sharingWrapper.CallPropertyCurrentDocumentShareType = DocumentShareType.Video;
        sharingWrapper.CallPropertyFinishPresetVisible = true;
        Console.WriteLine($"sharing state: set Video, true -> service has {sharing.CurrentDocumentShareType}, {sharing.FinishPresetVisible}; read back {sharingWrapper.CallPropertyCurrentDocumentShareType}, {sharingWrapper.CallPropertyFinishPresetVisible}, output in progress {sharingWrapper.CallPropertyOutputInProgress}");
        var history = new ShareHistoryInterop();
        new CShareHistoryInteropWrapper(history).CallRefresh();
        Console.WriteLine($"share history: CallRefresh -> refreshes = {history.RefreshCount}");

        // Toaster
        var toaster = new ToasterInterop();
        ATL.CStringW* toastTitle = ServicesString("Copied"), toastBody = ServicesString("Image copied to clipboard"), clip = ServicesString("https://example.invalid/x");
        new CToasterInteropWrapper(toaster).CallShowToaster(toastTitle, toastBody, (void*) 0x51, clip);
        Console.WriteLine($"toaster: CallShowToaster -> \"{toaster.LastTitle}\" \"{toaster.LastBody}\" icon 0x{toaster.LastIconHandle.ToInt32():X} clipboard \"{toaster.LastClipboardText}\"");
        ServicesFree(toastTitle);
        ServicesFree(toastBody);
        ServicesFree(clip);

        // Registry settings
        var registry = new RegistryConfig();
        var registryWrapper = new CRegistryConfigWrapper(registry);
        var folder = ServicesString(@"D:\Captures");
        // The enum type of the first argument picks the overload, so BoolItem, IntItem and
        // StringItem each reach a different setter.
        registryWrapper.CallSetValue(BoolItem.ShowTips, true);
        registryWrapper.CallSetValue(IntItem.Theme, 4);
        registryWrapper.CallSetValue(StringItem.OutputFolder, folder);
        // The string value is read straight from the service's dictionary rather than through the
        // wrapper.
        Console.WriteLine($"registry: set ShowTips=true, Theme=4, OutputFolder -> get {registryWrapper.CallGetValue(BoolItem.ShowTips)}, {registryWrapper.CallGetValue(IntItem.Theme)}, store has \"{registry.StringValues[StringItem.OutputFolder]}\"");
        Console.WriteLine($"registry: CallKeyExists(Settings, CurrentUser) -> {registryWrapper.CallKeyExists(RegistryKeyPath.Settings, RegistryKeyRoot.CurrentUser)}");
        // The key is added to the service itself between the two queries, so the two lines show
        // the answer before and after.
        registry.Keys.Add((RegistryKeyPath.Settings, RegistryKeyRoot.CurrentUser));
        Console.WriteLine($"registry: after the key is added, CallKeyExists -> {registryWrapper.CallKeyExists(RegistryKeyPath.Settings, RegistryKeyRoot.CurrentUser)}");
        ServicesFree(folder);

        // Managed-object slots: a service slot and the message-box slot.
        var slot = (msclr.RegistryConfigRoot*) Module1.@new(4u);
        Module1.StoreRegistryConfigRef(slot, registry);
        // The handle word is saved so that, after the assignment, the print can show whether the
        // same handle now refers to the new object.
        var handle = *(int*) slot;
        var replacement = new RegistryConfig();
        Module1.AssignRegistryConfigRef(slot, replacement);
        Console.WriteLine($"slot: store, assign another -> same handle {handle == *(int*) slot}, reads the new one {ReferenceEquals(Module1.ReadRegistryConfigRef(slot), replacement)}");
        Module1.AssignRegistryConfigRef(slot, null);
        Console.WriteLine($"slot: assign null -> HasRegistryConfigRef = {Module1.HasRegistryConfigRef(slot)}");
        // The word is printed after the free to show what the slot holds. A second free of the
        // same slot is expected to throw InvalidOperationException.
        Module1.FreeRegistryConfig((RegistryConfigHandle*) slot);
        Console.WriteLine($"slot: FreeRegistryConfig -> word = {*(int*) slot}");
        try { Module1.FreeRegistryConfig((RegistryConfigHandle*) slot); }
        catch (InvalidOperationException) { Console.WriteLine("slot: second free -> InvalidOperationException"); }
        // The same 4 bytes are reused as a message-box slot after the registry handle was freed.
        var boxSlot = (msclr.ki*) slot;
        var oldBox = new VersatileCustomMessageBox("a", "b");
        Module1.StoreMessageBoxRef(boxSlot, oldBox);
        // A second box is put in while the first is held. The print then checks whether the first
        // box was disposed and what title cyg reads.
        Module1.cyi(boxSlot, new VersatileCustomMessageBox("c", "d"));
        Console.WriteLine($"message box slot: replace -> old box disposed = {oldBox.Disposed}, holds \"{Module1.cyg(boxSlot).Title}\"");
        // The handle is released before the slot memory itself is deleted.
        Module1.FreeMessageBox((kl*) boxSlot);
        Module1.delete(slot, 4u);
    }
}
