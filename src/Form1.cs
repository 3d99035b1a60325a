/*
 * Drives the main window. On load it prepares the local data folder and the point-table database,
 * fills the point-table list and starts watching for replays. AnalyzeTargetReplayFile runs the
 * analysis, stores the result in _analyzedData and redraws. displayResult rebuilds
 * _matchResultItems and the list from that result, the selected point table and the options. The
 * CSV and HTML exports write _matchResultItems, so they match whatever was shown last. The defeat,
 * eliminations and match-record forms are created on demand, kept in fields and created again once
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using FortniteReplayAnalyze.Enums;

namespace FortniteReplayAnalyze
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Opened in Form1_Load and closed in Form1_FormClosed; point-table queries and the point
        /// and multi-match forms share this one connection.
        /// </summary>
        private SqliteConnection _connection;
        private ReplayWatch _replayWatch;
        /// <summary>
        /// Starts empty so displayResult never indexes a null array; entry i matches combo item i+1
        /// because item 0 is the no-table entry.
        /// </summary>
        private PointTableName[] _pointTables = new PointTableName[0];
        private AnalyzedData _analyzedData;
        /// <summary>
        /// Rebuilt on every displayResult; the exports read this list, not the teams in
        /// _analyzedData.
        /// </summary>
        private List<MatchResultItem> _matchResultItems = new List<MatchResultItem>();
        private FormDefeat _formDefeat;
        private FormEliminations _formEliminations;
        private MatchRecordForm _matchRecordForm;

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // データフォルダとポイント表DB
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\FNReplayAnalyze\");
            // The combo can be filled only after the connection is open and the create and
            // migration steps have run, because refreshPointTableCombo queries it.
            _connection = DBManager.Connection();
            DBManager.Open(_connection);
            DBManager.CreatePointDB(_connection);
            DBManager.Migration(_connection);
            refreshPointTableCombo();
            // Index 0 stands for division 1 in displayArenaPoint.
            comboArenaDivision.SelectedIndex = 0;

            // リプレイフォルダの監視
            _replayWatch = new ReplayWatch(this);
            _replayWatch.Start();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The watcher is disposed before the connection closes; either may still be null if
            // loading stopped part way.
            _replayWatch?.Dispose();
            if (_connection != null)
            {
                DBManager.Close(_connection);
            }
        }

        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            // Repositions the defeat form only when it exists and has not been closed.
            if (_formDefeat != null && !_formDefeat.IsDisposed)
            {
                _formDefeat.AdjustPositionBesideParent();
            }
        }

        private void refreshPointTableCombo()
        {
            _pointTables = DBManager.GetAllPointTableNames(_connection);
            comboPointTable.Items.Clear();
            comboPointTable.Items.Add("ポイント表なし");
            foreach (PointTableName p in _pointTables)
            {
                comboPointTable.Items.Add(p.name);
            }
            // Selecting item 0 after the rebuild resets to no point table and raises
            // SelectedIndexChanged, which reruns displayResult; at startup that returns at once
            // because no result is loaded yet.
            comboPointTable.SelectedIndex = 0;
        }

        /// <summary>
        /// リプレイファイルを解析して表示する
        /// </summary>
        /// <param name="replayFile">リプレイファイル</param>
        /// <param name="isAddMatchRecord">戦績画面に追加するか</param>
        public async Task AnalyzeTargetReplayFile(string replayFile, bool isAddMatchRecord = false)
        {
            AnalyzedData analyzedData = await MatchResult.ExecuteAnalyze(replayFile);
            // A null result ends here and leaves the previous result on screen.
            if (analyzedData == null)
            {
                return;
            }
            // 順位のないチームがあれば欠損順位の補完を確認する
            if (!OptionManager.GetRecoverPlacement2() && !OptionManager.GetNeverDisplayConfirmRecover()
                && analyzedData.matchTeams.Any(t => t.placement == 0)
                && MessageBox.Show(this, "順位が欠損しているチームがあります。\n欠損順位を補完しますか?", "欠損順位の補完", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The prompt appears only while recovery is off, the prompt is not suppressed and
                // some team has placement 0. On Yes the option is saved and the file is analyzed
                // again, and since the option is now on, the second pass skips this prompt.
                OptionManager.SetRecoverPlacement2(true);
                await AnalyzeTargetReplayFile(replayFile, isAddMatchRecord);
                return;
            }
            // Stored before displayResult because that method reads the field, not a parameter.
            _analyzedData = analyzedData;
            displayResult();

            if (OptionManager.GetDisplayDefeat())
            {
                // Closing the defeat form disposes it, so a new one is shown next time; while the
                // option is off, an open one keeps its last content.
                if (_formDefeat == null || _formDefeat.IsDisposed)
                {
                    _formDefeat = new FormDefeat();
                    _formDefeat.Show(this);
                }
                _formDefeat.updateDefeat(analyzedData.OwnerDefeat, analyzedData.gameMode);
                _formDefeat.updatePlayStats(analyzedData.Stats);
            }
            if (_formEliminations != null && !_formEliminations.IsDisposed)
            {
                _formEliminations.RefreshView(analyzedData);
            }
            // Match records are added only when the caller asks and that form is already open;
            // this method never opens it.
            if (isAddMatchRecord && _matchRecordForm != null && !_matchRecordForm.IsDisposed)
            {
                _matchRecordForm.AddMatch(replayFile);
            }
        }

        private void displayResult()
        {
            if (_analyzedData == null)
            {
                return;
            }
            ReplayOwner owner = _analyzedData.owner;
            lblMode.Text = "モード: " + _analyzedData.gameMode.mode;
            lblPlayDate.Text = "日時: " + _analyzedData.PlayDate.ToLocalTime().ToString();
            lblEliminations.Text = "撃破数: " + owner.personalKills;
            if (_analyzedData.OwnerDowner != null)
            {
                lblDowner.Text = $"撃破されたプレイヤー: {displayName(_analyzedData.OwnerDowner)} ({_analyzedData.OwnerDefeatDistance}m)";
            }
            else
            {
                lblDowner.Text = "撃破されたプレイヤー: -";
            }
            displayArenaPoint();

            // ポイント表
            ScoreManager scoreManager = null;
            // Index 0 is the no-table entry, so SelectedIndex - 1 picks from _pointTables; for
            // example, index 2 loads the second stored table.
            if (comboPointTable.SelectedIndex > 0)
            {
                PointTableData pointTableData = new PointTableData();
                pointTableData.Load(_pointTables[comboPointTable.SelectedIndex - 1].pid, _connection);
                scoreManager = ScoreManager.CreateScoreManager(pointTableData);
            }

            _matchResultItems = new List<MatchResultItem>();
            listViewResult.Items.Clear();
            foreach (MatchTeam team in _analyzedData.matchTeams)
            {
                // The option picks either the sum of personal kills or the team's own count; for
                // example, members with 3 and 2 give 5 even if the file's team count differs.
                uint teamKills = OptionManager.isTeamKillByPlayers() ? team.addUpPersonalKills : team.kills;
                MatchResultItem item = new MatchResultItem()
                {
                    placement = team.placement,
                    teamKills = teamKills,
                    members = team.members.ToList(),
                    IsRecover = team.IsRecover,
                    IsUnmatchPlacement = team.IsUnmatchPlacement,
                };
                if (scoreManager != null)
                {
                    ScoreInMatch score = new ScoreInMatch(team.placement, teamKills, scoreManager);
                    item.PlacementPoint = score.PlacementScore;
                    item.KillPoint = score.KillScore;
                }
                _matchResultItems.Add(item);

                // Placement, team kills and points appear only on a team's first row, so each team
                // reads as one block.
                bool first = true;
                foreach (MatchPlayer member in item.members)
                {
                    ListViewItem viewItem = new ListViewItem(first ? item.placement.ToString() : "");
                    viewItem.SubItems.Add(first ? item.teamKills.ToString() : "");
                    viewItem.SubItems.Add(displayName(member));
                    viewItem.SubItems.Add(member.Eliminations.ToString());
                    // Bots always show Bot; human platforms show only while the platform option is
                    // on.
                    if (member.isBot)
                    {
                        viewItem.SubItems.Add("Bot");
                    }
                    else
                    {
                        viewItem.SubItems.Add(OptionManager.isDisplayPlatform() ? Platform.GetDisplayName(member.platform) : "");
                    }
                    viewItem.SubItems.Add(first && scoreManager != null ? item.PlacementPoint.ToString() : "");
                    viewItem.SubItems.Add(first && scoreManager != null ? item.KillPoint.ToString() : "");
                    viewItem.SubItems.Add(first && scoreManager != null ? item.AllScore().ToString() : "");
                    // Matched by ID rather than by name, so the owner's row is found even when
                    // names are shown as anonymous.
                    if (member.PlayerId == owner.PlayerId)
                    {
                        viewItem.BackColor = Color.LightYellow;
                    }
                    // The double-click handler reads the player back from Tag.
                    viewItem.Tag = member;
                    listViewResult.Items.Add(viewItem);
                    first = false;
                }
            }

            // 順位とチーム撃破数は一覧と同じ自分のチームから
            MatchResultItem ownerItem = _matchResultItems.FirstOrDefault(i => i.members.Any(m => m.PlayerId == owner.PlayerId));
            // Uses the owner's team row from the list so the labels agree with it; if no team
            // holds the owner's ID, the owner's own fields are used.
            lblPlacement.Text = "順位: #" + (ownerItem?.placement ?? owner.placement);
            lblTeamEliminations.Text = "チーム撃破数: " + (ownerItem?.teamKills ?? owner.teamKills);
        }

        private void displayArenaPoint()
        {
            // Points are computed only for arena mode; any other mode, or no loaded result, shows
            // a dash.
            if (_analyzedData == null || _analyzedData.gameMode.type != EGameModeType.ARENA)
            {
                lblArenaPoint.Text = "ポイント: -";
                return;
            }
            int division = comboArenaDivision.SelectedIndex + 1;
            // Uses the owner's own placement and team kills, not the list row's values.
            int point = ArenaPoint.CalcPoint(division, _analyzedData.gameMode.mode, _analyzedData.owner.placement, _analyzedData.owner.teamKills);
            lblArenaPoint.Text = "ポイント: " + point;
        }

        private static string displayName(MatchPlayer player)
        {
            // A name is hidden only when the option is on and the player is also flagged
            // anonymous.
            if (OptionManager.GetDisplayAnonymous() && player.IsAnonymous)
            {
                return "匿名";
            }
            return player.PlayerName;
        }

        private void comboPointTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            displayResult();
        }

        private void comboArenaDivision_SelectedIndexChanged(object sender, EventArgs e)
        {
            displayArenaPoint();
        }

        private void listViewResult_DoubleClick(object sender, EventArgs e)
        {
            if (listViewResult.SelectedItems.Count == 0)
            {
                return;
            }
            MatchPlayer player = (MatchPlayer)listViewResult.SelectedItems[0].Tag;
            string name = displayName(player);
            // If the player has no entry, defeats stays null and the dialog receives null.
            _analyzedData.Defeats.TryGetValue(player.PlayerId, out List<Defeat> defeats);
            // With no recorded downer, the player's own display name is passed instead.
            if (!_analyzedData.AllDowner.TryGetValue(player.PlayerId, out string downer))
            {
                downer = name;
            }
            new FormPlayersDefeats(name, defeats, downer).ShowDialog(this);
        }

        private void menuItemOpenReplay_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Replay files (*.replay)|*.replay|All files (*.*)|*.*";
            // Starts in the replay folder under local application data when it exists; otherwise
            // the dialog chooses its own folder.
            string replayFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\FortniteGame\Saved\Demos";
            if (Directory.Exists(replayFolder))
            {
                dlg.InitialDirectory = replayFolder;
            }
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // The task is discarded, so the handler returns to the message loop while the
                // analysis awaits and then resumes on the UI thread.
                _ = AnalyzeTargetReplayFile(dlg.FileName);
            }
        }

        /// <summary>
        /// 出力ファイルを選択 (出力フォルダを記憶する)
        /// </summary>
        public static string SelectOutputFile(IWin32Window owner, string filter)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = filter;
            // An empty stored folder means none has been remembered yet, so My Documents is used.
            dlg.InitialDirectory = OptionManager.getDirOutputResultFile() == ""
                ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)
                : OptionManager.getDirOutputResultFile();
            // Returns null on cancel, which callers treat as doing nothing; the folder is
            // remembered only for confirmed choices.
            if (dlg.ShowDialog(owner) != DialogResult.OK)
            {
                return null;
            }
            OptionManager.setDirOutputResultFile(Path.GetDirectoryName(dlg.FileName));
            return dlg.FileName;
        }

        /// <summary>
        /// 出力したHTMLをブラウザで開く (設定による)
        /// </summary>
        public static void OpenOutputHtml(string fileName)
        {
            if (OptionManager.isAutoOpenHtml())
            {
                try
                {
                    // UseShellExecute lets the system open the file with its associated program;
                    // any failure is shown together with the file path.
                    Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
                }
                catch (Exception)
                {
                    MessageBox.Show("ブラウザを起動できませんでした。\n" + fileName);
                }
            }
        }

        private void menuItemOutputCsv_Click(object sender, EventArgs e)
        {
            // With no result loaded, no dialog opens and nothing is written.
            string fileName = _analyzedData == null ? null : SelectOutputFile(this, "CSV files (*.csv)|*.csv|All files (*.*)|*.*");
            if (fileName != null)
            {
                OutputCsv(fileName);
            }
        }

        private void menuItemOutputHtml_Click(object sender, EventArgs e)
        {
            string fileName = _analyzedData == null ? null : SelectOutputFile(this, "HTML files (*.html)|*.html|All files (*.*)|*.*");
            if (fileName != null)
            {
                OutputHtml(fileName);
            }
        }

        /// <summary>
        /// 表示中の結果をCSVで出力
        /// </summary>
        public void OutputCsv(string fileName)
        {
            // Writes one line per team from serializedToCsv, encoded as UTF-8 without a byte order
            // mark.
            File.WriteAllLines(fileName, _matchResultItems.Select(item => item.serializedToCsv()), new UTF8Encoding(false));
        }

        /// <summary>
        /// 表示中の結果をHTMLで出力
        /// </summary>
        public void OutputHtml(string fileName)
        {
            // Head additions go in by replacing the closing head tag; if the generated page has no
            // such tag, nothing is added.
            string html = new SimpleHtmlResultGenerator(_matchResultItems, _analyzedData.gameMode, OptionManager.GetHtmlTitle(), OptionManager.GetOutputPlayerKills()).TransformText();
            html = html.Replace("</head>", OutputHtmlHead(fileName) + "</head>");
            File.WriteAllText(fileName, html, new UTF8Encoding(false));
            OpenOutputHtml(fileName);
        }

        /// <summary>
        /// HTML出力タイプによるheadの追加分: 標準はダーク/ライトのスタイル、
        /// CSSカスタマイズはHTMLの横に書き出したスタイルシートへのリンク、HTMLタグのみは無し
        /// </summary>
        public static string OutputHtmlHead(string fileName)
        {
            switch (OptionManager.GetOutputHtmlType())
            {
                case "Standard":
                    // The colors string closes the body rule and opens a th,td rule that the
                    // trailing padding closes. For light this yields
                    // body{font-family:sans-serif;background-color:#ffffff;color:#222222;}
                    // th,td{border:1px solid #cccccc;padding:4px 8px;}. Any value other than light
                    // gets the dark colors.
                    string colors = OptionManager.GetHtmlTableColorMode() == "light"
                        ? "background-color:#ffffff;color:#222222;} th,td{border:1px solid #cccccc;"
                        : "background-color:#2e3440;color:#eceff4;} th,td{border:1px solid #4c566a;";
                    return "<style>\r\nbody{font-family:sans-serif;" + colors + "padding:4px 8px;}\r\ntable{border-collapse:collapse;}\r\n</style>\r\n";
                case "Custom":
                    // The stylesheet takes the HTML's name with a .css extension, so result.html
                    // writes result.css. The link uses only the file name, so both files must stay
                    // in the same folder.
                    string cssFile = Path.ChangeExtension(fileName, ".css");
                    File.WriteAllText(cssFile, new OverlayGenerator.CustomCssGenerator().TransformText(), new UTF8Encoding(false));
                    return $"<link rel=\"stylesheet\" href=\"{Path.GetFileName(cssFile)}\">\r\n";
                // Any other type, including HTMLOnly or null, adds nothing to the head.
                default:
                    return "";
            }
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuItemPointTable_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so the combo is refreshed only after the point-table editor
            // closes; this picks up added or removed tables and resets the selection.
            new FormPoint(_connection).ShowDialog(this);
            refreshPointTableCombo();
        }

        private void menuItemMultiMatch_Click(object sender, EventArgs e)
        {
            new MultiMatchForm(_connection).Show(this);
        }

        private void menuItemEliminations_Click(object sender, EventArgs e)
        {
            if (_analyzedData == null)
            {
                return;
            }
            if (_formEliminations == null || _formEliminations.IsDisposed)
            {
                // Built from the result that is current at creation; later analyses update it
                // through RefreshView.
                _formEliminations = new FormEliminations(_analyzedData);
                _formEliminations.Show(this);
            }
            _formEliminations.Activate();
        }

        private void menuItemMatchRecord_Click(object sender, EventArgs e)
        {
            if (_matchRecordForm == null || _matchRecordForm.IsDisposed)
            {
                _matchRecordForm = new MatchRecordForm();
                // Setting Owner ties the record window to this one without making it modal.
                _matchRecordForm.Owner = this;
            }
            _matchRecordForm.Show();
        }

        private void menuItemSettings_Click(object sender, EventArgs e)
        {
            // Redraws only on an OK close, so changed display options apply to the current result.
            if (new FormSettings().ShowDialog(this) == DialogResult.OK)
            {
                displayResult();
            }
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            AboutProgramForm about = new AboutProgramForm();
            about.setAppVersion(Application.ProductVersion);
            about.ShowDialog(this);
        }
    }
}
