/*
 * Drives the real main window, Form1, and the forms it owns through their own event handlers, and
 * checks what they show: labels, list rows, child-window positions, and the CSV, HTML and CSS
 * files written out. The Main property creates and shows the window on first use. xUnit makes a
 * new instance of the class for each test and calls Dispose afterwards, so each test gets a fresh
 * window. Private handlers and fields are reached by reflection through Private, Handler and
 * Field. Analysis runs asynchronously, so results are waited for by pumping messages. Changed
 * settings are read first and restored in finally blocks.
 */
using System.IO;
using System.Reflection;
using FortniteReplayAnalyze;
using FortniteReplayReader.Models;
using FortniteReplayReader.Models.Events;
using Microsoft.Data.Sqlite;
using Unreal.Core.Models;

namespace FNReplayAnalyze.Tests
{
    /// <summary>The main window and the screens it opens, used as the program joins them (issue 5).</summary>
    public class MainWindowTests : TestBase, IDisposable
    {
        /// <summary>
        /// Stays null until Main is first read, and Dispose sets it back to null, so tests that
        /// never touch Main never open a window.
        /// </summary>
        private Form1 _main;

        /// <summary>The main window, shown on first use (Load opens the database and starts the replay watcher).</summary>
        private Form1 Main
        {
            get
            {
                if (_main == null)
                {
                    _main = new Form1();
                    _main.Show();
                }
                return _main;
            }
        }

        /// <summary>
        /// The owned forms are disposed first, then the main window is closed and disposed. This
        /// also ends the replay-folder watching that Load starts.
        /// </summary>
        public void Dispose()
        {
            if (_main == null) return;
            foreach (Form f in _main.OwnedForms) f.Dispose();
            _main.Close();
            _main.Dispose();
            _main = null;
        }

        /// <summary>
        /// Single throws unless exactly one owned form of type T is open, so calling this also
        /// checks that the window opened once.
        /// </summary>
        private T Owned<T>() where T : Form => Main.OwnedForms.OfType<T>().Single();

        /// <summary>
        /// Finds a non-public instance method by name. If there is no such method, GetMethod
        /// returns null and Invoke throws a NullReferenceException. If the name is overloaded,
        /// GetMethod throws an AmbiguousMatchException.
        /// </summary>
        private static object Private(object target, string name, params object[] args) =>
            target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);

        /// <summary>
        /// Calls an event handler with a null sender and EventArgs.Empty.
        /// </summary>
        private static void Handler(object target, string name) => Private(target, name, null, EventArgs.Empty);

        /// <summary>
        /// Reads a non-public instance field by reflection, for example the window's database
        /// connection or a chart's series list.
        /// </summary>
        private static object Field(object target, string name) =>
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        /// <summary>
        /// Joins the chosen subitem columns of each row with "|". A row whose chosen columns are
        /// all empty comes out as "||" for three columns.
        /// </summary>
        private static string[] Rows(ListView list, params int[] columns) =>
            list.Items.Cast<ListViewItem>().Select(i => string.Join("|", columns.Select(c => i.SubItems[c].Text))).ToArray();

        /// <summary>
        /// Writes the replay to a file, then pumps messages until the window's analysis task
        /// finishes.
        /// </summary>
        private void Analyse(FortniteReplay replay) => Pump(Main.AnalyzeTargetReplayFile(replay.Write()));

