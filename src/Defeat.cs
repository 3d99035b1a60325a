/*
 * Records one player who was knocked down or finished, with where, how, how far away and when it
 * happened.
 */
using Unreal.Core.Models;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// 撃破情報
    /// </summary>
    public class Defeat
    {
        public enum DefeatReason
        {
            DOWN,
            FINISH
        }

        public string DefeatedPlayer { get; set; }
        public string DefeatedPlayerId { get; set; }
        public DefeatReason Reason { get; set; }
        public bool IsBot { get; set; }
        public string Platform { get; set; }
        public FVector DeathLocation { get; set; }
        public int? DeathCause { get; set; }

        /// <summary>
        /// 距離(m)
        /// </summary>
        public int Distance { get; set; }
        public double? elapsed { get; set; }
        public string RankDivision { get; set; }

        /// <summary>
        /// Only the name and ID are required here; the reason, distance, location and the other
        /// fields keep their defaults until set.
        /// </summary>
        public Defeat(string defeatedPlayer, string defeatedPlayerId)
        {
            DefeatedPlayer = defeatedPlayer;
            DefeatedPlayerId = defeatedPlayerId;
        }
    }
}
