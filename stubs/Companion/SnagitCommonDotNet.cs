// Stand-in for the managed companion library: root types, about dialog, share history and the stored-only interfaces.
using System;

namespace SnagitCommonDotNet
{
    public class InteropColor
    {
        public int Red { get; set; }
        public int Green { get; set; }
        public int Blue { get; set; }
    }

    public interface IToasterInterop
    {
        void ShowToaster(string title, string body, IntPtr iconHandle, string clipboardStr);
    }

    /// <summary>Keeps the last toast that was shown.</summary>
    public class ToasterInterop : IToasterInterop
    {
        public string LastTitle { get; private set; }
        public string LastBody { get; private set; }
        public IntPtr LastIconHandle { get; private set; }
        public string LastClipboardText { get; private set; }

        public void ShowToaster(string title, string body, IntPtr iconHandle, string clipboardStr)
        {
            LastTitle = title;
            LastBody = body;
            LastIconHandle = iconHandle;
            LastClipboardText = clipboardStr;
        }
    }

    /// <summary>Plain dialog: Close() and ClickSignIn() stand for the user's actions.</summary>
    public class ScreencastInfoDialog : IDisposable
    {
        public event EventHandler Closing;
        public event EventHandler SignInClicked;

        public bool IsSignedIn { get; private set; }
        public bool Disposed { get; private set; }

        public void SignedInSuccessful()
        {
            IsSignedIn = true;
        }

        public void Close()
        {
            Closing?.Invoke(this, EventArgs.Empty);
        }

        public void ClickSignIn()
        {
            SignInClicked?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            Disposed = true;
        }
    }
}

namespace SnagitCommonDotNet.About
{
    public interface IAboutDialog
    {
        void ShowAboutDialog(IntPtr parent);
    }

    public class AboutDialog : IAboutDialog
    {
        public IntPtr ParentHandle { get; private set; }

        public void ShowAboutDialog(IntPtr parent)
        {
            ParentHandle = parent;
        }
    }
}

namespace SnagitCommonDotNet.ShareHistory
{
    public interface IShareHistoryInterop
    {
        void Refresh();
    }

    public class ShareHistoryInterop : IShareHistoryInterop
    {
        public int RefreshCount { get; private set; }

        public void Refresh()
        {
            RefreshCount++;
        }
    }
}

namespace SnagitCommonDotNet.FeatureSwitch
{
    public interface IFeatureSwitch { }

    public interface IFeatureSwitchController { }
}

namespace SnagitCommonDotNet.Trackerbird
{
    public interface ITrackerbirdController { }
}

namespace SnagitCommonDotNet.ProgramOutput
{
    public interface IProgramOutputManagerController { }

    public class ProgramOutputSettings
    {
        public string Executable { get; set; }
        public string DisplayName { get; set; }
        public string Parameters { get; set; }
        public bool IsImageOutput { get; set; }
        public bool IsVideoOutput { get; set; }
        public bool IsAnimatedGIFOutput { get; set; }
    }
}
