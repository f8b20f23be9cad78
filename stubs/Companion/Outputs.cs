// Stand-in for the managed companion library: outputs, their installer and the sharing state, held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using GeneratedEnums.DocumentShareType;

namespace SnagitCommonDotNet.Outputs
{
    public interface IOutputIdProvider { }

    public interface IOutputController { }

    public interface IImportController { }

    public interface IBuiltInOutputHandler { }

    public interface IOutputManagerInterop
    {
        void LoadBuiltInOutput(string id, string title, string description, IntPtr icon, DocumentShareType shareTypes);
        void LoadInstalledOutputs();
        bool IsValidPluginId(string pluginId);
        bool CanEditOutputs();
    }

    public interface IOutputInstallerInterop
    {
        void InstallOutput(string packageFilePath, bool showUI);
        void LoadInstalledOutput(string pluginId);
        void DoPendingOutputOperations();
        void InstallDefaultOutputs();
        void UninstallOutputs();
        bool UninstallOutput(string pluginId, bool showUI);
        void ShowInstallPermissionsError();
    }

    public interface IOutputterInterop
    {
        void ForceCleanupAfterOutput();
    }

    public interface ISharingStateInterop
    {
        DocumentShareType CurrentDocumentShareType { get; set; }
        bool FinishPresetVisible { get; set; }
        bool OutputInProgress { get; }
    }

    public class BuiltInOutput
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public IntPtr Icon { get; set; }
        public DocumentShareType ShareTypes { get; set; }
    }

    /// <summary>Built-in outputs are recorded by id; LoadInstalledOutputs loads the ids listed in
    /// InstalledOutputIds. Only installed outputs can be edited.</summary>
    public class OutputManagerInterop : IOutputManagerInterop
    {
        public Dictionary<string, BuiltInOutput> BuiltInOutputs { get; } = new Dictionary<string, BuiltInOutput>();
        public List<string> InstalledOutputIds { get; } = new List<string>();
        public HashSet<string> LoadedInstalledOutputIds { get; } = new HashSet<string>();

        public void LoadBuiltInOutput(string id, string title, string description, IntPtr icon, DocumentShareType shareTypes)
        {
            BuiltInOutputs[id] = new BuiltInOutput { Id = id, Title = title, Description = description, Icon = icon, ShareTypes = shareTypes };
        }

        public void LoadInstalledOutputs()
        {
            LoadedInstalledOutputIds.UnionWith(InstalledOutputIds);
        }

        public bool IsValidPluginId(string pluginId)
        {
            return BuiltInOutputs.ContainsKey(pluginId) || LoadedInstalledOutputIds.Contains(pluginId);
        }

        public bool CanEditOutputs()
        {
            return LoadedInstalledOutputIds.Count > 0;
        }
    }

    /// <summary>An installed package's plugin id is its file name without extension.</summary>
    public class OutputInstallerInterop : IOutputInstallerInterop
    {
        public HashSet<string> InstalledOutputIds { get; } = new HashSet<string>();
        public HashSet<string> LoadedOutputIds { get; } = new HashSet<string>();
        public int PendingOperationsRunCount { get; private set; }
        public bool DefaultOutputsInstalled { get; private set; }
        public int PermissionsErrorCount { get; private set; }

        public void InstallOutput(string packageFilePath, bool showUI)
        {
            InstalledOutputIds.Add(Path.GetFileNameWithoutExtension(packageFilePath));
        }

        public void LoadInstalledOutput(string pluginId)
        {
            LoadedOutputIds.Add(pluginId);
        }

        public void DoPendingOutputOperations()
        {
            PendingOperationsRunCount++;
        }

        public void InstallDefaultOutputs()
        {
            DefaultOutputsInstalled = true;
        }

        public void UninstallOutputs()
        {
            InstalledOutputIds.Clear();
            LoadedOutputIds.Clear();
        }

        public bool UninstallOutput(string pluginId, bool showUI)
        {
            LoadedOutputIds.Remove(pluginId);
            return InstalledOutputIds.Remove(pluginId);
        }

        public void ShowInstallPermissionsError()
        {
            PermissionsErrorCount++;
        }
    }

    public class OutputterInterop : IOutputterInterop
    {
        public int ForceCleanupCount { get; private set; }

        public void ForceCleanupAfterOutput()
        {
            ForceCleanupCount++;
        }
    }

    public class SharingStateInterop : ISharingStateInterop
    {
        public DocumentShareType CurrentDocumentShareType { get; set; }
        public bool FinishPresetVisible { get; set; }
        public bool OutputInProgress { get; set; }
    }

    public class DocumentInfo
    {
        public string FilePath { get; set; }
        public Size Dimensions { get; set; }
        public double FileSize { get; set; }
        public bool IsAnimatedGif { get; set; }
        public bool IsImage { get; set; }
        public bool IsVideo { get; set; }
        public int DurationInSeconds { get; set; }
        public bool ShouldCleanupFile { get; set; }
        public IntPtr ThumbnailHandle { get; set; }
        public string DocumentName { get; set; }
    }

    public class StringListContainer
    {
        public List<string> Values { get; set; }
    }
}
