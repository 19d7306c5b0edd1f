// The start: runs the game from its first scene and reads commands, one a line, from standard
// input or from the files named: show [path], tap path, drag path target, press path [value],
// call path Component.Method [arg], wait seconds, prefs [key], quit.
using System;
using System.Collections.Generic;
using System.IO;

namespace Play
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            // The server stand-in keeps its records beside the PlayerPrefs, so a player returns.
            var options = new Options { ServerData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".cooking-game", "server.json") };
            var scripts = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--server": options.Server = args[++i]; break;
                    case "--server-data": options.ServerData = args[++i]; break;
                    case "--prefs": options.PrefsFile = args[++i]; break;
                    case "--device": options.DeviceId = args[++i]; break;
                    case "--seed": options.Seed = int.Parse(args[++i]); break;
                    default: scripts.Add(args[i]); break;
                }
            }
            using (var host = new GameHost(options))
            {
                if (host.Server != null) Console.WriteLine("Game server stand-in on 127.0.0.1:" + host.Server.Port);
                host.Start();
                IEnumerable<string> lines = scripts.Count == 0 ? ReadInput() : ReadFiles(scripts);
                foreach (string line in lines)
                {
                    host.Execute(line);
                    if (host.Quit) break;
                }
            }
            return 0;
        }

        static IEnumerable<string> ReadInput()
        {
            string line;
            while ((line = Console.ReadLine()) != null) yield return line;
        }

        static IEnumerable<string> ReadFiles(List<string> files)
        {
            foreach (string file in files)
                foreach (string line in File.ReadAllLines(file))
                    yield return line;
        }
    }
}
