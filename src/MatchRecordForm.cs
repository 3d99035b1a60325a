/*
 * Lists, summarizes and graphs the player's matches from Fortnite replay files. The read button or
 * AddMatch fills personalRecords through AnalyzeMinimal and keeps it sorted newest first.
 * refreshView then fills the list view and the four stat labels from it. DrawRecordGraph re-sorts
 * it oldest first for the plot. Both readers expect personalRecords to be non-null, which both
 * update paths ensure before calling them.
 */
using FortniteReplayAnalyze.Enums;
using System.ComponentModel;
using Unreal.Core.Exceptions;
using Unreal.Core.Models.Enums;

namespace FortniteReplayAnalyze
{
    public class MatchRecordForm : Form
    {

        /// <summary>
        /// Null until the read button or AddMatch creates it; the read button replaces it with a
        /// fresh list, so records added earlier through AddMatch are dropped.
        /// </summary>
        private List<PersonalRecord>? personalRecords;

        public MatchRecordForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Restores the saved range choice; when this changes rBtnToday's state,
        /// rBtnToday_CheckedChanged writes the same value back to OptionManager.
        /// </summary>
        private void MatchRecordForm_Load(object sender, EventArgs e)
        {
            if (OptionManager.IsRecordsRangeToday())
            {
                rBtnToday.Checked = true;
                rBtnOneDay.Checked = false;
            }
            else
            {
                rBtnToday.Checked = false; ;
                rBtnOneDay.Checked = true;
            }
            // グラフの初期表示
            initialGraphView();
        }

        /// <summary>
        /// Styles the axes and plots one point at (0,0) so the plot has a series before any replays
        /// are read.
        /// </summary>
        private void initialGraphView()
        {
            setupGraphAxis();
            // null除け
            double[] tmpy = { 0 };
            double[] tmpx = { 0 };
            // dmmy
            recordPlot.Plot.AddScatter(tmpx, tmpy);
            // graph描画更新
            recordPlot.Refresh();
        }

        private void setupGraphAxis()
        {
            var graycolor = ColorTranslator.FromHtml("#2e3440");
            recordPlot.Plot.Palette = ScottPlot.Palette.OneHalfDark;
            recordPlot.Plot.Style(ScottPlot.Style.Gray1);
            recordPlot.Plot.Style(figureBackground: graycolor, dataBackground: graycolor);

            // reset colors
            recordPlot.Plot.Palette = ScottPlot.Palette.OneHalfDark;

            recordPlot.Plot.YLabel("placement");
            // The secondary axis is fixed at 0..16, matching the 6.25 weight in DrawRecordGraph
            // (16 × 6.25 = 100).
            recordPlot.Plot.YAxis2.Label("assists/eliminations");

            // default setting
            recordPlot.Plot.SetAxisLimits(0, 15, 1, 105);

            // y軸の表示固定設定
            recordPlot.Plot.SetAxisLimits(0, 15, 0, 16, yAxisIndex: 1);
            // Stops the primary axis from being zoomed to a span smaller than 100 units.
            recordPlot.Plot.YAxis.SetZoomInLimit(100);

            recordPlot.Plot.XAxis.AxisTicks.MajorLineWidth = 1;
            recordPlot.Plot.XAxis.AxisTicks.MinorLineWidth = 1;

            // 正しい値表示
            recordPlot.Plot.YAxis.TickLabelFormat(customTickFormatter);
            recordPlot.Plot.YAxis.TickLabelNotation(invertSign: true);

            recordPlot.Plot.YAxis2.Ticks(true);

            // grid off
            recordPlot.Plot.XAxis.Grid(false);

            // Bounds panning and zooming to x 0..100 on both axes, y 1..105 on the primary axis
            // and 0..16 on the secondary.
            recordPlot.Plot.SetOuterViewLimits(0, 100, 1, 105);
            recordPlot.Plot.SetOuterViewLimits(0, 100, 0, 16, yAxisIndex: 1);

        }

        /// <summary>
        /// Turns a tick position into label text by adding 101 and rounding, e.g. -91.0 becomes
        /// "10".
        /// </summary>
        static string customTickFormatter(double position)
        {
            return (Convert.ToInt32(101 + position).ToString());
        }

        /// <summary>
        /// Runs synchronously on the UI thread, so the button stays disabled until every replay has
        /// been parsed.
        /// </summary>
        private void btnReadReplays_Click(object sender, EventArgs e)
        {
            // 読み込みボタン無効化
            btnReadReplays.Enabled = false;

            personalRecords = new List<PersonalRecord>();
            ReadReplays();

            btnReadReplays.Enabled = true;
            DrawRecordGraph();
        }

