namespace FortniteReplayAnalyze
{
    partial class FormPlayersDefeats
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
            lblPlayer = new Label();
            listViewDefeat = new ListView();
            playerName = new ColumnHeader();
            platform = new ColumnHeader();
            action = new ColumnHeader();
            deathCause = new ColumnHeader();
            distance = new ColumnHeader();
            btbOK = new Button();
            lblDowner = new Label();
            SuspendLayout();
            // 
            // lblPlayer
            // 
            lblPlayer.AutoSize = true;
            lblPlayer.Font = new Font("Yu Gothic UI", 12F);
            lblPlayer.Location = new Point(12, 18);
            lblPlayer.Name = "lblPlayer";
            lblPlayer.Size = new Size(67, 21);
            lblPlayer.TabIndex = 0;
            lblPlayer.Text = "プレイヤー";
            // 
            // listViewDefeat
            // 
            listViewDefeat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewDefeat.Columns.AddRange(new ColumnHeader[] { playerName, platform, action, deathCause, distance });
            listViewDefeat.Font = new Font("Yu Gothic UI", 9.75F);
            listViewDefeat.Location = new Point(12, 49);
            listViewDefeat.Name = "listViewDefeat";
            listViewDefeat.Size = new Size(305, 349);
            listViewDefeat.TabIndex = 1;
            listViewDefeat.UseCompatibleStateImageBehavior = false;
            listViewDefeat.View = View.Details;
            // 
            // playerName
            // 
            playerName.Text = "撃破したプレイヤー名";
            playerName.Width = 104;
            // 
            // platform
            // 
            platform.Text = "機種";
            platform.TextAlign = HorizontalAlignment.Center;
            platform.Width = 40;
            // 
            // action
            // 
            action.Text = "Action";
            action.Width = 55;
            // 
            // deathCause
            // 
            deathCause.Text = "by";
            deathCause.TextAlign = HorizontalAlignment.Center;
            deathCause.Width = 50;
            // 
            // distance
            // 
            distance.Text = "m";
            distance.TextAlign = HorizontalAlignment.Center;
            distance.Width = 40;
            // 
            // btbOK
            // 
            btbOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btbOK.DialogResult = DialogResult.OK;
            btbOK.Location = new Point(242, 438);
            btbOK.Name = "btbOK";
            btbOK.Size = new Size(75, 23);
            btbOK.TabIndex = 2;
            btbOK.Text = "OK";
            btbOK.UseVisualStyleBackColor = true;
            // 
            // lblDowner
            // 
            lblDowner.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            lblDowner.AutoSize = true;
            lblDowner.Location = new Point(12, 410);
            lblDowner.Name = "lblDowner";
            lblDowner.Size = new Size(119, 17);
            lblDowner.TabIndex = 3;
            lblDowner.Text = "撃破されたプレイヤー: ";
            // 
            // FormPlayersDefeats
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(329, 473);
            Controls.Add(lblDowner);
            Controls.Add(btbOK);
            Controls.Add(listViewDefeat);
            Controls.Add(lblPlayer);
            Font = new Font("Yu Gothic UI", 9.75F);
            Name = "FormPlayersDefeats";
            Text = "プレイヤー別撃破情報";
            Load += FormPlayersDefeats_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Label lblPlayer;
        private ListView listViewDefeat;
        private Button btbOK;
        private ColumnHeader playerName;
        private ColumnHeader action;
        private ColumnHeader deathCause;
        private ColumnHeader platform;
        private Label lblDowner;
        private ColumnHeader distance;
    }
}