        [Fact]
        public void AnalysisShowsTheOwnersResultAndTheTeams()
        {
            var r = Replays.ThreeTeams();
            r.PlayerData.Single(p => p.PlayerId == "a2").IsUsingAnonymousMode = true;
            // o2's 2 kills plus o1's 1 give team O 3 kills of its own, while the replay records 1
            // for the team. The label below shows 3.
            r.PlayerData.Single(p => p.PlayerId == "o2").Kills = 2; // team O's own kills (3) differ from the replay's team count (1)
            string file = r.Write();
            Pump(Main.AnalyzeTargetReplayFile(file));

            Assert.Equal("モード: Duo", Find<Label>(Main, "lblMode").Text);
            Assert.Equal("日時: " + new DateTime(2026, 12, 1, 12, 0, 0, DateTimeKind.Utc).ToLocalTime(), Find<Label>(Main, "lblPlayDate").Text);
            Assert.Equal("順位: #2", Find<Label>(Main, "lblPlacement").Text);
            Assert.Equal("撃破数: 1", Find<Label>(Main, "lblEliminations").Text);
            Assert.Equal("チーム撃破数: 3", Find<Label>(Main, "lblTeamEliminations").Text);
            Assert.Equal("撃破されたプレイヤー: name-a1 (45m)", Find<Label>(Main, "lblDowner").Text);
            var list = Find<ListView>(Main, "listViewResult");
            // Team rows carry placement and team kills, and member rows leave those columns empty.
            // The anonymous a2 is shown as 匿名. Column 4 is empty here and is filled once the
            // platform option is set below.
            Assert.Equal(new[] { "1|3|name-a1|2|", "||匿名|1|", "2|3|name-o1|1|", "||name-o2|2|", "3|0|name-b1|0|", "||name-b2|0|" }, Rows(list, 0, 1, 2, 3, 4));

            bool anonymous = OptionManager.GetDisplayAnonymous(), platform = OptionManager.isDisplayPlatform();
            try
            {
                OptionManager.SetDisplayAnonymous(false);
                OptionManager.setDisplayPlatform(true);
                Pump(Main.AnalyzeTargetReplayFile(file));
                // With anonymous display off, a2's real name appears. With platform display on,
                // column 4 shows each player's platform.
                Assert.Equal(new[] { "name-a1|PC", "name-a2|PS5/4", "name-o1|Xbox", "name-o2|Switch", "name-b1|And/iOS", "name-b2|PC" }, Rows(list, 2, 4));
            }
            finally
            {
                OptionManager.SetDisplayAnonymous(anonymous);
                OptionManager.setDisplayPlatform(platform);
            }
        }

        [Fact]
        public void PointTableEditedInFormPointScoresTheTeamsInTheMainWindow()
        {
            Analyse(Replays.ThreeTeams());
            // FormPoint is given the main window's own connection, so its edits reach the same
            // database that the selector reads from.
            var connection = (SqliteConnection)Field(Main, "_connection");
            var combo = Find<ComboBox>(Main, "comboPointTable");
            var list = Find<ListView>(Main, "listViewResult");
            // As menuItemPointTable_Click: FormPoint on the main window's connection, then the selector is refreshed.
            void EditPointTables(Action<FormPoint> edit)
            {
                using var form = new FormPoint(connection);
                form.Show();
                edit(form);
                form.Close();
                Private(Main, "refreshPointTableCombo");
            }

            // start from an empty point-table database (other tests share it)
            foreach (var p in DBManager.GetAllPointTableNames(connection)) PointTableData.Delete(p.pid, connection);

            string csv = TempFile(".csv");
            // The table has 4 points per elimination, a cap of 10, and 20, 14 and 10 points for
            // places 1 to 3.
            File.WriteAllText(csv, "name,週末杯\nelimination,4\nelim_limit,10\n1,20\n2,14\n3,10\n");
            EditPointTables(form =>
            {
                Private(form, "readPointTableFromCsv", csv);
                Handler(form, "btnSavePoint_Click");
            });
            Assert.Equal(new[] { "ポイント表なし", "週末杯" }, combo.Items.Cast<string>());
            // Index 0 is the no-table entry, so index 1 picks the table just saved.
            combo.SelectedIndex = 1;
            // team A: 3 eliminations x 4 = 12, capped at 10
            Assert.Equal(new[] { "20|10|30", "||", "14|4|18", "||", "10|0|10", "||" }, Rows(list, 5, 6, 7));

            EditPointTables(form =>
            {
                // Changes the elimination points to 5 and clears the cap. After this, team A
                // scores 20 + 3 × 5 = 35 and team O scores 14 + 5 = 19.
                Find<ComboBox>(form, "comboSelctPointTable").SelectedIndex = 0;
                Find<TextBox>(form, "tBoxElimicationPoint").Text = "5";
                Find<TextBox>(form, "tBoxUpperElim").Text = "";
                Handler(form, "btnUpdatePoint_Click");
            });
            // The table is selected again after the refresh so that its updated values score the
            // teams.
            combo.SelectedIndex = 1;
            // The member rows ("||") are filtered out, leaving one row per team.
            Assert.Equal(new[] { "20|15|35", "14|5|19", "10|0|10" }, Rows(list, 5, 6, 7).Where(s => s != "||"));

            EditPointTables(form =>
            {
                Find<ComboBox>(form, "comboSelctPointTable").SelectedIndex = 0;
                Handler(form, "btnDeletePointTable_Click");
            });
            // After the delete, only the no-table entry is left and every score column is empty.
            Assert.Equal(new[] { "ポイント表なし" }, combo.Items.Cast<string>());
            Assert.Equal(new[] { "||" }, Rows(list, 5, 6, 7).Distinct());
        }

