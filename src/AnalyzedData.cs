/*
 * Holds everything drawn from one replay for the display forms: match details, the owner, players,
 * teams, defeat maps, safe zones and map markers. Form1 keeps one instance and reads its owner,
 * teams, Defeats and AllDowner maps. ElapsedToStormPhase maps a match time onto storm phases by
 * walking SafeZones in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FortniteReplayReader.Models;
using FortniteReplayReader.Models.Events;
using Unreal.Core.Models;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// リプレイファイルの解析結果
    /// </summary>
    public class AnalyzedData
    {
        public string FriendlyFileName { get; set; }
        public DateTime PlayDate { get; set; }
        public TimeSpan ElapsedTime { get; set; }
        public string GameVersion { get; set; }
        public string GameId { get; set; }
        public GameMode gameMode;

        public ReplayOwner owner;
        public List<MatchPlayer> matchPlayers;
        public List<MatchTeam> matchTeams;
        public List<MatchPlayer> Npcs = new List<MatchPlayer>();
        public LandingPoint[] LandingPoints;

        /// <summary>
        /// 機種ごとのプレイヤー数
        /// </summary>
        public Dictionary<string, uint> platforms = new Dictionary<string, uint>
        {
            { "PC", 0 }, { "PS5/4", 0 }, { "Xbox", 0 }, { "Switch", 0 }, { "And/iOS", 0 }, { "Other", 0 }, { "Bot", 0 }
        };

        /// <summary>
        /// リプレイオーナーを倒したプレイヤーと距離(m)
        /// </summary>
        public MatchPlayer OwnerDowner;
        /// <summary>
        /// Whole metres; only meaningful when OwnerDowner is set, and Form1 shows it only then.
        /// </summary>
        public int OwnerDefeatDistance;

        /// <summary>
        /// リプレイオーナーが倒したプレイヤー
        /// </summary>
        public List<Defeat> OwnerDefeat = new List<Defeat>();

        /// <summary>
        /// 撃破したプレイヤーIDごとの撃破情報
        /// </summary>
        public Dictionary<string, List<Defeat>> Defeats;

        /// <summary>
        /// 撃破されたプレイヤーIDごとの撃破したプレイヤー名
        /// </summary>
        public Dictionary<string, string> AllDowner;

        public Stats Stats;
        public List<Zone> SafeZones = new List<Zone>();
        public FlightPath BattleBusFlightPath;
        public double? BattleBusStartTime;
        public List<PlayerLeft> PlayerLefts = new List<PlayerLeft>();
        public List<Surge> Surges;
        public List<FVector> SupplyDrops = new List<FVector>();
        public List<FVector> Llama = new List<FVector>();

        public MatchPlayer getPlayerById(string playerId)
        {
            // Returns null both when no player has the ID and when matchPlayers has not been
            // assigned.
            return matchPlayers?.Find(p => p.PlayerId == playerId);
        }

        /// <summary>
        /// 経過時間がどのストームフェーズか (1-12, 判別できない場合は13)
        /// </summary>
        public int ElapsedToStormPhase(double elapsed)
        {
            // Zones without a finish time are skipped and do not use up a phase number, and the
            // list is taken to be in storm order. Example: finish times 100 and 200 with elapsed
            // 150 give phase 2, while elapsed 250 runs past both and returns 13.
            int phase = 1;
            foreach (Zone zone in SafeZones.Where(z => z.FinishShrinkTime != null))
            {
                // Caps the answer at 12, so a thirteenth timed zone is never reported as a phase
                // of its own.
                if (phase > 12)
                {
                    break;
                }
                if (elapsed <= zone.FinishShrinkTime)
                {
                    return phase;
                }
                phase++;
            }
            return 13;
        }
    }
}
