// Stand-in for the managed companion library: app utilities, window queries and the message box.
using System;
using GeneratedEnums.ColorPickerMode;

namespace SnagitCommonDotNet.Utilities
{
    public interface IDotNetAppUtils
    {
        void EnsureApplication();
        void SetUICulture(string culture);
        void LoadThemes(int theme);
        void InitializeColorPicker(ColorPickerMode mode);
        void ReloadColorPickerMyColors();
    }

    public interface IWindowUtil
    {
        bool AreWindowsOpen();
        bool IsModalWindowActive();
    }

    public class DotNetAppUtils : IDotNetAppUtils
    {
        public bool ApplicationEnsured { get; private set; }
        public string UICulture { get; private set; }
        public int Theme { get; private set; }
        public ColorPickerMode ColorPickerMode { get; private set; }
        public int ColorPickerReloadCount { get; private set; }

        public void EnsureApplication()
        {
            ApplicationEnsured = true;
        }

        public void SetUICulture(string culture)
        {
            UICulture = culture;
        }

        public void LoadThemes(int theme)
        {
            Theme = theme;
        }

        public void InitializeColorPicker(ColorPickerMode mode)
        {
            ColorPickerMode = mode;
        }

        public void ReloadColorPickerMyColors()
        {
            ColorPickerReloadCount++;
        }
    }

    public class WindowUtil : IWindowUtil
    {
        public int OpenWindowCount { get; set; }
        public bool ModalWindowActive { get; set; }

        public bool AreWindowsOpen()
        {
            return OpenWindowCount > 0;
        }

        public bool IsModalWindowActive()
        {
            return ModalWindowActive;
        }
    }

    public class VersatileCustomMessageBoxEventArgs : EventArgs
    {
        public VersatileCustomMessageBoxEventArgs(int buttonId)
        {
            ButtonId = buttonId;
        }

        public int ButtonId { get; }
        public bool Close { get; set; }
    }

    /// <summary>Plain message box: ClickButton(id) stands for the user's click.</summary>
    public class VersatileCustomMessageBox : IDisposable
    {
        public VersatileCustomMessageBox(string title, string message)
        {
            Title = title;
            Message = message;
        }

        public event EventHandler<VersatileCustomMessageBoxEventArgs> ButtonClicked;

        public string Title { get; }
        public string Message { get; }
        public bool IsClosed { get; private set; }
        public bool Disposed { get; private set; }

        public void ClickButton(int buttonId)
        {
            var e = new VersatileCustomMessageBoxEventArgs(buttonId);
            ButtonClicked?.Invoke(this, e);
            IsClosed = e.Close;
        }

        public void Dispose()
        {
            Disposed = true;
        }
    }

    public static class DependencyInjection
    {
        public static int InitializeCount { get; private set; }

        public static void Initialize()
        {
            InitializeCount++;
        }
    }
}
