/*
 * Drives the multi-match window the way its main window does: it builds three duo replays, opens
 * the point-table database, saves point tables under unique names and opens the form with a main
 * table. It then adds replays, aggregates, and compares the score list as sorted text rows. Edits
 * go through the edit window and its private update handler, and DisplayScore then redraws the
 * list. Each OptionManager option a test changes is read first and put back in finally. The rule
 * tests check summing, the ranking comparers, the edit journals and the per-replay point-table map
 * directly.
 */
using System.Reflection;
using System.Text.Json;
using FortniteReplayAnalyze;
using Microsoft.Data.Sqlite;

namespace FNReplayAnalyze.Tests
{
    /// <summary>Issue 6: the multi-match window's jobs, driven as the main window drives it.</summary>
    public class MultiMatchWindowTests : TestBase
    {
        // Three duo matches (T1: 1st 10, 2nd 6, 3rd 3, 1 per elimination; c2 plays anonymous):
        // team mode a1/a2 27 (2 wins), b1/b2 25, c1/c2 20, d1/d2 0 (only match 3, 4th).
        internal static string[] ThreeMatches()
        {
            // Every match gets a new game id, so journal entries and saved tables from other runs
            // can't match it. Add takes name, team, placement and eliminations, as the totals bear
            // out: in match 1, a1 and a2 place 1st with 2 and 1 eliminations, 3 for the team.
            var m1 = Replays.Match(gameId: "g1-" + Guid.NewGuid());
            m1.Add("a1", 3, 1, 2); m1.Add("a2", 3, 1, 1); m1.Add("b1", 4, 2, 1); m1.Add("b2", 4, 2, 0);
            m1.Add("c1", 5, 3, 0); m1.Add("c2", 5, 3, 0).IsUsingAnonymousMode = true;
            m1.Kill(300, "c1", "a1"); m1.Kill(310, "c2", "a1"); m1.Kill(800, "b2", "a2");
            var m2 = Replays.Match(gameId: "g2-" + Guid.NewGuid());
            m2.Add("b1", 4, 1, 4); m2.Add("b2", 4, 1, 1); m2.Add("c1", 5, 2, 1); m2.Add("c2", 5, 2, 0).IsUsingAnonymousMode = true;
            m2.Add("a1", 3, 3, 0); m2.Add("a2", 3, 3, 0);
            m2.Kill(400, "a1", "b1"); m2.Kill(900, "c2", "b2");
            var m3 = Replays.Match(gameId: "g3-" + Guid.NewGuid());
            m3.Add("a1", 3, 1, 1); m3.Add("a2", 3, 1, 0); m3.Add("c1", 5, 2, 2); m3.Add("c2", 5, 2, 2).IsUsingAnonymousMode = true;
            m3.Add("b1", 4, 3, 0); m3.Add("b2", 4, 3, 0); m3.Add("d1", 6, 4, 0); m3.Add("d2", 6, 4, 0);
            m3.Kill(200, "d1", "c1"); m3.Kill(700, "b1", "c2"); m3.Kill(1000, "c1", "a1");
            // Write gives the replay files AddReplays takes, in match order 1, 2, 3; that order is
            // the order of the per-match columns in the outputs.
            return new[] { m1.Write(), m2.Write(), m3.Write() };
        }

        internal static SqliteConnection OpenDb()
        {
            // The folder under local application data is made before the connection;
            // CreateDirectory does nothing when it already exists.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\FNReplayAnalyze\");
            var c = DBManager.Connection();
            DBManager.Open(c);
            // The schema is created first and then migrated, the order PointTableTests follows for
            // Form1_Load.
            DBManager.CreatePointDB(c);
            DBManager.Migration(c);
            return c;
        }

        internal static PointTableName SaveTable(SqliteConnection c, int elimination, params int[] places)
        {
            // Eight hex digits of a new Guid keep the name apart from tables saved by earlier
            // runs, since a duplicate name is refused on save.
            var t = new PointTableData { Name = "pt-" + Guid.NewGuid().ToString("N").Substring(0, 8), EliminationPoint = elimination };
            // places[0] is 1st place, so SaveTable(c, 1, 10, 6, 3) gives 10, 6 and 3 points for
            // places 1 to 3 and 1 per elimination; lower places score 0, as d1/d2's 4th place
            // shows.
            for (int i = 0; i < places.Length; i++) t.SetPlacementPoint(i + 1, places[i]);
            t.Save(c);
            // Save fills Id, which becomes pid beside the name the combos list.
            return new PointTableName { pid = t.Id.Value, name = t.Name };
        }

