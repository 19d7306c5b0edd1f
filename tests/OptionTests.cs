/*
 * Drives MainScene's options through a GameRun, which starts the game and runs scripted steps such
 * as "press X" and "wait 1" through Do. The run exposes scene objects, saved prefs, log output and
 * the runtime error list. Each test builds its own GameRun in a using block so it is disposed at
 * the end, and most tests end by asserting that Runtime.Errors is empty. One test points the game
 * at a temporary language folder through the LANGUAGE_DIR environment variable and restores it in
 * a finally block.
 */
using System;
using System.IO;
using System.Linq;
using SmartLocalization;
using SmartLocalization.Editor;
using UnityEngine;
using UnityEngine.UI;
using UnityHost;
using Xunit;

namespace Tests
{
    /// <summary>MainScene's options: the panel, the language, the sound and the menu music.</summary>
    public class OptionTests
    {
        [Fact]
        public void TheSettingButtonOpensTheOptionsAndCloseHidesThem()
        {
            using (var run = new GameRun())
            {
                Transform panel = run.StartToMain().Find("PanelOption").transform;
                // Closed, the panel sits far below the screen; open, it sits at its parent's
                // origin. So a y below -1000 means hidden and a magnitude under 1 means shown.
                Assert.True(panel.localPosition.y < -1000f);
                // The one-second wait lets the panel reach its place before its position is read.
                run.Do("press SettingButton", "wait 1");
                Assert.True(panel.localPosition.magnitude < 1f);
                run.Do("press CloseOption", "wait 1");
                Assert.True(panel.localPosition.y < -1000f);
            }
        }

        [Fact]
        public void ChoosingThaiSavesItAndEveryLanguageTextAndPictureFollows()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("press LanguageDropdown 1", "wait 0.1");
                // The dropdown's index is what gets saved: option 1 stores 1 under typeLanguage
                // and loads "th".
                Assert.Equal(1, GameRun.Pref("typeLanguage"));
                Assert.Equal("th", LanguageManager.Instance.LoadedLanguage);
                Assert.Equal("ตั้งค่า", run.Get<Text>("PanelOption/Title").text);
                Assert.Equal("เพลง", run.Get<Text>("MusicLabel").text);
                // Besides the texts, the label's font and the logo sprite follow the language;
                // switching back to index 0 restores English_Font and Logo_0.
                Assert.Equal("Thai_Font", run.Get<Text>("MusicLabel").font.name);
                Assert.Equal("Logo_1", run.Get<Image>("Logo").sprite.name);
                Assert.Equal("ดูวีดีโอ", run.Get<Text>("OpenButton/Text").text);
                run.Do("press LanguageDropdown 0", "wait 0.1");
                Assert.Equal("en", LanguageManager.Instance.LoadedLanguage);
                Assert.Equal("Options", run.Get<Text>("PanelOption/Title").text);
                Assert.Equal("English_Font", run.Get<Text>("MusicLabel").font.name);
                Assert.Equal("Logo_0", run.Get<Image>("Logo").sprite.name);
                Assert.Empty(Runtime.Errors);
            }
        }

        [Fact]
        public void BothLanguageFilesHoldEveryKeyOfMainScenesTexts()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("press ShopButton", "wait 0.1");
                // Keys are gathered from both kinds of localizing component on every object,
                // merged and deduplicated. The shop was opened first so its texts are in the scene
                // too, which the "Shop" check confirms.
                var keys = Runtime.AllObjects().SelectMany(g => g.GetComponents<ControlLangaugeText>().Select(t => t.KeyValue)
                    .Concat(g.GetComponents<LocalizedText>().Select(t => t.localizedKey))).Distinct().ToList();
                Assert.Contains("Shop", keys);
                foreach (string language in new[] { "en", "th" })
                {
                    var lines = File.ReadAllLines(Path.Combine(LanguageManager.Folder, language + ".txt"));
                    // A key counts as present only where a line starts with the key followed by
                    // "=", so "Music" is found by a "Music=" line but not by one starting
                    // "Music2=".
                    Assert.Empty(keys.Where(k => !lines.Any(l => l.StartsWith(k + "="))));
                }
            }
        }

        [Fact]
        public void AKeyMissingFromALanguageFileShowsTheKeyWithoutACrash()
        {
            // A folder named from a new GUID gives this run its own files.
            string folder = Path.Combine(Path.GetTempPath(), "languages-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(LanguageManager.Folder, "en.txt"), Path.Combine(folder, "en.txt"));
            // The Thai file is copied without every line that begins "Music=", so exactly that key
            // is missing.
            File.WriteAllLines(Path.Combine(folder, "th.txt"), File.ReadAllLines(Path.Combine(LanguageManager.Folder, "th.txt")).Where(l => !l.StartsWith("Music=")));
            Environment.SetEnvironmentVariable("LANGUAGE_DIR", folder);
            try
            {
                using (var run = new GameRun())
                {
                    run.StartToMain().Do("press LanguageDropdown 1", "wait 0.1");
                    // With the key gone, the label shows the key itself while the other Thai
                    // labels still translate. The gap is reported in the output rather than as a
                    // runtime error.
                    Assert.Equal("Music", run.Get<Text>("MusicLabel").text);
                    Assert.Equal("เสียงเอฟเฟกต์", run.Get<Text>("SoundLabel").text);
                    Assert.Contains("no text for key 'Music' in th", run.Output);
                    Assert.Empty(Runtime.Errors);
                }
            }
            finally
            {
                // Clearing the variable and deleting the folder run even when an assertion fails,
                // so later runs read the normal language files.
                Environment.SetEnvironmentVariable("LANGUAGE_DIR", null);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TheTogglesSwitchSoundAndMusicOffAndOn()
        {
            using (var run = new GameRun())
            {
                run.StartToMain().Do("wait 0.5");
                // The menu music is the AudioSource on GeneralSoundManager; the half-second wait
                // gives it time to start.
                AudioSource music = GameObject.Find("GeneralSoundManager").GetComponent<AudioSource>();
                Assert.True(music.isPlaying);
                run.Do("press SoundToggle", "press MusicToggle", "wait 0.1");
                // Each toggle saves its state as 0 or 1 and shows it: the sound toggle through its
                // label, the music toggle through its check graphic and label.
                Assert.Equal(0, GameRun.Pref("SoundFxBool"));
                Assert.Equal(0, GameRun.Pref("MusicFxBool"));
                Assert.Equal("Off", run.Get<Text>("SoundToggle/Label").text);
                Assert.False(run.Get<Toggle>("MusicToggle").graphic.enabled);
                Assert.False(music.isPlaying);
                run.Do("press SoundToggle", "press MusicToggle", "wait 0.1");
                Assert.Equal(1, GameRun.Pref("SoundFxBool"));
                Assert.Equal("On", run.Get<Text>("MusicToggle/Label").text);
                Assert.True(music.isPlaying);
                // The menu music plays on in the level selects and stops elsewhere.
                run.Do("press Somtum", "wait 0.1");
                Assert.False(music.isPlaying);
                // The 0.6 s wait lets the scene change finish before the active scene is checked.
                run.Do("press Next", "wait 0.6");
                Assert.Equal("SelectSomtumLevel", Runtime.ActiveScene);
                Assert.True(music.isPlaying);
                Assert.Empty(Runtime.Errors);
            }
        }
    }
}
