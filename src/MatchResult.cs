/*
 * Runs replay analysis on a background task and turns any failure into a null result, showing a
 * dialog in most failure cases. MatchResultItem holds one team's placement, team kills and
 * members, serialized to JSON with teamKills sent as teamEliminations and the point and flag
 * properties left out. serializedToCsv flattens the same data into one CSV row.
 */
using Forms = System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using FortniteReplayAnalyze.Enums;
using System.Text.Json.Serialization;

namespace FortniteReplayAnalyze
{
    public static class MatchResult
    {
        /// <summary>
        /// リプレイファイルの解析を開始
        /// </summary>
        public static async Task<AnalyzedData> ExecuteAnalyze(string replayFile)
        {
            var readReplay = new ReplayAnalyze();
            try
            {
                // Awaiting inside the try makes exceptions from the background task rethrow here,
                // so the catches below handle them.
                return await Task.Run(() => readReplay.readReplayFile(replayFile, true));
            }
            catch (FileNotFoundException)
            {
                Forms.MessageBox.Show("リプレイファイルが開けませんでした", "エラー", Forms.MessageBoxButtons.OK);
                return null;
            }
            catch (DirectoryNotFoundException)
            {
                Forms.MessageBox.Show("リプレイファイルが開けませんでした", "エラー", Forms.MessageBoxButtons.OK);
                return null;
            }
            catch (ArgumentException)
            {
                // ArgumentException returns null with no dialog, so callers must check for null in
                // every failure case.
                return null;
            }
            catch (Exception ex)
            {
                // The exception message goes on a second line of the dialog.
                Forms.MessageBox.Show("リプレイファイルを解析できませんでした\n" + ex.Message, "エラー", Forms.MessageBoxButtons.OK);
                return null;
            }
        }
    }

    public class MatchResultItem
    {
        public int placement = 0;

        /// <summary>
        /// サーバー送信時はteamEliminationsで送る
        /// </summary>
        [JsonPropertyName("teamEliminations")]
        public uint teamKills = 0;

        public List<MatchPlayer> members;

        [JsonIgnore]
        public int PlacementPoint { get; set; }

        [JsonIgnore]
        public int KillPoint { get; set; }

        [JsonIgnore]
        public bool IsRecover { get; set; }
        
        [JsonIgnore]
        public bool IsUnmatchPlacement { get; set; }

        /// <summary>
        /// PlacementPoint and KillPoint are set from outside and default to 0, so the total is 0
        /// until they are filled.
        /// </summary>
        public int AllScore()
        {
            return this.PlacementPoint + this.KillPoint;
        }

        /// <summary>
        /// csv形式にして、チーム順位以降をひとまとめにして返す
        /// </summary>
        public string serializedToCsv()
        {
            // With no members, an empty string is returned instead of a row with only placement
            // and kills.
            if(this.members == null)
            {
                return "";
            }
            var list = new List<string>();
            list.Add(placement.ToString());

            list.Add(teamKills.ToString());

            foreach (var m in members)
            {
                // Quotes are doubled before the check, so a name like a"b,c becomes "a""b,c" in
                // the row.
                var plname = m.PlayerName.Replace("\"", "\"\"");
                if (plname.IndexOf(",") >= 0 || plname.IndexOf("\"") >= 0)
                {
                    list.Add($"\"{plname}\"");
                }
                else
                {
                    list.Add(m.PlayerName);
                }
                list.Add(m.Eliminations.ToString());
            }
            // Placement 3, kills 5 and member Ann with 2 eliminations give 3,5,Ann,2.
            return string.Join(",", list);
        }


        public htmlData createHtmlData()
        {
            return new htmlData();
        }

    }

    public class htmlData
    {
        public string playerName { get; set; }
        public int kills { get; set; }
        public List<TeamMember> members { get; set; }
    }
}
