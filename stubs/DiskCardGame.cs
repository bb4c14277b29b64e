// Stand-in for Inscryption's own game code: the gramophone's tracks, story events and the audio lookups.
using System.Collections.Generic;
using UnityEngine;

namespace DiskCardGame
{
    public class GramophoneInteractable
    {
        public static List<string> TRACK_IDS = new();
        public static List<float> TRACK_VOLUMES = new();
    }

    public enum StoryEvent
    {
        GramophoneReceived
    }

    public static class StoryEventsData
    {
        private static readonly HashSet<StoryEvent> completed = new();

        /// <summary>
        /// This stub ignores both flags; the game's version can also save the change to file.
        /// </summary>
        public static void SetEventCompleted(StoryEvent storyEvent, bool saveToFile = false, bool sendAnalytics = false)
        {
            completed.Add(storyEvent);
        }

        public static bool EventCompleted(StoryEvent storyEvent)
        {
            return completed.Contains(storyEvent);
        }
    }

    public class AudioController : MonoBehaviour
    {
        public List<AudioClip> SFX = new();
        public List<AudioClip> Loops = new();

        public AudioClip GetAudioClip(string soundId)
        {
            return SFX.Find(x => x.name == soundId);
        }

        public AudioClip GetLoopClip(string loopId)
        {
            return Loops.Find(x => x.name == loopId);
        }

        public AudioClip GetLoop(string loopName)
        {
            return Loops.Find(x => x.name == loopName);
        }
    }
}
