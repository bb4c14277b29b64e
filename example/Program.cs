// Example host: does BepInEx's part (wakes the plug-in) and the game's (plays gramophone tracks by name), no more.
using System;
using System.Reflection;
using DiskCardGame;

namespace LanvaNex.Example
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            // Awake is non-public, so reflection calls it as BepInEx would; the gramophone grant
            // and the tracks below depend on it.
            typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);
            Console.WriteLine($"Gramophone granted: {StoryEventsData.EventCompleted(StoryEvent.GramophoneReceived)}");

            AudioController audioController = new();
            // With no arguments, every gramophone track is listed.
            foreach (string trackId in args.Length > 0 ? args : GramophoneInteractable.TRACK_IDS.ToArray())
            {
                Console.WriteLine($"{trackId}: {audioController.GetLoop(trackId)?.name ?? "no such track"}");
            }
        }
    }
}
