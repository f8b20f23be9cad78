/*
 * Lets native code show a toaster. The title, body and clipboard text arrive as CStringW pointers
 * and become managed strings, and the icon pointer is wrapped in an IntPtr. All four values then
 * go to the IToasterInterop in Control.
 */
using SnagitCommonDotNet;
using System;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IToasterInterop object
    sealed unsafe class CToasterInteropWrapper
    {
        public CToasterInteropWrapper(SnagitCommonDotNet.IToasterInterop _right)
        {
            Control = _right;
        }

        public void CallShowToaster(ATL.CStringW* title, ATL.CStringW* body, void* iconHandle, ATL.CStringW* clipboardStr)
        {
            IntPtr handle = new IntPtr(iconHandle);
            Control.ShowToaster(InteropStrings.ToManagedString(title), InteropStrings.ToManagedString(body), handle, InteropStrings.ToManagedString(clipboardStr));
        }

        public SnagitCommonDotNet.IToasterInterop Control;
    }
}
