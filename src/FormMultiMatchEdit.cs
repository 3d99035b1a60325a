/*
 * Builds an editor for one match's placements and eliminations, working on the owner form's teams,
 * players, matches, score managers and edit journal. Choosing a match fills a list of
 * DtoScoreMatchView rows from each team's or player's score for that match, sorted by placement
 * and bound to the grid. Cell edits flag their rows, and the update button rebuilds the flagged
 * scores, re-summarizes totals and records them in EditJournals under the replay's GameId.
 * EditJournals keeps one EditJournal per GameId, each mapping a player id to that player's or
 * team's edited ScoreInMatch.
 */
using Microsoft.Data.Sqlite;
using System.Linq;

namespace FortniteReplayAnalyze
{
    public partial class FormMultiMatchEdit : Form
    {
        FixedTeams _fixedTeams;
        List<Player> _players;
        List<Match> _matches;
        ScoreManager _scoreManager;
        public Dictionary<string, ScoreManager> _multiScoreManager;
        EditJournals _editJournals;
        bool _isEnableMatchSelector;
        public List<DtoScoreMatchView> _dtoScores;
        bool _isMultiPointTable;


        /// <summary>
        /// Set from the combo index; -1 until the first selection, and used as a 1-based match
        /// number whose score slot is at index _matchNumber - 1.
        /// </summary>
        int _matchNumber = -1;

        public FormMultiMatchEdit(MultiMatchForm owner,bool isMultiPointTable)
        {
            InitializeComponent();
            // These fields take the owner's references, so score edits made here land on the
            // owner's lists and objects.
            _fixedTeams = owner.fixedTeams;
            _players = owner.multiMatchPlayers;
            _matches = owner.matches;
            _scoreManager = owner.scoreManager;
            _multiScoreManager = owner.multiScoreManager;
            _editJournals = owner.editJournals;
            _isMultiPointTable = isMultiPointTable;

            // Must follow InitializeComponent; setting SelectedIndex inside fires
            // SelectedIndexChanged, which loads the first match into the grid.
            setComboMatchSelector();
        }

        private void comboMatchSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo item i is taken as match number i + 1, so matches must be listed in
            // match-number order starting at 1.
            _matchNumber = comboMatchSelector.SelectedIndex + 1;

            var match = _matches.First(m => m.MatchNumber == _matchNumber);

            // これを表示用に変更
            _dtoScores = new List<DtoScoreMatchView>();

            // 固定チームかどうか
            if (OptionManager.IsFixedTeam())
            {
                // With fixed teams, rows come from team scores; a team with no score array or no
                // entry for this match gets no row.
                foreach (var f in _fixedTeams.teams)
                {
                    if (f.score != null && f.score[_matchNumber - 1] != null)
                    {
                        var score = f.score[_matchNumber - 1];
                        _dtoScores.Add(new DtoScoreMatchView
                        {
                            Id = f.Id,
                            Name = f.Name,
                            PlacementNumber = score.Placement,
                            Eliminations = score.Kills,
                        });
                    }
                }
            }
            else
            {
                foreach (var p in _players)
                {
                    if (p.score != null && p.score[_matchNumber - 1] != null)
                    {
                        var score = p.score[_matchNumber - 1];
                        _dtoScores.Add(new DtoScoreMatchView
                        {
                            Id = p.Id,
                            Name = p.Name,
                            PlacementNumber = score.Placement,
                            Eliminations = score.Kills,
                        });
                    }
                }
            }

            // 順位でソート
            _dtoScores.Sort((a, b) => a.PlacementNumber - b.PlacementNumber);

            // 入れ物をDataGridに紐づけて表示
            dtoScoreMatchViewBindingSource.DataSource = _dtoScores;
            // Passing true tells the grid the list itself changed, so it rebuilds rows rather than
            // only refreshing values.
            dtoScoreMatchViewBindingSource.ResetBindings(true);
        }

        private void setComboMatchSelector()
        {
            comboMatchSelector.Items.Clear();

            foreach (var m in _matches)
            {
                // Only match numbers above zero get an item, keeping item positions aligned with
                // 1-based numbers.
                if (m.MatchNumber > 0)
                {
                    comboMatchSelector.Items.Add(m.MatchNumber.ToString() + ". " + Path.GetFileName(m.ReplayFile));
                }
            }

            comboMatchSelector.SelectedIndex = 0;
        }

        // 更新
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Indexes _matches by _matchNumber - 1, so the list position must match the match
            // number here too.
            _matches[_matchNumber - 1].IsLocked = true;

            var key = _matches[_matchNumber - 1].result.GameId;
            // A multi-point table uses the score manager registered for this match's replay file;
            // otherwise the shared manager scores every match.
            var scoreManager = _isMultiPointTable
                ? _multiScoreManager[_matches[_matchNumber - 1].ReplayFile]
                : _scoreManager;

