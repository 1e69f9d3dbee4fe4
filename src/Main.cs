/*
 * BepInEx plugin entry point: the constructor prepares a logger, a Harmony instance keyed by the
 * plugin GUID, and the mod's folder taken from the assembly's location. Start then applies every
 * Harmony patch class in this assembly, including the chat command hook.
 */
using System.IO;
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using UnityEngine;

namespace cyratro
{
    [BepInPlugin(GUID, MODNAME, VERSION)]
    public class Main : BaseUnityPlugin
    {
        public const string MODNAME = "cyratro";
        public const string AUTHOR = "LorvaTro";
        public const string GUID = AUTHOR + "." + MODNAME;
        public const string VERSION = "1.0.1.0";

        internal readonly ManualLogSource log;
        internal readonly Harmony harmony;
        internal readonly Assembly assembly;
        public readonly string modFolder;

        public Main()
        {
            log = Logger;
            harmony = new Harmony(GUID);
            assembly = Assembly.GetExecutingAssembly();
            modFolder = Path.GetDirectoryName(assembly.Location);
        }

        public void Start()
        {
            harmony.PatchAll(assembly);
        }
    }
}