        static MultiMatchForm OpenForm(SqliteConnection c, PointTableName main)
        {
            var f = new MultiMatchForm(c);
            f.Show();
            // The main table is picked by name; a replay given no table of its own is scored with
            // it.
            Find<ComboBox>(f, "comboPointTable").SelectedItem = main.name;
            return f;
        }

        /// <summary>Aggregated lines "place|name|total|placeP|elimP|wins|elims|avgElims|avgPlace|matches", ties ordered by text.</summary>
        static string[] Rows(MultiMatchForm f) => Find<ListView>(f, "listViewScore").Items.Cast<ListViewItem>()
            .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();

        static void Edit(MultiMatchForm f, int matchIndex, string name, Action<DtoScoreMatchView> change)
        {
            using var edit = new FormMultiMatchEdit(f, Find<CheckBox>(f, "cBoxMultiPointTable").Checked); // as btnEdit_Click
            edit.Show();
            Find<ComboBox>(edit, "comboMatchSelector").SelectedIndex = matchIndex;
            // change gets the one line in _dtoScores with that name; Single throws when none or
            // several match, so a wrong name fails the test.
            change(edit._dtoScores.Single(d => d.Name == name));
            // The private click handler is called by reflection with a null sender, the way a
            // press of the update button runs it.
            typeof(FormMultiMatchEdit).GetMethod("btnUpdate_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(edit, new object[] { null, EventArgs.Empty });
            // DisplayScore redraws listViewScore, so Rows sees the edited totals without another
            // Aggregate.
            f.DisplayScore();
        }

        [Fact]
        public void AggregateRanksPlayersWithTeamOrPersonalEliminations()
        {
            using var c = OpenDb();
            var t1 = SaveTable(c, 1, 10, 6, 3);
            using var f = OpenForm(c, t1);
            f.AddReplays(ThreeMatches());
            f.Aggregate();
            // The a team placed 1st, 3rd and 1st: 10+3+10 = 23 placement points, team eliminations
            // 3+0+1 = 4, total 27, averages 4/3 = 1.3 and 5/3 = 1.7. Tied lines share a place and
            // the next place skips: 1, 1, 3, 3, 5, 5, 7, 7. d1/d2 played only match 3, so matches
            // is 1.
            Assert.Equal(new[] {
                "1|name-a1|27|23|4|2|4|1.3|1.7|3", "1|name-a2|27|23|4|2|4|1.3|1.7|3",
                "3|name-b1|25|19|6|1|6|2.0|2.0|3", "3|name-b2|25|19|6|1|6|2.0|2.0|3",
                "5|name-c1|20|15|5|0|5|1.7|2.3|3", "5|匿名|20|15|5|0|5|1.7|2.3|3",
                "7|name-d1|0|0|0|0|0|0.0|4.0|1", "7|name-d2|0|0|0|0|0|0.0|4.0|1" }, Rows(f));

            // The elimination score type is a saved option, so it is read first and put back in
            // finally, leaving other tests on team eliminations.
            var saved = OptionManager.GetEliminationScoreType();
            try
            {
                // Personal counting uses only a player's own eliminations: a1 2+0+1 = 3 gives 26,
                // b1 1+4+0 = 5 gives 24.
                OptionManager.SetEliminationScoreType(OptionManager.EliminationScore.PERSONAL);
                f.Aggregate();
                // a2 and b1 both 24: a2's two wins put it ahead
                Assert.Equal(new[] {
                    "1|name-a1|26|23|3|2|3|1.0|1.7|3", "2|name-a2|24|23|1|2|1|0.3|1.7|3",
                    "3|name-b1|24|19|5|1|5|1.7|2.0|3", "4|name-b2|20|19|1|1|1|0.3|2.0|3",
                    "5|name-c1|18|15|3|0|3|1.0|2.3|3", "6|匿名|17|15|2|0|2|0.7|2.3|3",
                    "7|name-d1|0|0|0|0|0|0.0|4.0|1", "7|name-d2|0|0|0|0|0|0.0|4.0|1" }, Rows(f));
            }
            finally { OptionManager.SetEliminationScoreType(saved); }
        }

        [Fact]
        public void FixedTeamsAggregateTeammatesIntoOneNamedLine()
        {
            using var c = OpenDb();
            var t1 = SaveTable(c, 1, 10, 6, 3);
            using var f = OpenForm(c, t1);
            bool fixedTeam = OptionManager.IsFixedTeam();
            try
            {
                // Ticking the box is what sets the option, as the next assert checks; the value
                // read before is restored in finally.
                Find<CheckBox>(f, "cBoxFixedTeam").Checked = true;
                Assert.True(OptionManager.IsFixedTeam());
                string[] files = ThreeMatches();
                f.AddReplays(new[] { files[1], files[0], files[2] }); // B's team comes first, A's ranks first
                f.Aggregate();
                // Each team makes one line named by its members joined with " & ", so the places
                // run 1 to 4 without ties.
                Assert.Equal(new[] {
                    "1|name-a1 & name-a2|27|23|4|2|4|1.3|1.7|3", "2|name-b1 & name-b2|25|19|6|1|6|2.0|2.0|3",
                    "3|name-c1 & 匿名|20|15|5|0|5|1.7|2.3|3", "4|name-d1 & name-d2|0|0|0|0|0|0.0|4.0|1" }, Rows(f));
            }
            finally { OptionManager.SetFixedTeam(fixedTeam); }
        }

        [Fact]
        public void PointTablePerReplayIsUsedAndRememberedAfterRestart()
        {
            using var c = OpenDb();
            var t1 = SaveTable(c, 1, 10, 6, 3);
            var t2 = SaveTable(c, 2, 20, 10, 5);
            string[] files = ThreeMatches();
            using (var f = OpenForm(c, t1))
            {
                f.AddReplays(files);
                // The per-replay box is ticked before any replay is selected; the table combo then
                // sets the table of the selected replay.
                Find<CheckBox>(f, "cBoxMultiPointTable").Checked = true;
                var list = Find<ListView>(f, "listViewReplays");
                var combo = Find<ComboBox>(f, "comboReplayPointTable");
                list.Items[0].Selected = true;
                // Only replay 0 is selected, so T2 goes to it alone; it is deselected before
                // replay 1 gets the doubling table. Replay 2 keeps none and is scored with T1.
                combo.SelectedItem = t2.name;
                list.Items[0].Selected = false;
                list.Items[1].Selected = true;
                combo.SelectedItem = "<2倍>";
                f.Aggregate();
                // b1: T2 2nd 10+1*2, twice T1 1st 20+5*2, T1 3rd 3+0
                Assert.Contains("1|name-b1|45|33|12|1|6|2.0|2.0|3", Rows(f));
                // a1: T2 1st 20+3*2, twice T1 3rd 6+0, T1 1st 10+1
                Assert.Contains("3|name-a1|43|36|7|2|4|1.3|1.7|3", Rows(f));
            }
            // A second form over the same connection stands for a restart: each replay's table
            // comes back from the database by replay file, and replay 2 shows empty.
            using (var restarted = OpenForm(c, t1))
            {
                restarted.AddReplays(files);
                Assert.Equal(new[] { t2.name, "<2倍>", "" },
                    Find<ListView>(restarted, "listViewReplays").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            }
        }

        [Fact]
        public void EditedEliminationsSurviveAggregationUntilTheReplayIsRemoved()
        {
            using var c = OpenDb();
            var t1 = SaveTable(c, 1, 10, 6, 3);
            using var f = OpenForm(c, t1);
            f.AddReplays(ThreeMatches());
            f.Aggregate();
            // Match 0's b1 eliminations go from the team's 1 to 5: 19 placement points plus 5+5+0
            // = 10 gives 29, alone in 1st ahead of a1/a2's 27.
            Edit(f, 0, "name-b1", d => { d.Eliminations = 5; d.IsEdited = true; });
            const string edited = "1|name-b1|29|19|10|1|10|3.3|2.0|3";
            Assert.Equal(edited, Rows(f)[0]);
            // Aggregating again recomputes from the replays, yet the edit stays, kept in
            // editJournals under the match's game id.
            f.Aggregate();
            Assert.Equal(edited, Rows(f)[0]);

            // リプレイ毎のポイント表 ticked after 集計: the edit uses the table the shown scores were made with (T1)
            Find<CheckBox>(f, "cBoxMultiPointTable").Checked = true;
            // 6 instead of 5 adds one T1 point: 30, and eliminations become 11.
            Edit(f, 0, "name-b1", d => { d.Eliminations = 6; d.IsEdited = true; });
            Assert.Equal("1|name-b1|30|19|11|1|11|3.7|2.0|3", Rows(f)[0]);
            // the edited match's table becomes <2倍>: the edited line is scored again with it (2nd 12 + 6 x 2)
            Find<ListView>(f, "listViewReplays").Items[0].Selected = true;
            Find<ComboBox>(f, "comboReplayPointTable").SelectedItem = "<2倍>";
            // Match 0 becomes T1 doubled; the other matches stay 10+5 and 3+0. Placement is
            // 12+10+3 = 25, eliminations 12+5+0 = 17, total 42, while the elimination count stays
            // 11.
            f.Aggregate();
            Assert.Contains("1|name-b1|42|25|17|1|11|3.7|2.0|3", Rows(f));

            string gameId = f.matches[0].result.GameId;
            Assert.NotNull(f.editJournals.GetScoreJournal(gameId));
            // Removing the replay by its list index also drops its journal entry, which is looked
            // up by the game id read before removal.
            f.RemoveReplay(0);
            Assert.Null(f.editJournals.GetScoreJournal(gameId));
        }

        [Fact]
        public void EditedFixedTeamPlacementSurvivesAggregation()
        {
            using var c = OpenDb();
            var t1 = SaveTable(c, 1, 10, 6, 3);
            using var f = OpenForm(c, t1);
            bool fixedTeam = OptionManager.IsFixedTeam();
            try
            {
                Find<CheckBox>(f, "cBoxFixedTeam").Checked = true;
                f.AddReplays(ThreeMatches());
                f.Aggregate();
                // B's team moves to 1st in match 0: placement 10+10+3 = 23, eliminations still 6,
                // wins 2, average placement 5/3 = 1.7, total 29 ahead of A's 27.
                Edit(f, 0, "name-b1 & name-b2", d => { d.PlacementNumber = 1; d.IsEdited = true; });
                const string edited = "1|name-b1 & name-b2|29|23|6|2|6|2.0|1.7|3";
                Assert.Equal(edited, Rows(f)[0]);
                f.Aggregate();
                Assert.Equal(edited, Rows(f)[0]);
            }
            finally { OptionManager.SetFixedTeam(fixedTeam); }
        }

        [Fact]
        public void OutputsCsvJsonAndHtmlShapedByItsOptions()
        {
            using var c = OpenDb();
            var t1 = SaveTable(c, 1, 10, 6, 3);
            using var f = OpenForm(c, t1);
            f.AddReplays(ThreeMatches());
            f.Aggregate();

            string csv = TempFile(".csv");
            f.OutputCsv(csv);
            var lines = File.ReadAllLines(csv);
            // One line per player and no header line, so eight lines.
            Assert.Equal(8, lines.Length);
            // After the ten summary columns come three per match, in the order the replays were
            // added: score, placement, eliminations. b1 has 7 (2nd, 1), 15 (1st, 5) and 3 (3rd,
            // 0).
            Assert.Contains("3,name-b1,25,19,6,1,6,2.0,2.0,3,7,2,1,15,1,5,3,3,0", lines);
            // A match the player did not play leaves its three columns empty; d1 played only match
            // 3.
            Assert.Contains("7,name-d1,0,0,0,0,0,0.0,4.0,1,,,,,,,0,4,0", lines);

            string json = TempFile(".json");
            f.OutputJson(json);
            using (var doc = JsonDocument.Parse(File.ReadAllText(json)))
            {
                var b1 = doc.RootElement.EnumerateArray().Single(e => e.GetProperty("playerName").GetString() == "name-b1");
                Assert.Equal(3, b1.GetProperty("placement").GetInt32());
                Assert.Equal(25, b1.GetProperty("totalScore").GetInt32());
                // detailScores is per match in added order; index 1 is b1's 15 in match 2.
                Assert.Equal(15, b1.GetProperty("detailScores")[1].GetProperty("score").GetInt32());
                Assert.Equal(8, doc.RootElement.GetArrayLength());
            }

            bool autoOpen = OptionManager.isAutoOpenHtml();
            try
            {
                // Auto-open is turned off for the HTML output and restored in finally.
                OptionManager.setAutoOpenHtml(false);
                string html = TempFile(".html");
                // After the total, only the columns whose options are true appear; the title is
                // HTML-escaped. The range 3 to 5 keeps places 3 to 5: b1 and b2 at 3, c1 and the
                // anonymous c2 at 5.
                f.OutputHtml(html, new CustomOutputHtmlOption
                {
                    title = "Cup <1>", IsCountVR = true, IsElimPoint = true, IsPlacePoint = false,
                    IsAvgEliminations = false, IsAvgPlacement = false, PlacementRangeStart = 3, PlacementRangeEnd = 5,
                });
                string page = File.ReadAllText(html);
                Assert.Contains("<title>Cup &lt;1&gt;</title>", page);
                Assert.Contains("<th>合計</th><th>撃破ポイント</th><th>ビクロイ数</th></tr>", page);
                Assert.Contains("<tr class=\"place3\"><td class=\"placement\">3</td><td class=\"player\">name-b1</td><td class=\"score\">25</td><td>6</td><td>1</td></tr>", page);
                // Splitting on the row class prefix counts the score rows: four, with the places 1
                // and 7 left out.
                Assert.Equal(4, page.Split(new[] { "<tr class=\"place" }, StringSplitOptions.None).Length - 1);
                Assert.DoesNotContain("name-a1", page);
                Assert.DoesNotContain("name-d1", page);
            }
            finally { OptionManager.setAutoOpenHtml(autoOpen); }
        }
    }

    /// <summary>The rules the multi-match jobs rest on.</summary>
    public class MultiMatchRuleTests : TestBase
    {
        static ScoreInMatch S(int placement, int kills, int score) =>
            new ScoreInMatch { Placement = placement, Kills = kills, PlacementScore = score };

        [Fact]
        public void SummarizeScoreAddsPlayedMatchesAndCountsWins()
        {
            // The numbers read as 2 per elimination, a cap of 3, and 10 and 6 for 1st and 2nd, as
            // the existing comment and the totals bear out.
            var sm = new ScoreManager(2, 3, new[] { 10, 6 });
            var p = new Player("n", "id");
            // MakeScore(3) makes three match slots; slot 0 stays unset and is not counted, so
            // NumOfMatches is 2.
            p.MakeScore(3);
            p.score[1] = new ScoreInMatch(1, 2, sm); // 10 + 4 capped to 3
            p.score[2] = new ScoreInMatch(2, 0, sm);
            p.SummarizeScore();
            p.SummarizeScore(); // summing again (after an edit) starts from zero
            // 13 + 6 = 19, with placement points 10 + 6 = 16 and the placements 1 + 2 = 3; one
            // win. The averages are 3/2 = 1.5 and 2/2 = 1.
            Assert.Equal((19, 16, 3, 2, 3, 1), (p.totalScore.AllScore, p.totalScore.PlacementScore, p.totalScore.KillScore, p.totalScore.Kills, p.totalScore.Placement, p.CountVR));
            Assert.Equal((2, 1.5f, 1f), (p.NumOfMatches, p.AveragePlacement, p.AverageKills));
        }

        [Fact]
        public void ComparersRankByScoreThenWinsThenAverageEliminationsThenAveragePlacement()
        {
            // name → matches; every line totals 20 but "top" (21)
            var lines = new (string name, ScoreInMatch[] score)[] {
                ("base", new[] { S(2, 2, 18), S(4, 0, 2) }),
                ("same", new[] { S(4, 0, 2), S(2, 2, 18) }),
                ("betterPlace", new[] { S(2, 2, 18), S(3, 0, 2) }),
                ("moreElims", new[] { S(3, 4, 16), S(4, 0, 4) }),
                ("win", new[] { S(1, 0, 20), S(9, 0, 0) }),
                ("top", new[] { S(9, 0, 21), S(9, 0, 0) }),
            };
            // top wins on its 21 points, win on its one victory, moreElims on 2 eliminations a
            // match against 1, and betterPlace on an average place of 2.5 against 3.
            string[] expected = { "top", "win", "moreElims", "betterPlace", "base", "same" };

            var teams = lines.Select(l =>
            {
                var t = new FixedTeam { Name = l.name };
                t.MakeScore(2);
                l.score.CopyTo(t.score, 0);
                t.SummarizeScore();
                return t;
            }).ToList();
            var records = teams.Select(t => new DtoRecord
            {
                Name = t.Name, Score = t.totalScore.AllScore, CountVR = t.CountVR,
                AvgEliminations = t.AverageKills, AvgPlacement = t.AveragePlacement,
            }).ToList();
            var teamComparer = new ScoreTeamComparer();
            var dtoComparer = new DtoScoreComparer();
            teams.Sort(teamComparer);
            records.Sort(dtoComparer);
            // Only the first four are checked: base and same tie on every key, and List.Sort is
            // unstable, so their order may vary.
            Assert.Equal(expected.Take(4), teams.Take(4).Select(t => t.Name));
            Assert.Equal(expected.Take(4), records.Take(4).Select(r => r.Name));
            Assert.Equal(0, teamComparer.Compare(teams[4], teams[5]));
            Assert.Equal(0, dtoComparer.Compare(records[4], records[5]));
        }

        [Fact]
        public void EditJournalsKeepOneScorePerPlayerOrTeamPerGame()
        {
            var j = new EditJournals();
            ScoreInMatch s1 = S(1, 0, 0), s2 = S(2, 0, 0), s3 = S(3, 0, 0);
            j.AddOrUpdate("g1", "p1", s1);
            j.AddOrUpdate("g1", "p1", s2);
            j.AddOrUpdate("g1", "p2", s3);
            // A second entry for the same player and game replaces the first.
            Assert.Equal(new Dictionary<string, ScoreInMatch> { ["p1"] = s2, ["p2"] = s3 }, j.GetScoreJournal("g1"));

            Player x1 = new Player("x1", "x1"), x2 = new Player("x2", "x2"), y1 = new Player("y1", "y1");
            j.AddOrUpdate("g2", new List<Player> { x1, x2 }, s1); // a team is kept under its first member
            j.AddOrUpdate("g2", new List<Player> { x2, x1 }, s2); // ...and found again by any member
            j.AddOrUpdate("g2", new List<Player> { y1 }, s3);
            // x1 keeps s2 even though the second team listed x2 first.
            Assert.Equal(new Dictionary<string, ScoreInMatch> { ["x1"] = s2, ["y1"] = s3 }, j.GetScoreJournal("g2"));

            // An unknown game gives null; removing one game leaves the others.
            Assert.Null(j.GetScoreJournal("unknown"));
            j.RemoveJournal("g1");
            Assert.Null(j.GetScoreJournal("g1"));
            Assert.NotNull(j.GetScoreJournal("g2"));
        }

        [Fact]
        public void PointTableMapDeletesOnNoTableUpsertsOthersAndForgetsDeletedTables()
        {
            using var c = MultiMatchWindowTests.OpenDb();
            var t1 = MultiMatchWindowTests.SaveTable(c, 1, 10);
            var t2 = MultiMatchWindowTests.SaveTable(c, 2, 20);
            string[] r = Enumerable.Range(0, 5).Select(i => Guid.NewGuid() + ".replay").ToArray();
            var twoTimes = new PointTableName { pid = -1, name = "<2倍>" };
            var gone = new PointTableName { pid = 99999, name = "gone-" + Guid.NewGuid() };
            // r[3] gets the reserved table with pid -1, and r[4] a pid that no saved table has.
            DBManager.SavePointTableMap(c, new Dictionary<string, PointTableName> { [r[0]] = t1, [r[1]] = t1, [r[2]] = t1, [r[3]] = twoTimes, [r[4]] = gone });
            // A null or empty PointTableName deletes that replay's row; r[0] is overwritten with
            // T2.
            DBManager.SavePointTableMap(c, new Dictionary<string, PointTableName> { [r[0]] = t2, [r[1]] = null, [r[2]] = new PointTableName() });

            // Reading against the saved table names drops r[4], whose table is unknown, and
            // r[1]/r[2], which have no row; the reserved table is kept.
            var map = DBManager.GetPointTableMap(c, r, DBManager.GetAllPointTableNames(c));
            Assert.Equal(new[] { r[0], r[3] }, map.Keys);
            Assert.Equal((t2.pid, t2.name), (map[r[0]].pid, map[r[0]].name));
            Assert.Equal((-1L, "<2倍>"), (map[r[3]].pid, map[r[3]].name));
            using var count = c.CreateCommand();
            count.CommandText = "SELECT COUNT(*) FROM multi_point_table WHERE replay IN ($a, $b)";
            count.Parameters.AddWithValue("$a", r[1]);
            count.Parameters.AddWithValue("$b", r[2]);
            Assert.Equal(0L, (long)count.ExecuteScalar()); // deleted, not kept as "no table"
        }
    }
}
