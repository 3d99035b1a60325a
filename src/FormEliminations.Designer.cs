namespace FortniteReplayAnalyze {
    partial class FormEliminations {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lViewElims = new System.Windows.Forms.ListView();
            this.eliminator = new System.Windows.Forms.ColumnHeader();
            this.eliminated = new System.Windows.Forms.ColumnHeader();
            this.stormPhase = new System.Windows.Forms.ColumnHeader();
            this.action = new System.Windows.Forms.ColumnHeader();
            this.weapon = new System.Windows.Forms.ColumnHeader();
            this.rBtnTimeSort = new System.Windows.Forms.RadioButton();
            this.rBtnGroupByPlayer = new System.Windows.Forms.RadioButton();
            this.btnOutputJson = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lViewElims
            // 
            this.lViewElims.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lViewElims.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.eliminator,
            this.eliminated,
            this.stormPhase,
            this.action,
            this.weapon});
            this.lViewElims.Location = new System.Drawing.Point(15, 63);
            this.lViewElims.Margin = new System.Windows.Forms.Padding(4);
            this.lViewElims.Name = "lViewElims";
            this.lViewElims.Size = new System.Drawing.Size(706, 781);
            this.lViewElims.TabIndex = 0;
            this.lViewElims.UseCompatibleStateImageBehavior = false;
            this.lViewElims.View = System.Windows.Forms.View.Details;
            // 
            // eliminator
            // 
            this.eliminator.Text = "撃破したプレイヤー";
            this.eliminator.Width = 140;
            // 
            // eliminated
            // 
            this.eliminated.Text = "撃破されたプレイヤー";
            this.eliminated.Width = 140;
            // 
            // stormPhase
            // 
            this.stormPhase.Text = "ストーム";
            this.stormPhase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // action
            // 
            this.action.Text = "アクション";
            this.action.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.action.Width = 70;
            // 
            // weapon
            // 
            this.weapon.Text = "by";
            this.weapon.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.weapon.Width = 80;
            // 
            // rBtnTimeSort
            // 
            this.rBtnTimeSort.AutoSize = true;
            this.rBtnTimeSort.Checked = true;
            this.rBtnTimeSort.Location = new System.Drawing.Point(27, 17);
            this.rBtnTimeSort.Margin = new System.Windows.Forms.Padding(4);
            this.rBtnTimeSort.Name = "rBtnTimeSort";
            this.rBtnTimeSort.Size = new System.Drawing.Size(91, 21);
            this.rBtnTimeSort.TabIndex = 1;
            this.rBtnTimeSort.TabStop = true;
            this.rBtnTimeSort.Text = "時系列表示";
            this.rBtnTimeSort.UseVisualStyleBackColor = true;
            this.rBtnTimeSort.CheckedChanged += new System.EventHandler(this.rBtnTimeSort_CheckedChanged);
            // 
            // rBtnGroupByPlayer
            // 
            this.rBtnGroupByPlayer.AutoSize = true;
            this.rBtnGroupByPlayer.Location = new System.Drawing.Point(171, 17);
            this.rBtnGroupByPlayer.Margin = new System.Windows.Forms.Padding(4);
            this.rBtnGroupByPlayer.Name = "rBtnGroupByPlayer";
            this.rBtnGroupByPlayer.Size = new System.Drawing.Size(112, 21);
            this.rBtnGroupByPlayer.TabIndex = 2;
            this.rBtnGroupByPlayer.Text = "プレイヤー別表示";
            this.rBtnGroupByPlayer.UseVisualStyleBackColor = true;
            // 
            // btnOutputJson
            // 
            this.btnOutputJson.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutputJson.Location = new System.Drawing.Point(606, 860);
            this.btnOutputJson.Margin = new System.Windows.Forms.Padding(4);
            this.btnOutputJson.Name = "btnOutputJson";
            this.btnOutputJson.Size = new System.Drawing.Size(117, 43);
            this.btnOutputJson.TabIndex = 3;
            this.btnOutputJson.Text = "JSON出力";
            this.btnOutputJson.UseVisualStyleBackColor = true;
            this.btnOutputJson.Click += new System.EventHandler(this.btnOutputJson_Click);
            // 
            // FormEliminations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(738, 920);
            this.Controls.Add(this.btnOutputJson);
            this.Controls.Add(this.rBtnGroupByPlayer);
            this.Controls.Add(this.rBtnTimeSort);
            this.Controls.Add(this.lViewElims);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximumSize = new System.Drawing.Size(754, 1418);
            this.MinimumSize = new System.Drawing.Size(754, 404);
            this.Name = "FormEliminations";
            this.Text = "撃破詳細情報";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView lViewElims;
        private System.Windows.Forms.ColumnHeader eliminator;
        private System.Windows.Forms.ColumnHeader eliminated;
        private System.Windows.Forms.ColumnHeader action;
        private System.Windows.Forms.ColumnHeader weapon;
        private System.Windows.Forms.ColumnHeader stormPhase;
        private System.Windows.Forms.RadioButton rBtnTimeSort;
        private System.Windows.Forms.RadioButton rBtnGroupByPlayer;
        private System.Windows.Forms.Button btnOutputJson;
    }
}
