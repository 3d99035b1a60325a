/*
 * Builds replays in memory with the Replays helpers, writes each one to a file, runs ReplayAnalyze
 * on it and checks the AnalyzedData that comes back. The checks cover team order and kill counts,
 * platform tallies, the owner's defeats, each eliminator's kill feed, map events, and placements
 * recovered from the kill feed. A test that changes a global OptionManager setting first reads the
 * old value and puts it back in a finally block, so later tests see the setting as it was. The
 * last tests call small helpers directly, such as death-cause names, storm phases, game modes,
 * scoring, Arena points and rank strings, with no replay.
 */
using FortniteReplayAnalyze;
using FortniteReplayAnalyze.Enums;
using FortniteReplayReader.Models;
using Unreal.Core.Models;
using Unreal.Core.Models.Enums;
using ReplayPlayerLeft = FortniteReplayReader.Models.PlayerLeft;

namespace FNReplayAnalyze.Tests
{
    public class AnalysisTests : TestBase
    {
        // As MatchResult.ExecuteAnalyze reads a replay.
        static AnalyzedData Analyze(FortniteReplay r) => new ReplayAnalyze().readReplayFile(r.Write(), true);

        [Fact]
        public void TeamsComeInPlacementOrderWithEliminationsPlatformsAndTheOwner()
        {
            var r = Replays.ThreeTeams();
            // Team 3 is the winning team (a1, a2). Its recorded TeamKills is raised above what its
            // members' personal kills add up to, so the two counts can be told apart below.
            r.TeamData.Single(t => t.TeamIndex == 3).TeamKills = 5;   // recorded 5, members' sum 3
            // An unknown platform string is expected to be counted under "Other". The bot with a
            // BotId is counted under "Bot" and joins team 6. The NPC without a BotId goes only
            // into Npcs.
            r.Add("x1", 6, 4, 0, "ABC");
            var bot = r.Add("x2", 6, 4, 0, null);
            bot.IsBot = true; bot.BotId = "bot-x2";
            r.Add("npc", 7, null, 0, null).IsBot = true;             // no BotId: an NPC, no team

            var data = Analyze(r);

            // Team 6 (x1 and the bot) is the fourth team, with placement 4, so the teams come out
            // in the order 1 to 4.
            Assert.Equal(new[] { 1, 2, 3, 4 }, data.matchTeams.Select(t => t.placement));
            Assert.Equal(new[] { "a1", "a2" }, data.matchTeams[0].members.Select(m => m.PlayerId));
            // kills keeps the replay's recorded 5, while addUpPersonalKills holds the members' sum
            // of 3.
            Assert.Equal(5u, data.matchTeams[0].kills);
            Assert.Equal(3u, data.matchTeams[0].addUpPersonalKills);
            Assert.Equal(3u, data.getPlayerById("a2").TeamKills);     // default: the members' sum
            // PC is 2 because a1 and b2 play on PC. Other and Bot come from x1 and the bot added
            // above. The NPC is not counted on any platform.
            Assert.Equal(new uint[] { 2, 1, 1, 1, 1, 1, 1 },
                new[] { "PC", "PS5/4", "Xbox", "Switch", "And/iOS", "Other", "Bot" }.Select(k => data.platforms[k]));
            Assert.Equal("name-npc", data.Npcs.Single().PlayerName);
            // The owner o1 is on the second-placed team with 1 personal kill, and that team also
            // has 1 kill in all.
            Assert.Equal(("o1", 2, 1u, 1u), (data.owner.PlayerId, data.owner.placement, data.owner.personalKills.Value, data.owner.teamKills));
        }

        [Fact]
        public void OwnersDefeatsAndWhoDefeatedTheOwner()
        {
            var r = Replays.ThreeTeams();
            // Rank 12 should show as "Diamond 1" in each defeat's RankDivision, the same mapping
            // that PlayerRankStrings checks.
            r.PlayerData.Single(p => p.PlayerId == "b1").RankedRank = 12;

            var data = Analyze(r);

            // Each string is victim|reason|platform|death cause|distance|rank|elapsed. The owner
            // downed b1 at 300 and finished them at 310, so one victim gives two entries.
            Assert.Equal(new[] { "name-b1|DOWN|And/iOS|3|15|Diamond 1|300", "name-b1|FINISH|And/iOS|3|12|Diamond 1|310" },
                data.OwnerDefeat.Select(d => $"{d.DefeatedPlayer}|{d.Reason}|{d.Platform}|{d.DeathCause}|{d.Distance}|{d.RankDivision}|{d.elapsed}"));
            Assert.Equal("a1", data.OwnerDowner.PlayerId);
            Assert.Equal(45, data.OwnerDefeatDistance);
            Assert.Equal(905, data.owner.DeathTime);
        }

