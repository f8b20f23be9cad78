/*
 * Lets native code drive the managed output manager. The Call methods turn CStringW pointers into
 * managed strings and a raw icon pointer into an IntPtr. They then forward to the
 * IOutputManagerInterop in Control and return its bool answers directly.
 */
using SnagitCommonDotNet;
using System;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IOutputManagerInterop object
    sealed unsafe class COutputManagerInteropWrapper
    {
        public COutputManagerInteropWrapper(SnagitCommonDotNet.Outputs.IOutputManagerInterop _right)
        {
            Control = _right;
        }

        public void CallLoadBuiltInOutput(ATL.CStringW* id, ATL.CStringW* title, ATL.CStringW* description, void* iconHandle, GeneratedEnums.DocumentShareType.DocumentShareType shareTypes)
        {
            // Only wraps the raw icon pointer in an IntPtr. The handle value is passed on as is,
            // and nothing here frees or takes over the handle.
            IntPtr handle = new IntPtr(iconHandle);
            Control.LoadBuiltInOutput(InteropStrings.ToManagedString(id), InteropStrings.ToManagedString(title), InteropStrings.ToManagedString(description), handle, shareTypes);
        }

        public void CallLoadInstalledOutputs()
        {
            Control.LoadInstalledOutputs();
        }

        public bool CallIsValidPluginId(ATL.CStringW* pluginId)
        {
            return Control.IsValidPluginId(InteropStrings.ToManagedString(pluginId));
        }

        public bool CallCanEditOutputs()
        {
            return Control.CanEditOutputs();
        }

        public SnagitCommonDotNet.Outputs.IOutputManagerInterop Control;
    }
}
