namespace FortniteReplayAnalyze {
    partial class FormDefeat {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.listViewDefeat = new System.Windows.Forms.ListView();
            this.playerName = new System.Windows.Forms.ColumnHeader();
            this.IsBot = new System.Windows.Forms.ColumnHeader();
            this.rankedRank = new System.Windows.Forms.ColumnHeader();
            this.Reason = new System.Windows.Forms.ColumnHeader();
            this.deathCause = new System.Windows.Forms.ColumnHeader();
            this.distance = new System.Windows.Forms.ColumnHeader();
            this.playerId = new System.Windows.Forms.ColumnHeader();
            this.lblDefeat = new System.Windows.Forms.Label();
            this.cBoxParentLock = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewStats = new System.Windows.Forms.ListView();
            this.playStats = new System.Windows.Forms.ColumnHeader();
            this.value = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewDefeat
            // 
            this.listViewDefeat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewDefeat.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.playerName,
            this.IsBot,
            this.rankedRank,
            this.Reason,
            this.deathCause,
            this.distance,
            this.playerId});
            this.listViewDefeat.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.listViewDefeat.Location = new System.Drawing.Point(2, 37);
            this.listViewDefeat.MultiSelect = false;
            this.listViewDefeat.Name = "listViewDefeat";
            this.listViewDefeat.Size = new System.Drawing.Size(327, 270);
            this.listViewDefeat.TabIndex = 0;
            this.listViewDefeat.UseCompatibleStateImageBehavior = false;
            this.listViewDefeat.View = System.Windows.Forms.View.Details;
            this.listViewDefeat.SelectedIndexChanged += new System.EventHandler(this.listViewDefeat_SelectedIndexChanged);
            // 
            // playerName
            // 
            this.playerName.Text = "プレイヤー名";
            this.playerName.Width = 84;
            // 
            // IsBot
            // 
            this.IsBot.Text = "機種";
            this.IsBot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.IsBot.Width = 40;
            // 
            // rankedRank
            // 
            this.rankedRank.Text = "Rank";
            this.rankedRank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.rankedRank.Width = 40;
            // 
            // Reason
            // 
            this.Reason.Text = "Action";
            this.Reason.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Reason.Width = 55;
            // 
            // deathCause
            // 
            this.deathCause.Text = "by";
            this.deathCause.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.deathCause.Width = 50;
            // 
            // distance
            // 
            this.distance.DisplayIndex = 6;
            this.distance.Text = "m";
            this.distance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.distance.Width = 40;
            // 
            // playerId
            // 
            this.playerId.DisplayIndex = 5;
            this.playerId.Text = "PlayerId";
            this.playerId.Width = 0;
            // 
            // lblDefeat
            // 
            this.lblDefeat.AutoSize = true;
            this.lblDefeat.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.lblDefeat.Location = new System.Drawing.Point(3, 7);
            this.lblDefeat.Name = "lblDefeat";
            this.lblDefeat.Size = new System.Drawing.Size(166, 20);
            this.lblDefeat.TabIndex = 1;
            this.lblDefeat.Text = "あなたが撃破したプレイヤー";
            // 
            // cBoxParentLock
            // 
            this.cBoxParentLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cBoxParentLock.AutoSize = true;
            this.cBoxParentLock.Checked = true;
            this.cBoxParentLock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxParentLock.Location = new System.Drawing.Point(12, 629);
            this.cBoxParentLock.Name = "cBoxParentLock";
            this.cBoxParentLock.Size = new System.Drawing.Size(128, 21);
            this.cBoxParentLock.TabIndex = 2;
            this.cBoxParentLock.Text = "メインウィンドウ結合";
            this.cBoxParentLock.UseVisualStyleBackColor = true;
            this.cBoxParentLock.CheckedChanged += new System.EventHandler(this.cBoxParentLock_CheckedChanged);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(12, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewDefeat);
            this.splitContainer1.Panel1.Controls.Add(this.lblDefeat);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.listViewStats);
            this.splitContainer1.Size = new System.Drawing.Size(329, 623);
            this.splitContainer1.SplitterDistance = 310;
            this.splitContainer1.TabIndex = 3;
            // 
            // listViewStats
            // 
            this.listViewStats.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewStats.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.playStats,
            this.value});
            this.listViewStats.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.listViewStats.Location = new System.Drawing.Point(0, 3);
            this.listViewStats.Name = "listViewStats";
            this.listViewStats.Size = new System.Drawing.Size(329, 306);
            this.listViewStats.TabIndex = 1;
            this.listViewStats.UseCompatibleStateImageBehavior = false;
            this.listViewStats.View = System.Windows.Forms.View.Details;
            // 
            // playStats
            // 
            this.playStats.Text = "マッチ統計データ";
            this.playStats.Width = 200;
            // 
            // value
            // 
            this.value.Text = "";
            this.value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // FormDefeat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(353, 657);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.cBoxParentLock);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.Name = "FormDefeat";
            this.Text = "マッチ統計";
            this.Load += new System.EventHandler(this.FormDefeat_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listViewDefeat;
        private System.Windows.Forms.Label lblDefeat;
        private System.Windows.Forms.ColumnHeader playerName;
        private System.Windows.Forms.ColumnHeader IsBot;
        private System.Windows.Forms.ColumnHeader Reason;
        private System.Windows.Forms.CheckBox cBoxParentLock;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView listViewStats;
        private System.Windows.Forms.Label lblStats;
        private System.Windows.Forms.ColumnHeader playStats;
        private System.Windows.Forms.ColumnHeader value;
        private System.Windows.Forms.ColumnHeader deathCause;
        private System.Windows.Forms.ColumnHeader playerId;
        private System.Windows.Forms.ColumnHeader distance;
        private System.Windows.Forms.ColumnHeader rankedRank;
    }
}
