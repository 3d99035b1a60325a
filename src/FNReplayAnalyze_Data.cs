/*
 * Holds the data models for replay analysis: movement samples, placement snapshots, the replay
 * owner's details, team members and per-team scoring. ScoreManager turns a placement-point table
 * and a per-elimination point into a lookup table, and ScoreInMatch uses it to compute the
 * placement and elimination scores for one match. TeamBase keeps one ScoreInMatch slot per match,
 * allocated by MakeScore and filled by callers. SummarizeScore then adds the filled slots into
 * totalScore and the win count, which the average properties read.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection.Emit;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json.Serialization;
using Unreal.Core.Models;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// 移動情報
    /// </summary>
    public class Movement
    {
        public double elapsed { get; set; }
        public FRepMovement? location { get; set; }//プレイヤー位置情報
    }

    /// <summary>
    /// 順位のパフォーマンスデータ
    /// </summary>
    public class RecoverPlaceData
    {
        public string Time { get; set; } = string.Empty;
        public int Placement { get; set; }
        public uint Eliminations { get; set; }
    }

    /// <summary>
    /// レプリファイルオーナー情報
    /// </summary>
    public class ReplayOwner
    {
        public string PlayerId;
        public string PlayerName;
        public uint? personalKills;
        public uint teamKills;
        public int placement;
        public FVector DeathLocation { get; set; }
        public int? DeathCause { get; set; }
        public double? DeathTime { get; set; }
        public FVector StartLocation { get; set; }
        public FVector[] PlayPath { get; set; }
        public int? TeamIndex { get; set; }

        public Models.Descent Descent { get; set; }
    }

    /// <summary>
    /// 点計算
    /// </summary>
    public class ScoreManager
    {
        /// <summary>
        /// Builds a table indexed directly by placement (1 to 100), so index 0 and any placement
        /// beyond the given array score 0. For example, place {10, 6, 5} gives
        /// placementPoint[1]=10, [2]=6, [3]=5 and 0 everywhere else. A place array longer than 100
        /// entries does not fit the 101-slot table.
        /// </summary>
        public ScoreManager(int killPoint, int uppperEliminationPoint, int[] place)
        {
            this.KillPoint = killPoint;
            placementPoint = new int[101];
            UpperEliminationPoint = uppperEliminationPoint;

            this.placementPoint[0] = 0;

            for (int i = 0;  i < place.Length; i++)
            {
                placementPoint[i + 1] = place[i];
            }

            // Zero-fills the table after the supplied entries.
            for (int i = place.Length + 1; i < placementPoint.Length; i++)
            {
                placementPoint[i] = 0;
            }
            
        }

        public int KillPoint { get; set; }
        public int[] placementPoint;

        public int UpperEliminationPoint { get; set; } = PointTableData.NOLIMIT;

        /// <summary>
        /// Placement is used as a raw index, so 0 returns 0 and a value above 100 is outside the
        /// table.
        /// </summary>
        public int GetPointByPlacement(int placement)
        {
            return placementPoint[placement];
        }

        /// <summary>
        /// Returns a new manager with every point doubled. The NOLIMIT sentinel is kept unchanged
        /// so a missing cap stays missing. The 100-entry array drops the unused index 0, because
        /// the constructor shifts entries up by one again.
        /// </summary>
        public ScoreManager TwoTimes()
        {
            int kp = KillPoint * 2;
            int uep = UpperEliminationPoint == PointTableData.NOLIMIT ? PointTableData.NOLIMIT : UpperEliminationPoint * 2;
            int[] pl = new int[100];
            // Copies placements 1 to 100 into positions 0 to 99, matching the constructor's
            // place[i] to placementPoint[i + 1] shift.
            for (int i = 1; i < this.placementPoint.Length; i++)
            {
                pl[i - 1] = this.placementPoint[i] * 2;
            }

            return new ScoreManager(kp, uep, pl);
        }

        public static ScoreManager CreateScoreManager(PointTableData data)
        {
            return new ScoreManager(data.EliminationPoint, data.UpperEliminationPoint, data.GetPlacementArrayForScoreManager());
        }

    }

    /// <summary>
    /// チーム情報
    /// </summary>
    public abstract class TeamBase
    {
        public TeamBase()
        {
            totalScore = new ScoreInMatch();
            CountVR = 0;
        }

        public TeamBase(string name, string id)
        {
            Name = name;
            Id = id;
            totalScore = new ScoreInMatch();
            CountVR = 0;
        }

        public abstract string Name { get; set; }

        public string Id { get; set; }

        public bool IsAnonymous { get; set; }

        public bool IsBot { get; set; }

        public ScoreInMatch[] score;
        public ScoreInMatch totalScore;

        /// <summary>
        /// Counts only non-null slots, so matches a team did not play are excluded.
        /// </summary>
        public int NumOfMatches
        {
            get
            {
                if (score == null) return 0;
                return score.Count(s => s != null);
            }
        }

        /// <summary>
        /// Reads totalScore, so it is only current after SummarizeScore has run.
        /// </summary>
        public float AveragePlacement
        {
            get
            {
                if (score == null) return 0;
                int count = NumOfMatches;
                return (float)totalScore.Placement / count;
            }
        }

        public float AverageKills
        {
            get
            {
                if (score == null) return 0;
                int count = NumOfMatches;
                return (float)totalScore.Kills / count;
            }
        }

        /// <summary>
        /// 試合のスコアの配列を作成
        /// </summary>
        /// <param name="numOfMathes"></param>
        public void MakeScore(int numOfMathes)
        {
            // Replaces any earlier array, discarding scores already stored in it.
            score = new ScoreInMatch[numOfMathes];
        }

        public abstract string SerializedToCsv();

        /// <summary>
        /// Resets the totals before adding, so calling this again after slots change recomputes the
        /// totals instead of adding to them. Null slots are skipped. CountVR counts the slots with
        /// placement 1.
        /// </summary>
        public void SummarizeScore()
        {
            if (score == null) return;

            totalScore.PlacementScore = 0;
            totalScore.KillScore = 0;
            totalScore.Kills = 0;
            totalScore.Placement = 0;

            CountVR = 0;

            for (int i = 0; i < score.Length; i++)
            {
                if (score[i] != null)
                {
                    totalScore.PlacementScore += score[i].PlacementScore;
                    totalScore.KillScore += score[i].KillScore;
                    totalScore.Kills += score[i].Kills;
                    totalScore.Placement += score[i].Placement;
                    if (score[i].Placement == 1) CountVR++;
                }
            }
        }

        /// <summary>
        /// 勝利回数
        /// </summary>
        public int CountVR { get; set; }

    }

    /// <summary>
    /// 試合ごとのスコア管理クラス
    /// </summary>
    public class ScoreInMatch
    {
        [JsonPropertyOrder(1)]
        [JsonPropertyName("placement")]
        public int Placement { get; set; }

        [JsonPropertyOrder(5)]
        [JsonPropertyName("eliminations")]
        public int Kills { get; set; }

        [JsonPropertyOrder(3)]
        [JsonPropertyName("placementScore")]
        public int PlacementScore { get; set; }

        [JsonPropertyOrder(4)]
        [JsonPropertyName("eliminationScore")]
        public int KillScore { get; set; }

        /// <summary>
        /// Computed rather than stored. The order values place it second in the JSON output, after
        /// placement.
        /// </summary>
        [JsonPropertyOrder(2)]
        [JsonPropertyName("score")]
        public int AllScore { get => PlacementScore + KillScore; }


        public ScoreInMatch()
        {
            Placement = 0;
            Kills = 0;
            PlacementScore = 0;
            KillScore = 0;
        }

        /// <summary>
        /// A null placement or kill count leaves the default 0. With placement 0, no score is
        /// calculated and both scores stay 0.
        /// </summary>
        public ScoreInMatch(int? placement, uint? kills, ScoreManager scoreManager)
        {
            if (placement != null)
            {
                this.Placement = (int)placement;
            }
            if (kills != null)
            {
                this.Kills = (int)kills;
            }

            if (Placement > 0)
            {
                CalcurateScore(scoreManager);
            }
        }

        /// <summary>
        /// The elimination score is the per-kill point times Kills, cut down to the cap unless the
        /// cap is NOLIMIT. Example: KillPoint 2, Kills 5 and cap 8 give 10, which becomes 8.
        /// </summary>
        public void CalcurateScore(ScoreManager scoreManager)
        {
            this.PlacementScore = scoreManager.GetPointByPlacement(Placement);
            this.KillScore = scoreManager.KillPoint * Kills;

            if (scoreManager.UpperEliminationPoint != PointTableData.NOLIMIT && KillScore > scoreManager.UpperEliminationPoint)
            {
                KillScore = scoreManager.UpperEliminationPoint;
            }
        }
    }

    /// <summary>
    /// チームメンバー
    /// </summary>
    public class TeamMember
    {
        public string PlayerId { get; set; }
        public string playerName;
        public uint? kills;
        public bool IsBot;
        public string platform;

        /// <summary>
        /// Starts the string fields empty rather than null. The kill count stays null until it is
        /// set.
        /// </summary>
        public TeamMember() {
            playerName = "";
            platform = "";
            PlayerId = "";
        }
    }
}
