namespace FortniteReplayAnalyze
{
    partial class Form1
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            menuStrip1 = new MenuStrip();
            menuFile = new ToolStripMenuItem();
            menuItemOpenReplay = new ToolStripMenuItem();
            menuItemOutputCsv = new ToolStripMenuItem();
            menuItemOutputHtml = new ToolStripMenuItem();
            menuItemExit = new ToolStripMenuItem();
            menuTool = new ToolStripMenuItem();
            menuItemPointTable = new ToolStripMenuItem();
            menuItemMultiMatch = new ToolStripMenuItem();
            menuItemEliminations = new ToolStripMenuItem();
            menuItemMatchRecord = new ToolStripMenuItem();
            menuItemSettings = new ToolStripMenuItem();
            menuHelp = new ToolStripMenuItem();
            menuItemAbout = new ToolStripMenuItem();
            lblMode = new Label();
            lblPlayDate = new Label();
            lblPlacement = new Label();
            lblEliminations = new Label();
            lblTeamEliminations = new Label();
            lblDowner = new Label();
            lblPointTable = new Label();
            comboPointTable = new ComboBox();
            lblArenaDivision = new Label();
            comboArenaDivision = new ComboBox();
            lblArenaPoint = new Label();
            listViewResult = new ListView();
            colPlacement = new ColumnHeader();
            colTeamKills = new ColumnHeader();
            colPlayer = new ColumnHeader();
            colKills = new ColumnHeader();
            colPlatform = new ColumnHeader();
            colPlacementPoint = new ColumnHeader();
            colKillPoint = new ColumnHeader();
            colScore = new ColumnHeader();
            menuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { menuFile, menuTool, menuHelp });
            menuStrip1.Location = new Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new Size(640, 24);
            menuStrip1.TabIndex = 0;
            // 
            // menuFile
            // 
            menuFile.DropDownItems.AddRange(new ToolStripItem[] { menuItemOpenReplay, menuItemOutputCsv, menuItemOutputHtml, menuItemExit });
            menuFile.Name = "menuFile";
            menuFile.Text = "ファイル";
            // 
            // menuItemOpenReplay
            // 
            menuItemOpenReplay.Name = "menuItemOpenReplay";
            menuItemOpenReplay.Text = "リプレイファイルを開く";
            menuItemOpenReplay.Click += menuItemOpenReplay_Click;
            // 
            // menuItemOutputCsv
            // 
            menuItemOutputCsv.Name = "menuItemOutputCsv";
            menuItemOutputCsv.Text = "CSV出力";
            menuItemOutputCsv.Click += menuItemOutputCsv_Click;
            // 
            // menuItemOutputHtml
            // 
            menuItemOutputHtml.Name = "menuItemOutputHtml";
            menuItemOutputHtml.Text = "HTML出力";
            menuItemOutputHtml.Click += menuItemOutputHtml_Click;
            // 
            // menuItemExit
            // 
            menuItemExit.Name = "menuItemExit";
            menuItemExit.Text = "終了";
            menuItemExit.Click += menuItemExit_Click;
            // 
            // menuTool
            // 
            menuTool.DropDownItems.AddRange(new ToolStripItem[] { menuItemPointTable, menuItemMultiMatch, menuItemEliminations, menuItemMatchRecord, menuItemSettings });
            menuTool.Name = "menuTool";
            menuTool.Text = "ツール";
            // 
            // menuItemPointTable
            // 
            menuItemPointTable.Name = "menuItemPointTable";
            menuItemPointTable.Text = "ポイント表";
            menuItemPointTable.Click += menuItemPointTable_Click;
            // 
            // menuItemMultiMatch
            // 
            menuItemMultiMatch.Name = "menuItemMultiMatch";
            menuItemMultiMatch.Text = "複数マッチ集計";
            menuItemMultiMatch.Click += menuItemMultiMatch_Click;
            // 
            // menuItemEliminations
            // 
            menuItemEliminations.Name = "menuItemEliminations";
            menuItemEliminations.Text = "撃破詳細情報";
            menuItemEliminations.Click += menuItemEliminations_Click;
            // 
            // menuItemMatchRecord
            // 
            menuItemMatchRecord.Name = "menuItemMatchRecord";
            menuItemMatchRecord.Text = "戦績";
            menuItemMatchRecord.Click += menuItemMatchRecord_Click;
            // 
            // menuItemSettings
            // 
            menuItemSettings.Name = "menuItemSettings";
            menuItemSettings.Text = "設定";
            menuItemSettings.Click += menuItemSettings_Click;
            // 
            // menuHelp
            // 
            menuHelp.DropDownItems.AddRange(new ToolStripItem[] { menuItemAbout });
            menuHelp.Name = "menuHelp";
            menuHelp.Text = "ヘルプ";
            // 
            // menuItemAbout
            // 
            menuItemAbout.Name = "menuItemAbout";
            menuItemAbout.Text = "アプリについて";
            menuItemAbout.Click += menuItemAbout_Click;
            // 
            // lblMode
            // 
            lblMode.AutoSize = true;
            lblMode.Font = new Font("Yu Gothic UI", 12F);
            lblMode.Location = new Point(12, 34);
            lblMode.Name = "lblMode";
            lblMode.Size = new Size(60, 21);
            lblMode.TabIndex = 1;
            lblMode.Text = "モード: -";
            // 
            // lblPlayDate
            // 
            lblPlayDate.AutoSize = true;
            lblPlayDate.Font = new Font("Yu Gothic UI", 12F);
            lblPlayDate.Location = new Point(300, 34);
            lblPlayDate.Name = "lblPlayDate";
            lblPlayDate.Size = new Size(60, 21);
            lblPlayDate.TabIndex = 2;
            lblPlayDate.Text = "日時: -";
            // 
            // lblPlacement
            // 
            lblPlacement.AutoSize = true;
            lblPlacement.Font = new Font("Yu Gothic UI", 14.25F, FontStyle.Bold);
            lblPlacement.Location = new Point(12, 62);
            lblPlacement.Name = "lblPlacement";
            lblPlacement.Size = new Size(70, 25);
            lblPlacement.TabIndex = 3;
            lblPlacement.Text = "順位: -";
            // 
            // lblEliminations
            // 
            lblEliminations.AutoSize = true;
            lblEliminations.Font = new Font("Yu Gothic UI", 14.25F, FontStyle.Bold);
            lblEliminations.Location = new Point(160, 62);
            lblEliminations.Name = "lblEliminations";
            lblEliminations.Size = new Size(90, 25);
            lblEliminations.TabIndex = 4;
            lblEliminations.Text = "撃破数: -";
            // 
            // lblTeamEliminations
            // 
            lblTeamEliminations.AutoSize = true;
            lblTeamEliminations.Font = new Font("Yu Gothic UI", 14.25F, FontStyle.Bold);
            lblTeamEliminations.Location = new Point(330, 62);
            lblTeamEliminations.Name = "lblTeamEliminations";
            lblTeamEliminations.Size = new Size(130, 25);
            lblTeamEliminations.TabIndex = 5;
            lblTeamEliminations.Text = "チーム撃破数: -";
            // 
            // lblDowner
            // 
            lblDowner.AutoSize = true;
            lblDowner.Font = new Font("Yu Gothic UI", 9.75F);
            lblDowner.Location = new Point(12, 94);
            lblDowner.Name = "lblDowner";
            lblDowner.Size = new Size(150, 17);
            lblDowner.TabIndex = 6;
            lblDowner.Text = "撃破されたプレイヤー: -";
            // 
            // lblPointTable
            // 
            lblPointTable.AutoSize = true;
            lblPointTable.Font = new Font("Yu Gothic UI", 9.75F);
            lblPointTable.Location = new Point(12, 124);
            lblPointTable.Name = "lblPointTable";
            lblPointTable.Size = new Size(60, 17);
            lblPointTable.TabIndex = 7;
            lblPointTable.Text = "ポイント表";
            // 
            // comboPointTable
            // 
            comboPointTable.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPointTable.Font = new Font("Yu Gothic UI", 9.75F);
            comboPointTable.Location = new Point(84, 120);
            comboPointTable.Name = "comboPointTable";
            comboPointTable.Size = new Size(200, 25);
            comboPointTable.TabIndex = 8;
            comboPointTable.SelectedIndexChanged += comboPointTable_SelectedIndexChanged;
            // 
            // lblArenaDivision
            // 
            lblArenaDivision.AutoSize = true;
            lblArenaDivision.Font = new Font("Yu Gothic UI", 9.75F);
            lblArenaDivision.Location = new Point(300, 124);
            lblArenaDivision.Name = "lblArenaDivision";
            lblArenaDivision.Size = new Size(80, 17);
            lblArenaDivision.TabIndex = 9;
            lblArenaDivision.Text = "アリーナ ディビジョン";
            // 
            // comboArenaDivision
            // 
            comboArenaDivision.DropDownStyle = ComboBoxStyle.DropDownList;
            comboArenaDivision.Font = new Font("Yu Gothic UI", 9.75F);
            comboArenaDivision.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            comboArenaDivision.Location = new Point(430, 120);
            comboArenaDivision.Name = "comboArenaDivision";
            comboArenaDivision.Size = new Size(50, 25);
            comboArenaDivision.TabIndex = 10;
            comboArenaDivision.SelectedIndexChanged += comboArenaDivision_SelectedIndexChanged;
            // 
            // lblArenaPoint
            // 
            lblArenaPoint.AutoSize = true;
            lblArenaPoint.Font = new Font("Yu Gothic UI", 9.75F);
            lblArenaPoint.Location = new Point(490, 124);
            lblArenaPoint.Name = "lblArenaPoint";
            lblArenaPoint.Size = new Size(80, 17);
            lblArenaPoint.TabIndex = 11;
            lblArenaPoint.Text = "ポイント: -";
            // 
            // listViewResult
            // 
            listViewResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewResult.Columns.AddRange(new ColumnHeader[] { colPlacement, colTeamKills, colPlayer, colKills, colPlatform, colPlacementPoint, colKillPoint, colScore });
            listViewResult.Font = new Font("Yu Gothic UI", 9.75F);
            listViewResult.FullRowSelect = true;
            listViewResult.Location = new Point(12, 152);
            listViewResult.Name = "listViewResult";
            listViewResult.Size = new Size(616, 436);
            listViewResult.TabIndex = 12;
            listViewResult.UseCompatibleStateImageBehavior = false;
            listViewResult.View = View.Details;
            listViewResult.DoubleClick += listViewResult_DoubleClick;
            // 
            // colPlacement
            // 
            colPlacement.Text = "順位";
            colPlacement.Width = 50;
            // 
            // colTeamKills
            // 
            colTeamKills.Text = "チーム撃破数";
            colTeamKills.Width = 90;
            // 
            // colPlayer
            // 
            colPlayer.Text = "プレイヤー";
            colPlayer.Width = 160;
            // 
            // colKills
            // 
            colKills.Text = "撃破数";
            colKills.Width = 60;
            // 
            // colPlatform
            // 
            colPlatform.Text = "機種";
            colPlatform.Width = 70;
            // 
            // colPlacementPoint
            // 
            colPlacementPoint.Text = "順位P";
            colPlacementPoint.Width = 60;
            // 
            // colKillPoint
            // 
            colKillPoint.Text = "撃破P";
            colKillPoint.Width = 60;
            // 
            // colScore
            // 
            colScore.Text = "合計";
            colScore.Width = 60;
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(640, 600);
            Controls.Add(listViewResult);
            Controls.Add(lblArenaPoint);
            Controls.Add(comboArenaDivision);
            Controls.Add(lblArenaDivision);
            Controls.Add(comboPointTable);
            Controls.Add(lblPointTable);
            Controls.Add(lblDowner);
            Controls.Add(lblTeamEliminations);
            Controls.Add(lblEliminations);
            Controls.Add(lblPlacement);
            Controls.Add(lblPlayDate);
            Controls.Add(lblMode);
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Name = "Form1";
            Text = "FNReplayAnalyze";
            FormClosed += Form1_FormClosed;
            Load += Form1_Load;
            LocationChanged += Form1_LocationChanged;
            SizeChanged += Form1_LocationChanged;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem menuFile;
        private ToolStripMenuItem menuItemOpenReplay;
        private ToolStripMenuItem menuItemOutputCsv;
        private ToolStripMenuItem menuItemOutputHtml;
        private ToolStripMenuItem menuItemExit;
        private ToolStripMenuItem menuTool;
        private ToolStripMenuItem menuItemPointTable;
        private ToolStripMenuItem menuItemMultiMatch;
        private ToolStripMenuItem menuItemEliminations;
        private ToolStripMenuItem menuItemMatchRecord;
        private ToolStripMenuItem menuItemSettings;
        private ToolStripMenuItem menuHelp;
        private ToolStripMenuItem menuItemAbout;
        private Label lblMode;
        private Label lblPlayDate;
        private Label lblPlacement;
        private Label lblEliminations;
        private Label lblTeamEliminations;
        private Label lblDowner;
        private Label lblPointTable;
        private ComboBox comboPointTable;
        private Label lblArenaDivision;
        private ComboBox comboArenaDivision;
        private Label lblArenaPoint;
        private ListView listViewResult;
        private ColumnHeader colPlacement;
        private ColumnHeader colTeamKills;
        private ColumnHeader colPlayer;
        private ColumnHeader colKills;
        private ColumnHeader colPlatform;
        private ColumnHeader colPlacementPoint;
        private ColumnHeader colKillPoint;
        private ColumnHeader colScore;
    }
}
