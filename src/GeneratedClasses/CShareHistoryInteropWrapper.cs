/*
 * Forwards a native refresh request to the IShareHistoryInterop held in Control. The constructor
 * sets that object, and each call then uses it without a null check.
 */
using SnagitCommonDotNet;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IShareHistoryInterop object
    sealed unsafe class CShareHistoryInteropWrapper
    {
        public CShareHistoryInteropWrapper(SnagitCommonDotNet.ShareHistory.IShareHistoryInterop _right)
        {
            Control = _right;
        }

        public void CallRefresh()
        {
            Control.Refresh();
        }

        public SnagitCommonDotNet.ShareHistory.IShareHistoryInterop Control;
    }
}
