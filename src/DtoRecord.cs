/*
 * Holds one ranked row of aggregated results and turns it into the shapes the program emits.
 * CloneForScoreUpload returns a separate object with its own ScoreDetail array. SerializedToCsv
 * builds one comma-separated line for manual transfer, and ConvertJsonDto fills an OutputJsonDto
 * whose attributes fix the JSON key names. Both output methods add an Epic ID only in power-user
 * mode, when every match is custom and it is not a party match, and then only from a single member
 * or from Id when Members is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace FortniteReplayAnalyze {
	public class DtoRecord {
		public string Id { get; set; } // epic ID
		public string Placement { get; set; }
		public int PlacementNumber { get; set; }
		public string TeamName { get; set; }
		public string Name { get; set; } // フレンド名
		public int Score { get; set; }
		public int PlacementScore { get; set; }
		public int EliminationScore { get; set; }
		public int NumberOfMatches { get; set; }
		public int CountVR { get; set; }

		public int Eliminations { get; set; }
		public double AvgEliminations { get; set; }
		public double AvgPlacement { get; set; }

		public ScoreInMatch[] ScoreDetail { get; set; }

		/// <summary>
		/// Members is left out when a DtoRecord itself is serialized; its names reach JSON only
		/// through ConvertJsonDto.
		/// </summary>
		[JsonIgnore]
		public List<Player> Members { get; set; }

		/// <summary>
		/// スコアアップロード用に複製
		/// </summary>
		/// <returns></returns>
		public DtoRecord CloneForScoreUpload() {
			// Members is not copied and stays null on the clone, so the output methods fall back
			// to Id for the Epic ID and emit no member names.
			DtoRecord record = new DtoRecord();
			record.Id = this.Id;
			record.Placement = this.Placement;
			record.PlacementNumber = this.PlacementNumber;
			record.TeamName = this.TeamName;
			record.Name = this.Name;
			record.Score = this.Score;
			record.PlacementScore = this.PlacementScore;
			record.EliminationScore = this.EliminationScore;
			record.NumberOfMatches = this.NumberOfMatches;
			record.CountVR = this.CountVR;
			record.Eliminations = this.Eliminations;
			record.AvgEliminations = this.AvgEliminations;
			record.AvgPlacement = this.AvgPlacement;
			// List<ScoreInMatch> ではダメ
			record.ScoreDetail = new ScoreInMatch[this.ScoreDetail.Length];
			// ScoreDetail must be non-null here; the clone gets a new array of the same length, so
			// reassigning a slot in one record leaves the other unchanged.
			Array.Copy(this.ScoreDetail, record.ScoreDetail, this.ScoreDetail.Length);
			return record;
		}

		/// <summary>
		/// CSVの文字列にして出力。手作業転記用
		/// </summary>
		/// <param name="outputTeamName">チーム名をつけるかどうか</param>
		/// <returns></returns>
		public string SerializedToCsv(bool outputTeamName, bool isPartyMatch, bool isAllCustomMatch) {
			List<string> values = new List<string>();
			// Column order: placement, optional Epic ID, optional team name, name, total score,
			// placement score, elimination score, VR count, eliminations, the two averages, match
			// count.
			values.Add(this.PlacementNumber.ToString());
			if (OptionManager.isPowerUser() && isAllCustomMatch && isPartyMatch == false) {
				// With several members, or with both Members and Id null, no ID column is added
				// for this row.
				if (Members != null && Members.Count == 1) {
					values.Add(Members.First().Id);
				} else if (Members == null && Id != null) {
					values.Add(this.Id);
				}
			}
			if (outputTeamName) {
				// Quotes are doubled first, then the field is wrapped when it holds a comma or
				// quote, e.g. a"b becomes "a""b". When neither appears the escaped text equals the
				// raw TeamName, so adding the raw value is equivalent.
				string team = this.TeamName.Replace("\"", "\"\"");
				if (team.IndexOf(",") >= 0 || team.IndexOf("\"") >= 0) {
					values.Add("\"" + team + "\"");
				} else {
					values.Add(this.TeamName);
				}
			}
			string player = this.Name.Replace("\"", "\"\"");
			if (player.IndexOf(",") >= 0 || player.IndexOf("\"") >= 0) {
				values.Add("\"" + player + "\"");
			} else {
				values.Add(this.Name);
			}
			values.Add(this.Score.ToString());
			values.Add(this.PlacementScore.ToString());
			values.Add(this.EliminationScore.ToString());
			values.Add(this.CountVR.ToString());
			values.Add(this.Eliminations.ToString());
			// f1 gives one decimal place, e.g. 3.14 becomes 3.1.
			values.Add($"{this.AvgEliminations:f1}");
			values.Add($"{this.AvgPlacement:f1}");
			values.Add(this.NumberOfMatches.ToString());
			return String.Join(",", values);
		}


		/// <summary>
		/// json化用のDtoを作成
		/// </summary>
		/// <param name="outputTeamName">チーム名をつけるかどうか</param>
		/// <returns></returns>
		public OutputJsonDto ConvertJsonDto(bool outputTeamName, bool isPartyMatch, bool isAllCustomMatch) {
			OutputJsonDto dto = new OutputJsonDto {
				Placement = this.PlacementNumber,
				PlayerName = this.Name,
				Score = this.Score,
				PlacementScore = this.PlacementScore,
				EliminationScore = this.EliminationScore,
				CountVR = this.CountVR,
				Eliminations = this.Eliminations,
				AvgEliminations = this.AvgEliminations,
				AvgPlacement = this.AvgPlacement,
				NumberOfMatches = this.NumberOfMatches,
			};
			// With outputTeamName false, TeamName stays null and the WhenWritingNull attribute
			// drops the teamName key.
			if (outputTeamName) {
				dto.TeamName = this.TeamName;
			}
			if (OptionManager.isPowerUser() && isAllCustomMatch && isPartyMatch == false) {
				if (Members != null && Members.Count == 1) {
					dto.EpicID = Members.First().Id;
				} else if (Members == null && Id != null) {
					dto.EpicID = this.Id;
				}
			}
			// Only member names are exported; with Members null the members key is omitted.
			if (Members != null) {
				List<string> names = new List<string>();
				foreach (var m in Members) {
					names.Add(m.Name);
				}
				dto.Members = names.ToArray();
			}
			// The same array instance is assigned, not copied.
			dto.ScoreDetail = this.ScoreDetail;
			return dto;
		}
	}

	/// <summary>
	/// 外部出力用Json用DTO
	/// </summary>
	public class OutputJsonDto {
		[JsonPropertyName("placement")]
		public int Placement { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
		[JsonPropertyName("teamName")]
		public string TeamName { get; set; }
		[JsonPropertyName("playerName")]
		public string PlayerName { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
		[JsonPropertyName("members")]
		public string[] Members { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
		[JsonPropertyName("epicId")]
		public string EpicID { get; set; }
		[JsonPropertyName("totalScore")]
		public int Score { get; set; }
		[JsonPropertyName("placementScore")]
		public int PlacementScore { get; set; }
		[JsonPropertyName("eliminationScore")]
		public int EliminationScore { get; set; }
		[JsonPropertyName("countVR")]
		public int CountVR { get; set; }
		[JsonPropertyName("eliminations")]
		public int Eliminations { get; set; }
		[JsonPropertyName("avgAliminations")]
		public double AvgEliminations { get; set; }
		[JsonPropertyName("avgPlacement")]
		public double AvgPlacement { get; set; }
		[JsonPropertyName("numOfMatches")]
		public int NumberOfMatches { get; set; }
		[JsonPropertyName("detailScores")]
		public ScoreInMatch[] ScoreDetail { get; set; }
	}
}