        [Fact]
        public void EveryEliminatorsDefeatsAndEachVictimsEliminatorLeaveOutFallsAndSelfEliminations()
        {
            var r = Replays.ThreeTeams();
            // Kill takes the victim first and the killer second, so here b2 is the victim and a2
            // the killer.
            r.Kill(410, "b2", "a2", cause: 1);   // fall damage: nobody's defeat
            r.Kill(420, "a2", "a2");             // self-elimination
            r.Add("c1", 6, 4, 0);
            r.Kill(430, "c1", "npc-guard");      // an NPC, not a match player

            var data = Analyze(r);

            // b2 gets no key because its only kill is the fall. npc-guard gets a key even though
            // it is not a match player.
            Assert.Equal(new[] { "a1", "a2", "npc-guard", "o1" }, data.Defeats.Keys.OrderBy(k => k));
            Assert.Equal(new[] { "b2 FINISH", "o1 DOWN", "o1 FINISH" },
                data.Defeats["a1"].OrderBy(d => d.elapsed).Select(d => $"{d.DefeatedPlayerId} {d.Reason}"));
            // Neither the fall kill on b2 nor a2's self-elimination is listed, which leaves only
            // the finish on o2.
            Assert.Equal(new[] { "o2" }, data.Defeats["a2"].Select(d => d.DefeatedPlayerId));
            Assert.Equal(2, data.Defeats["o1"].Count);
            // AllDowner maps each victim to the display name of whoever downed them. For c1 this
            // is the raw id "npc-guard", because no match player has that id. b2 keeps name-a1
            // because the fall kill is ignored.
            Assert.Equal(new[] { "b1=name-o1", "b2=name-a1", "c1=npc-guard", "o1=name-a1", "o2=name-a2" },
                data.AllDowner.OrderBy(p => p.Key).Select(p => $"{p.Key}={p.Value}"));
        }

        [Fact]
        public void StatsZonesBusPlayerLeftsSurgesSupplyDropsAndLlamasComeFromTheReplay()
        {
            var r = Replays.ThreeTeams();
            r.MapData.SafeZones.Add(new SafeZone { NextCenter = new FVector(100, 200, 0), NextRadius = 5000, FinishShrinkTime = 390 });
            r.MapData.SafeZones.Add(new SafeZone { NextRadius = 4000, FinishShrinkTime = 600 });   // no centre: left out before 39
            r.GameData.FlightStartLocation = new FVector(1, 2, 3);
            r.GameData.FlightStartRotation = new FRotator { Yaw = 20 };
            r.GameData.PlayerLefts.Add(new ReplayPlayerLeft { elapsed = 100, num = 2 });
            r.Surges.Add(new Surge { ReplicatedWorldTimeSecondsDouble = 800 });
            r.MapData.SupplyDrops.Add(new SupplyDrop { LandingLocation = new FVector(5, 6, 7) });
            r.MapData.Llamas.Add(new Llama { LandingLocation = new FVector(8, 9, 10) });

            var data = Analyze(r);

            Assert.Equal((1u, 2u, 300u), (data.Stats.Eliminations, data.Stats.Assists, data.Stats.DamageToPlayers));
            // The first zone is the default 180000-radius zone at (10000, 0) with no shrink time.
            // The added zone follows it, and the zone without a centre is not listed.
            Assert.Equal(new[] { "180000 10000 0 ", "5000 100 200 390" },
                data.SafeZones.Select(z => $"{z.Radius} {z.X} {z.Y} {z.FinishShrinkTime}"));
            Assert.Equal((1d, 20d), (data.BattleBusFlightPath.StartLocation.X, data.BattleBusFlightPath.StartRotation.Yaw));
            // Times are made relative to the bus start at 60, so the PlayerLeft at 100 becomes 40
            // and the surge at 800 becomes 740.
            Assert.Equal((40d, 2), (data.PlayerLefts.Single().elapsed.Value, data.PlayerLefts.Single().number.Value));   // from the bus start (60)
            Assert.Equal(740, data.Surges.Single().ReplicatedWorldTimeSecondsDouble);
            // Supply drops and llamas keep X and Y, but Z comes out as 0.
            Assert.Equal((5d, 6d, 0d), (data.SupplyDrops[0].X, data.SupplyDrops[0].Y, data.SupplyDrops[0].Z));
            Assert.Equal((8d, 9d, 0d), (data.Llama[0].X, data.Llama[0].Y, data.Llama[0].Z));
        }

