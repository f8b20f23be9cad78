/*
 * Exposes the managed sharing state to native code as properties that read and write straight
 * through to the ISharingStateInterop in Control. Nothing is cached, so each get reflects the
 * managed object's current value.
 */
using SnagitCommonDotNet;
using System.Runtime.CompilerServices;
using System.Security;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed ISharingStateInterop object
    sealed unsafe class CSharingStateInteropWrapper
    {
        public CSharingStateInteropWrapper(SnagitCommonDotNet.Outputs.ISharingStateInterop _right)
        {
            Control = _right;
        }

        public GeneratedEnums.DocumentShareType.DocumentShareType CallPropertyCurrentDocumentShareType
        {
            get
            {
                return Control.CurrentDocumentShareType;
            }
            set
            {
                Control.CurrentDocumentShareType = value;
            }
        }

        public bool CallPropertyFinishPresetVisible
        {
            get
            {
                return Control.FinishPresetVisible;
            }
            set
            {
                Control.FinishPresetVisible = value;
            }
        }

        /// <summary>
        /// This property is get-only. Native callers can see whether an output is in progress but
        /// cannot set it through this wrapper.
        /// </summary>
        public bool CallPropertyOutputInProgress
        {
            get
            {
                return Control.OutputInProgress;
            }
        }

        public SnagitCommonDotNet.Outputs.ISharingStateInterop Control;
    }
}
