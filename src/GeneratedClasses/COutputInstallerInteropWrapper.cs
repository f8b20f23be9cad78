/*
 * Exposes the output installer's operations to native callers. Each Call method converts any
 * CStringW pointer arguments to managed strings through InteropStrings, then forwards the call
 * unchanged to the IOutputInstallerInterop held in Control. Where the managed method returns a
 * result, the wrapper returns it as is.
 */
using SnagitCommonDotNet;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IOutputInstallerInterop object
    sealed unsafe class COutputInstallerInteropWrapper
    {
        /// <summary>
        /// Stores the given object as Control with no null check. Every Call method dereferences
        /// it, so a null argument only fails when a method is first called.
        /// </summary>
        public COutputInstallerInteropWrapper(SnagitCommonDotNet.Outputs.IOutputInstallerInterop _right)
        {
            Control = _right;
        }

        public void CallInstallOutput(ATL.CStringW* packageFilePath, bool showUI)
        {
            Control.InstallOutput(InteropStrings.ToManagedString(packageFilePath), showUI);
        }

        public void CallLoadInstalledOutput(ATL.CStringW* pluginId)
        {
            Control.LoadInstalledOutput(InteropStrings.ToManagedString(pluginId));
        }

        public void CallDoPendingOutputOperations()
        {
            Control.DoPendingOutputOperations();
        }

        public void CallInstallDefaultOutputs()
        {
            Control.InstallDefaultOutputs();
        }

        public void CallUninstallOutputs()
        {
            Control.UninstallOutputs();
        }

        /// <summary>
        /// The managed bool result is returned untouched, and showUI is passed through as given.
        /// </summary>
        public bool CallUninstallOutput(ATL.CStringW* pluginId, bool showUI)
        {
            return Control.UninstallOutput(InteropStrings.ToManagedString(pluginId), showUI);
        }

        public void CallShowInstallPermissionsError()
        {
            Control.ShowInstallPermissionsError();
        }

        public SnagitCommonDotNet.Outputs.IOutputInstallerInterop Control;
    }
}
