/*
 * Forwards a single native request, forcing cleanup after output, to the IOutputterInterop held in
 * Control. The call dereferences Control without a check, so the constructor must be given a
 * usable object.
 */
using SnagitCommonDotNet;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IOutputterInterop object
    sealed unsafe class COutputterInteropWrapper
    {
        public COutputterInteropWrapper(SnagitCommonDotNet.Outputs.IOutputterInterop _right)
        {
            Control = _right;
        }

        public void CallForceCleanupAfterOutput()
        {
            Control.ForceCleanupAfterOutput();
        }

        public SnagitCommonDotNet.Outputs.IOutputterInterop Control;
    }
}
