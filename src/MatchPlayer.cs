/*
 * Describes one participant of a match. It combines replay data, such as ID, name, kills,
 * platform, death details, team index and rank, with values filled in during analysis, such as
 * displayed team kills, status and a recovered placement.
 */
using FortniteReplayAnalyze.Enums;
using Unreal.Core.Models;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// マッチに参加したプレイヤー
    /// </summary>
    public class MatchPlayer
    {
        public string PlayerId { get; set; }
        public string PlayerName { get; set; }
        public uint? kills;
        public bool isBot;
        public int? placement;
        public string platform;
        public bool IsAnonymous { get; set; }
        public FVector DeathLocation { get; set; }
        public int? DeathCause { get; set; }
        public double? DeathTime { get; set; }
        public int? TeamIndex { get; set; }
        public int? RankedRank { get; set; }

        /// <summary>
        /// 表示用チーム撃破数
        /// </summary>
        public uint TeamKills { get; set; }

        /// <summary>
        /// 撃破数 (killsと同じ値)
        /// </summary>
        public uint? Eliminations
        {
            // Eliminations has no storage of its own, so writing either it or kills changes both.
            get { return kills; }
            set { kills = value; }
        }

        /// <summary>
        /// Defaults to Live, so a player whose status is never updated counts as alive.
        /// </summary>
        public EPlayerStatus Status { get; set; } = EPlayerStatus.Live;

        /// <summary>
        /// 順位復元した場合True
        /// </summary>
        public bool IsRecover { get; set; }

        /// <summary>
        /// 復元した順位
        /// </summary>
        public int Placement { get; set; }

        public string GetRankedRank()
        {
            // A missing rank is passed to the rank lookup as -1 rather than null.
            return new PlayerRank() { PlayerId = PlayerId, PlayerName = PlayerName, RankType = RankedRank ?? -1 }.getRankString();
        }
    }
}
