/*
 * Turns the match's defeats, grouped by eliminator ID, into flat rows, shows them sorted by time
 * or by eliminator, and can save them as JSON. flatEliminations rebuilds _eliminations from
 * _analyzedData. RefreshView then replaces _eliminations with a sorted copy and redraws it. The
 * JSON export writes _eliminations in that current order. Both the data constructor and
 * RefreshView(AnalyzedData) run flatEliminations before RefreshView.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Windows.Forms;

namespace FortniteReplayAnalyze {
    public partial class FormEliminations : Form {

        /// <summary>
        /// Set by the data constructor or RefreshView(AnalyzedData); the parameterless constructor
        /// leaves it unset.
        /// </summary>
        private AnalyzedData _analyzedData;
        /// <summary>
        /// Holds the flattened rows; its order is always the order last displayed.
        /// </summary>
        private List<FlattenElimItem> _eliminations;

        public FormEliminations() {
            InitializeComponent();
        }

        public FormEliminations(AnalyzedData analyzedData) {
            InitializeComponent();
            _analyzedData = analyzedData;
            flatEliminations();
            RefreshView();
        }

        /// <summary>
        /// Numbers anonymous players in order of first appearance while walking Defeats. One
        /// counter is shared by eliminators and victims, so a player keeps the same label in both
        /// columns. The dictionary is local, so numbering restarts at 1 on every rebuild. For
        /// example, anonymous eliminator A is 匿名1, anonymous victim B is then 匿名2, and A's next
        /// defeat reuses 匿名1.
        /// </summary>
        private void flatEliminations() {
            const int ANONYMOUS_INIT_ID = 1;
            int anonymousId = ANONYMOUS_INIT_ID;
            var dictAnonymous = new Dictionary<string, int>();


            _eliminations = new List<FlattenElimItem>();
            foreach (KeyValuePair<string, List<Defeat>> defeatsByEliminator in _analyzedData.Defeats) {
                (string eliminatorId, List<Defeat> defeats) = (defeatsByEliminator.Key, defeatsByEliminator.Value);

                foreach (Defeat defeat in defeats) {
                    // 匿名名字の処理
                    var player = _analyzedData.getPlayerById(eliminatorId);
                    var eliminatedPlayer = _analyzedData.getPlayerById(defeat.DefeatedPlayerId);
                    // A lookup that finds no player yields an empty name.
                    string eliminator = player?.PlayerName ?? "";
                    string eliminated = eliminatedPlayer?.PlayerName ?? "";
                    // With this option off, anonymous players keep their PlayerName.
                    if (OptionManager.GetDisplayAnonymous()) {
                        if (player?.IsAnonymous == true) {
                            if (dictAnonymous.Keys.Contains(eliminatorId)) {
                                eliminator = "匿名" + dictAnonymous[eliminatorId].ToString();
                            }
                            else {
                                // eliminatorがdictAnnonimousにいないときは登録する
                                dictAnonymous.Add(eliminatorId, anonymousId);
                                anonymousId++;
                                eliminator = "匿名" + dictAnonymous[eliminatorId].ToString();
                            }
                        }

                        if (eliminatedPlayer?.IsAnonymous == true) {
                            if (dictAnonymous.Keys.Contains(eliminatedPlayer.PlayerId)) {
                                eliminated = "匿名" + dictAnonymous[eliminatedPlayer.PlayerId].ToString();
                            }
                            else {
                                // eliminatedPlayerがdictAnnonimousにいないときは登録する
                                dictAnonymous.Add(eliminatedPlayer.PlayerId, anonymousId);
                                anonymousId++;
                                eliminated = "匿名" + dictAnonymous[eliminatedPlayer.PlayerId].ToString();
                            }
                        }

                    }

                    // A defeat with no time counts as 0, so it sorts first by time and is passed
                    // to ElapsedToStormPhase as 0.
                    var elapsed = defeat.elapsed ?? 0d;
                    // Reasons other than DOWN and FINISH show as "=".
                    string action = defeat.Reason switch {
                        Defeat.DefeatReason.DOWN => "DOWN",
                        Defeat.DefeatReason.FINISH => "FINISH",
                        _ => "="
                    };

                    var el = new FlattenElimItem() {
                        Eliminator = eliminator,
                        Eliminated = eliminated,
                        StormPhase = _analyzedData.ElapsedToStormPhase(elapsed),
                        Action = action,
                        Weapon = DeathCause.ShortDisplay(defeat.DeathCause),
                        Elapsed = elapsed,
                    };
                    _eliminations.Add(el);

                }


            }
        }

        /// <summary>
        /// Rebuilds the rows and the anonymous numbering from the new data before redrawing.
        /// </summary>
        public void RefreshView(AnalyzedData analyzedData) {
            _analyzedData = analyzedData;
            flatEliminations();
            RefreshView();
        }


        public void RefreshView() {
            // With no defeats this returns before Clear, so earlier rows stay.
            if (_analyzedData.Defeats == null) {
                return;
            }

            // rBtnTimeSort, rBtnGroupByPlayer のチェック状態でソート順を変える
            if (rBtnTimeSort.Checked) {
                // タイムソートの場合は、Elapsedでソートする
                var sortedEliminations = _eliminations.OrderBy(el => el.Elapsed);
                _eliminations = sortedEliminations.ToList();
            }
            else if (rBtnGroupByPlayer.Checked) {
                // OrderBy is stable, so rows of one eliminator keep their previous relative order,
                // for example time order when switching from the time view.
                var sortedEliminations = _eliminations.OrderBy(el => el.Eliminator);
                _eliminations = sortedEliminations.ToList();
            }

            lViewElims.Items.Clear();
            foreach (var elimination in _eliminations) {
                ListViewItem viewItem = new(elimination.Eliminator);
                viewItem.SubItems.Add(elimination.Eliminated);
                // Phases above 12 show as "-" in the list; the number itself still goes into the
                // JSON.
                if (elimination.StormPhase > 12) {
                    viewItem.SubItems.Add("-");
                }
                else {
                    viewItem.SubItems.Add(elimination.StormPhase.ToString());
                }
                viewItem.SubItems.Add(elimination.Action);
                // A null weapon shows as "-".
                if (elimination.Weapon != null) {
                    viewItem.SubItems.Add(elimination.Weapon);
                }
                else {
                    viewItem.SubItems.Add("-");
                }
                lViewElims.Items.Add(viewItem);
            }
        }

        private void rBtnTimeSort_CheckedChanged(object sender, EventArgs e) {
            // rBtnGroupByPlayerへの切り替えでもrBtnTimeSortのCheckedChangedが発火するので、
            // 片方だけの処理はしない。
            RefreshView();
        }

        /// <summary>
        /// Saves the current rows to a file the user picks. The chosen folder is stored through
        /// OptionManager before writing, so it is kept even if the write fails.
        /// </summary>
        private void btnOutputJson_Click(object sender, EventArgs e) {
            try {

                using SaveFileDialog sfdResultFile = new SaveFileDialog();

                //[ファイルの種類]に表示される選択肢を指定する
                sfdResultFile.Filter = "JSON files (*.json)|*.json|All files (*.*)|*.*";
                //[ファイルの種類]ではじめに「JSONファイル」が選択されているようにする
                sfdResultFile.FilterIndex = 1;
                //ダイアログボックスを閉じる前に現在のディレクトリを復元するようにする
                sfdResultFile.RestoreDirectory = true;

                DialogResult sfdResultFileResult = sfdResultFile.ShowDialog();

                if (sfdResultFileResult == DialogResult.OK) {

                    // 選択ファイルの親ディレクトリを取得して保存する
                    if (!String.IsNullOrEmpty(sfdResultFile.FileName)) {
                        OptionManager.setDirOutputResultFile(Path.GetDirectoryName(sfdResultFile.FileName));
                    }

                    var options = new JsonSerializerOptions {
                        IncludeFields = true,
                        Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping, // 日本語文字化け対策
                        WriteIndented = true,
                    };

                    // UTF8Encoding(false) writes no byte order mark. The false passed to
                    // StreamWriter overwrites an existing file instead of appending.
                    UTF8Encoding noBomUTF8Encoding = new UTF8Encoding(false);
                    using (StreamWriter sw = new StreamWriter(sfdResultFile.FileName, false, noBomUTF8Encoding)) {
                        // Serialises rows in the order last shown in the list view.
                        String jsonString = System.Text.Json.JsonSerializer.Serialize(this._eliminations, options);
                        sw.WriteLine(jsonString);
                    };
                }
            }
            catch (UnauthorizedAccessException uex) {
                // Access-denied errors are reported as likely antivirus blocking; the exception
                // details are not shown to the user.
                MessageBox.Show("ファイル出力がウイルス対策ソフトなどでブロックされた可能性があります。\n" + " FNRreplayAnalyze.exeをウイルス検知対象から除外する設定をしてください");
            }
            catch (IOException ioex) {
                // IOExceptionのキャッチは可能な限り最後に記述する。IO例外の中に、継承関係のある例外もあるため、継承関係が上位のものをIOExceptionより上に記載すると、そっちのcatchが優先される。
                MessageBox.Show("ファイル出力ができませんでした。\n指定したファイルが別のソフトで開かれているかもしれません。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex) {
                MessageBox.Show("ファイル出力処理でエラーが発生しました。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return;
        }
    }
    /// <summary>
    /// One flattened row. Its JsonPropertyName values, stromPhase included as spelled, are the key
    /// names in the saved file.
    /// </summary>
    public class FlattenElimItem() {

        [JsonPropertyName("eliminator")]
        public string Eliminator { get; set; }

        [JsonPropertyName("eliminated")]
        public string Eliminated { get; set; }

        [JsonPropertyName("stromPhase")]
        public int StormPhase { get; set; }

        [JsonPropertyName("action")]
        public string Action { get; set; }

        [JsonPropertyName("weapon")]
        public string Weapon { get; set; }

        /// <summary>
        /// Used only for time sorting and left out of the JSON.
        /// </summary>
        [JsonIgnore]
        public double Elapsed { get; set; }
    }
}
