/*
 * Holds the data for totals across several matches: Player is one player's row, and Match is one
 * analysed replay in the set. Player reads the score array it gets from TeamBase, and
 * SerializedToCsv turns it into one CSV fragment. Match links a match number to its replay file
 * and analysis result, and IsLocked marks a result that was edited by hand.
 */
using System;
using System.Collections.Generic;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// 複数マッチ集計のプレイヤー
    /// </summary>
    public class Player : TeamBase
    {
        public override string Name { get; set; }

        /// <summary>
        /// 所属する固定チームのID
        /// </summary>
        public string FixedTeamId { get; set; }

        public Player(string name, string id) : base(name, id)
        {
        }

        public override string SerializedToCsv()
        {
            // A missing or empty score array gives an empty string, not a row of blank cells.
            if (this.score == null || this.score.Length == 0)
            {
                return String.Empty;
            }
            List<string> scoreCsv = new List<string>();
            foreach (var s in this.score)
            {
                // Each slot takes three cells (total score, placement, kills), so a null slot
                // still writes three empty cells and later columns stay in line; e.g. slots
                // [(10,2,3), null] give "10,2,3,,,".
                if (s == null)
                {
                    scoreCsv.Add("");
                    scoreCsv.Add("");
                    scoreCsv.Add("");
                }
                else
                {
                    scoreCsv.Add(s.AllScore.ToString());
                    scoreCsv.Add(s.Placement.ToString());
                    scoreCsv.Add(s.Kills.ToString());
                }
            }
            return String.Join(",", scoreCsv);
        }
    }

    /// <summary>
    /// 複数マッチ集計の試合
    /// </summary>
    public class Match
    {
        public int MatchNumber { get; set; }
        public string ReplayFile { get; set; }
        public AnalyzedData result;

        /// <summary>
        /// 編集済みの場合True (集計し直しても編集内容を使う)
        /// </summary>
        public bool IsLocked { get; set; }
    }
}
