/*
 * Runs the plug-in's Awake once by reflection, then checks the static state it leaves behind: 26
 * gramophone tracks named as Plugin.addedSfx at volume 0.5 each, the GramophoneReceived event
 * granted, and a new AudioController that finds tracks by name.
 */
using System.Linq;
using System.Reflection;
using DiskCardGame;
using Xunit;

namespace LanvaNex.Tests
{
    public class PluginTests
    {
        /// <summary>
        /// A static constructor runs once for the class, so every test sees the state left by a
        /// single Awake call.
        /// </summary>
        static PluginTests()
        {
            typeof(Plugin).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(new Plugin(), null);
        }

        [Fact]
        public void AwakeAddsTheBundledTracksToTheGramophoneAndGrantsIt()
        {
            Assert.Equal(26, GramophoneInteractable.TRACK_IDS.Count);
            Assert.Equal(Plugin.addedSfx.Select(x => x.name), GramophoneInteractable.TRACK_IDS);
            Assert.Equal(Enumerable.Repeat(0.5f, 26), GramophoneInteractable.TRACK_VOLUMES);
            Assert.True(StoryEventsData.EventCompleted(StoryEvent.GramophoneReceived));
        }

        [Fact]
        public void AudioControllerFindsEachAddedTrackOnce()
        {
            // The stub creates both lists empty, so these lookups pass only once the plug-in's
            // setup has filled them.
            AudioController audio = new();
            Assert.Equal("Exordium", audio.GetLoop("Exordium").name);
            Assert.Equal("Waterfall", audio.GetLoopClip("Waterfall").name);
            Assert.Equal("The City", audio.GetAudioClip("The City").name);
            // An unknown name gives null rather than throwing, because List.Find returns the
            // default when nothing matches.
            Assert.Null(audio.GetLoop("No Such Track"));
            Assert.Null(audio.GetAudioClip("No Such Track"));
            Assert.Equal(26, audio.Loops.Count);
            Assert.Equal(26, audio.SFX.Count);
        }
    }
}
