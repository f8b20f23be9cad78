/*
 * Answers two native window queries, whether windows are open and whether a modal window is
 * active. It returns the bool results of the IWindowUtil in Control unchanged.
 */
using SnagitCommonDotNet;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IWindowUtil object
    sealed unsafe class CWindowUtilWrapper
    {
        public CWindowUtilWrapper(SnagitCommonDotNet.Utilities.IWindowUtil _right)
        {
            Control = _right;
        }

        public bool CallAreWindowsOpen()
        {
            return Control.AreWindowsOpen();
        }

        public bool CallIsModalWindowActive()
        {
            return Control.IsModalWindowActive();
        }

        public SnagitCommonDotNet.Utilities.IWindowUtil Control;
    }
}
