// Stand-in for the managed companion library: registry settings held in memory.
using System.Collections.Generic;
using GeneratedEnums.BoolItem;
using GeneratedEnums.IntItem;
using GeneratedEnums.RegistryKeyPath;
using GeneratedEnums.RegistryKeyRoot;
using GeneratedEnums.StringItem;

namespace SnagitCommonDotNet.Registry
{
    public interface IRegistryConfig
    {
        bool GetValue(BoolItem item);
        int GetValue(IntItem item);
        void SetValue(BoolItem item, bool value);
        void SetValue(IntItem item, int value);
        void SetValue(StringItem item, string value);
        bool KeyExists(RegistryKeyPath keyPath, RegistryKeyRoot keyRoot);
    }

    /// <summary>One dictionary per item kind; an unset item reads as false or 0. Keys holds the
    /// (path, root) pairs that exist.</summary>
    public class RegistryConfig : IRegistryConfig
    {
        public Dictionary<BoolItem, bool> BoolValues { get; } = new Dictionary<BoolItem, bool>();
        public Dictionary<IntItem, int> IntValues { get; } = new Dictionary<IntItem, int>();
        public Dictionary<StringItem, string> StringValues { get; } = new Dictionary<StringItem, string>();
        public HashSet<(RegistryKeyPath Path, RegistryKeyRoot Root)> Keys { get; } = new HashSet<(RegistryKeyPath Path, RegistryKeyRoot Root)>();

        public bool GetValue(BoolItem item)
        {
            BoolValues.TryGetValue(item, out bool value);
            return value;
        }

        public int GetValue(IntItem item)
        {
            IntValues.TryGetValue(item, out int value);
            return value;
        }

        public void SetValue(BoolItem item, bool value)
        {
            BoolValues[item] = value;
        }

        public void SetValue(IntItem item, int value)
        {
            IntValues[item] = value;
        }

        public void SetValue(StringItem item, string value)
        {
            StringValues[item] = value;
        }

        public bool KeyExists(RegistryKeyPath keyPath, RegistryKeyRoot keyRoot)
        {
            return Keys.Contains((keyPath, keyRoot));
        }
    }
}
