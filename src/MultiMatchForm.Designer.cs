namespace FortniteReplayAnalyze
{
    partial class MultiMatchForm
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
            listViewReplays = new ListView();
            colReplayFile = new ColumnHeader();
            colReplayPointTable = new ColumnHeader();
            btnAddReplay = new Button();
            btnRemoveReplay = new Button();
            lblPointTable = new Label();
            comboPointTable = new ComboBox();
            cBoxMultiPointTable = new CheckBox();
            comboReplayPointTable = new ComboBox();
            cBoxFixedTeam = new CheckBox();
            btnAggregate = new Button();
            btnEdit = new Button();
            btnSettings = new Button();
            btnOutputCsv = new Button();
            btnOutputJson = new Button();
            btnOutputHtml = new Button();
            listViewScore = new ListView();
            colPlacement = new ColumnHeader();
            colName = new ColumnHeader();
            colScore = new ColumnHeader();
            colPlacementScore = new ColumnHeader();
            colEliminationScore = new ColumnHeader();
            colCountVR = new ColumnHeader();
            colEliminations = new ColumnHeader();
            colAvgEliminations = new ColumnHeader();
            colAvgPlacement = new ColumnHeader();
            colNumOfMatches = new ColumnHeader();
            SuspendLayout();
            // 
            // listViewReplays
            // 
            listViewReplays.Columns.AddRange(new ColumnHeader[] { colReplayFile, colReplayPointTable });
            listViewReplays.Font = new Font("Yu Gothic UI", 9.75F);
            listViewReplays.FullRowSelect = true;
            listViewReplays.HideSelection = false;
            listViewReplays.Location = new Point(12, 12);
            listViewReplays.MultiSelect = false;
            listViewReplays.Name = "listViewReplays";
            listViewReplays.Size = new Size(560, 150);
            listViewReplays.TabIndex = 0;
            listViewReplays.UseCompatibleStateImageBehavior = false;
            listViewReplays.View = View.Details;
            listViewReplays.SelectedIndexChanged += listViewReplays_SelectedIndexChanged;
            // 
            // colReplayFile
            // 
            colReplayFile.Text = "リプレイファイル";
            colReplayFile.Width = 380;
            // 
            // colReplayPointTable
            // 
            colReplayPointTable.Text = "ポイント表";
            colReplayPointTable.Width = 150;
            // 
            // btnAddReplay
            // 
            btnAddReplay.Font = new Font("Yu Gothic UI", 9.75F);
            btnAddReplay.Location = new Point(580, 12);
            btnAddReplay.Name = "btnAddReplay";
            btnAddReplay.Size = new Size(90, 30);
            btnAddReplay.TabIndex = 1;
            btnAddReplay.Text = "追加";
            btnAddReplay.UseVisualStyleBackColor = true;
            btnAddReplay.Click += btnAddReplay_Click;
            // 
            // btnRemoveReplay
            // 
            btnRemoveReplay.Font = new Font("Yu Gothic UI", 9.75F);
            btnRemoveReplay.Location = new Point(580, 48);
            btnRemoveReplay.Name = "btnRemoveReplay";
            btnRemoveReplay.Size = new Size(90, 30);
            btnRemoveReplay.TabIndex = 2;
            btnRemoveReplay.Text = "削除";
            btnRemoveReplay.UseVisualStyleBackColor = true;
            btnRemoveReplay.Click += btnRemoveReplay_Click;
            // 
            // lblPointTable
            // 
            lblPointTable.AutoSize = true;
            lblPointTable.Font = new Font("Yu Gothic UI", 9.75F);
            lblPointTable.Location = new Point(12, 174);
            lblPointTable.Name = "lblPointTable";
            lblPointTable.Size = new Size(60, 17);
            lblPointTable.TabIndex = 3;
            lblPointTable.Text = "ポイント表";
            // 
            // comboPointTable
            // 
            comboPointTable.DropDownStyle = ComboBoxStyle.DropDownList;
            comboPointTable.Font = new Font("Yu Gothic UI", 9.75F);
            comboPointTable.Location = new Point(84, 170);
            comboPointTable.Name = "comboPointTable";
            comboPointTable.Size = new Size(180, 25);
            comboPointTable.TabIndex = 4;
            // 
            // cBoxMultiPointTable
            // 
            cBoxMultiPointTable.AutoSize = true;
            cBoxMultiPointTable.Font = new Font("Yu Gothic UI", 9.75F);
            cBoxMultiPointTable.Location = new Point(280, 172);
            cBoxMultiPointTable.Name = "cBoxMultiPointTable";
            cBoxMultiPointTable.Size = new Size(170, 21);
            cBoxMultiPointTable.TabIndex = 5;
            cBoxMultiPointTable.Text = "リプレイ毎のポイント表";
            cBoxMultiPointTable.UseVisualStyleBackColor = true;
            // 
            // comboReplayPointTable
            // 
            comboReplayPointTable.DropDownStyle = ComboBoxStyle.DropDownList;
            comboReplayPointTable.Font = new Font("Yu Gothic UI", 9.75F);
            comboReplayPointTable.Location = new Point(452, 170);
            comboReplayPointTable.Name = "comboReplayPointTable";
            comboReplayPointTable.Size = new Size(120, 25);
            comboReplayPointTable.TabIndex = 6;
            comboReplayPointTable.SelectedIndexChanged += comboReplayPointTable_SelectedIndexChanged;
            // 
            // cBoxFixedTeam
            // 
            cBoxFixedTeam.AutoSize = true;
            cBoxFixedTeam.Font = new Font("Yu Gothic UI", 9.75F);
            cBoxFixedTeam.Location = new Point(580, 172);
            cBoxFixedTeam.Name = "cBoxFixedTeam";
            cBoxFixedTeam.Size = new Size(90, 21);
            cBoxFixedTeam.TabIndex = 7;
            cBoxFixedTeam.Text = "固定チーム";
            cBoxFixedTeam.UseVisualStyleBackColor = true;
            cBoxFixedTeam.CheckedChanged += cBoxFixedTeam_CheckedChanged;
            // 
            // btnAggregate
            // 
            btnAggregate.Font = new Font("Yu Gothic UI", 9.75F);
            btnAggregate.Location = new Point(12, 204);
            btnAggregate.Name = "btnAggregate";
            btnAggregate.Size = new Size(100, 30);
            btnAggregate.TabIndex = 8;
            btnAggregate.Text = "集計";
            btnAggregate.UseVisualStyleBackColor = true;
            btnAggregate.Click += btnAggregate_Click;
            // 
            // btnEdit
            // 
            btnEdit.Font = new Font("Yu Gothic UI", 9.75F);
            btnEdit.Location = new Point(118, 204);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(100, 30);
            btnEdit.TabIndex = 9;
            btnEdit.Text = "編集";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // btnSettings
            // 
            btnSettings.Font = new Font("Yu Gothic UI", 9.75F);
            btnSettings.Location = new Point(224, 204);
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new Size(100, 30);
            btnSettings.TabIndex = 10;
            btnSettings.Text = "設定";
            btnSettings.UseVisualStyleBackColor = true;
            btnSettings.Click += btnSettings_Click;
            // 
            // btnOutputCsv
            // 
            btnOutputCsv.Font = new Font("Yu Gothic UI", 9.75F);
            btnOutputCsv.Location = new Point(358, 204);
            btnOutputCsv.Name = "btnOutputCsv";
            btnOutputCsv.Size = new Size(100, 30);
            btnOutputCsv.TabIndex = 11;
            btnOutputCsv.Text = "CSV出力";
            btnOutputCsv.UseVisualStyleBackColor = true;
            btnOutputCsv.Click += btnOutputCsv_Click;
            // 
            // btnOutputJson
            // 
            btnOutputJson.Font = new Font("Yu Gothic UI", 9.75F);
            btnOutputJson.Location = new Point(464, 204);
            btnOutputJson.Name = "btnOutputJson";
            btnOutputJson.Size = new Size(100, 30);
            btnOutputJson.TabIndex = 12;
            btnOutputJson.Text = "JSON出力";
            btnOutputJson.UseVisualStyleBackColor = true;
            btnOutputJson.Click += btnOutputJson_Click;
            // 
            // btnOutputHtml
            // 
            btnOutputHtml.Font = new Font("Yu Gothic UI", 9.75F);
            btnOutputHtml.Location = new Point(570, 204);
            btnOutputHtml.Name = "btnOutputHtml";
            btnOutputHtml.Size = new Size(100, 30);
            btnOutputHtml.TabIndex = 13;
            btnOutputHtml.Text = "HTML出力";
            btnOutputHtml.UseVisualStyleBackColor = true;
            btnOutputHtml.Click += btnOutputHtml_Click;
            // 
            // listViewScore
            // 
            listViewScore.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewScore.Columns.AddRange(new ColumnHeader[] { colPlacement, colName, colScore, colPlacementScore, colEliminationScore, colCountVR, colEliminations, colAvgEliminations, colAvgPlacement, colNumOfMatches });
            listViewScore.Font = new Font("Yu Gothic UI", 9.75F);
            listViewScore.FullRowSelect = true;
            listViewScore.Location = new Point(12, 242);
            listViewScore.Name = "listViewScore";
            listViewScore.Size = new Size(658, 346);
            listViewScore.TabIndex = 14;
            listViewScore.UseCompatibleStateImageBehavior = false;
            listViewScore.View = View.Details;
            // 
            // colPlacement
            // 
            colPlacement.Text = "順位";
            colPlacement.Width = 45;
            // 
            // colName
            // 
            colName.Text = "プレイヤー";
            colName.Width = 180;
            // 
            // colScore
            // 
            colScore.Text = "合計";
            colScore.Width = 50;
            // 
            // colPlacementScore
            // 
            colPlacementScore.Text = "順位P";
            colPlacementScore.Width = 55;
            // 
            // colEliminationScore
            // 
            colEliminationScore.Text = "撃破P";
            colEliminationScore.Width = 55;
            // 
            // colCountVR
            // 
            colCountVR.Text = "ビクロイ";
            colCountVR.Width = 55;
            // 
            // colEliminations
            // 
            colEliminations.Text = "撃破数";
            colEliminations.Width = 55;
            // 
            // colAvgEliminations
            // 
            colAvgEliminations.Text = "平均撃破";
            colAvgEliminations.Width = 60;
            // 
            // colAvgPlacement
            // 
            colAvgPlacement.Text = "平均順位";
            colAvgPlacement.Width = 60;
            // 
            // colNumOfMatches
            // 
            colNumOfMatches.Text = "試合数";
            colNumOfMatches.Width = 50;
            // 
            // MultiMatchForm
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(682, 600);
            Controls.Add(listViewScore);
            Controls.Add(btnOutputHtml);
            Controls.Add(btnOutputJson);
            Controls.Add(btnOutputCsv);
            Controls.Add(btnSettings);
            Controls.Add(btnEdit);
            Controls.Add(btnAggregate);
            Controls.Add(cBoxFixedTeam);
            Controls.Add(comboReplayPointTable);
            Controls.Add(cBoxMultiPointTable);
            Controls.Add(comboPointTable);
            Controls.Add(lblPointTable);
            Controls.Add(btnRemoveReplay);
            Controls.Add(btnAddReplay);
            Controls.Add(listViewReplays);
            Name = "MultiMatchForm";
            Text = "複数マッチ集計";
            Load += MultiMatchForm_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ListView listViewReplays;
        private ColumnHeader colReplayFile;
        private ColumnHeader colReplayPointTable;
        private Button btnAddReplay;
        private Button btnRemoveReplay;
        private Label lblPointTable;
        private ComboBox comboPointTable;
        private CheckBox cBoxMultiPointTable;
        private ComboBox comboReplayPointTable;
        private CheckBox cBoxFixedTeam;
        private Button btnAggregate;
        private Button btnEdit;
        private Button btnSettings;
        private Button btnOutputCsv;
        private Button btnOutputJson;
        private Button btnOutputHtml;
        private ListView listViewScore;
        private ColumnHeader colPlacement;
        private ColumnHeader colName;
        private ColumnHeader colScore;
        private ColumnHeader colPlacementScore;
        private ColumnHeader colEliminationScore;
        private ColumnHeader colCountVR;
        private ColumnHeader colEliminations;
        private ColumnHeader colAvgEliminations;
        private ColumnHeader colAvgPlacement;
        private ColumnHeader colNumOfMatches;
    }
}