        [Theory]
        [InlineData(1, null)]   // the winner has its placement
        [InlineData(null, 3u)]  // the winner only as GameData.WinningTeam
        public void RecoverPlacementOptionPlacesTeamsFromTheKillFeed(int? winnerPlacement, uint? winningTeam)
        {
            // Only team 3 can have a placement. B and C are left unplaced so that the option below
            // has to work out their order.
            var r = Replays.Match();
            r.GameData.WinningTeam = winningTeam;
            r.Add("a1", 3, winnerPlacement, 2); r.Add("a2", 3, winnerPlacement, 2);
            r.Add("b1", 4, null, 0); r.Add("b2", 4, null, 0);
            r.Add("c1", 5, null, 0); r.Add("c2", 5, null, 0);
            r.Kill(100, "c1", "a1"); r.Kill(110, "c2", "a1");   // C is out first,
            r.Kill(200, "b1", "a2"); r.Kill(210, "b2", "a2");   // then B
            string path = r.Write();
            bool before = OptionManager.GetRecoverPlacement2();
            try
            {
                OptionManager.SetRecoverPlacement2(false);
                // With the option off, teams B and C keep placement 0.
                Assert.Equal(new[] { 0, 0 }, new ReplayAnalyze().readReplayFile(path, true).matchTeams.Where(t => t.teamIndex != 3).Select(t => t.placement));

                OptionManager.SetRecoverPlacement2(true);
                var teams = new ReplayAnalyze().readReplayFile(path, true).matchTeams;
                // With the option on, a team knocked out later places higher. C is gone by 110 and
                // B by 210, so B is second and C third.
                Assert.Equal(new[] { "3:1", "4:2", "5:3" }, teams.Select(t => $"{t.teamIndex}:{t.placement}"));
            }
            finally
            {
                OptionManager.SetRecoverPlacement2(before);
            }
        }

        [Fact]
        public void RecoverPlacementOptionCopesWithAWinnerOutsideTheTeamsAndWithNoTeams()
        {
            var r = Replays.Match();
            // Team 9 has no players, so the kill-feed order alone has to place teams 4 and 5.
            r.GameData.WinningTeam = 9;                          // the winner is not among the teams
            r.Add("b1", 4, null, 0); r.Add("c1", 5, null, 0);
            r.Kill(100, "c1", "b1");
            bool before = OptionManager.GetRecoverPlacement2();
            try
            {
                OptionManager.SetRecoverPlacement2(true);
                // c1 is killed at 100, which knocks out team 5, so team 4 is first and team 5
                // second.
                Assert.Equal(new[] { "4:1", "5:2" }, new ReplayAnalyze().readReplayFile(r.Write(), true).matchTeams.Select(t => $"{t.teamIndex}:{t.placement}"));
                // A replay with no players gives no teams and no error.
                Assert.Empty(new ReplayAnalyze().readReplayFile(Replays.Match().Write(), true).matchTeams);
            }
            finally
            {
                OptionManager.SetRecoverPlacement2(before);
            }
        }

        [Fact]
        public void AMissingFileGivesNull()
        {
            // For a path that does not exist, readReplayFile should return null instead of
            // throwing.
            MessageBoxes(() => Assert.Null(new ReplayAnalyze().readReplayFile(Path.Combine(Root, "missing.replay"), true)));
        }

        [Fact]
        public void MinimalReadGivesModeDateDurationAndOwnersPlacementAndEliminations()
        {
            // As MatchRecordForm.AnalyzeMinimal reads a replay.
            var data = new ReplayAnalyze(ParseMode.Minimal).readReplayFile(Replays.ThreeTeams().Write());
            var owner = data.matchPlayers.Find(p => p.PlayerId == data.owner.PlayerId);

            Assert.Equal("Duo", data.gameMode.mode);
            Assert.Equal(new DateTime(2026, 12, 1, 12, 0, 0, DateTimeKind.Utc), data.PlayDate);
            Assert.Equal(TimeSpan.FromMinutes(20), data.ElapsedTime);
            // The owner o1 places 2nd with 1 elimination, the same as in the full read.
            Assert.Equal((2, 1u), (owner.placement.Value, owner.kills.Value));
        }

