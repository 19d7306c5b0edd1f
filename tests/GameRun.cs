// A run of the game through the start, as a test uses it: the server stand-in on a loopback port
// and a temporary PlayerPrefs file.
using System;
using System.Collections.Generic;
using System.IO;
using Play;
using UnityEngine;
using UnityHost;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public sealed class GameRun : IDisposable
    {
        public const string Device = "test-device";

        readonly string folder = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
        readonly StringWriter output = new StringWriter();
        public readonly GameHost Host;

        /// <param name="server">An address for the game's hosts; null starts the server stand-in.</param>
        public GameRun(string server = null)
        {
            Directory.CreateDirectory(folder);
            Host = new GameHost(new Options { Server = server, PrefsFile = Path.Combine(folder, "playerprefs.txt"), DeviceId = Device, Seed = 7, Output = output });
        }

        public GameServer.Server Server { get { return Host.Server; } }

        public string Output { get { return output.ToString(); } }

        /// <summary>A returning player's record on the server, before the game starts.</summary>
        public GameRun Player(Dictionary<string, string> record)
        {
            Server.PutPlayer(Device, record);
            return this;
        }

        /// <summary>Starts the game and plays start-up until MainScene is up.</summary>
        public GameRun StartToMain()
        {
            Host.Start();
            for (int i = 0; i < 40 && Runtime.ActiveScene != "MainScene"; i++) Host.Wait(1f);
            Assert.Equal("MainScene", Runtime.ActiveScene);
            return this;
        }

        public GameRun Do(params string[] commands)
        {
            foreach (string c in commands) Host.Execute(c);
            return this;
        }

        /// <summary>Runs the frames until done holds, at most the seconds given.</summary>
        public GameRun Until(Func<bool> done, float seconds)
        {
            float end = Runtime.Time + seconds;
            while (!done())
            {
                Assert.True(Runtime.Time < end, "not done in " + seconds + " s");
                Host.Wait(0.1f);
            }
            return this;
        }

        public GameObject Find(string path) { return Host.Find(path); }

        public T Get<T>(string path) where T : Component
        {
            GameObject go = Host.Find(path);
            Assert.True(go != null, "no object " + path + " in " + Runtime.ActiveScene);
            return go.GetComponent<T>();
        }

        public static int Pref(string key) { return PlayerPrefs.GetInt(key); }

        public void Dispose()
        {
            Host.Dispose();
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
