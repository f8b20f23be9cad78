using SnagitCommonDotNet;
using System;

namespace SnagitCommonInterop
{
    // Hosts the managed screencast info dialog behind the native IScreencastInfoDialog interface
    public class CScreencastInfoDialog : IScreencastInfoDialog
    {
        // Proxy that forwards events of the managed dialog to the owning CScreencastInfoDialog.
        public class delegate_proxy_type
        {
            /// <summary>
            /// Held strongly, so the proxy keeps the owning CScreencastInfoDialog reachable for as
            /// long as the proxy itself is referenced.
            /// </summary>
            private readonly CScreencastInfoDialog m_pNativeTarget;

            public delegate_proxy_type(CScreencastInfoDialog pNativeTarget)
            {
                m_pNativeTarget = pNativeTarget;
            }

            public void Dialog_Closing(object _sender, EventArgs _e)
            {
                // Only forwards; any handler subscribed through the proxy reaches the owner's
                // callback check.
                m_pNativeTarget.Dialog_Closing(_sender, _e);
            }
        }

        // Creates the managed dialog.
        public CScreencastInfoDialog()
        {
            // Goes through the setter, but m_control is still null here, so nothing is disposed.
            Control = new ScreencastInfoDialog();
            Control.Closing += DelegateProxy.Dialog_Closing;
        }

        // Wrapper property on the managed dialog.  Replacing it disposes the previous dialog.
        public ScreencastInfoDialog Control
        {
            get
            {
                return m_control;
            }
            set
            {
                // Assigning the same instance again is a no-op, so the current dialog is never
                // disposed while still in use.
                if (!ReferenceEquals(m_control, value))
                {
                    // Only disposed when the dialog type implements IDisposable; otherwise the old
                    // dialog is just dropped.
                    if (m_control is IDisposable disposable)
                    {
                        disposable.Dispose();
                    }
                    m_control = value;
                }
            }
        }

        // Delegate map proxy, created on first use
        public delegate_proxy_type DelegateProxy => m_delegateProxy ?? (m_delegateProxy = new delegate_proxy_type(this));

        // Forwards the sign-in notification to the dialog.
        public void SignedInSuccessful()
        {
            Control.SignedInSuccessful();
        }

        // Eventhandler for the Closing event.  Invokes the closing callback when one is set.
        public void Dialog_Closing(object _sender, EventArgs _e)
        {
            // A null callback makes closing silent; no handler is required.
            if (m_closingCallback != null)
                m_closingCallback();
        }

        private ScreencastInfoDialog m_control;
        private delegate_proxy_type m_delegateProxy;
        internal Action m_closingCallback;
    }
}
