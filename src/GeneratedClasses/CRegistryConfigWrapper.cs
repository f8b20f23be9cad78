/*
 * Gives native code typed access to settings through the IRegistryConfig in Control. Overloads
 * keyed by the BoolItem, IntItem and StringItem enums read or write values, and KeyExists checks a
 * key by its path and root.
 */
using SnagitCommonDotNet;
using System.Runtime.CompilerServices;
using System.Security;
using GeneratedEnums.BoolItem;
using GeneratedEnums.IntItem;
using GeneratedEnums.RegistryKeyPath;
using GeneratedEnums.RegistryKeyRoot;
using GeneratedEnums.StringItem;

namespace GeneratedClasses
{
    // Wrapper that forwards native calls to the managed IRegistryConfig object
    sealed unsafe class CRegistryConfigWrapper
    {
        public CRegistryConfigWrapper(SnagitCommonDotNet.Registry.IRegistryConfig _right)
        {
            Control = _right;
        }

        /// <summary>
        /// The item's enum type alone picks between the bool and int overloads of GetValue and
        /// SetValue. Native callers therefore select the overload by the enum they pass, not by the
        /// method name.
        /// </summary>
        public bool CallGetValue(BoolItem item)
        {
            return Control.GetValue(item);
        }

        public int CallGetValue(IntItem item)
        {
            return Control.GetValue(item);
        }

        public void CallSetValue(BoolItem item, bool value)
        {
            Control.SetValue(item, value);
        }

        public void CallSetValue(IntItem item, int value)
        {
            Control.SetValue(item, value);
        }

        /// <summary>
        /// Only this setter converts its input. The CStringW is copied into a managed string before
        /// the call is forwarded.
        /// </summary>
        public void CallSetValue(StringItem item, ATL.CStringW* value)
        {
            Control.SetValue(item, InteropStrings.ToManagedString(value));
        }

        public bool CallKeyExists(RegistryKeyPath keyPath, RegistryKeyRoot keyRoot)
        {
            return Control.KeyExists(keyPath, keyRoot);
        }

        public SnagitCommonDotNet.Registry.IRegistryConfig Control;
    }
}
