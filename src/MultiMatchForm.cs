/*
 * Lets the user pick replay files and a point table for each, totals scores across all the matches
 * per player or per fixed team, ranks the totals and exports them as CSV, JSON or HTML. AddReplays
 * and RemoveReplay maintain _multiPointTables, whose order matches the rows of listViewReplays.
 * Aggregate re-parses every listed replay, rebuilds matches, players and fixed teams, reapplies
 * saved edits to locked matches and then calls DisplayScore, which fills _records. The export
 * methods read only _records, so they have nothing to write until an aggregation has run. The
 * public fields are shared with FormMultiMatchEdit, which receives this form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace FortniteReplayAnalyze
{
    public partial class MultiMatchForm : Form
    {
        /// <summary>
        /// 2倍ポイント (システム予約のポイント表名)
        /// </summary>
        private const string TWO_TIMES = "<2倍>";

        /// <summary>
        /// Rebuilt on every Aggregate; holds a team only after a match has been scored.
        /// </summary>
        public FixedTeams fixedTeams = new FixedTeams();
        /// <summary>
        /// One entry per distinct player Id over all aggregated matches, in the order each player
        /// is first seen.
        /// </summary>
        public List<Player> multiMatchPlayers = new List<Player>();
        /// <summary>
        /// MatchNumber is 1-based, and MatchNumber - 1 is the slot in every score array.
        /// </summary>
        public List<Match> matches = new List<Match>();
        public ScoreManager scoreManager;
        /// <summary>
        /// Keyed by replay path; every replay shares scoreManager unless per-replay tables are
        /// switched on.
        /// </summary>
        public Dictionary<string, ScoreManager> multiScoreManager = new Dictionary<string, ScoreManager>();
        /// <summary>
        /// Edits are keyed by the match GameId, and RemoveReplay drops them together with the
        /// match.
        /// </summary>
        public EditJournals editJournals = new EditJournals();

        private SqliteConnection _connection;
        /// <summary>
        /// Order matters: entry n sits at index n + 1 in comboPointTable and at n + 2 in
        /// comboReplayPointTable.
        /// </summary>
        private PointTableName[] _pointTables = new PointTableName[0];
        private List<MultiPointTable> _multiPointTables = new List<MultiPointTable>();
        /// <summary>
        /// Ranked rows written by DisplayScore and read by every export.
        /// </summary>
        private List<DtoRecord> _records = new List<DtoRecord>();

        public MultiMatchForm(SqliteConnection connection)
        {
            InitializeComponent();
            _connection = connection;
        }

        private void MultiMatchForm_Load(object sender, EventArgs e)
        {
            _pointTables = DBManager.GetAllPointTableNames(_connection);
            // Index 0 means no point table, so the table at comboPointTable index k is
            // _pointTables[k - 1].
            comboPointTable.Items.Add("ポイント表なし");
            // Index 0 (empty) means no per-replay table and index 1 is the doubled table; real
            // tables start at index 2.
            comboReplayPointTable.Items.Add("");
            comboReplayPointTable.Items.Add(TWO_TIMES);
            foreach (PointTableName p in _pointTables)
            {
                comboPointTable.Items.Add(p.name);
                comboReplayPointTable.Items.Add(p.name);
            }
            comboPointTable.SelectedIndex = 0;
            // Setting Checked raises CheckedChanged, which writes the same value back to
            // OptionManager.
            cBoxFixedTeam.Checked = OptionManager.IsFixedTeam();
        }

        private void cBoxFixedTeam_CheckedChanged(object sender, EventArgs e)
        {
            OptionManager.SetFixedTeam(cBoxFixedTeam.Checked);
        }

        private void btnAddReplay_Click(object sender, EventArgs e)
        {
            using OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Replay files (*.replay)|*.replay|All files (*.*)|*.*";
            dlg.Multiselect = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                AddReplays(dlg.FileNames);
            }
        }

        /// <summary>
        /// リプレイファイルを追加 (保存されたリプレイ毎のポイント表も読み込む)
        /// </summary>
        public void AddReplays(string[] replayFiles)
        {
            // Point tables saved earlier for these replay files, keyed by path.
            var map = DBManager.GetPointTableMap(_connection, replayFiles, _pointTables);
            foreach (string replayFile in replayFiles)
            {
                // A file that is already listed is skipped, so replay paths stay unique and
                // ToDictionary in Aggregate cannot see a duplicate key.
                if (_multiPointTables.Any(m => m.ReplayFile == replayFile))
                {
                    continue;
                }
                // An empty PointTableName is the "none" choice, which Aggregate reads as "use the
                // common table".
                PointTableName pointTable = new PointTableName();
                if (map.TryGetValue(replayFile, out PointTableName saved))
                {
                    // 同名のポイント表のIDを使う
                    pointTable = saved.pid == -1 ? saved : _pointTables.First(p => p.name == saved.name);
                }
                // New rows go to the end, keeping _multiPointTables in step with the list view
                // rows.
                _multiPointTables.Add(new MultiPointTable { ReplayFile = replayFile, PointTable = pointTable });
            }
            refreshReplayList();
        }

        private void btnRemoveReplay_Click(object sender, EventArgs e)
        {
            if (listViewReplays.SelectedIndices.Count > 0)
            {
                RemoveReplay(listViewReplays.SelectedIndices[0]);
            }
        }

        /// <summary>
        /// リプレイファイルを削除 (編集ジャーナルも削除)
        /// </summary>
        public void RemoveReplay(int index)
        {
            // The index is a row of _multiPointTables, which is also the row of listViewReplays.
            string replayFile = _multiPointTables[index].ReplayFile;
            Match match = matches.Find(m => m.ReplayFile == replayFile);
            if (match != null)
            {
                // The journal is removed through the match GameId, so this must run before the
                // match leaves the list.
                editJournals.RemoveJournal(match.result.GameId);
                matches.Remove(match);
            }
            _multiPointTables.RemoveAt(index);
            // Re-aggregating only when the file had been aggregated means a replay that was never
            // aggregated is removed without re-parsing the others.
            refreshReplayList();
            if (match != null)
            {
                // 集計済みの試合を除いて集計し直す
                Aggregate();
            }
        }

        private void refreshReplayList()
        {
            // Rebuilt from scratch so that the row index keeps matching the _multiPointTables
            // index.
            listViewReplays.Items.Clear();
            foreach (MultiPointTable m in _multiPointTables)
            {
                ListViewItem item = new ListViewItem(m.ReplayFile);
                item.SubItems.Add(m.PointTable.name);
                listViewReplays.Items.Add(item);
            }
        }

        private void listViewReplays_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewReplays.SelectedIndices.Count > 0)
            {
                // Items are selected by name, so an empty name selects index 0; the change also
                // raises comboReplayPointTable_SelectedIndexChanged.
                comboReplayPointTable.SelectedItem = _multiPointTables[listViewReplays.SelectedIndices[0]].PointTable.name;
            }
        }

        private void comboReplayPointTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Nothing happens with no selected row or while the combo has no selection.
            if (listViewReplays.SelectedIndices.Count == 0 || comboReplayPointTable.SelectedIndex < 0)
            {
                return;
            }
            int index = listViewReplays.SelectedIndices[0];
            int selected = comboReplayPointTable.SelectedIndex;
            // The combo index maps as follows: 0 gives no table, 1 gives the doubled table with
            // pid -1, and n gives _pointTables[n - 2]. For example, index 3 picks _pointTables[1].
            _multiPointTables[index].PointTable = selected == 0 ? new PointTableName()
                : selected == 1 ? new PointTableName { pid = -1, name = TWO_TIMES }
                : _pointTables[selected - 2];
            // Only the cell text is updated, so the row order is kept.
            listViewReplays.Items[index].SubItems[1].Text = _multiPointTables[index].PointTable.name;
        }

        private void btnAggregate_Click(object sender, EventArgs e)
        {
            Aggregate();
        }

        /// <summary>
        /// 集計
        /// </summary>
        public void Aggregate()
        {
            // This default manager is used when comboPointTable is at index 0; index 1 loads
            // _pointTables[0].
            scoreManager = new ScoreManager(0, PointTableData.NOLIMIT, new int[0]);
            if (comboPointTable.SelectedIndex > 0)
            {
                scoreManager = loadScoreManager(_pointTables[comboPointTable.SelectedIndex - 1].pid);
            }

            // リプレイ毎のポイント表 (使わないときは全リプレイが共通のポイント表)
            multiScoreManager = new Dictionary<string, ScoreManager>();
            foreach (MultiPointTable m in _multiPointTables)
            {
                // Three cases: per-replay tables off or pid 0 reuse the common manager, pid -1
                // doubles the common manager, and any other pid is loaded from the database. With
                // the checkbox off, every replay maps to the same scoreManager.
                multiScoreManager[m.ReplayFile] = !cBoxMultiPointTable.Checked || m.PointTable.pid == 0 ? scoreManager
                    : m.PointTable.pid == -1 ? scoreManager.TwoTimes()
                    : loadScoreManager(m.PointTable.pid);
            }
            if (cBoxMultiPointTable.Checked)
            {
                // The replay-to-table mapping is saved only in per-replay mode, so AddReplays can
                // restore it later.
                DBManager.SavePointTableMap(_connection, _multiPointTables.ToDictionary(m => m.ReplayFile, m => m.PointTable));
            }

            // リプレイ解析
            List<Match> newMatches = new List<Match>();
            foreach (MultiPointTable m in _multiPointTables)
            {
                // Every listed replay is parsed again on each run. A null result is skipped, so
                // MatchNumber counts only the replays that parsed and can differ from the list
                // row.
                AnalyzedData result = new ReplayAnalyze().readReplayFile(m.ReplayFile, true);
                if (result == null)
                {
                    continue;
                }
                Match match = new Match { MatchNumber = newMatches.Count + 1, ReplayFile = m.ReplayFile, result = result };
                match.IsLocked = matches.Any(old => old.ReplayFile == m.ReplayFile && old.IsLocked);
                newMatches.Add(match);
            }
            matches = newMatches;

            // 試合毎のスコア
            multiMatchPlayers = new List<Player>();
            fixedTeams = new FixedTeams();
            foreach (Match match in matches)
            {
                // Zero-based slot for this match in every player and team score array.
                int i = match.MatchNumber - 1;
                ScoreManager sm = multiScoreManager[match.ReplayFile];
                foreach (MatchTeam team in match.result.matchTeams)
                {
                    List<Player> teamPlayers = new List<Player>();
                    foreach (MatchPlayer member in team.members)
                    {
                        // Players are matched by Id across matches, so a renamed player keeps a
                        // single row.
                        Player player = multiMatchPlayers.Find(p => p.Id == member.PlayerId);
                        if (player == null)
                        {
                            player = new Player(member.PlayerName, member.PlayerId) { IsAnonymous = member.IsAnonymous, IsBot = member.isBot };
                            // Arrays are sized for every match, so a player who missed a match
                            // keeps whatever MakeScore put in that slot.
                            player.MakeScore(matches.Count);
                            multiMatchPlayers.Add(player);
                        }
                        // With the TEAM option each member is credited with the team kills;
                        // otherwise with their own eliminations, where null counts as 0.
                        uint kills = OptionManager.GetEliminationScoreType() == OptionManager.EliminationScore.TEAM ? member.TeamKills : member.Eliminations ?? 0;
                        player.score[i] = new ScoreInMatch(team.placement, kills, sm);
                        teamPlayers.Add(player);
                    }

                    // 固定チーム: 一緒にプレイしたプレイヤーを1チームにする
                    FixedTeam fixedTeam = teamPlayers.Select(p => fixedTeams.GetTeamByPlayerId(p.Id)).FirstOrDefault(t => t != null);
                    if (fixedTeam == null)
                    {
                        fixedTeam = new FixedTeam();
                        fixedTeam.MakeScore(matches.Count);
                        fixedTeams.Add(fixedTeam);
                    }
                    // Players already placed in a fixed team stay in it; only players who have no
                    // team yet are added.
                    foreach (Player p in teamPlayers.Where(p => !fixedTeams.IsAlreadyInFixedTeam(p.Id)))
                    {
                        fixedTeam.Add(p);
                    }
                    // Under TEAM the first member's TeamKills is used, or 0 for an empty team;
                    // otherwise the members' eliminations are summed, for example 2 + 3 + 0 = 5.
                    uint teamKills = OptionManager.GetEliminationScoreType() == OptionManager.EliminationScore.TEAM
                        ? team.members.FirstOrDefault()?.TeamKills ?? 0
                        : (uint)team.members.Sum(p => p.Eliminations ?? 0);
                    fixedTeam.score[i] = new ScoreInMatch(team.placement, teamKills, sm);
                }

                // 編集済みの試合は編集内容を使う
                if (match.IsLocked)
                {
                    // Journal keys are player Ids. In fixed-team mode an edit applies to the team
                    // that contains that player.
                    var journal = editJournals.GetScoreJournal(match.result.GameId);
                    if (journal != null)
                    {
                        foreach (var edited in journal)
                        {
                            TeamBase target = OptionManager.IsFixedTeam()
                                ? fixedTeams.GetTeamByPlayerId(edited.Key)
                                : multiMatchPlayers.Find(p => p.Id == edited.Key);
                            if (target != null)
                            {
                                target.score[i] = new ScoreInMatch(edited.Value.Placement, (uint)edited.Value.Kills, sm);    // 今のポイント表で再集計
                            }
                        }
                    }
                }
            }
            DisplayScore();
        }

        private ScoreManager loadScoreManager(long pid)
        {
            PointTableData pointTableData = new PointTableData();
            pointTableData.Load(pid, _connection);
            // Builds a ScoreManager from the point table stored under pid.
            return ScoreManager.CreateScoreManager(pointTableData);
        }

        /// <summary>
        /// 集計結果を順位付けして表示
        /// </summary>
        public void DisplayScore()
        {
            List<TeamBase> lines;
            if (OptionManager.IsFixedTeam())
            {
                // Fixed teams are totalled and sorted here by ScoreTeamComparer; players are
                // sorted later, as records, by DtoScoreComparer.
                fixedTeams.teams.ForEach(t => t.SummarizeScore());
                fixedTeams.teams.Sort(new ScoreTeamComparer());
                lines = fixedTeams.teams.Cast<TeamBase>().ToList();
            }
            else
            {
                multiMatchPlayers.ForEach(p => p.SummarizeScore());
                lines = multiMatchPlayers.Cast<TeamBase>().ToList();
            }

            _records = new List<DtoRecord>();
            foreach (TeamBase line in lines)
            {
                _records.Add(new DtoRecord
                {
                    Id = line.Id,
                    TeamName = (line as FixedTeam)?.TeamName ?? "",
                    Name = OptionManager.GetDisplayAnonymous() && line.IsAnonymous ? "匿名" : line.Name,
                    Score = line.totalScore.AllScore,
                    PlacementScore = line.totalScore.PlacementScore,
                    EliminationScore = line.totalScore.KillScore,
                    NumberOfMatches = line.NumOfMatches,
                    CountVR = line.CountVR,
                    Eliminations = line.totalScore.Kills,
                    AvgEliminations = line.AverageKills,
                    AvgPlacement = line.AveragePlacement,
                    ScoreDetail = line.score,
                    Members = (line as FixedTeam)?.members,
                });
            }
            // Fixed teams were already sorted above, so only player records are sorted here.
            if (!OptionManager.IsFixedTeam())
            {
                _records.Sort(new DtoScoreComparer());
            }

            // 順位付け (同点は同順位)
            DtoScoreComparer comparer = new DtoScoreComparer();
            for (int i = 0; i < _records.Count; i++)
            {
                // Ties share a rank and the next rank skips ahead. For example, scores 30, 30 and
                // 25 give ranks 1, 1 and 3. Ties are judged by DtoScoreComparer in both modes.
                _records[i].PlacementNumber = i > 0 && comparer.Compare(_records[i - 1], _records[i]) == 0 ? _records[i - 1].PlacementNumber : i + 1;
                _records[i].Placement = _records[i].PlacementNumber.ToString();
            }

            listViewScore.Items.Clear();
            foreach (DtoRecord r in _records)
            {
                ListViewItem item = new ListViewItem(r.Placement);
                item.SubItems.Add(r.Name);
                item.SubItems.Add(r.Score.ToString());
                item.SubItems.Add(r.PlacementScore.ToString());
                item.SubItems.Add(r.EliminationScore.ToString());
                item.SubItems.Add(r.CountVR.ToString());
                item.SubItems.Add(r.Eliminations.ToString());
                // Averages are shown with one decimal place.
                item.SubItems.Add($"{r.AvgEliminations:f1}");
                item.SubItems.Add($"{r.AvgPlacement:f1}");
                item.SubItems.Add(r.NumberOfMatches.ToString());
                listViewScore.Items.Add(item);
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Nothing is aggregated yet, so there is nothing to edit.
            if (matches.Count == 0)
            {
                return;
            }
            // The edit form works on this form's public fields; afterwards only ranking and
            // display are redone, without re-parsing the replays.
            new FormMultiMatchEdit(this, cBoxMultiPointTable.Checked).ShowDialog(this);
            DisplayScore();
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            new MultiMatchSettingsForm().ShowDialog(this);
        }

        private bool isPartyMatch()
        {
            // True if any aggregated match had teams of more than one player.
            return matches.Any(m => m.result.gameMode.NumOfMembers > 1);
        }

        private bool isAllCustomMatch()
        {
            // False when no match has been aggregated, even though All would be true for an empty
            // list.
            return matches.Count > 0 && matches.All(m => m.result.gameMode.IsCustomMatch);
        }

        private void btnOutputCsv_Click(object sender, EventArgs e)
        {
            // No file dialog is shown while there are no ranked rows.
            string fileName = _records.Count == 0 ? null : Form1.SelectOutputFile(this, "CSV files (*.csv)|*.csv|All files (*.*)|*.*");
            if (fileName != null)
            {
                OutputCsv(fileName);
            }
        }

        /// <summary>
        /// CSV出力 (集計結果 + 試合毎のスコア, 順位, 撃破数)
        /// </summary>
        public void OutputCsv(string fileName)
        {
            List<TeamBase> lines = OptionManager.IsFixedTeam() ? fixedTeams.teams.Cast<TeamBase>().ToList() : multiMatchPlayers.Cast<TeamBase>().ToList();
            List<string> csv = new List<string>();
            foreach (DtoRecord r in _records)
            {
                // Each ranked row is joined by Id with the per-match details of its player or
                // team.
                csv.Add(r.SerializedToCsv(false, isPartyMatch(), isAllCustomMatch()) + "," + lines.First(l => l.Id == r.Id).SerializedToCsv());
            }
            // Written as UTF-8 without a byte order mark.
            File.WriteAllLines(fileName, csv, new UTF8Encoding(false));
        }

        private void btnOutputJson_Click(object sender, EventArgs e)
        {
            string fileName = _records.Count == 0 ? null : Form1.SelectOutputFile(this, "JSON files (*.json)|*.json|All files (*.*)|*.*");
            if (fileName != null)
            {
                OutputJson(fileName);
            }
        }

        /// <summary>
        /// JSON出力
        /// </summary>
        public void OutputJson(string fileName)
        {
            var options = new JsonSerializerOptions
            {
                Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, // 日本語文字化け対策
                WriteIndented = true,
            };
            var dtos = _records.Select(r => r.ConvertJsonDto(false, isPartyMatch(), isAllCustomMatch())).ToList();
            // Written as indented JSON in UTF-8 without a byte order mark.
            File.WriteAllText(fileName, JsonSerializer.Serialize(dtos, options), new UTF8Encoding(false));
        }

        private void btnOutputHtml_Click(object sender, EventArgs e)
        {
            CustomOutputHtmlOption options = new CustomOutputHtmlOption();
            // If the options dialog is disabled, the defaults are used; cancelling it stops the
            // export before a file is chosen.
            if (OptionManager.IsDisplayOutputHtmlOptions())
            {
                FormCustomOutputHtml formOptions = new FormCustomOutputHtml();
                if (formOptions.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                options = formOptions.options;
            }
            string fileName = _records.Count == 0 ? null : Form1.SelectOutputFile(this, "HTML files (*.html)|*.html|All files (*.*)|*.*");
            if (fileName != null)
            {
                OutputHtml(fileName, options);
            }
        }

        /// <summary>
        /// HTML出力 (出力項目と順位範囲はオプションで指定)
        /// </summary>
        public void OutputHtml(string fileName, CustomOutputHtmlOption options)
        {
            StringBuilder html = new StringBuilder();
            // The title is HTML-encoded both here and in the heading.
            html.Append("<!doctype html>\r\n<html>\r\n<head>\r\n<meta charset=\"utf-8\">\r\n<title>" + WebUtility.HtmlEncode(options.title) + "</title>\r\n");
            html.Append(Form1.OutputHtmlHead(fileName));
            html.Append("</head>\r\n<body>\r\n<h1 class=\"title\">" + WebUtility.HtmlEncode(options.title) + "</h1>\r\n<table class=\"table\">\r\n<thead><tr><th>順位</th><th>プレイヤー</th><th>合計</th>");
            if (options.IsPlacePoint) html.Append("<th>順位ポイント</th>");
            if (options.IsElimPoint) html.Append("<th>撃破ポイント</th>");
            if (options.IsCountVR) html.Append("<th>ビクロイ数</th>");
            if (options.IsAvgEliminations) html.Append("<th>平均撃破数</th>");
            if (options.IsAvgPlacement) html.Append("<th>平均順位</th>");
            html.Append("</tr></thead>\r\n<tbody>\r\n");
            // The range is inclusive and uses the shared tie rank, so an end of 3 includes every
            // row tied at 3.
            foreach (DtoRecord r in _records.Where(r => r.PlacementNumber >= options.PlacementRangeStart && r.PlacementNumber <= options.PlacementRangeEnd))
            {
                // The place{n} class lets the stylesheet from OutputHtmlHead style each rank;
                // player names are HTML-encoded.
                html.Append($"<tr class=\"place{r.PlacementNumber}\"><td class=\"placement\">{r.PlacementNumber}</td><td class=\"player\">{WebUtility.HtmlEncode(r.Name)}</td><td class=\"score\">{r.Score}</td>");
                if (options.IsPlacePoint) html.Append($"<td>{r.PlacementScore}</td>");
                if (options.IsElimPoint) html.Append($"<td>{r.EliminationScore}</td>");
                if (options.IsCountVR) html.Append($"<td>{r.CountVR}</td>");
                if (options.IsAvgEliminations) html.Append($"<td>{r.AvgEliminations:f1}</td>");
                if (options.IsAvgPlacement) html.Append($"<td>{r.AvgPlacement:f1}</td>");
                html.Append("</tr>\r\n");
            }
            html.Append("</tbody>\r\n</table>\r\n</body>\r\n</html>\r\n");
            File.WriteAllText(fileName, html.ToString(), new UTF8Encoding(false));
            // The file is opened only after it has been written.
            Form1.OpenOutputHtml(fileName);
        }
    }
}