        [Fact]
        public void ArenaMatchShowsTheArenaPointsOfTheChosenDivision()
        {
            var r = Replays.Match("Playlist_ShowdownAlt_Solo");
            // The owner "me" plays on team 1, places 3rd and has 2 eliminations.
            r.Add("me", 1, 3, 2, owner: true);
            r.Add("x", 2, 1, 0);
            r.Add("y", 3, 2, 0);
            Analyse(r);
            var label = Find<Label>(Main, "lblArenaPoint");
            // division 1: 2 x 15 eliminations + 110 for 3rd place (50..3) - no bus fare
            Assert.Equal("ポイント: 140", label.Text);
            // Index 7 is division 8, because the index is one less than the division number.
            Find<ComboBox>(Main, "comboArenaDivision").SelectedIndex = 7;
            // division 8: 2 x 5 + 100 for 3rd place (40..3) - bus fare 60
            Assert.Equal("ポイント: 50", label.Text);
        }

        [Fact]
        public void DefeatWindowOpensBesideTheMainWindowAndFollowsIt()
        {
            Analyse(Replays.ThreeTeams());
            var defeat = Owned<FormDefeat>();
            // The columns are victim, platform, reason, short death cause and distance. These are
            // the same two defeats of b1 that the analysis tests expect.
            Assert.Equal(new[] { "name-b1|And/iOS|DOWN|SG|15", "name-b1|And/iOS|FINISH|SG|12" }, Rows(Find<ListView>(defeat, "listViewDefeat"), 0, 1, 3, 4, 5));
            Assert.Contains("アシスト数|2", Rows(Find<ListView>(defeat, "listViewStats"), 0, 1));
            // By default the defeat window sits to the right of the main window, with the same top
            // edge.
            Assert.Equal((Main.Left + Main.Width, Main.Top), (defeat.Left, defeat.Top));

            Main.Location = new Point(120, 90);
            // Moving the main window moves the defeat window with it.
            Assert.Equal((120 + Main.Width, 90), (defeat.Left, defeat.Top));
            var layout = OptionManager.GetLayoutDefeat();
            try
            {
                OptionManager.SetLayoutDefeat(OptionManager.LayoutDefeatForm.LEFT);
                Main.Location = new Point(700, 100);
                // With the LEFT layout, the defeat window's right edge meets the main window's
                // left edge: 700 minus its width.
                Assert.Equal((700 - defeat.Width, 100), (defeat.Left, defeat.Top));
            }
            finally
            {
                OptionManager.SetLayoutDefeat(layout);
            }
        }

