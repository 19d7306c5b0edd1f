// Stand-in for the game's server (a game's server is not rebuilt): a small HTTP server on
// 127.0.0.1 for the pages the game posts to. SomtumData.php keeps each player's record by id in
// the columns that the game reads back (a field with no column fails the request, as in a
// database) and answers "read" as "Column:value|Column:value|...";
// SomtumUserCount.php counts the players; gettime.php answers the current Unix seconds;
// ItemsData.php keeps item records. Records live in memory, or in the file the start names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace GameServer
{
    public class Server : IDisposable
    {
        /// <summary>The player table's columns, in the order the game reads them.</summary>
        public static readonly string[] PlayerColumns = BuildPlayerColumns();

        static readonly string[] ItemColumns = { "ID", "Name", "Type", "Cost" };

        readonly HttpListener listener = new HttpListener();
        readonly string dataFile;
        readonly object gate = new object();
        Store store = new Store();

        public int Port { get; private set; }

        /// <summary>Added to the clock that gettime.php reads, as a test's own call may set it.</summary>
        public TimeSpan ClockOffset { get; set; }

        public class Store
        {
            public Dictionary<string, Dictionary<string, string>> Players { get; set; } = new Dictionary<string, Dictionary<string, string>>();
            public List<Dictionary<string, string>> Items { get; set; } = new List<Dictionary<string, string>>();
        }

        static string[] BuildPlayerColumns()
        {
            var columns = new List<string>
            {
                "Level", "Xp", "Cash", "Gold", "UnlockSomtum",
                "LevelNoMortar", "LevelSpeedMortar", "LevelSomtumFood", "LevelSpeedPapaya", "LevelPapaya", "LevelTraySomtum",
                "LevelStickRiceFood", "LevelGrillSomtum", "LevelSpeedChickenSomtum", "LevelChickenFood", "LevelTrayChickenSomtum",
                "LevelWaterSomtum", "LevelSpeedGasInSomtum", "LevelGasLaabInSomtum", "LevelSpeedPotInSomtum", "LevelLabFood", "LevelTrayLabInSomtum",
                "CustomerWaittimesSomtum", "ExtraClientSomtum", "MoneyBonusSomtum",
                "RadioLevelSomtum", "FanLevelSomtum", "UmbellaLevelSomtum", "TableLevelSomtum", "VehicleLevelSomtum",
                "CookerHoodLevelSomtum", "LuckyLevelSomtum", "SignsLightLevelSomtum", "SinkLevelSomtum", "SignsShopLevelSomtum",
                "UnlockRadKhao",
                "LevelRiceCurryRice", "LevelTrayCurryRice", "LevelKraPaoCurryRice", "LevelPudPhukCurryRice", "LevelMooWanCurryRice",
                "LevelYumCurryRice", "LevelGaengKeowWanCurryRice", "LevelGangJudCurryRice", "LevelKaiDaowCurryRice", "LevelOmeletCurryRice",
                "LevelBowlOmeletCurryRice", "LevelTrayEggNumberCurryRice", "LevelGasTimesCurryRice", "LevelSpeedPanCurryRice",
                "LevelFishFriedCurryRice", "LevelTrayFishNumberCurryRice", "LevelGasFishCurryRice", "LevelSpeedFishCurryRice",
                "LevelChilliSauceCurryRice", "LevelWaterCurryRice", "CustomerWaittimesCurryRice", "ExtraClientCurryRice", "MoneyBonusCurryRice",
                "AirConLevelCurryRice", "DecorationLevelCurryRice", "TableLevelCurryRice", "EntertainmentLevelCurryRice", "ParkingLevelCurryRice",
                "FridgeLevelCurryRice", "NameResLevelCurryRice", "GardenLevelCurryRice", "CleanerLevelCurryRice", "ShopDesignLevelCurryRice",
                "UnlockKanom",
                "LevelTrayIcePop", "LevelWaterNutIcePop", "LevelBlackJellyIcePop", "LevelBlueJellyIcePop", "LevelCrispyWaterIcePop",
                "LevelCornIcePop", "LevelBowlIcePop", "LevelWaterRedIcePop", "LevelWaterGreenIcePop", "LevelTrayeMangoCocoNutMilkIcePop",
                "LevelSpeedMangoIcePop", "LevelNumberMangoIcePop", "LevelNumBerMangoInDishIcePop", "LevelMangoCocoNutMilkIcePop",
                "LevelWaterIcePop", "LevelSpeedStoveIcePop", "LevelTrayeKhaNomKrokIcePop", "LevelKhanomKrokIcePop", "LevelWaffleIcePop",
                "LevelWaffleCornIcePop", "LevelWaffleCurrantIcePop", "LevelStoveWaffleIcePop", "LevelTrayWaffleIcePop",
                "CustomerWaittimesIcePop", "ExtraClientIcePop", "MoneyBonusIcePop",
                "ShowLevelIcePop", "StatueLevelIcePop", "ChairLevelIcePop", "FlagLevelIcePop", "CounterLevelIcePop",
                "IceboxLevelIcePop", "SignLevelIcePop", "CashierLevelIcePop", "WorkerLevelIcePop", "BackdropLevelIcePop",
            };
            foreach (string stall in new[] { "SomtumLevel", "RadKhaoLevel", "KanomLevel" })
                for (int i = 1; i < 36; i++) columns.Add(stall + i + "Star");
            return columns.ToArray();
        }

        /// <summary>Starts on 127.0.0.1 at the port given, or at a free one for 0.</summary>
        public Server(int port = 0, string dataFile = null)
        {
            this.dataFile = dataFile;
            if (dataFile != null && File.Exists(dataFile))
                store = JsonSerializer.Deserialize<Store>(File.ReadAllText(dataFile)) ?? new Store();
            Port = port != 0 ? port : FreePort();
            listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true, Name = "game server stand-in" }.Start();
        }

        static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            try
            {
                listener.Stop();
                listener.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                int status = 200;
                try
                {
                    Dictionary<string, string> form = ReadForm(context.Request);
                    lock (gate) body = Answer(context.Request.Url.AbsolutePath.TrimStart('/'), form, out status);
                }
                catch (Exception e)
                {
                    status = 500;
                    body = e.Message;
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            string text = request.Url.Query.TrimStart('?');
            if (request.HasEntityBody)
                using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) text = reader.ReadToEnd();
            var form = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in text.Split('&', StringSplitOptions.RemoveEmptyEntries))
            {
                int cut = pair.IndexOf('=');
                string key = WebUtility.UrlDecode(cut < 0 ? pair : pair.Substring(0, cut));
                form[key] = cut < 0 ? "" : WebUtility.UrlDecode(pair.Substring(cut + 1));
            }
            return form;
        }

        string Answer(string page, Dictionary<string, string> form, out int status)
        {
            status = 200;
            form.TryGetValue("action", out string action);
            form.TryGetValue("id", out string id);
            switch (page)
            {
                case "gettime.php":
                    return ((long)(DateTimeOffset.UtcNow + ClockOffset).ToUnixTimeSeconds()).ToString();
                case "SomtumUserCount.php":
                    return Players.Count.ToString();
                case "SomtumData.php":
                    return PlayerPage(action, id ?? "", form);
                case "ItemsData.php":
                    return ItemsPage(action, id ?? "", form);
            }
            status = 404;
            return "Not Found";
        }

        Dictionary<string, Dictionary<string, string>> Players { get { return store.Players; } }

        string PlayerPage(string action, string id, Dictionary<string, string> form)
        {
            if (action == "read")
            {
                if (!Players.TryGetValue(id, out Dictionary<string, string> record)) return "";
                return string.Join("|", PlayerColumns.Select(c => c + ":" + (record.TryGetValue(c, out string v) ? v : "0")));
            }
            if (action == "insert")
            {
                if (Players.ContainsKey(id)) return "Duplicate";
                CheckColumns(PlayerColumns, form);
                Players[id] = new Dictionary<string, string>();
            }
            else if (action == null || !action.StartsWith("update") || !Players.ContainsKey(id))
            {
                return "";
            }
            CheckColumns(PlayerColumns, form);
            SetColumns(Players[id], PlayerColumns, form);
            Save();
            return "OK";
        }

        /// <summary>As a database refuses a field it has no column for: the whole request fails.</summary>
        static void CheckColumns(string[] columns, Dictionary<string, string> form)
        {
            foreach (string field in form.Keys)
                if (field != "action" && field != "id" && !columns.Any(c => string.Equals(c, field, StringComparison.OrdinalIgnoreCase)))
                    throw new InvalidOperationException("Unknown column '" + field + "' in 'field list'");
        }

        /// <summary>Posted fields go to the columns of the same name, whatever their case.</summary>
        static void SetColumns(Dictionary<string, string> record, string[] columns, Dictionary<string, string> form)
        {
            foreach (KeyValuePair<string, string> field in form)
            {
                string column = columns.FirstOrDefault(c => string.Equals(c, field.Key, StringComparison.OrdinalIgnoreCase));
                if (column != null && column != "ID") record[column] = field.Value;
            }
        }

        string ItemsPage(string action, string id, Dictionary<string, string> form)
        {
            List<Dictionary<string, string>> items = store.Items;
            if (action == "insert")
            {
                CheckColumns(ItemColumns, form);
                var item = new Dictionary<string, string> { ["ID"] = (items.Count + 1).ToString() };
                SetColumns(item, ItemColumns, form);
                items.Add(item);
                Save();
                return "OK";
            }
            Dictionary<string, string> found = items.FirstOrDefault(i => i["ID"] == id);
            if (action == "read")
            {
                return found == null ? "" : string.Join("|", ItemColumns.Select(c => c + ":" + (found.TryGetValue(c, out string v) ? v : ""))) + ";";
            }
            if (found != null && action != null && action.StartsWith("update"))
            {
                CheckColumns(ItemColumns, form);
                SetColumns(found, ItemColumns, form);
                Save();
                return "OK";
            }
            return "";
        }

        /// <summary>A copy of a player's stored record, null for an unknown id.</summary>
        public Dictionary<string, string> Player(string id)
        {
            lock (gate) return Players.TryGetValue(id, out Dictionary<string, string> r) ? new Dictionary<string, string>(r) : null;
        }

        /// <summary>Stores a player's record, as a returning player's progress stands on the server.</summary>
        public void PutPlayer(string id, Dictionary<string, string> record)
        {
            lock (gate)
            {
                var fields = new Dictionary<string, string>(record, StringComparer.OrdinalIgnoreCase);
                CheckColumns(PlayerColumns, fields);
                Players[id] = new Dictionary<string, string>();
                SetColumns(Players[id], PlayerColumns, fields);
                Save();
            }
        }

        /// <summary>A copy of the item records.</summary>
        public List<Dictionary<string, string>> Items()
        {
            lock (gate) return store.Items.Select(i => new Dictionary<string, string>(i)).ToList();
        }

        void Save()
        {
            if (dataFile != null) File.WriteAllText(dataFile, JsonSerializer.Serialize(store));
        }
    }
}