            // 固定チームかどうか
            if (OptionManager.IsFixedTeam())
            {
                foreach (var dtoScore in _dtoScores)
                {
                    // Rows stay flagged until another match is selected, which rebuilds
                    // _dtoScores, so a second click re-applies the same edits.
                    if (dtoScore.IsEdited == true)
                    {
                        var team = _fixedTeams.GetTeamById(dtoScore.Id);
                        if (team != null)
                        {
                            // 画面上の値でスコアを再生成する
                            team.score[_matchNumber - 1] = new ScoreInMatch(dtoScore.PlacementNumber, (uint)dtoScore.Eliminations, scoreManager);    // 再集計
                            // Totals across matches are recomputed after the slot changes so
                            // summaries match the edited score.
                            team.SummarizeScore();

                            // The team score is journaled under a single member id; see the team
                            // overload of AddOrUpdate.
                            _editJournals.AddOrUpdate(key, team.members, team.score[_matchNumber - 1]);
                        }
                    }
                }
            }
            else
            {
                foreach (var dtoPlayer in _dtoScores)
                {
                    if (dtoPlayer.IsEdited == true)
                    {
                        var p = _players.Find(p => p.Id == dtoPlayer.Id);
                        if (p != null)
                        {
                            // 画面上の値でスコアを再生成する
                            p.score[_matchNumber - 1] = new ScoreInMatch(dtoPlayer.PlacementNumber, (uint)dtoPlayer.Eliminations, scoreManager);    // 再集計
                            p.SummarizeScore();

                            _editJournals.AddOrUpdate(key, p.Id, p.score[_matchNumber - 1]);
                        }
                    }
                }
            }
        }

        private void dGridMatchResult_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (dGridMatchResult.Rows.Count > 0)
            {
                // Rows are bound to _dtoScores in list order, so the row index picks the matching
                // entry, same as _dtoScores[e.RowIndex].
                var dtoPlayer = _dtoScores.Skip(e.RowIndex).Take(1).First();
                dtoPlayer.IsEdited = true;

                // Red text marks each changed cell until the grid is rebound.
                dGridMatchResult.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Red;
            }
        }
    }

    /// <summary>
    /// DataGridBoundのもと
    /// </summary>
    public class DtoScoreMatchView
    {
        /// <summary>
        /// Id links a row back to its team or player; the grid binds only Name, PlacementNumber and
        /// Eliminations.
        /// </summary>
        public string Id { get; set; }
        public string Placement { get; set; }
        public int PlacementNumber { get; set; }
        public string TeamName { get; set; }
        public string Name { get; set; }
        public int Score { get; set; }
        public int PlacementScore { get; set; }
        public int EliminationScore { get; set; }
        public int MatchNumber { get; set; }
        public int CountVR { get; set; }
        public int Eliminations { get; set; }
        /// <summary>
        /// Set by cell edits and read by the update button to pick which rows to save.
        /// </summary>
        public bool IsEdited { get; set; }
    }

    /// <summary>
    /// 編集ジャーナル
    /// </summary>
    public class EditJournal
    {
        /// <summary>
        /// ゲームID（ファイル単位）
        /// </summary>
        public string GameId { get; set; }

        /// <summary>
        /// ScoreInMatchのリスト
        /// </summary>
        public Dictionary<string, ScoreInMatch> Score { get; set; } = new Dictionary<string, ScoreInMatch>();
    }

    /// <summary>
    /// 編集ジャーナルのリスト
    /// </summary>
    public class EditJournals
    {
        /// <summary>
        /// Searched linearly by GameId; at most one entry per GameId is created by the AddOrUpdate
        /// methods.
        /// </summary>
        private List<EditJournal> _journals;

        public EditJournals()
        {
            _journals = new List<EditJournal>();
        }

        public bool IsExist(string gameId)
        {
            return _journals.Any(x => x.GameId == gameId);
        }

        public void AddOrUpdate(string gameId, string playerId, ScoreInMatch score)
        {
            if (IsExist(gameId) == true)
            {
                // A repeat edit for the same player in the same game overwrites the earlier score.
                _journals.Find(j => j.GameId == gameId).Score[playerId] = score;
            }
            else
            {
                var j = new EditJournal()
                {
                    GameId = gameId,
                };
                j.Score[playerId] = score;
                _journals.Add(j);
            }
        }

        /// <summary>
        /// チーム単位で登録する場合に使用するメソッド。  
        /// ただし、単品プレイで後から固定チーム、フリーチーム両方集計するようになった時は複数登録になる。  
        /// </summary>
        /// <param name="gameId"></param>
        /// <param name="players"></param>
        /// <param name="score"></param>
        public void AddOrUpdate(string gameId, List<Player> players, ScoreInMatch score)
        {
            // players must be non-empty, since First throws on an empty list.
            if (IsExist(gameId) == true)
            {
                var j = _journals.Find(j => j.GameId == gameId);

                bool found = false;
                // The score is stored under the first member already in the journal; for team [A,
                // B] with B present, B's entry is overwritten and A is not added.
                foreach (var p in players)
                {
                    if (j.Score.ContainsKey(p.Id))
                    {
                        j.Score[p.Id] = score;
                        found = true;
                        break;
                    }
                }
                // With no member present yet, the first member's id becomes the team's key.
                if (found == false)
                {
                    // 初登場の場合
                    j.Score[players.First().Id] = score;
                }
            }
            else
            {
                var j = new EditJournal()
                {
                    GameId = gameId,
                };
                // 初登場の場合
                j.Score[players.First().Id] = score;
                _journals.Add(j);
            }
        }

        /// <summary>
        /// Returns the journal's own dictionary, so changes to it change the journal; null means no
        /// edits for that game.
        /// </summary>
        public Dictionary<string, ScoreInMatch> GetScoreJournal(string gameId)
        {
            var r = _journals.Find(j => gameId == j.GameId);
            if (r == null)
                return null;
            return r.Score;
        }

        /// <summary>
        /// Does nothing when no journal exists for gameId.
        /// </summary>
        public void RemoveJournal(string gameId)
        {
            var rej = _journals.Find(j => j.GameId == gameId);
            if (rej != null)
            {
                _journals.Remove(rej);
            }
        }
    }


}