        [Fact]
        public void DoubleClickedPlayerShowsTheirDefeatsAndWhoDefeatedThem()
        {
            var r = Replays.ThreeTeams();
            // b2 downs a2, so a2's dialog should name b2 as the player who defeated them.
            r.Kill(200, "a2", "b2", downed: true, cause: 5);
            Analyse(r);
            var list = Find<ListView>(Main, "listViewResult");
            // Row 0 is team A's row for a1, so row 1 is a2.
            list.Items[1].Selected = true; // a2
            string[] shown = null;
            // The double-click opens a modal dialog and does not return until the dialog closes.
            // This WinForms timer ticks on the UI thread inside that modal loop, reads the dialog
            // and clicks OK so that the handler can return.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FormPlayersDefeats>().SingleOrDefault();
                // Ticks that come before the dialog opens do nothing.
                if (form == null) return;
                timer.Stop();
                shown = new[] { Find<Label>(form, "lblPlayer").Text, Find<Label>(form, "lblDowner").Text }
                    .Concat(Rows(Find<ListView>(form, "listViewDefeat"), 0, 1, 2, 3, 4)).ToArray();
                Find<Button>(form, "btbOK").PerformClick();
            };
            timer.Start();
            Handler(Main, "listViewResult_DoubleClick"); // a dialog: returns when its OK closes it
            timer.Dispose();
            Assert.Equal(new[] { "name-a2", "撃破されたプレイヤー:  name-b2", "name-o2|Switch|FINISH|AR|10" }, shown);
            // No players-defeats dialog is left open after OK.
            Assert.Empty(Application.OpenForms.OfType<FormPlayersDefeats>());
        }

        [Fact]
        public void HeaderShowsTheOwnersTeamAsListed()
        {
            // no placements: with 欠損順位を補完する (the default) the owner's team O is recovered as 2nd
            var r = Replays.Match();
            // Team 3 is the winner. The other teams have no placement and get one from the kill
            // feed: C is out by 110 and O by 210, so O is 2nd and C 3rd.
            r.GameData.WinningTeam = 3;
            r.Add("a1", 3, null, 2); r.Add("a2", 3, null, 0);
            r.Add("o1", 4, null, 1, owner: true); r.Add("o2", 4, null, 0).Kills = 2; // team O's own kills (3), the replay's team count (1)
            r.Add("c1", 5, null, 0); r.Add("c2", 5, null, 0);
            r.Kill(100, "c1", "a1"); r.Kill(110, "c2", "o1"); r.Kill(200, "o1", "a1"); r.Kill(210, "o2", "a2");
            Analyse(r);
            Assert.Equal("順位: #2", Find<Label>(Main, "lblPlacement").Text);
            // By default, team kills add up the members' own kills: 1 + 2 = 3.
            Assert.Equal("チーム撃破数: 3", Find<Label>(Main, "lblTeamEliminations").Text);

            bool byPlayers = OptionManager.isTeamKillByPlayers();
            try
            {
                OptionManager.setTeamKillByPlayers(false);
                // displayResult redraws the shown result without analysing the replay again.
                Private(Main, "displayResult"); // as after 設定's OK
                // Row 2 is team O's row. With the option off, it shows the replay's own team count
                // of 1.
                Assert.Equal("2|1", Rows(Find<ListView>(Main, "listViewResult"), 0, 1)[2]);
                Assert.Equal("チーム撃破数: 1", Find<Label>(Main, "lblTeamEliminations").Text);
            }
            finally
            {
                OptionManager.setTeamKillByPlayers(byPlayers);
            }
        }

        [Fact]
        public void EliminationsWindowListsEveryEliminationAndFollowsTheNextAnalysis()
        {
            var r = Replays.ThreeTeams();
            // The zones finish shrinking at 350, 700 and 1000, so the kills fall into storm phases
            // 1 to 3 in column 2.
            r.MapData.SafeZones = new[] { 350.0, 700, 1000 }.Select(t => new SafeZone { NextCenter = new FVector(0, 0, 0), NextRadius = 1000, FinishShrinkTime = t }).ToList();
            // Anonymous players are numbered in the list: a1 appears as 匿名1 and b2 as 匿名2.
            r.PlayerData.Single(p => p.PlayerId == "a1").IsUsingAnonymousMode = true;
            r.PlayerData.Single(p => p.PlayerId == "b2").IsUsingAnonymousMode = true;
            Analyse(r);
            Handler(Main, "menuItemEliminations_Click");
            var form = Owned<FormEliminations>();
            var list = Find<ListView>(form, "lViewElims");
            Assert.Equal(new[]
            {
                "name-o1|name-b1|1|DOWN|SG", "name-o1|name-b1|1|FINISH|SG", "匿名1|匿名2|2|FINISH|AR",
                "匿名1|name-o1|3|DOWN|Sniper", "匿名1|name-o1|3|FINISH|Sniper", "name-a2|name-o2|3|FINISH|AR",
            }, Rows(list, 0, 1, 2, 3, 4));

            Find<RadioButton>(form, "rBtnGroupByPlayer").Checked = true;
            // Grouping by player orders the rows by eliminator name, so each player's eliminations
            // sit together.
            Assert.Equal(new[] { "name-a2", "name-o1", "name-o1", "匿名1", "匿名1", "匿名1" }, Rows(list, 0));

            // The window that is already open is refilled from the new analysis. Without the zones
            // set above, the phase column shows "-".
            Analyse(Replays.ThreeTeams());
            Assert.Equal("name-a1|name-b2|-|FINISH|AR", Rows(list, 0, 1, 2, 3, 4)[0]);
        }

        [Fact]
        public void MatchRecordsListTodaysReplaysAndOpenOneInTheMainWindow()
        {
            // Written before the main window starts watching the folder.
            var first = Replays.ThreeTeams("g1");
            // Making a1 the owner of the first replay gives it 1st place with 2 eliminations.
            first.PlayerData.Single(p => p.PlayerId == "o1").IsReplayOwner = false;
            first.PlayerData.Single(p => p.PlayerId == "a1").IsReplayOwner = true; // 1st, 2 eliminations
            var second = Replays.ThreeTeams("g2");
            // The second match starts one hour later, so it is the newer of the two.
            second.GameData.UtcTimeStartedMatch = new DateTime(2026, 12, 1, 13, 0, 0, DateTimeKind.Utc);
            second.PlayerData.Single(p => p.PlayerId == "o1").IsReplayOwner = false;
            second.PlayerData.Single(p => p.PlayerId == "b1").IsReplayOwner = true; // 3rd, no elimination
            second.Stats.Assists = 1;
            // Both files go into the replay folder before Main is first read, so they already
            // exist when the window starts watching.
            string[] files = { first.Write(ReplayDir), second.Write(ReplayDir) };
            try
            {
                Handler(Main, "menuItemMatchRecord_Click");
                var records = Owned<MatchRecordForm>();
                Handler(records, "btnReadReplays_Click");
                var list = Find<ListView>(records, "listViewPersonalRecords");
                // The rows are newest first, and column 7 holds the replay path.
                Assert.Equal(new[] { "3|0|1|" + files[1], "1|2|2|" + files[0] }, Rows(list, 4, 5, 6, 7));
                // The kill rate is 2 eliminations over 2 matches, giving 1.0. The average place is
                // (1 + 3) / 2 = 2. The average assists is (2 + 1) / 2 = 1.5.
                Assert.Equal(new[] { "1.0", "2", "1", "1.5" },
                    new[] { "lblKillRate", "lblAvgPlace", "lblCoutVR", "lblAvgAsists" }.Select(n => Find<Label>(records, n).Text));
                // The chart's series list is read by reflection from the ScottPlot control inside
                // the records form.
                var series = (List<object>)Field(((ScottPlot.FormsPlot)Field(records, "recordPlot")).Plot, "Plottables");
                var placements = series.Last(p => p is ScottPlot.ScatterPlot);
                Assert.Equal(new[] { 100.0, 98.0 }, (double[])Field(placements, "Ys")); // 101 - placement, oldest first
                Handler(records, "btnReadReplays_Click");
                // Reading again must replace the series, not add new ones, so the count stays at
                // 3.
                Assert.Equal(3, series.Count); // read again: the same placement line and two bar series, not added twice

                list.Items[0].Selected = true;
                Handler(records, "listViewPersonalRecords_DoubleClick");
                // Row 0 is the newer match, where b1 is the owner and places 3rd. The main window
                // shows it once its analysis finishes.
                PumpUntil(() => Find<Label>(Main, "lblPlacement").Text == "順位: #3");
                // Opening a match from the records does not add it to the list a second time.
                Assert.Equal(2, list.Items.Count);
            }
            finally
            {
                foreach (string f in files) File.Delete(f);
            }
        }

        [Fact]
        public void NewReplayInTheReplayFolderIsAnalysedAndAddedToTheRecords()
        {
            Handler(Main, "menuItemMatchRecord_Click");
            var records = Find<ListView>(Owned<MatchRecordForm>(), "listViewPersonalRecords");
            string file = Replays.ThreeTeams().Write(ReplayDir);
            // A last write half a minute ago makes the file count as finished, so it can be
            // analysed.
            File.SetLastWriteTime(file, DateTime.Now.AddSeconds(-30)); // its writing stopped half a minute ago
            // Waiting a second lets the watcher pick up the first file before the second one
            // appears.
            Pump(Task.Delay(1000)); // the watcher takes it up first
            string writing = Replays.ThreeTeams("g2").Write(ReplayDir); // the next match, still being written
            // A last write time in the future makes the file look as if it is still being written.
            File.SetLastWriteTime(writing, DateTime.Now.AddHours(1));
            try
            {
                // This waits with a long limit, because the watcher works in the background.
                PumpUntil(() => Find<Label>(Main, "lblPlacement").Text == "順位: #2" && records.Items.Count == 1, 100000);
                Assert.Equal(file, records.Items[0].SubItems[7].Text);
                Pump(Task.Delay(5000));
                // Five more seconds pass and the file still being written has not been added.
                Assert.Single(records.Items); // the replay still being written waits
            }
            finally
            {
                Dispose(); // stop watching before the replays go
                File.Delete(file);
                File.Delete(writing);
            }
        }

        [Fact]
        public void ShownResultIsWrittenAsCsvAndAsHtmlOfEachType()
        {
            Analyse(Replays.ThreeTeams());
            string csv = TempFile(".csv");
            Main.OutputCsv(csv);
            // Each line is placement, team kills, then each member's name and kills.
            Assert.Equal(new[] { "1,3,name-a1,2,name-a2,1", "2,1,name-o1,1,name-o2,0", "3,0,name-b1,0,name-b2,0" }, File.ReadAllLines(csv));

            bool autoOpen = OptionManager.isAutoOpenHtml(), kills = OptionManager.GetOutputPlayerKills();
            string type = OptionManager.GetOutputHtmlType(), title = OptionManager.GetHtmlTitle();
            try
            {
                // Automatic opening is turned off so that no browser starts while the test runs.
                OptionManager.setAutoOpenHtml(false);
                OptionManager.SetHtmlTitle("週末カップ");
                OptionManager.SetOutputPlayerKills(false);
                string Output(string htmlType)
                {
                    OptionManager.SetOutputHtmlType(htmlType);
                    string file = TempFile(".html");
                    Main.OutputHtml(file);
                    return file;
                }

                string plain = File.ReadAllText(Output("HTMLOnly"));
                Assert.Contains("<title>週末カップ</title>", System.Net.WebUtility.HtmlDecode(plain));
                Assert.Contains("name-o2", plain);
                // With per-player kills switched off, nothing with a "kills" class or key appears.
                Assert.DoesNotContain("\"kills", plain); // no per-player kills column or cell
                Assert.DoesNotContain("<style>", plain);

                string standard = File.ReadAllText(Output("Standard"));
                Assert.Contains("<style>", standard);
                // "Standard" is the plain HTML with a style block added. Once that block and its
                // line break are removed, the two files are identical.
                Assert.Equal(plain, System.Text.RegularExpressions.Regex.Replace(standard, "<style>.*</style>\r\n", "", System.Text.RegularExpressions.RegexOptions.Singleline));

                string custom = Output("Custom");
                string css = Path.ChangeExtension(custom, ".css");
                // "Custom" writes a CSS file next to the HTML, with the same base name, and links
                // it just before </head>.
                Assert.Equal(new OverlayGenerator.CustomCssGenerator().TransformText(), File.ReadAllText(css));
                Assert.Equal(plain.Replace("</head>", $"<link rel=\"stylesheet\" href=\"{Path.GetFileName(css)}\">\r\n</head>"), File.ReadAllText(custom));
            }
            finally
            {
                OptionManager.setAutoOpenHtml(autoOpen);
                OptionManager.SetOutputPlayerKills(kills);
                OptionManager.SetOutputHtmlType(type);
                OptionManager.SetHtmlTitle(title);
            }
        }

        [Fact]
        public void CsvLineQuotesNamesWithCommasOrQuotes()
        {
            var item = new MatchResultItem
            {
                placement = 4,
                teamKills = 5,
                members = new List<MatchPlayer>
                {
                    new MatchPlayer { PlayerName = "a,b", kills = 2 },
                    new MatchPlayer { PlayerName = "say \"hi\"", kills = 3 },
                    new MatchPlayer { PlayerName = "plain", kills = 0 },
                },
            };
            // Fields that contain a comma or a quote are wrapped in quotes, and any inner quote is
            // doubled. "plain" is written as it is.
            Assert.Equal("4,5,\"a,b\",2,\"say \"\"hi\"\"\",3,plain,0", item.serializedToCsv());
        }

        [Fact]
        public void HtmlEscapesTextAndHidesAnonymousNamesAsTheSettingSays()
        {
            var items = new List<MatchResultItem>
            {
                new MatchResultItem
                {
                    placement = 1,
                    teamKills = 7,
                    members = new List<MatchPlayer>
                    {
                        new MatchPlayer { PlayerName = "<i>x&y</i>", kills = 7 },
                        new MatchPlayer { PlayerName = "secret", kills = 0, IsAnonymous = true },
                    },
                },
            };
            string Html() => new SimpleHtmlResultGenerator(items, new GameMode("Playlist_Trios", false), "<Cup & Co>", true).TransformText();

            bool anonymous = OptionManager.GetDisplayAnonymous();
            try
            {
                OptionManager.SetDisplayAnonymous(true);
                string html = Html();
                // The title and player names are HTML-escaped, so no markup from a name reaches
                // the page.
                Assert.Contains("<title>&lt;Cup &amp; Co&gt;</title>", html);
                Assert.Contains("&lt;i&gt;x&amp;y&lt;/i&gt;", html);
                Assert.DoesNotContain("<i>", html);
                Assert.Contains("匿名", html);
                // With anonymous display on, the anonymous player's name is replaced by 匿名.
                Assert.DoesNotContain("secret", html);
                // There are three player-header cells, matching the trios mode, even though the
                // team lists only two members.
                Assert.Equal(3, html.Split(new[] { "<th class=\"player-header\">" }, StringSplitOptions.None).Length - 1);

                OptionManager.SetDisplayAnonymous(false);
                // With anonymous display off, the real name is written and 匿名 does not appear.
                Assert.Contains("secret", Html());
                Assert.DoesNotContain("匿名", Html());
            }
            finally
            {
                OptionManager.SetDisplayAnonymous(anonymous);
            }
        }
    }
}