        private void ReadReplays()
        {
            try
            {
                // 今日だけのリプレイファイルリストにする(24h以内のリプレイにする)
                var files = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\FortniteGame\\Saved\\Demos", "*.replay");
                // 範囲フィルター
                DateTime today;
                // Today cuts off at local midnight, and 24h at now minus one day. At 09:00, for
                // example, that keeps files written after 00:00 today or after 09:00 yesterday.
                if (rBtnToday.Checked)
                {
                    today = DateTime.Today;
                }
                else
                {
                    today = DateTime.Now.AddDays(-1);
                }
                // The comparison is strict, so a file written exactly at the cutoff is excluded.
                var fileList = Array.FindAll(files, file => System.IO.File.GetLastWriteTime(file) > today);

                foreach (var file in fileList)
                {
                    // Each file has its own try, so an unreadable or invalid replay is skipped and
                    // the rest are still read.
                    try
                    {
                        PersonalRecord record = AnalyzeMinimal(file);
                        if (record != null)
                        {
                            personalRecords.Add(record);
                        }
                    }
                    catch (InvalidReplayException ex)
                    {
                        continue;
                    }
                    catch (Exception ex)
                    {
                        continue;
                    }
                }
                // 日付順に並び替え
                personalRecords = personalRecords.OrderByDescending(r => r.PlayDate).ToList();

                // The outer catch also covers errors from GetFiles, such as a missing Demos
                // folder, and from refreshView, and shows them in a message box.
                refreshView();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the whole list view from personalRecords, then recomputes the averages and the
        /// win count shown in the labels.
        /// </summary>
        private void refreshView()
        {
            // list clear
            listViewPersonalRecords.Items.Clear();

            // listview
            var listitems = new ListViewItem[personalRecords.Count];
            var i = 0;
            foreach (var record in personalRecords)
            {
                var item = new ListViewItem(record.PlayDate.ToLocalTime().ToString());
                item.SubItems.Add(record.GameMode?.mode ?? "-");

                var bot = "-";
                // The bot count comes from the "Bot" key of Platforms. It is shown only for
                // non-custom matches of the listed mode types; all other matches show "-".
                if (record.GameMode != null && !record.GameMode.IsCustomMatch)
                {
                    if (record.GameMode.type == EGameModeType.ARENA || record.GameMode.type == EGameModeType.ZEROBUILD ||
                        record.GameMode.type == EGameModeType.RANKED_NORMAL ||
                        record.GameMode.type == EGameModeType.RANKED_ZEROBUILD || record.GameMode.type == EGameModeType.BLITZ || 
                        record.GameMode.type == EGameModeType.OG_NORMAL || record.GameMode.type == EGameModeType.OG_ZEROBUILD)
                    {
                        if (record.Platforms != null && record.Platforms.ContainsKey("Bot"))
                        {
                            bot = record.Platforms["Bot"].ToString();
                        }
                    }
                }
                item.SubItems.Add(bot);
                // 60分を超えていたら「時間」を表示する
                if (record.ElapsedTime.TotalMinutes > 60)
                {
                    // Above 60 minutes the hours field is included, e.g. 75 minutes shows as
                    // "01:15:00".
                    item.SubItems.Add(record.ElapsedTime.ToString(@"hh\:mm\:ss"));
                }
                else
                {
                    item.SubItems.Add(record.ElapsedTime.ToString(@"mm\:ss"));
                }
                // Creative and UEFN sessions have no meaningful placement or kills, so dashes fill
                // those three columns.
                if (record.GameMode?.mode == "Creative" || record.GameMode?.mode == "UEFN Session")
                {
                    item.SubItems.Add("-");
                    item.SubItems.Add("-");
                    item.SubItems.Add("-");
                }
                else
                {
                    item.SubItems.Add(record.Placement.ToString());
                    item.SubItems.Add(record.Eliminations.ToString());
                    item.SubItems.Add(record.Asists.ToString());
                }
                // The full replay path goes in the eighth column, index 7, which has zero width
                // and is read back by the double-click handler.
                item.SubItems.Add(record.ReplayFile);
                listitems[i] = item;
                i++;
            }
            listViewPersonalRecords.Items.AddRange(listitems);

            // 各種items
            var MatchCount = 0;
            var KillCount = 0;
            var PlaceCount = 0;
            var VRCount = 0;
            uint AsistsCount = 0;
            var AsistsMatchCount = 0;
            // 平均計算
            foreach (var record in personalRecords)
            {
                // Only matches with a known competitive mode and a nonzero placement count.
                // Placement 0 is what AnalyzeMinimal stores when the owner is not found among the
                // match players.
                if (record.GameMode != null && record.GameMode.mode != "Creative" && record.GameMode.mode != "Unknown" && record.GameMode.mode != "UEFN Session" && record.Placement != 0)
                {
                    MatchCount++;
                    KillCount += record.Eliminations;
                    PlaceCount += record.Placement;
                    if (record.Placement == 1)
                    {
                        VRCount++;
                    }
                    // Assists are averaged over team modes only, so solo matches do not pull the
                    // assist average down.
                    if (record.GameMode.mode != "Solo" && record.GameMode.mode != "Ranked Solo" && record.GameMode.mode != "Arena Solo")
                    {
                        AsistsMatchCount++;
                        AsistsCount += record.Asists;
                    }
                }
            }
            // 小数点一桁
            var kr = MatchCount == 0 ? 0 : (KillCount / (double)MatchCount);
            // The average is shown to one decimal place, e.g. 7 kills over 3 matches shows "2.3".
            lblKillRate.Text = kr.ToString("0.0");

            // Integer division truncates, e.g. placements 10, 20 and 35 give 65 / 3 = 21.
            var ap = MatchCount == 0 ? 0 : PlaceCount / MatchCount;
            lblAvgPlace.Text = ap.ToString();
            lblCoutVR.Text = VRCount.ToString();


            // 小数点一桁
            var aa = AsistsMatchCount == 0 ? 0 : (AsistsCount / (double)AsistsMatchCount);
            lblAvgAsists.Text = aa.ToString("0.0");
        }

        /// <summary>
        /// Parses one replay in Minimal mode. It returns null when ReplayAnalyze gives no data, and
        /// lets parse exceptions reach the caller.
        /// </summary>
        private PersonalRecord? AnalyzeMinimal(string file)
        {
            var record = new PersonalRecord();

            //　リプレイ解析
            var analyze = new ReplayAnalyze(ParseMode.Minimal);
            AnalyzedData analyzedData = analyze.readReplayFile(file);
            if (analyzedData == null)
            {
                // 解析非対象リプレイ
                return null;
            }


            // record データ作成
            record.ReplayFile = file;
            record.PlayDate = analyzedData.PlayDate;
            record.FriendlyFileName = analyzedData.FriendlyFileName;
            record.GameVersion = analyzedData.GameVersion;
            record.GameMode = analyzedData.gameMode;
            record.ElapsedTime = analyzedData.ElapsedTime;
            // Looks up the replay owner among the match players by PlayerId. If the player list is
            // null or has no match, placement and eliminations fall back to 0.
            var player = analyzedData.matchPlayers?.Find(p => p.PlayerId == analyzedData.owner.PlayerId);
            record.Placement = player?.placement ?? 0;
            record.Eliminations = (int)(player?.kills ?? 0);
            record.Asists = analyzedData.Stats?.Assists ?? 0;
            record.Platforms ??= analyzedData.platforms;

            return record;
        }

        //メイン画面(Form1)から呼び出すメソッドを定義
        //リプレイファイル解析直後に表示したりできるように
        //呼びだすたびに戦績画面のlistviewに解析したリプレイファイルの情報を記録
        public void AddMatch(string file)
        {
            // Lets another form add a single replay: the record is appended, the list is re-sorted
            // newest first, and the view and graph are redrawn.
            var record = AnalyzeMinimal(file);
            if (record == null)
            {
                return;
            }

            if (personalRecords == null)
            {
                personalRecords = new List<PersonalRecord>();
            }

            personalRecords.Add(record);
            // 日付順に並び替え
            personalRecords = personalRecords.OrderByDescending(r => r.PlayDate).ToList();

            refreshView();

            // グラフの描画
            DrawRecordGraph();
        }

        /// <summary>
        /// The two radio buttons are grouped, so this single handler records either choice as true
        /// or false.
        /// </summary>
        private void rBtnToday_CheckedChanged(object sender, EventArgs e)
        {
            OptionManager.SetRecordsRangeToday(rBtnToday.Checked);

        }

        // リストを選択してダブルクリックすると、リプレイファイルを解析できるように
        private void listViewPersonalRecords_DoubleClick(object sender, EventArgs e)
        {
            // Index 7 is the hidden path column. The cast expects this form to have been shown
            // with a Form1 as its Owner.
            if (listViewPersonalRecords.SelectedItems.Count > 0)
            {
                var item = listViewPersonalRecords.SelectedItems;
                string targetFile = item[0].SubItems[7].Text;
                ((Form1)Owner).AnalyzeTargetReplayFile(targetFile);
            }
        }

        /// <summary>
        /// Plots matches oldest first, using the same filter as the statistics: placement as a
        /// line, and eliminations with assists as overlaid bars.
        /// </summary>
        private void DrawRecordGraph()
        {
            List<double> drawdata_placement = new List<double>();
            List<double> drawdata_eliminations = new List<double>();
            List<double> drawdata_elimins_asists = new List<double>();

            // 一応、初期データを入れておこう・・・
            drawdata_eliminations.Add(0);
            // The leading 0 makes the bar arrays one longer than the placement array. Bars take
            // positions 0..n, so bar i sits under scatter point x = i, which starts at 1.
            drawdata_elimins_asists.Add(0);

            // 日付順に並び替え
            var items = personalRecords.OrderBy(r => r.PlayDate).ToList();
            int cnt = 0;
            foreach (var item in items)
            {
                if (item.GameMode != null &&
                    item.GameMode.mode != "Creative" &&
                    item.GameMode.mode != "UEFN Session" &&
                    item.GameMode.mode != "Unknown" &&
                    item.Placement != 0)
                {
                    drawdata_placement.Add(item.Placement);
                    // The 6.25 weight stretches counts onto the 0..100 placement scale, e.g. 3
                    // kills and 2 assists give bars at 18.75 and 31.25.
                    var rflect_weight = 6.25;
                    drawdata_eliminations.Add(item.Eliminations * rflect_weight);
                    drawdata_elimins_asists.Add((item.Eliminations + item.Asists) * rflect_weight);
                    cnt++;
                }
            }
            // With no plottable matches, the previous graph is left as it is.
            if (drawdata_placement.Count == 0)
                return;

            // Inverts placement so better results plot higher: placement 1 becomes 100 and
            // placement 100 becomes 1.
            var registerPlacementplot = drawdata_placement.Select(d => { return 101 - d; }).ToArray(); // 順位を反転させてグラフに反映
            var registerEliminationplot = drawdata_eliminations.ToArray();
            var registerElimins_asistsplot = drawdata_elimins_asists.ToArray();

            // x軸座は matchごと
            var xplot = new double[registerPlacementplot.Length];
            for (int i = 0; i < registerPlacementplot.Length; i++)
            {
                xplot[i] = i + 1;
            }

            // 前回の系列を消してから描画する
            recordPlot.Plot.Clear();
            var scatter_placement = recordPlot.Plot.AddScatter(xplot, registerPlacementplot, ColorTranslator.FromHtml("#98c379"));
            scatter_placement.LineWidth = 2.0f;

            // The combined bar is added first and the eliminations-only bar is drawn over it.
            // Assists are unsigned, so the eliminations bar is never taller, and the combined bar
            // shows above it as the assist share.
            var bar_elimins_asists = recordPlot.Plot.AddBar(registerElimins_asistsplot, ColorTranslator.FromHtml("#e5c07b"));
            var bar_eliminations = recordPlot.Plot.AddBar(registerEliminationplot, ColorTranslator.FromHtml("#61aff0"));


            recordPlot.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        ///  デザイナー サポートに必要なメソッドです。このメソッドの内容を
        ///  コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            listViewPersonalRecords = new ListView();
            playDate = new ColumnHeader();
            mode = new ColumnHeader();
            bot = new ColumnHeader();
            elapsed = new ColumnHeader();
            placement = new ColumnHeader();
            eliminations = new ColumnHeader();
            asists = new ColumnHeader();
            filename = new ColumnHeader();
            btnReadReplays = new Button();
            lblKillRate = new Label();
            lblAvgPlace = new Label();
            lblCoutVR = new Label();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            lblAvgAsists = new Label();
            label5 = new Label();
            groupBox1 = new GroupBox();
            rBtnOneDay = new RadioButton();
            rBtnToday = new RadioButton();
            recordPlot = new ScottPlot.FormsPlot();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // listViewPersonalRecords
            // 
            listViewPersonalRecords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            listViewPersonalRecords.Columns.AddRange(new ColumnHeader[] { playDate, mode, bot, elapsed, placement, eliminations, asists, filename });
            listViewPersonalRecords.Font = new Font("Yu Gothic UI", 9.75F);
            listViewPersonalRecords.FullRowSelect = true;
            listViewPersonalRecords.Location = new Point(12, 12);
            listViewPersonalRecords.Name = "listViewPersonalRecords";
            listViewPersonalRecords.Size = new Size(575, 127);
            listViewPersonalRecords.TabIndex = 0;
            listViewPersonalRecords.UseCompatibleStateImageBehavior = false;
            listViewPersonalRecords.View = View.Details;
            listViewPersonalRecords.DoubleClick += listViewPersonalRecords_DoubleClick;
            // 
            // playDate
            // 
            playDate.Text = "日時";
            playDate.Width = 120;
            // 
            // mode
            // 
            mode.Text = "モード";
            mode.Width = 90;
            // 
            // bot
            // 
            bot.Text = "ボット";
            bot.TextAlign = HorizontalAlignment.Center;
            bot.Width = 70;
            // 
            // elapsed
            // 
            elapsed.Text = "ゲーム時間";
            elapsed.TextAlign = HorizontalAlignment.Center;
            elapsed.Width = 90;
            // 
            // placement
            // 
            placement.Text = "順位";
            placement.TextAlign = HorizontalAlignment.Center;
            // 
            // eliminations
            // 
            eliminations.Text = "撃破数";
            eliminations.TextAlign = HorizontalAlignment.Center;
            // 
            // asists
            // 
            asists.Text = "アシスト数";
            asists.TextAlign = HorizontalAlignment.Center;
            // 
            // filename
            // 
            filename.Text = "filename";
            filename.Width = 0;
            // 
            // btnReadReplays
            // 
            btnReadReplays.Font = new Font("Yu Gothic UI", 9.75F);
            btnReadReplays.Location = new Point(593, 12);
            btnReadReplays.Name = "btnReadReplays";
            btnReadReplays.Size = new Size(68, 33);
            btnReadReplays.TabIndex = 1;
            btnReadReplays.Text = "読み込み";
            btnReadReplays.UseVisualStyleBackColor = true;
            btnReadReplays.Click += btnReadReplays_Click;
            // 
            // lblKillRate
            // 
            lblKillRate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblKillRate.BackColor = SystemColors.Highlight;
            lblKillRate.Font = new Font("メイリオ", 36F);
            lblKillRate.ForeColor = SystemColors.Control;
            lblKillRate.Location = new Point(13, 184);
            lblKillRate.Name = "lblKillRate";
            lblKillRate.RightToLeft = RightToLeft.No;
            lblKillRate.Size = new Size(146, 112);
            lblKillRate.TabIndex = 3;
            lblKillRate.Text = "0";
            lblKillRate.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblAvgPlace
            // 
            lblAvgPlace.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblAvgPlace.BackColor = SystemColors.Highlight;
            lblAvgPlace.Font = new Font("メイリオ", 36F);
            lblAvgPlace.ForeColor = SystemColors.Control;
            lblAvgPlace.Location = new Point(344, 184);
            lblAvgPlace.Name = "lblAvgPlace";
            lblAvgPlace.Size = new Size(149, 112);
            lblAvgPlace.TabIndex = 4;
            lblAvgPlace.Text = "0";
            lblAvgPlace.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblCoutVR
            // 
            lblCoutVR.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblCoutVR.BackColor = SystemColors.Highlight;
            lblCoutVR.Font = new Font("メイリオ", 36F);
            lblCoutVR.ForeColor = SystemColors.Control;
            lblCoutVR.Location = new Point(512, 184);
            lblCoutVR.Name = "lblCoutVR";
            lblCoutVR.Size = new Size(149, 112);
            lblCoutVR.TabIndex = 5;
            lblCoutVR.Text = "0";
            lblCoutVR.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Font = new Font("Yu Gothic UI", 11.25F);
            label1.Location = new Point(41, 161);
            label1.Name = "label1";
            label1.Size = new Size(84, 20);
            label1.TabIndex = 6;
            label1.Text = "平均撃破数";
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label2.AutoSize = true;
            label2.Font = new Font("Yu Gothic UI", 11.25F);
            label2.Location = new Point(384, 161);
            label2.Name = "label2";
            label2.Size = new Size(69, 20);
            label2.TabIndex = 7;
            label2.Text = "平均順位";
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label3.AutoSize = true;
            label3.Font = new Font("Yu Gothic UI", 11.25F);
            label3.Location = new Point(540, 161);
            label3.Name = "label3";
            label3.Size = new Size(83, 20);
            label3.TabIndex = 8;
            label3.Text = "ビクロイ獲得";
            // 
            // lblAvgAsists
            // 
            lblAvgAsists.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblAvgAsists.BackColor = SystemColors.Highlight;
            lblAvgAsists.Font = new Font("メイリオ", 36F);
            lblAvgAsists.ForeColor = SystemColors.Control;
            lblAvgAsists.Location = new Point(180, 184);
            lblAvgAsists.Name = "lblAvgAsists";
            lblAvgAsists.RightToLeft = RightToLeft.No;
            lblAvgAsists.Size = new Size(146, 112);
            lblAvgAsists.TabIndex = 9;
            lblAvgAsists.Text = "0";
            lblAvgAsists.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label5.AutoSize = true;
            label5.Font = new Font("Yu Gothic UI", 11.25F);
            label5.Location = new Point(213, 161);
            label5.Name = "label5";
            label5.Size = new Size(84, 20);
            label5.TabIndex = 10;
            label5.Text = "平均アシスト";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rBtnOneDay);
            groupBox1.Controls.Add(rBtnToday);
            groupBox1.Font = new Font("Yu Gothic UI", 9.75F);
            groupBox1.Location = new Point(593, 63);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(68, 76);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "範囲";
            // 
            // rBtnOneDay
            // 
            rBtnOneDay.AutoSize = true;
            rBtnOneDay.Font = new Font("Yu Gothic UI", 9.75F);
            rBtnOneDay.Location = new Point(11, 47);
            rBtnOneDay.Name = "rBtnOneDay";
            rBtnOneDay.Size = new Size(47, 21);
            rBtnOneDay.TabIndex = 1;
            rBtnOneDay.TabStop = true;
            rBtnOneDay.Text = "24h";
            rBtnOneDay.UseVisualStyleBackColor = true;
            // 
            // rBtnToday
            // 
            rBtnToday.AutoSize = true;
            rBtnToday.Checked = true;
            rBtnToday.Font = new Font("Yu Gothic UI", 9.75F);
            rBtnToday.Location = new Point(11, 22);
            rBtnToday.Name = "rBtnToday";
            rBtnToday.Size = new Size(52, 21);
            rBtnToday.TabIndex = 0;
            rBtnToday.TabStop = true;
            rBtnToday.Text = "今日";
            rBtnToday.UseVisualStyleBackColor = true;
            rBtnToday.CheckedChanged += rBtnToday_CheckedChanged;
            // 
            // recordPlot
            // 
            recordPlot.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            recordPlot.Location = new Point(13, 313);
            recordPlot.Margin = new Padding(4, 2, 4, 2);
            recordPlot.Name = "recordPlot";
            recordPlot.Size = new Size(647, 221);
            recordPlot.TabIndex = 12;
            // 
            // MatchRecordForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(673, 546);
            Controls.Add(recordPlot);
            Controls.Add(groupBox1);
            Controls.Add(label5);
            Controls.Add(lblAvgAsists);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(lblCoutVR);
            Controls.Add(lblAvgPlace);
            Controls.Add(lblKillRate);
            Controls.Add(btnReadReplays);
            Controls.Add(listViewPersonalRecords);
            Font = new Font("Yu Gothic UI", 12F);
            MaximumSize = new Size(689, 1000);
            MinimumSize = new Size(689, 585);
            Name = "MatchRecordForm";
            Text = "戦績";
            Load += MatchRecordForm_Load;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }



        #endregion

        private ListView listViewPersonalRecords;
        private ColumnHeader playDate;
        private ColumnHeader elapsed;
        private Button btnReadReplays;
        private ColumnHeader mode;
        private ColumnHeader placement;
        private ColumnHeader eliminations;
        private Label lblKillRate;
        private Label lblAvgPlace;
        private Label lblCoutVR;
        private Label label1;
        private Label label2;
        private Label label3;
        private ColumnHeader asists;
        private Label lblAvgAsists;
        private Label label5;
        private GroupBox groupBox1;
        private RadioButton rBtnOneDay;
        private RadioButton rBtnToday;
        /// <summary>
        /// The zero-width column that holds each row's replay path for the double-click handler.
        /// </summary>
        private ColumnHeader filename;
        private ScottPlot.FormsPlot recordPlot;
        private ColumnHeader bot;
        private IContainer components;
    }
}