        [Fact]
        public void DeathCauseNames()
        {
            // null gives an empty string. ShortDisplay folds any cause without a short name into
            // "Other".
            Assert.Equal("", DeathCause.Display(null));
            Assert.Equal("ストーム", DeathCause.Display(0));
            Assert.Equal("スナ", DeathCause.Display(7));
            Assert.Equal("Minigun", DeathCause.Display(14));   // unnamed: the enum's name
            Assert.Equal("SMG", DeathCause.ShortDisplay(5));
            Assert.Equal("Other", DeathCause.ShortDisplay(14));
        }

        [Fact]
        public void ElapsedToStormPhaseCountsZonesWithAShrinkTimeUpToTwelve()
        {
            var data = new AnalyzedData();
            // The first zone has no shrink time, so it never adds to the phase count.
            data.SafeZones.Add(new Zone(180000, 10000, 0));   // the first zone has no time
            for (int i = 1; i <= 14; i++)
            {
                data.SafeZones.Add(new Zone { FinishShrinkTime = i * 100 });
            }

            // The phase is 1 plus the number of shrink times strictly below the elapsed time,
            // counting at most 12. For 100 no time is below it, so the phase is 1. For 150 one
            // time is below, giving 2. For 1250 twelve are below, giving 13. For 1350 thirteen are
            // below, but the count stops at 12, so the phase is 13.
            Assert.Equal(new[] { 1, 1, 2, 12, 13, 13 }, new double[] { 50, 100, 150, 1200, 1250, 1350 }.Select(data.ElapsedToStormPhase));
        }

        [Theory]
        [InlineData("Playlist_ShowdownAlt_Duos", "Arena Duo", EGameModeType.ARENA, 2, false)]
        [InlineData("Playlist_HabaneroSolo", "Ranked Solo", EGameModeType.RANKED_NORMAL, 1, true)]
        [InlineData("Playlist_VK_Island", "UEFN Session", EGameModeType.CREATIVE, 4, false)]
        [InlineData(null, "Unknown", EGameModeType.UNKNOWN, 4, false)]
        public void GameModeFromPlaylist(string playlist, string mode, EGameModeType type, int members, bool ranked)
        {
            // A null playlist gives "Unknown" with 4 members.
            var gm = new GameMode(playlist, false);
            Assert.Equal((mode, type, members, ranked), (gm.mode, gm.type, gm.NumOfMembers, gm.IsRanked()));
        }

        [Fact]
        public void ScoreInMatchWithAndWithoutEliminationCap()
        {
            int[] places = { 10, 6, 3 };
            // The first ScoreManager argument is the points per elimination. The second is the
            // elimination cap, and NOLIMIT means no cap. places gives the points for 1st, 2nd and
            // 3rd.
            var open = new ScoreInMatch(2, 5, new ScoreManager(2, PointTableData.NOLIMIT, places));
            var capped = new ScoreInMatch(2, 5, new ScoreManager(2, 8, places));
            var unplaced = new ScoreInMatch(null, 5, new ScoreManager(2, PointTableData.NOLIMIT, places));

            // Placement 2 scores 6, and 5 eliminations × 2 score 10, making 16.
            Assert.Equal((6, 10, 16), (open.PlacementScore, open.KillScore, open.AllScore));
            // The cap cuts the 10 elimination points down to 8.
            Assert.Equal((6, 8, 14), (capped.PlacementScore, capped.KillScore, capped.AllScore));
            // With no placement, the whole score is 0 even though the 5 eliminations are still
            // kept.
            Assert.Equal((5, 0), (unplaced.Kills, unplaced.AllScore));
        }

        [Theory]
        [InlineData(1, "Arena Solo", 3, 2u, 140)]    // 110 placement + 2x15
        [InlineData(8, "Arena Duo", 1, 3u, 130)]     // champion table 175 - fare 60 + 3x5
        [InlineData(5, "Duo", 1, 3u, 0)]             // not an Arena mode
        [InlineData(11, "Arena Solo", 1, 3u, 0)]     // no such division
        public void ArenaPoints(int division, string mode, int placement, uint kills, int points)
        {
            Assert.Equal(points, ArenaPoint.CalcPoint(division, mode, placement, kills));
        }

        [Fact]
        public void PlayerRankStrings()
        {
            // RankType 0 to 18 map to named ranks. -1 gives "-", and 19 is past the last rank, so
            // it gives "N/A".
            Assert.Equal(new[] { "Bronze 1", "Diamond 1", "Unreal Legends", "-", "N/A" },
                new[] { 0, 12, 18, -1, 19 }.Select(t => new PlayerRank { RankType = t }.getRankString()));
        }
    }
}
