/*
 * At startup, loads a set of audio clips from an asset bundle embedded in the assembly, appends
 * their names to the gramophone's track list with a matching volume for each, and applies Harmony
 * prefixes. The prefixes copy the same clips into the AudioController's SFX and Loops lists just
 * before a clip lookup runs. The static addedSfx list links the startup code to the prefixes, so
 * it must be filled before any patched lookup is called.
 */
using BepInEx;
using System.Collections.Generic;
using UnityEngine;
using BepInEx.Logging;
using HarmonyLib;
using DiskCardGame;
using System.Linq;

namespace LanvaNex
{
    [BepInPlugin(PluginGuid, PluginName, PluginVersion)]
    [BepInDependency("cyantist.inscryption.api", BepInDependency.DependencyFlags.HardDependency)]
    public class Plugin : BaseUnityPlugin
    {
        internal const string PluginGuid = "calnerio.inscryption.gramaphone";
        internal const string PluginName = "Calrilix's Gramaphone Extender";
        internal const string PluginVersion = "1.0.0";

        /// <summary>
        /// Stays static after Awake loads it, and every clip in addedSfx is loaded from it.
        /// </summary>
        public static AssetBundle assetBundle;
        /// <summary>
        /// Awake replaces this with the loaded clips, and the prefixes read it on every patched
        /// lookup.
        /// </summary>
        public static List<AudioClip> addedSfx = new();

        internal static ManualLogSource Log;

        private void Awake()
        {
            // Copies the plugin's logger into a static field so static code can log.
            Log = Logger;
            Harmony harmonyInstance = new(PluginGuid);

            // The stream is disposed when the block ends, after the bundle and every clip have
            // been loaded from it.
            using (System.IO.Stream stream = Tools.CurrentAssembly.GetManifestResourceStream("LanvaNex.Resources.gramaphonebundle"))
            {
                assetBundle = AssetBundle.LoadFromStream(stream);

                addedSfx = new()
                {
                    assetBundle.LoadAsset<AudioClip>("On Little Cat Feet"),
                    assetBundle.LoadAsset<AudioClip>("11th Hour"),
                    assetBundle.LoadAsset<AudioClip>("Another Medium"),
                    assetBundle.LoadAsset<AudioClip>("Waterfall"),
                    assetBundle.LoadAsset<AudioClip>("Quiet Water"),
                    assetBundle.LoadAsset<AudioClip>("Body Electric"),
                    assetBundle.LoadAsset<AudioClip>("Botanical Brigade"),
                    assetBundle.LoadAsset<AudioClip>("Restless Roots"),
                    assetBundle.LoadAsset<AudioClip>("Cairo Overcoat"),
                    assetBundle.LoadAsset<AudioClip>("RED SUCKER"),
                    assetBundle.LoadAsset<AudioClip>("Count Legato's theme"),
                    assetBundle.LoadAsset<AudioClip>("Cutting the Ropes"),
                    assetBundle.LoadAsset<AudioClip>("End of the Road"),
                    assetBundle.LoadAsset<AudioClip>("Hoodmonger Outpost"),
                    assetBundle.LoadAsset<AudioClip>("Perfervid Fluid"),
                    assetBundle.LoadAsset<AudioClip>("Elderwood"),
                    assetBundle.LoadAsset<AudioClip>("Exordium"),
                    assetBundle.LoadAsset<AudioClip>("The City"),
                    assetBundle.LoadAsset<AudioClip>("Look Ma, I Fly Now!"),
                    assetBundle.LoadAsset<AudioClip>("Meridell Outskirts (Corrupted)"),
                    assetBundle.LoadAsset<AudioClip>("Shadowglen Woods"),
                    assetBundle.LoadAsset<AudioClip>("Rock Fossil Cavern"),
                    assetBundle.LoadAsset<AudioClip>("The Father of Monsters"),
                    assetBundle.LoadAsset<AudioClip>("Soft Breeze"),
                    assetBundle.LoadAsset<AudioClip>("Summer Love"),
                    assetBundle.LoadAsset<AudioClip>("Work Harder"),
                };
            }

            // Track entries go in as clip names, in addedSfx order, and a later lookup matches on
            // that name.
            GramophoneInteractable.TRACK_IDS.AddRange(addedSfx.Select(x => x.name));

            // Adds one volume per added track so TRACK_VOLUMES stays index-aligned with TRACK_IDS:
            // if both held 10 entries, the first added clip sits at index 10 in each.
            for (int i = 0; i < addedSfx.Count; i++)
            {
                GramophoneInteractable.TRACK_VOLUMES.Add(0.5f);
            }
            StoryEventsData.SetEventCompleted(StoryEvent.GramophoneReceived, false, true);
            // Applies only the patch methods declared on this class.
            harmonyInstance.PatchAll(typeof(Plugin));
            Logger.LogInfo("Plugin Calrilix's Gramophone Extender is loaded!");
        }

        [HarmonyPatch(typeof(AudioController), "GetAudioClip")]
        [HarmonyPrefix]
        public static void AddAudios(AudioController __instance, string soundId)
        {
            // Skips clips already present, so repeated lookups add no duplicates: the first call
            // adds every clip and later calls add none.
            __instance.SFX.AddRange(addedSfx.Where(x => !__instance.SFX.Contains(x)));
        }

        [HarmonyPatch(typeof(AudioController), "GetLoopClip")]
        [HarmonyPrefix]
        public static void AddLoops(AudioController __instance, string loopId)
        {
            // Uses the same duplicate check as the SFX prefix, but on the Loops list.
            __instance.Loops.AddRange(addedSfx.Where(x => !__instance.Loops.Contains(x)));
        }

        [HarmonyPatch(typeof(AudioController), "GetLoop")]
        [HarmonyPrefix]
        public static void AddLoopsForGetLoop(AudioController __instance, string loopName)
        {
            // GetLoop gets its own prefix so the clips are also added when it is the first loop
            // lookup called.
            __instance.Loops.AddRange(addedSfx.Where(x => !__instance.Loops.Contains(x)));
        }
    }
}
