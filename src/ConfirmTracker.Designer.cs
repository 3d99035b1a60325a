namespace FortniteReplayAnalyze
{
    partial class ConfirmTracker
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnConfirmTracker = new System.Windows.Forms.Button();
            this.cBoxConfirmTracker = new System.Windows.Forms.CheckBox();
            this.tBoxConfirmTracker = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnConfirmTracker
            // 
            this.btnConfirmTracker.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnConfirmTracker.Location = new System.Drawing.Point(84, 177);
            this.btnConfirmTracker.Name = "btnConfirmTracker";
            this.btnConfirmTracker.Size = new System.Drawing.Size(83, 27);
            this.btnConfirmTracker.TabIndex = 0;
            this.btnConfirmTracker.Text = "OK";
            this.btnConfirmTracker.UseVisualStyleBackColor = true;
            this.btnConfirmTracker.Click += new System.EventHandler(this.btnConfirmTracker_Click);
            // 
            // cBoxConfirmTracker
            // 
            this.cBoxConfirmTracker.AutoSize = true;
            this.cBoxConfirmTracker.Location = new System.Drawing.Point(119, 152);
            this.cBoxConfirmTracker.Name = "cBoxConfirmTracker";
            this.cBoxConfirmTracker.Size = new System.Drawing.Size(153, 19);
            this.cBoxConfirmTracker.TabIndex = 1;
            this.cBoxConfirmTracker.Text = "この確認を以降表示しない";
            this.cBoxConfirmTracker.UseVisualStyleBackColor = true;
            // 
            // tBoxConfirmTracker
            // 
            this.tBoxConfirmTracker.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tBoxConfirmTracker.Location = new System.Drawing.Point(25, 22);
            this.tBoxConfirmTracker.Multiline = true;
            this.tBoxConfirmTracker.Name = "tBoxConfirmTracker";
            this.tBoxConfirmTracker.ReadOnly = true;
            this.tBoxConfirmTracker.Size = new System.Drawing.Size(339, 112);
            this.tBoxConfirmTracker.TabIndex = 2;
            this.tBoxConfirmTracker.Text = "Fortnite TrackerのWebサイトをブラウザで表示します。\r\nFortnite Trackerは本アプリとは無関係です。\r\nプレイヤ" +
    "ーがプレイ情報を公開していない場合は表示されません。\r\n短時間に繰り返しアクセスすると、Fortnite Trackerサイト" +
    "の規制により一定時間表示されなくなることがあるようです。\r\n\r\n以上、ご理解の上、OKボタンを押してください。";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(208, 177);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 27);
            this.button1.TabIndex = 3;
            this.button1.Text = "キャンセル";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // ConfirmTracker
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(409, 226);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tBoxConfirmTracker);
            this.Controls.Add(this.cBoxConfirmTracker);
            this.Controls.Add(this.btnConfirmTracker);
            this.Name = "ConfirmTracker";
            this.Text = "ConfirmTracker";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button btnConfirmTracker;
        private CheckBox cBoxConfirmTracker;
        private TextBox tBoxConfirmTracker;
        private Button button1;
    }
}
