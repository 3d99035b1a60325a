/*
 * Reads a Fortnite replay with ReplayReader and flattens it into one AnalyzedData object for
 * display. That object holds per-player records keyed by player ID, team results sorted by
 * placement, the replay owner's stats and path, kill-feed defeats grouped by killer, safe zones,
 * the bus flight path, player-left counts, surges, supply drops and llamas. readReplayFile is the
 * main entry point. It stores the parsed replay in a field that SetPlacementFromKillFeed reads
 * afterwards, so that helper only sees the file read last. Parse failures are shown to the user in
 * a message box and give null instead of an exception. readPlayerMovement parses a file on its own
 * and returns only the owner's raw movement samples.
 */
using Unreal.Core.Models;
using Unreal.Core.Models.Enums;
using Unreal.Core.Exceptions;
using FortniteReplayReader;
using FortniteReplayReader.Models;
using FortniteReplayAnalyze.Enums;
using FortniteReplayAnalyze.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel.Design;
using FortniteReplayAnalyze.Properties;
using FortniteReplayReader.Models.Events;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// One reader is kept for the instance's lifetime, and each read replaces the replay field.
    /// </summary>
    class ReplayAnalyze
    {
        /// <summary>
        /// Created in the constructor with the chosen parse mode and reused for every file this
        /// instance reads.
        /// </summary>
        private ReplayReader reader;
        /// <summary>
        /// The replay parsed last, by either read method; SetPlacementFromKillFeed reads its kill
        /// feed and WinningTeam.
        /// </summary>
        private FortniteReplay replay;
        /// <summary>
        /// When true, teams with no placement stay in the team list. Only the two-argument overload
        /// sets it, and it keeps its value for later one-argument calls on the same instance.
        /// </summary>
        private bool _pickupAliveTeam;
        /// <summary>
        /// Kill-feed placement recovery runs only when this is Full, because that is the only mode
        /// it is checked against.
        /// </summary>
        private ParseMode _parseMode = ParseMode.Full;

        /// <summary>
        /// Leaves _parseMode at its Full default so that the reader and the recovery check agree.
        /// </summary>
        public ReplayAnalyze() {
            reader = new ReplayReader(null, ParseMode.Full);
        }

        /// <summary>
        /// Stores the mode as well as passing it to the reader, so that readReplayFile can later
        /// decide whether kill-feed recovery may run.
        /// </summary>
        public ReplayAnalyze(ParseMode parseMode) {
            _parseMode = parseMode;
            reader = new ReplayReader(null, parseMode);
        } 

        /// <summary>
        /// Sets the alive-team flag before delegating. The flag is not reset afterwards, so it also
        /// applies to later one-argument calls.
        /// </summary>
        public AnalyzedData readReplayFile(string filename, bool pickupAliveTeam)
        {
            _pickupAliveTeam = pickupAliveTeam;
            return readReplayFile(filename);
        }

        /// <summary>
        /// Builds the result in a fixed order. It collects players first, because team membership,
        /// the owner, the kill-feed passes and the platform counts all look players up by ID in
        /// matchPlayers. Teams come next, then the owner's downer and defeats, defeats by every
        /// killer, zones and map items, and optionally recovered placements. It returns null after
        /// showing a message when the file cannot be parsed.
        /// </summary>
        public AnalyzedData readReplayFile(string fileName)
        {
            // The key is PlayerId, or the display name for a human without an ID. When a key
            // repeats, the first PlayerData entry wins and later ones are skipped.
            Dictionary<string, MatchPlayer> matchPlayDic = new Dictionary<string, MatchPlayer>();
            AnalyzedData analyzedData;
            List<LandingPoint> landingPoints;
            try
            {
                replay = reader.ReadReplay(fileName);
            }
            catch (InvalidReplayException)
            {
                // An invalid-format replay gets its own message suggesting the match may still be
                // in progress. Callers must handle the null return.
                System.Windows.Forms.MessageBox.Show("リプレイファイルの形式が正常ではなく、解析できません。\nマッチ中のリプレイファイルが含まれているかもしれません。\nマッチが終わってから解析しましょう。"
                    , "エラー"
                    , MessageBoxButtons.OK);
                return null;
            }
            catch (Exception ex) {
                System.Windows.Forms.MessageBox.Show("リプレイファイルが開けませんでした\n" + ex.Message, "エラー", MessageBoxButtons.OK);
                return null;
            }

            analyzedData = new AnalyzedData();
            ReplayOwner owner = new ReplayOwner();
            landingPoints = new List<LandingPoint>();

            analyzedData.FriendlyFileName = replay.Info.FriendlyName;
            // When the match start time is missing, the file's creation time is used as the play
            // date instead.
            if (replay.GameData.UtcTimeStartedMatch != null)
                analyzedData.PlayDate = replay.GameData.UtcTimeStartedMatch.Value;
            else
            {
                FileInfo info = new System.IO.FileInfo(fileName);
                analyzedData.PlayDate = info.CreationTimeUtc;
            }
            // The length is cast to int milliseconds; for example, 1,500,000 ms becomes 25
            // minutes.
            analyzedData.ElapsedTime = new TimeSpan(0, 0, 0, 0, (int)replay.Info.LengthInMs);
            
            // Only the matched part of Branch is replaced by the captured version, so
            // "++Fortnite+Release-29.40" becomes "29.40". Any text after the version stays in
            // GameVersion, and the Double.TryParse further down then fails and skips all safe-zone
            // building.
            var regex = new Regex(@"\+\+Fortnite\+Release-(\d+\.\d+)");
            analyzedData.GameVersion = regex.Replace(replay.Header.Branch, "$1");
            analyzedData.GameId = replay.GameData.GameSessionId;
            analyzedData.gameMode = new GameMode(replay.GameData.CurrentPlaylist, replay.GameData.IsCustomMatch);
            foreach (var player in replay.PlayerData)
            {
                // Bots with no BotId are treated as NPCs. They go only to Npcs and never into
                // matchPlayDic, so they are absent from matchPlayers, from teams and from every
                // getPlayerById lookup.
                if (player.IsBot && player.BotId == null)
                { // BotNPC
                    MatchPlayer npcPlayer = new MatchPlayer()
                    {
                        isBot = true,
                        PlayerName = player.PlayerName,
                        DeathLocation = player.DeathLocation,
                        DeathCause = player?.DeathCause,
                        DeathTime = player?.DeathTimeDouble
                    };
                    analyzedData.Npcs.Add(npcPlayer);
                }
                else if (player.PlayerId == null || !matchPlayDic.ContainsKey(player.PlayerId))
                {
                    MatchPlayer matchPlayer = new MatchPlayer();
                    // A human without an ID is keyed by display name, so two such humans with the
                    // same name would collide on Add.
                    if (!player.IsBot && player.PlayerId == null)
                    {
                        matchPlayer.PlayerId = player.PlayerName;
                    }
                    else { 
                        matchPlayer.PlayerId = player.PlayerId;
                    }
                    matchPlayer.PlayerName = player.PlayerName;
                    // A missing kill count becomes 0, while a missing placement stays null and
                    // later sorts first.
                    matchPlayer.kills = player.Kills == null ? 0 : player.Kills;
                    matchPlayer.isBot = player.IsBot;
                    matchPlayer.placement = player.Placement;
                    matchPlayer.platform = player.Platform;

                    if (player.IsUsingAnonymousMode != null)
                        matchPlayer.IsAnonymous = player.IsUsingAnonymousMode.Value;

                    matchPlayer.DeathLocation = player.DeathLocation;
                    matchPlayer.DeathCause = player?.DeathCause;
                    // A missing death time becomes 0.0 here, unlike the NPC record above, which
                    // keeps null.
                    matchPlayer.DeathTime = player?.DeathTimeDouble ?? 0.0;
                    matchPlayer.TeamIndex = player.TeamIndex;
                    matchPlayer.RankedRank = player.RankedRank;
                    matchPlayDic.Add(matchPlayer.PlayerId,  matchPlayer);
                    
                    // The owner's start location uses LandingPoint with three repeats and the
                    // fixed five-minute limit rather than the user's elapsed option.
                    if (player.IsReplayOwner)
                    {
                        owner.PlayerId = matchPlayer.PlayerId;
                        owner.PlayerName = player.PlayerName;
                        owner.placement = player.Placement ?? 0;
                        owner.personalKills = player.Kills ?? 0;
                        owner.DeathCause = player.DeathCause;
                        owner.StartLocation = LandingPoint(player, 3, false);
                        // Path and descent each scan the owner's whole location list, so they are
                        // built only when the option to display them is on.
                        if (OptionManager.IsDisplayPlayerPath())
                        {
                            owner.PlayPath = GeneratePlayPath(player, owner.StartLocation);
                            owner.Descent = GenerateDescentPath(player);
                        }
                        owner.TeamIndex = player.TeamIndex;
                    }

                    // LandingPoint
                    Unreal.Core.Models.FVector landingPoint = null;
                    // Landing points are collected only for humans. They use two repeats and the
                    // user's elapsed-time limit, and a null result means no stable height was
                    // found in time, so no point is added.
                    if (!matchPlayer.isBot)
                    {
                        landingPoint = LandingPoint(player, 2, true);
                        if (landingPoint != null)
                        {
                            landingPoints.Add(
                                new LandingPoint(player.PlayerName, landingPoint, player.IsReplayOwner, player.TeamIndex)
                                );
                        }
                    }
                }
            }

            // When the replay marks no one as owner, the user-configured ID is used instead. If no
            // player has that ID, the owner keeps only the ID, and the kill-feed passes still
            // match on it.
            if (owner.PlayerId == null && !string.IsNullOrEmpty(OptionManager.GetIAm()))
            {
                owner.PlayerId = OptionManager.GetIAm();
                PlayerData player = replay.PlayerData.FirstOrDefault(p => p.PlayerId == owner.PlayerId);
                if (player != null) { 
                    owner.PlayerName = player.PlayerName;
                    owner.placement = player.Placement ?? 0;
                    owner.personalKills = player.Kills ?? 0;
                    owner.DeathCause = player.DeathCause;
                    owner.StartLocation = LandingPoint(player, 3, false);
                    if (OptionManager.IsDisplayPlayerPath())
                    {
                        owner.PlayPath = GeneratePlayPath(player, owner.StartLocation);
                        owner.Descent = GenerateDescentPath(player);
                    }
                    owner.TeamIndex = player.TeamIndex;

                }
            }

            analyzedData.LandingPoints = landingPoints.ToArray();
            List<MatchPlayer> lstMatchPlayers = matchPlayDic.Values.ToList();
            // placement is nullable, and LINQ's default comparer orders null before any value, so
            // unplaced players come first, then 1, 2, 3 and so on.
            analyzedData.matchPlayers = lstMatchPlayers.OrderBy(o => o.placement).ToList();

            // Each increment reads its key first, so the six platform keys must already exist in
            // platforms. A non-bot with an empty platform code is counted nowhere.
            foreach (MatchPlayer mp in analyzedData.matchPlayers)
            {
                if (mp.platform == "WIN")
                {
                    analyzedData.platforms["PC"]++;
                }
                else if (mp.platform == "PS5" || mp.platform == "PSN")
                {
                    analyzedData.platforms["PS5/4"]++;
                }
                else if (mp.platform == "XSX" || mp.platform == "XBL")
                {
                    analyzedData.platforms["Xbox"]++;
                }
                else if (mp.platform == "SWT" || mp.platform == "SWT2")
                {
                    analyzedData.platforms["Switch"]++;
                }
                else if (mp.platform == "AND" || mp.platform == "IOS")
                {
                    analyzedData.platforms["And/iOS"]++;
                }
                else if (!string.IsNullOrEmpty(mp.platform)) {
                    analyzedData.platforms["Other"]++;
                }
                else if (mp.isBot)
                {
                    analyzedData.platforms["Bot"]++;
                }
            }

            // Teams are ordered with null placements first, which fixes the order in which
            // matchTeams is filled.
            IOrderedEnumerable<TeamData> teams = replay.TeamData.OrderBy(o => o.Placement);
            List<MatchTeam> matchTeams = new List<MatchTeam>();
            bool hasPlacementTeam = teams.Any(t => t.Placement.GetValueOrDefault() == 1);
            foreach (TeamData teamData in teams) {
                // Unless alive teams are requested or placement recovery is on, teams without a
                // placement are dropped here.
                if (!_pickupAliveTeam && !OptionManager.GetRecoverPlacement())
                {
                    if (teamData.Placement == null) continue;
                }

                // Teams listing more than 17 player names are left out of the results entirely.
                if (teamData.PlayerNames.Count <= 17)
                {
                    // Members are matched by TeamIndex, and a team none of whose players were kept
                    // produces no MatchTeam.
                    List<MatchPlayer> teamMembers = analyzedData.matchPlayers.FindAll(p => p.TeamIndex == teamData.TeamIndex);
                    uint kills = 0;

                    if (teamMembers.Count > 0)
                    {
                        MatchTeam matchTeam = new MatchTeam();
                        kills = teamData.TeamKills == null ? 0 : (uint)teamData.TeamKills;
                        List<TeamMember> members = new List<TeamMember>();
                        // Sum over long? skips null elements and returns 0 rather than null when
                        // all of them are null; for example, members with 3, null and 2
                        // eliminations give 5.
                        long? addUpPersonalKills = teamMembers.Sum(m => m.Eliminations == null ? (long?)null : (long)m.Eliminations.Value);
                        matchTeam.members = teamMembers;
                        matchTeam.teamIndex = teamData.TeamIndex;

                        // Solo recovery applies only in one-member modes with the recovery option
                        // on. An unplaced team takes its single member's Placement when that
                        // member is flagged IsRecover, and the team is marked recovered only when
                        // that value is non-zero.
                        if (analyzedData.gameMode.NumOfMembers == 1 && OptionManager.GetRecoverPlacement())
                        {

                            if(teamData.Placement == null)
                            {
                                if(matchTeam.members.Count > 0 && matchTeam.members[0].IsRecover)
                                {
                                    matchTeam.placement = matchTeam.members[0]?.Placement ?? 0;
                                    if(matchTeam.members[0].Placement != 0)
                                    {
                                        matchTeam.IsRecover = true;
                                    }
                                }
                                else { 
                                    matchTeam.placement = teamData?.Placement ?? 0;
                                }
                            }
                            else
                            {
                                matchTeam.placement = teamData?.Placement ?? 0;
                            }
                        }
                        else { 
                            matchTeam.placement = teamData?.Placement ?? 0;
                        }
                        matchTeam.kills = kills;
                        // Both totals are kept so that the display choice below can pick either
                        // one without going back to the replay.
                        matchTeam.addUpPersonalKills = (uint)addUpPersonalKills;
                        
                        matchTeams.Add(matchTeam);

                        // The owner's team is found through PlayerNames containing the owner's ID,
                        // not through TeamIndex.
                        if (owner.PlayerId != null && teamData.PlayerNames.Contains(owner.PlayerId))
                        {
                            owner.teamKills = teamData.TeamKills == null ? 0 : (uint)teamData.TeamKills;
                        }
                    }
                } 
            }

            // placement is 0 when unknown at this point, so unplaced teams sort first.
            analyzedData.matchTeams = matchTeams.OrderBy(t => t.placement).ToList();
            foreach(MatchTeam m in analyzedData.matchTeams)
            {
                uint displayKills;
                // The option chooses between the replay's team kill count and the sum of members'
                // eliminations. The choice is copied onto each member's record through the ID
                // lookup.
                if (OptionManager.isTeamKillByPlayers())
                {
                    displayKills = m.addUpPersonalKills;
                }
                else
                {
                    displayKills = m.kills;
                }

                if(m.members != null)
                {
                    foreach (MatchPlayer p in m.members)
                    {
                        MatchPlayer matchPlayer = analyzedData.getPlayerById(p.PlayerId);
                        if (matchPlayer != null)
                            matchPlayer.TeamKills = displayKills;
                    }
                }
            }

            analyzedData.owner = owner;
            IList<KillFeedEntry> killFeeds = replay.KillFeed;

            // The owner's own entries are checked in feed order, and each match overwrites the
            // last, so the latest one wins. For example, a down at 600 s followed by a finish at
            // 620 s leaves the finisher and the 620 s location.
            foreach (KillFeedEntry k in killFeeds)
            {
                if (k.IsRevived == false && k.PlayerIsBot == false && k.PlayerName != null && k.PlayerName.Equals(owner.PlayerId))
                {
                    // A down entry stores the downer even when the lookup finds nobody, which
                    // leaves OwnerDowner null. A finish entry is used only when the finisher is a
                    // known player.
                    if (k.IsDowned)
                    {
                        MatchPlayer matchPlayer = analyzedData.getPlayerById(k.FinisherOrDownerName);
                        analyzedData.OwnerDowner = matchPlayer;
                        // The distance is divided by 100 and truncated, so 2575 becomes 25; a
                        // missing distance becomes 0.
                        analyzedData.OwnerDefeatDistance = k.Distance == null ? 0 : (int)(k.Distance / 100f);
                        analyzedData.owner.DeathLocation = k.DeathLocation;
                        analyzedData.owner.DeathTime = k.ReplicatedWorldTimeSecondsDouble;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(k.FinisherOrDownerName))
                        {
                            MatchPlayer matchPlayer = analyzedData.getPlayerById(k.FinisherOrDownerName);
                            if (matchPlayer != null)
                            {
                                analyzedData.OwnerDowner = matchPlayer;
                                analyzedData.OwnerDefeatDistance = k.Distance == null ? 0 : (int)(k.Distance / 100f);
                                analyzedData.owner.DeathLocation = k.DeathLocation;
                                analyzedData.owner.DeathTime = k.ReplicatedWorldTimeSecondsDouble;
                            }
                        }
                    }
                }
            }

            foreach (KillFeedEntry k in killFeeds)
                {
                    // This pass keeps entries where the owner downed or finished someone else. A
                    // victim who is first downed and then finished by the owner therefore gets two
                    // Defeat records, one DOWN and one FINISH.
                    if (k.IsRevived == false && 
                        k.FinisherOrDownerName != null &&
                        k.PlayerName != owner.PlayerId &&
                        k.FinisherOrDownerName.Equals(owner.PlayerId))         
                { 
                    MatchPlayer matchPlayer = analyzedData.getPlayerById(k.PlayerName);
                    if (matchPlayer != null && matchPlayer.PlayerName != null && matchPlayer.PlayerId != owner.PlayerId)
                    {
                        Defeat defeat = new Defeat(matchPlayer.PlayerName, k.PlayerName);
                        defeat.IsBot = matchPlayer.isBot;
                        // Platform names are looked up only for humans, so bot defeats leave
                        // Platform unset.
                        if (!matchPlayer.isBot)
                        {
                            defeat.Platform = Platform.GetDisplayName(matchPlayer.platform);
                        }

                        if (k.IsDowned)
                        {
                            defeat.Reason = Defeat.DefeatReason.DOWN;
                        }
                        else
                        {
                            defeat.Reason = Defeat.DefeatReason.FINISH;
                        }

                        defeat.DeathLocation = k.DeathLocation;
                        defeat.DeathCause = k.DeathCause;
                        defeat.Distance = k.Distance == null ? 0 : (int)(k.Distance / 100f);
                        defeat.elapsed = k.ReplicatedWorldTimeSecondsDouble;
                        defeat.RankDivision = matchPlayer.GetRankedRank(); 
                        analyzedData.OwnerDefeat.Add(defeat);
                    }
                }
            }

            Dictionary<string, List<Defeat>> defeatsDic = new Dictionary<string, List<Defeat>>();
            Dictionary<string, string> allDownerDic = new Dictionary<string, string>();
            foreach (KillFeedEntry k in killFeeds)
            {
                // This pass covers every killer but drops fall-damage and storm deaths, since
                // those are not credited to a player.
                if (k.IsRevived == false && k.FinisherOrDownerName != null &&
                    (k.DeathCause == null || (k.DeathCause != (int)EDeathCause.FallDamage && k.DeathCause != (int)EDeathCause.OutsideSafeZone)))
                {
                    string killerPlayerId = k.FinisherOrDownerName;
                    // The victim must be a known player; NPC victims and unknown IDs are ignored.
                    MatchPlayer matchPlayer = analyzedData.getPlayerById(k.PlayerName);
                    // playerId == killerPlayerId is Elim
                    if (matchPlayer != null && matchPlayer.PlayerId != killerPlayerId)
                    {
                        Defeat defeat = new Defeat(matchPlayer.PlayerName, k.PlayerName);
                        // Bot status comes from the feed entry here, while the owner pass above
                        // takes it from the player record.
                        defeat.IsBot = k.PlayerIsBot;
                        if (!defeat.IsBot)
                        {
                            defeat.Platform = Platform.GetDisplayName(matchPlayer.platform);
                        }

                        if (k.IsDowned)
                        {
                            defeat.Reason = Defeat.DefeatReason.DOWN;
                        }
                        else
                        {
                            defeat.Reason = Defeat.DefeatReason.FINISH;
                        }

                        defeat.DeathCause = k.DeathCause;
                        defeat.Distance = k.Distance == null ? 0 : (int)(k.Distance / 100f);
                        defeat.elapsed = k.ReplicatedWorldTimeSecondsDouble;

                        // Each killer ID, including IDs of killers that are not players, gets its
                        // own list, in feed order.
                        if (defeatsDic.ContainsKey(killerPlayerId))
                        {
                            defeatsDic[killerPlayerId].Add(defeat);
                        }
                        else
                        {
                            List<Defeat> defeats = new List<Defeat>();
                            defeats.Add(defeat);
                            defeatsDic.Add(killerPlayerId, defeats);
                        }

                        // The victim maps to the killer's display name. A later entry for the same
                        // victim overwrites an earlier one, so a finish after a down replaces the
                        // downer.
                        if (!k.PlayerIsBot && k.PlayerName != null)
                        {
                            // マッチプレイヤーでない撃破者(NPCなど)はIDのまま
                            string killerName = analyzedData.getPlayerById(killerPlayerId)?.PlayerName ?? killerPlayerId;
                            if (allDownerDic.ContainsKey(k.PlayerName)) {
                                allDownerDic[k.PlayerName] = killerName;
                            }
                            else { 
                                allDownerDic.Add(k.PlayerName, killerName);
                            }
                        }
                    }

                }
            }

            analyzedData.Defeats = defeatsDic;
            analyzedData.AllDowner = allDownerDic;

            analyzedData.Stats = replay.Stats;

           
            // Zones are built only when the version string parses as a number; for example,
            // "39.00" parses to 39, while "39.10" takes the general branch.
            if (Double.TryParse(analyzedData.GameVersion, out double gameVersion))
            {
                // Version 39 pairs each entry's current Radius with the previous entry's
                // NextCenter. For entries A, B, C, D: A is skipped, B only supplies its
                // NextCenter, C gives a zone with C's radius at B's next center, and D gives D's
                // radius at C's next center.
                if (gameVersion == 39) {
                    int count = 0;
                    Zone zone = new Zone();
                    Unreal.Core.Models.FVector nextCenter = new Unreal.Core.Models.FVector(0, 0, 0);

                    foreach (SafeZone safeZone in replay.MapData.SafeZones)
                    {
                        if (count == 0)
                        {
                            count++;
                            continue;
                        }
                        else if (safeZone.NextCenter == null)
                        {
                            count++;
                            continue;
                        }
                        else if (count == 1)
                        {
                            nextCenter = safeZone.NextCenter;
                            count++;
                            continue;
                        }

                        zone = new Zone();
                        zone.Radius = safeZone.Radius;
                        zone.X = nextCenter.X;
                        zone.Y = nextCenter.Y;
                        zone.FinishShrinkTime = safeZone.FinishShrinkTime;
                        analyzedData.SafeZones.Add(zone);
                        nextCenter = safeZone.NextCenter;
                        count++;
                    }

                }
                else
                {
                    // Other versions start with one fixed zone and then add each entry's
                    // NextRadius at its NextCenter.
                    Zone firstZone = new Zone(180000, 10000, 0);
                    analyzedData.SafeZones.Add(firstZone);
                    foreach (SafeZone safeZone in replay.MapData.SafeZones)
                    {
                        // Only versions up to 38 drop entries without a next center. Later
                        // versions keep them with X and Y left unset.
                        if (gameVersion <= 38)
                        {
                            if (safeZone.NextCenter == null) continue;
                        }
                        Zone zone = new Zone();
                        zone.Radius = safeZone.NextRadius;
                        if (safeZone.NextCenter != null)
                        {
                            zone.X = safeZone.NextCenter.X;
                            zone.Y = safeZone.NextCenter.Y;
                        }

                        zone.FinishShrinkTime = safeZone.FinishShrinkTime;
                        analyzedData.SafeZones.Add(zone);
                    }
                }
            }

            // The bus path needs both the start location and the start rotation; otherwise
            // BattleBusFlightPath is not set.
            if (replay.GameData.FlightStartLocation != null && replay.GameData.FlightStartRotation != null)
            {
                analyzedData.BattleBusFlightPath = new FlightPath(replay.GameData.FlightStartLocation, replay.GameData.FlightStartRotation);
            }

            analyzedData.BattleBusStartTime = replay.GameData.AircraftStartTimeDouble;

            foreach (FortniteReplayReader.Models.PlayerLeft pl in replay.GameData.PlayerLefts)
            {
                // Player-left times are shifted to be relative to the bus start, and a missing
                // start time counts as 0.
                PlayerLeft playerLeft = new PlayerLeft(pl.elapsed - (analyzedData?.BattleBusStartTime ?? 0.0), pl.num);
                analyzedData.PlayerLefts.Add(playerLeft);
            }

            // Surge objects are changed in place, so the replay's own surge times are also shifted
            // by the bus start time.
            analyzedData.Surges = (List<Surge>)replay.Surges;
            foreach(Surge surge in analyzedData.Surges)
            {
                surge.ReplicatedWorldTimeSecondsDouble = surge.ReplicatedWorldTimeSecondsDouble - (analyzedData?.BattleBusStartTime ?? 0.0);
            }

            // Supply drop and llama positions are flattened to z = 0, since only map X/Y is kept.
            if (replay.MapData != null &&  replay.MapData.SupplyDrops != null) {
                foreach (SupplyDrop sd in replay.MapData.SupplyDrops)
                {
                    if (sd.LandingLocation != null)
                        analyzedData.SupplyDrops.Add(new Unreal.Core.Models.FVector(sd.LandingLocation.X, sd.LandingLocation.Y, 0));
                }
            }
            if (replay.MapData != null && replay.MapData.Llamas != null)
            {
                foreach (Llama l in replay.MapData.Llamas)
                {
                    if (l.LandingLocation != null)
                        analyzedData.Llama.Add(new Unreal.Core.Models.FVector(l.LandingLocation.X, l.LandingLocation.Y, 0));
                }
            }

            // Recovery needs the full kill feed, which is why it is tied to Full parse mode.
            // Placements change, so the teams are re-sorted afterwards.
            if(OptionManager.GetRecoverPlacement2() && _parseMode == ParseMode.Full)
            {
                SetPlacementFromKillFeed(analyzedData);
                analyzedData.matchTeams = analyzedData.matchTeams.OrderBy(t => t.placement).ToList();
            }
            return analyzedData;
        }

        /// <summary>
        /// Rebuilds team placements from kill-feed timing. It replays downs, revives and
        /// eliminations to stamp each team's TerminatedTime, pins teams that already have a
        /// placement and the known winner into slots, and then fills the free slots from the bottom
        /// up. Earliest-eliminated teams come first, followed by teams never seen eliminated.
        /// Nothing happens when there are no teams.
        /// </summary>
        private void SetPlacementFromKillFeed(AnalyzedData analyzedData)
        {
            if (analyzedData.matchTeams == null || analyzedData.matchTeams.Count == 0)
            {
                return;
            }
            IList<KillFeedEntry> killFeeds = replay.KillFeed;

            // Entries are sorted by time so that a revive after a down can clear a team's
            // TerminatedTime before later eliminations set it again.
            foreach(KillFeedEntry k in killFeeds.OrderBy(k=>  k.ReplicatedWorldTimeSecondsDouble).ToArray())
            {
                if (analyzedData != null && k != null && k.PlayerName != null)
                {
                    MatchPlayer player = analyzedData.getPlayerById(k.PlayerName);
                    if (player != null)
                    {
                        if (k.IsDowned)
                        {
                            player.Status = EPlayerStatus.Down;
                        }
                        else if (k.IsRevived)
                        {
                            player.Status = EPlayerStatus.Live;
                            MatchTeam team = analyzedData.matchTeams.FirstOrDefault(t => t.IsBelongToPlayer(player.PlayerId));
                            if(team != null)
                            {
                                if(team.TerminatedTime != null)
                                {
                                    team.TerminatedTime = null;
                                }
                            }
                        }
                        else
                        {
                            player.Status = EPlayerStatus.Eliminated;
                            MatchTeam team = analyzedData.matchTeams.FirstOrDefault(t => t.IsBelongToPlayer(player.PlayerId));
                            // A team's end time is the time of the elimination that leaves
                            // IsTeamEliminated true; any later revive of a member clears it.
                            if(team!=null && team.IsTeamEliminated())
                            {
                                team.TerminatedTime = k.ReplicatedWorldTimeSecondsDouble;
                            }
                        }
                    }
                }
            }

            // Slots are indexed by placement, with slot 0 unused and a value of 0 meaning empty.
            // The array covers the larger of the highest placement and the team count; for 10
            // teams whose highest placement is 12, it has 13 slots.
            int count = analyzedData.matchTeams.Count;
            var maxPlacement = analyzedData.matchTeams.Max(t => t.placement);
            var teamIndexByPlacement = new int[maxPlacement > count ? maxPlacement + 1 : count + 1];
          
            // A winner can be decided when some team already has placement 1 or the replay reports
            // a winning team index.
            bool isPossibleToDecideWinner = false;

            var winnerTeam = analyzedData.matchTeams.Find(m => m.placement == 1);
            if(winnerTeam != null)
            {
                isPossibleToDecideWinner = true;
            }
            else
            {
                uint? winningTeam = replay.GameData.WinningTeam;
                if(winningTeam != null)
                {
                    isPossibleToDecideWinner = true;
                }
            }

            // SetPlacement
            var placedTeams = analyzedData.matchTeams.FindAll(m => m.placement != 0);
            // Teams with a known placement are pinned to that slot and marked recovered, so the
            // fill loops below skip them.
            foreach (var p in placedTeams)
            {
                teamIndexByPlacement[p.placement] = p.teamIndex == null ? 0 : p.teamIndex.Value;
                p.IsRecover = true;
            }

            // When slot 1 is still empty, the replay's winning team takes it, but only if that
            // team is among matchTeams.
            if(teamIndexByPlacement[1] == 0)
            {
                uint? winnerIndex = replay.GameData.WinningTeam;
                if (winnerIndex != null)
                {
                    // 勝利チームがチーム一覧に無いときは1位を決めない
                    var w = analyzedData.matchTeams.FirstOrDefault(t => t.teamIndex == winnerIndex);
                    if (w != null)
                    {
                        teamIndexByPlacement[1] = (int)winnerIndex.Value;
                        w.IsRecover = true;
                    }
                }
            }
            
            // Without any way to decide a winner, every team not eliminated gets placement 0 and
            // is marked recovered, which keeps it out of the fill below.
            if (isPossibleToDecideWinner == false)
            {
                //Not WinningTeam -> Placement is zero
                var NotPlacedTeams = analyzedData.matchTeams.FindAll(t => t.IsTeamEliminated() == false);
                foreach (var p in NotPlacedTeams)
                {
                    p.placement = 0;
                    p.IsRecover = true;
                }
            }
            // Unplaced eliminated teams are taken earliest first; teams with a null end time sort
            // before all others. Each takes the highest free slot at or below the team count. With
            // 10 teams and slot 10 pinned, the first eliminated team lands in 9 and the next in 8.
            var eleminatedTeams = analyzedData.matchTeams.FindAll(t => t.IsRecover != true && t.IsTeamEliminated()).OrderBy( t=> t.TerminatedTime);
            foreach (MatchTeam mt in eleminatedTeams)
            {
                int i = analyzedData.matchTeams.Count;
                while (teamIndexByPlacement[i] != 0)
                {
                    i--;
                }
                teamIndexByPlacement[i] = mt.teamIndex == null ? 0 : mt.teamIndex.Value;
                mt.IsRecover = true;
            }

            // Teams still unmarked are treated as surviving longer and take the next free slots
            // downward, so they rank above every eliminated team filled before them.
            var notEliminatedTeams = analyzedData.matchTeams.FindAll(t => t.IsRecover != true);
            foreach (MatchTeam mt in notEliminatedTeams)
            {
                int i = analyzedData.matchTeams.Count;
                while (teamIndexByPlacement[i] != 0)
                {
                    i--;
                }
                teamIndexByPlacement[i] = mt.teamIndex == null ? 0 : mt.teamIndex.Value;
                mt.IsRecover = true;
            }

            // Only slots 1 to the team count are written back. A team pinned above that range
            // keeps its original placement, and a team whose earlier non-zero placement differs
            // from its slot is flagged as a mismatch.
            for (int i = 1; i <= analyzedData.matchTeams.Count; i++)
            {
                int teamIndex = teamIndexByPlacement[i];
                if (teamIndex == 0) continue; // empty

                var team = analyzedData.matchTeams.First(t => t.teamIndex == teamIndex);
                if (team.placement !=0 && team.placement != i)
                {
                    team.IsUnmatchPlacement = true;
                }
                team.placement = i;
            }
        }

        /// <summary>
        /// Builds recovered placements for players without a usable placement. Players placed
        /// within 1..N are pinned in orders, and the rest are sorted by their elimination Time
        /// string and assigned the worst free slots first. One player left without a slot gets
        /// placement 1, and eliminations are then counted per eliminator among the recovered
        /// players. It returns null when there are no eliminations.
        /// </summary>
        private Dictionary<string, RecoverPlaceData> generateRecoverData(List<MatchPlayer> matchPlayers, IList<PlayerElimination> elims)
        {
            if(elims == null || elims.Count == 0)
            {
                return null;
            }
            Dictionary<string, RecoverPlaceData> dic = new Dictionary<string, RecoverPlaceData> ();
            var questionElims = elims.ToList();
            
            string[] orders = new string[matchPlayers.Count + 1];
            foreach(MatchPlayer player in matchPlayers)
            {
                if(player.placement != null && player.placement <= matchPlayers.Count)
                {
                    orders[(int)player.placement] = player.PlayerId;
                    continue;
                }

                // A player with no elimination record gets "59:59", which sorts after times like
                // "12:30" in the string ordering below, so that player is placed better.
                PlayerElimination elim = questionElims.Find(e => e.Eliminated == player.PlayerId);
                dic.Add(player.PlayerId,
                    new RecoverPlaceData() { Time = elim?.Time ?? "59:59", Placement = 0, Eliminations = 0 });
            }

            // j starts at the bottom and moves up past the pinned tail. With 5 players and
            // orders[5] filled, j becomes 4.
            int j = matchPlayers.Count;
            for (int i = matchPlayers.Count;i>=1; i--)
            {
                if(orders[i] == null)
                {
                    break;
                }
                j--;
            }
            // Assigning in time order and moving j past pinned slots after each one works like
            // this: with 5 players, places 1 and 5 pinned and times "03:00", "08:00" and "59:59",
            // those players get places 4, 3 and 2.
            foreach (KeyValuePair<string, RecoverPlaceData> r in dic.OrderBy(r => r.Value.Time))
            {
                orders[j] = r.Key;
                r.Value.Placement = j;
                j--;
                if(j == 0) {
                    break;
                }
                for (int i = j; i >= 1; i--)
                {
                    if (orders[i] == null)
                    {
                        break;
                    }
                    j--;
                }
            }

            // Only the first still-unplaced player is promoted to place 1, with an empty Time; any
            // others stay at 0.
            foreach(KeyValuePair<string, RecoverPlaceData> r in dic)
            {
                if(r.Value.Placement == 0)
                {
                    r.Value.Placement = 1;
                    orders[1] = r.Key;
                    r.Value.Time = "";
                    break;
                }
            }

            // Self-eliminations are not counted, and credit goes only to eliminators who are in
            // the recovered set.
            foreach (PlayerElimination e in elims)
            {
                string eliminated = e.Eliminated;
                string eliminatedBy = e.EliminatorInfo.Id;
                if (eliminated != eliminatedBy)
                {
                    if (dic.TryGetValue(eliminatedBy, out RecoverPlaceData r))
                    {
                        r.Eliminations++;
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// Samples every 50th location and compares each rounded height with the previous sample.
        /// The counter is not reset when the height changes, so the search ends at the sense-th
        /// equal-height repeat anywhere in the sampling. That location is returned only if its
        /// update time is under the limit; otherwise the result is null. The starting height is 0,
        /// so a first sample at rounded height 0 already counts as a repeat.
        /// </summary>
        private Unreal.Core.Models.FVector LandingPoint(PlayerData playerData, int sense, bool followElapsed)
        {
            if (playerData.Locations.Count == 0)
            {
                return null;
            }
            int previousHeight = 0;
            int count = 0;
            Unreal.Core.Models.FVector location = null;
            for (int i = 0; i < playerData.Locations.Count; i += 50)
            {

                Unreal.Core.Models.FVector nowLocation = playerData.Locations[i].ReplicatedMovement.Value.Location;
                int currentHeight = (int)Math.Round(nowLocation.Z);
                
                // With followElapsed the limit is the user's option in minutes converted to
                // seconds; otherwise it is 300 seconds.
                int limitSecond = followElapsed ? OptionManager.GetElapsedNearly() * 60 : 5 * 60;

                if (currentHeight == previousHeight)
                {
                    count++;
                    if (count < sense)
                    {
                        continue;
                    }
                    
                    if (playerData.Locations[i].LastUpdateTime < limitSecond)
                    {
                        location = nowLocation;
                    }
                    break;
                }
                else
                {
                    previousHeight = currentHeight;
                }
            }
            return location;
        }

        /// <summary>
        /// Finds the first sample equal to the landing point under FVector's == operator and moves
        /// past the run of identical samples after it. From there it takes every 2000th location,
        /// and with no landing point it starts at sample 0.
        /// </summary>
        private Unreal.Core.Models.FVector[] GeneratePlayPath(PlayerData playerData, Unreal.Core.Models.FVector landingPoint)
        {
            int i = 0;
            int max = playerData.Locations.Count();
            int startPointIndex = 0;

            if(landingPoint != null)
            {
                for (int j = 0; j < max; j++)
                {
                    if (landingPoint == playerData.Locations[j].ReplicatedMovement.Value.Location)
                    {
                        break;
                    }
                    startPointIndex++;
                }

                for (int j = startPointIndex + 1; j < max; j++)
                {
                    if (landingPoint != playerData.Locations[j].ReplicatedMovement.Value.Location)
                    {
                        break;
                    }
                    startPointIndex++;
                }
            }

            int step = 2000;
            // The length is (remaining samples) / 2000 + 1. With 4500 samples starting at 500,
            // that is 3 slots, but only indices 500 and 2500 are read, so the last slot stays
            // null. If the landing point is never found, the array has one null slot.
            Unreal.Core.Models.FVector[] path = new Unreal.Core.Models.FVector[(playerData.Locations.Count() - startPointIndex) / step + 1];

            for (int j = startPointIndex; j < max; j += step)
            {
                PlayerMovement location = playerData.Locations[j];
                if (location.ReplicatedMovement.HasValue)
                {
                    path[i] = playerData.Locations[j].ReplicatedMovement.Value.Location;
                }
                else
                {
                    path[i] = null;
                }
                i++;
            }

            return path;
        }

        private Models.Descent GenerateDescentPath(PlayerData playerData)
        {
            Models.Descent descent = new Models.Descent();

            int max = playerData.Locations.Count();

            // If no sample shows a downward velocity, divingIndex ends at the last index, and the
            // descent loop below does not run.
            int divingIndex = 0;
            Unreal.Core.Models.FVector point;
            
            int j;
            Unreal.Core.Models.FVector velocity;
            for (j = 0; j < max; j++)
            {
                PlayerMovement location = playerData.Locations[j];
                if (location.ReplicatedMovement.HasValue)
                {
                    velocity = location.ReplicatedMovement.Value.LinearVelocity;
                    // The first negative vertical velocity is taken as leaving the bus, and its
                    // position and time become the dive point.
                    if (velocity.Z < 0)
                    {
                        divingIndex = j;
                        descent.DiveBusPosition = location.ReplicatedMovement.Value.Location;
                        descent.DiveTime = location.ReplicatedWorldTimeSecondsDouble.GetValueOrDefault();
                        break;
                    }
                }
                divingIndex = j;
            }

            int step = 5;
            // Every fifth sample after the dive is added to the path. The first one with
            // non-negative vertical velocity is recorded as the landing and ends the scan, so a
            // descent never ends without it.
            for (int i = divingIndex+1; i < max; i += step)
            {
                PlayerMovement location = playerData.Locations[i];
                if (location.ReplicatedMovement.HasValue)
                {
                    point = location.ReplicatedMovement.Value.Location;
                    velocity = location.ReplicatedMovement.Value.LinearVelocity;
                    descent.AddPath(new DecentData(point, velocity.Z, location?.ReplicatedWorldTimeSecondsDouble.GetValueOrDefault() ?? 0.0, location?.LastUpdateTime ?? 0f));
                    if (velocity.Z >= 0)
                    {
                        descent.LandingPostion = point;
                        descent.LandingTime = location.ReplicatedWorldTimeSecondsDouble.GetValueOrDefault();
                        break;
                    }
                }

            }

            return descent;
        }


        /// <summary>
        /// Parses the file again, replacing the replay field, and copies the first owner's samples
        /// with the update time defaulting to 0. It returns an empty array when no player is the
        /// owner, and null with the same messages as readReplayFile when parsing fails.
        /// </summary>
        public Movement[] readPlayerMovement(string fileName) {
            List<Movement> playMovements = new List<Movement>();
            try
            {
                replay = reader.ReadReplay(fileName);

                foreach (var player in replay.PlayerData)
                {
                    if (player.IsReplayOwner)
                    {
                        foreach (PlayerMovement pm in player.Locations)
                        {
                            Movement movement = new Movement()
                            {
                                elapsed = pm.LastUpdateTime.GetValueOrDefault(),
                                location = pm.ReplicatedMovement
                            };
                            playMovements.Add(movement);
                        }
                        break;
                    }
                }
            }
            catch (InvalidReplayException)
            {
                System.Windows.Forms.MessageBox.Show("リプレイファイルの形式が正常ではなく、解析できません。\nマッチ中のリプレイファイルが含まれているかもしれません。\nマッチが終わってから解析しましょう。"
                    , "エラー"
                    , MessageBoxButtons.OK);
                return null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("リプレイファイルが開けませんでした\n" + ex.Message, "エラー", MessageBoxButtons.OK);
                return null;
            }
            return playMovements.ToArray();
        }
    }
}
