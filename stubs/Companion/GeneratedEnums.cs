// Stand-in for the managed companion library: the generated enums and the common-controls Direction.
namespace GeneratedEnums.Direction
{
    public enum Direction { Left, Top, Right, Bottom }
}

namespace GeneratedEnums.ColorPickerMode
{
    public enum ColorPickerMode { Standard, Compact }
}

namespace GeneratedEnums.DocumentShareType
{
    public enum DocumentShareType { None, Image, Video, AnimatedGif }
}

namespace GeneratedEnums.BoolItem
{
    public enum BoolItem { ShowTips, CheckForUpdates, SendUsageData }
}

namespace GeneratedEnums.IntItem
{
    public enum IntItem { Theme, Language, LastOutput }
}

namespace GeneratedEnums.StringItem
{
    public enum StringItem { OutputFolder, LastFileName }
}

namespace GeneratedEnums.RegistryKeyPath
{
    public enum RegistryKeyPath { Settings, Outputs, Presets }
}

namespace GeneratedEnums.RegistryKeyRoot
{
    public enum RegistryKeyRoot { CurrentUser, LocalMachine }
}

namespace WPFCommonControls
{
    public enum Direction { Left, Top, Right, Bottom }
}
