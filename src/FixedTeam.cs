/*
 * Models user-defined teams of players that keep their grouping across matches, and ranks teams
 * and result rows. FixedTeam.Add stamps each player's FixedTeamId with the team's generated GUID,
 * and FixedTeams looks teams up by member or by ID. The two comparers order teams and DtoRecord
 * rows by the same keys: total score, VR count and average eliminations descending, then average
 * placement ascending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace FortniteReplayAnalyze {
	public class FixedTeam : TeamBase {
		public List<Player> members;

		private string _name;
		/// <summary>
		/// 固定チームごとにつけてほしい名前
		/// </summary>
		public string TeamName { get; set; }

		/// <summary>
		/// A new GUID per team makes Id unique and also serves as the display name while the team
		/// has no members and no manual name.
		/// </summary>
		public FixedTeam() {
			this.Id = Guid.NewGuid().ToString();
			this.members = new List<Player>();
			this.IsAnonymous = false;
			this.IsBot = false;
		}

		public override string Name {
			get {
				// 手動でつけた名前があればそれを優先
				if (string.IsNullOrEmpty(this._name)) {
					if (members.Count > 0) {
						List<string> names = new List<string>();
						foreach (var m in members) {
							if (OptionManager.GetDisplayAnonymous() && m.IsAnonymous) {
								names.Add("匿名");
							} else {
								names.Add(m.Name);
							}
						}
						return String.Join(" & ", names);
					} else {
						return this.Id;
					}
				} else {
					return _name;
				}
			}

			set {
				this._name = value;
			}
		}

		public void Add(Player member) {
			member.FixedTeamId = this.Id;
			members.Add(member);
		}
		public override string SerializedToCsv() {
			if (this.score == null || this.score.Length == 0) {
				return String.Empty;
			}
			List<string> scoreCsv = new List<string>();
			// 総スコアカラムを作らないようにするとき
			foreach (var s in this.score) {
				// A missing match still emits three empty fields so each match keeps its three
				// columns: scores (12,3,4) then null give "12,3,4,,,".
				if (s == null) {
					scoreCsv.Add("");
					scoreCsv.Add("");
					scoreCsv.Add("");
				} else {
					scoreCsv.Add(s.AllScore.ToString());
					scoreCsv.Add(s.Placement.ToString());
					scoreCsv.Add(s.Kills.ToString());
				}
			}
			return String.Join(",", scoreCsv);
		}
	}

	public class FixedTeams {
		public List<FixedTeam> teams;
		public FixedTeams() {
			teams = new List<FixedTeam>();
		}

		public void Add(FixedTeam team) {
			teams.Add(team);
		}

		/// <summary>
		/// A linear search returns the first team that lists the player, or null when none does.
		/// </summary>
		public FixedTeam GetTeamByPlayerId(string playerId) {
			FixedTeam result = null;
			foreach (FixedTeam team in this.teams) {
				Player member = team.members.Find(m => m.Id == playerId);
				if (member != null) {
					result = team;
					break;
				}
			}
			return result;
		}
		/// <summary>
		/// 既に固定チームに所属しているか
		/// </summary>
		/// <param name="playerId"></param>
		/// <returns></returns>
		public bool IsAlreadyInFixedTeam(string playerId) {
			return (this.GetTeamByPlayerId(playerId) != null);
		}
		public FixedTeam GetTeamById(string teamid) {
			return this.teams.Find(t => t.Id == teamid);
		}
	}
	
	// チームのスコアを比較して順位付けするComparer
	public class ScoreTeamComparer : IComparer<FixedTeam> {
		#region IComparer Members
		/// <summary>
		/// A tie on one key falls through to the next; with both teams on 50 points and x having 2
		/// VR to y's 1, the result is -1 and x sorts first. Returns 0 only when all four keys
		/// match.
		/// </summary>
		public int Compare(FixedTeam x, FixedTeam y) {
			// 総スコアは降順
			if (x.totalScore.AllScore > y.totalScore.AllScore) { return -1; }
			if (x.totalScore.AllScore < y.totalScore.AllScore) { return 1; }
			// VR数は降順
			if (x.CountVR > y.CountVR) { return -1; }
			if (x.CountVR < y.CountVR) { return 1; }
			// 平均スコアは降順
			if (x.AverageKills > y.AverageKills) { return -1 ; }
			if (x.AverageKills < y.AverageKills) { return 1; }
			// 平均順位は昇順
			if (x.AveragePlacement < y.AveragePlacement) { return -1; }
			if (x.AveragePlacement > y.AveragePlacement) { return 1; }

			return 0;
		}
		#endregion
	}

	public class DtoScoreComparer : IComparer<DtoRecord> {
		#region IComparer Members
		public int Compare(DtoRecord x, DtoRecord y) {
			// 総スコアは降順
			if (x.Score > y.Score) { return -1; }
			if (x.Score < y.Score) { return 1; }
			// VR数は降順
			if (x.CountVR > y.CountVR) { return -1; }
			if (x.CountVR < y.CountVR) { return 1; }
			// 平均スコアは降順
			if (x.AvgEliminations > y.AvgEliminations) { return -1; }
			if (x.AvgEliminations < y.AvgEliminations) { return 1; }
			// 平均順位は昇順
			if (x.AvgPlacement < y.AvgPlacement) { return -1; }
			if (x.AvgPlacement > y.AvgPlacement) { return 1; }

			return 0;
		}
		#endregion
	}
}
