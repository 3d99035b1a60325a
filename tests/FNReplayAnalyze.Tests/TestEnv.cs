using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using FortniteReplayReader.Models;
using FortniteReplayReader.Models.Events;
using Unreal.Core.Models;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FNReplayAnalyze.Tests
{
    /// <summary>
    /// Every test class derives from this: the program's data folder, replay folder and
    /// user settings go to a fresh temporary folder (XDG_DATA_HOME) for the whole run.
    /// </summary>
    public abstract class TestBase
    {
        /// <summary>
        /// A fresh GUID per run keeps runs from sharing data; "N" gives 32 hex digits with no
        /// dashes.
        /// </summary>
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "fnra-tests-" + Guid.NewGuid().ToString("N"));
        public static readonly string ReplayDir = Root + @"\FortniteGame\Saved\Demos";

        static TestBase()
        {
            Directory.CreateDirectory(Root);
            // This must be set before the program first looks up its data folder. The static
            // constructor runs before any test class is built.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Root);
            Directory.CreateDirectory(ReplayDir);
        }

        /// <summary>Runs the message loop until the task ends (the forms await on it).</summary>
        public static void Pump(Task task, int timeoutMs = 20000)
        {
            PumpUntil(() => task.IsCompleted, timeoutMs);
            // GetResult rethrows the task's own exception, so a failed task fails the test.
            task.GetAwaiter().GetResult();
        }

        /// <summary>Runs the message loop until the condition holds (work the forms start without handing back a task).</summary>
        public static void PumpUntil(Func<bool> done, int timeoutMs = 20000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents runs queued messages so that awaited work posted back to the UI thread
                // can go on. The sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // The condition is checked again instead of trusting the loop exit, so a timeout fails
            // the test.
            Assert.True(done(), "timed out");
        }

        /// <summary>Runs the action, closing each message box that it shows; gives their texts.</summary>
        public static List<string> MessageBoxes(Action action)
        {
            var texts = new List<string>();
            // A WinForms timer ticks on the UI thread while messages are pumped, which includes a
            // message box's modal loop.
            using var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The list is copied first, because closing a box changes OpenForms during
                // enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box)); // Mono's message box
                    box.Close();
                }
            };
            timer.Start();
            action();
            return texts;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Single throws when no control or several controls match. The search also covers
            // nested containers.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static string TempFile(string extension)
        {
            return Path.Combine(Root, Guid.NewGuid().ToString("N") + extension);
        }
    }

    /// <summary>
    /// Builds replays in the stand-in reader's JSON shape.
    /// </summary>
    public static class Replays
    {
        public static FortniteReplay Match(string playlist = "Playlist_DefaultDuo", string gameId = "game-1", bool custom = false)
        {
            // Every list starts empty, not null.
            return new FortniteReplay
            {
                Info = new ReplayInfo { LengthInMs = 1200000, FriendlyName = "test" },
                Header = new ReplayHeader { Branch = "++Fortnite+Release-30.10" },
                GameData = new GameData
                {
                    CurrentPlaylist = playlist,
                    IsCustomMatch = custom,
                    GameSessionId = gameId,
                    UtcTimeStartedMatch = new DateTime(2026, 12, 1, 12, 0, 0, DateTimeKind.Utc),
                    AircraftStartTimeDouble = 60,
                    PlayerLefts = new List<PlayerLeft>(),
                },
                PlayerData = new List<PlayerData>(),
                TeamData = new List<TeamData>(),
                KillFeed = new List<KillFeedEntry>(),
                MapData = new MapData { SafeZones = new List<SafeZone>(), SupplyDrops = new List<SupplyDrop>(), Llamas = new List<Llama>() },
                Surges = new List<Surge>(),
                Eliminations = new List<PlayerElimination>(),
            };
        }

        /// <summary>Adds a player and puts it into its team (placement and team kills as given).</summary>
        public static PlayerData Add(this FortniteReplay r, string id, int team, int? placement, uint kills, string platform = "WIN", bool owner = false, uint? teamKills = null)
        {
            var p = new PlayerData
            {
                PlayerId = id, PlayerName = "name-" + id, TeamIndex = team, Placement = placement, Kills = kills,
                Platform = platform, IsReplayOwner = owner, Locations = new List<PlayerMovement>(),
            };
            r.PlayerData.Add(p);
            var t = r.TeamData.FirstOrDefault(x => x.TeamIndex == team);
            if (t == null)
            {
                // The team's placement comes from the first player added to it.
                t = new TeamData { TeamIndex = team, Placement = placement, PlayerNames = new List<string>() };
                r.TeamData.Add(t);
            }
            t.PlayerNames.Add(id);
            // A given teamKills replaces the total. Otherwise the player's kills are added, so in
            // ThreeTeams team 3 gets 2 + 1 = 3.
            t.TeamKills = teamKills ?? (t.TeamKills ?? 0) + kills;
            return p;
        }

        /// <summary>
        /// The distance is in centimetres, so the default 1000 is 10 m.
        /// </summary>
        public static KillFeedEntry Kill(this FortniteReplay r, double time, string victim, string by, bool downed = false, int? cause = 3, float? distanceCm = 1000)
        {
            var k = new KillFeedEntry
            {
                ReplicatedWorldTimeSecondsDouble = time, PlayerName = victim, FinisherOrDownerName = by,
                IsDowned = downed, DeathCause = cause, Distance = distanceCm,
            };
            r.KillFeed.Add(k);
            return k;
        }

        public static string Write(this FortniteReplay r, string dir = null)
        {
            string path = Path.Combine(dir ?? TestBase.Root, Guid.NewGuid().ToString("N") + ".replay");
            File.WriteAllText(path, JsonSerializer.Serialize(r));
            return path;
        }

        /// <summary>
        /// Three duo teams: A (a1,a2) won, the owner's team O (o1 owner, o2) came 2nd, B (b1,b2) 3rd.
        /// o1 downs then finishes b1; a1 downs and finishes o1 from 45 m.
        /// </summary>
        public static FortniteReplay ThreeTeams(string gameId = "game-1")
        {
            var r = Match(gameId: gameId);
            // Team indexes 3, 4 and 5 hold teams A, O and B.
            r.Add("a1", 3, 1, 2, "WIN");
            r.Add("a2", 3, 1, 1, "PSN");
            r.Add("o1", 4, 2, 1, "XSX", owner: true);
            r.Add("o2", 4, 2, 0, "SWT");
            r.Add("b1", 5, 3, 0, "IOS");
            r.Add("b2", 5, 3, 0, "WIN");
            r.Kill(300, "b1", "o1", downed: true, cause: 3, distanceCm: 1500);
            r.Kill(310, "b1", "o1", cause: 3, distanceCm: 1200);
            r.Kill(400, "b2", "a1", cause: 4);
            // 4600 cm is 46 m for the down; the finish at 4500 cm is the 45 m in the summary.
            r.Kill(900, "o1", "a1", downed: true, cause: 6, distanceCm: 4600);
            r.Kill(905, "o1", "a1", cause: 6, distanceCm: 4500);
            r.Kill(950, "o2", "a2", cause: 4);
            r.Stats = new Stats { Eliminations = 1, Assists = 2, Accuracy = 0.25f, DamageToPlayers = 300 };
            return r;
        }
    }
}
