// Stand-in for the BepInEx loader's API (BepInEx.dll), which can't run here: the plug-in attribute,
// the plug-in base class and its log sources, with only the members the mod calls.
using System;
using System.Reflection;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version)
        {
            this.Name = Name;
        }

        public string Name { get; }
    }

    public class PluginInfo
    {
        public string Location { get; internal set; }
    }

    public class BaseUnityPlugin : MonoBehaviour
    {
        protected BaseUnityPlugin()
        {
            // The path of the plug-in DLL that the loader loaded.
            Info = new PluginInfo { Location = GetType().Assembly.Location };
            Logger = Logging.Logger.CreateLogSource(GetType().GetCustomAttribute<BepInPlugin>().Name);
        }

        public PluginInfo Info { get; }

        protected Logging.ManualLogSource Logger { get; }
    }
}

namespace BepInEx.Logging
{
    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName)
        {
            return new ManualLogSource(sourceName);
        }
    }

    public class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName)
        {
            this.sourceName = sourceName;
        }

        public void LogInfo(object data)
        {
            Console.WriteLine($"[Info:{sourceName}] {data}");
        }

        public void LogError(object data)
        {
            Console.WriteLine($"[Error:{sourceName}] {data}");
        }
    }
}
