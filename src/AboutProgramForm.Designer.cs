namespace FortniteReplayAnalyze
{
    partial class AboutProgramForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblAboutApplication = new System.Windows.Forms.Label();
            this.lblAppVersion = new System.Windows.Forms.Label();
            this.liLblMyPage = new System.Windows.Forms.LinkLabel();
            this.btnAboutAppOK = new System.Windows.Forms.Button();
            this.labelAppVersion = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblAboutApplication
            // 
            this.lblAboutApplication.AutoSize = true;
            this.lblAboutApplication.Location = new System.Drawing.Point(58, 71);
            this.lblAboutApplication.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAboutApplication.Name = "lblAboutApplication";
            this.lblAboutApplication.Size = new System.Drawing.Size(247, 17);
            this.lblAboutApplication.TabIndex = 0;
            this.lblAboutApplication.Text = "FORTNITEリプレイファイルを解析するアプリです";
            // 
            // lblAppVersion
            // 
            this.lblAppVersion.AutoSize = true;
            this.lblAppVersion.Location = new System.Drawing.Point(58, 32);
            this.lblAppVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAppVersion.Name = "lblAppVersion";
            this.lblAppVersion.Size = new System.Drawing.Size(102, 17);
            this.lblAppVersion.TabIndex = 1;
            this.lblAppVersion.Text = "FNRA    Version:";
            // 
            // liLblMyPage
            // 
            this.liLblMyPage.AutoSize = true;
            this.liLblMyPage.Location = new System.Drawing.Point(57, 112);
            this.liLblMyPage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.liLblMyPage.Name = "liLblMyPage";
            this.liLblMyPage.Size = new System.Drawing.Size(116, 17);
            this.liLblMyPage.TabIndex = 3;
            this.liLblMyPage.TabStop = true;
            this.liLblMyPage.Text = "https://www.replay-tool.example";
            this.liLblMyPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.liLblMyPage_LinkClicked);
            // 
            // btnAboutAppOK
            // 
            this.btnAboutAppOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAboutAppOK.Location = new System.Drawing.Point(150, 277);
            this.btnAboutAppOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnAboutAppOK.Name = "btnAboutAppOK";
            this.btnAboutAppOK.Size = new System.Drawing.Size(96, 35);
            this.btnAboutAppOK.TabIndex = 4;
            this.btnAboutAppOK.Text = "OK";
            this.btnAboutAppOK.UseVisualStyleBackColor = true;
            // 
            // labelAppVersion
            // 
            this.labelAppVersion.AutoSize = true;
            this.labelAppVersion.Location = new System.Drawing.Point(172, 32);
            this.labelAppVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAppVersion.Name = "labelAppVersion";
            this.labelAppVersion.Size = new System.Drawing.Size(100, 17);
            this.labelAppVersion.TabIndex = 5;
            this.labelAppVersion.Text = "Product Version";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(57, 178);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(294, 68);
            this.label1.TabIndex = 6;
            this.label1.Text = "・本アプリの利用は利用者の自己責任です。\r\n・本アプリの作者は利用によって生じる問題、損害に対し\r\n一切の責任を負いません。\r\n・本アプリの再配布を禁止します。\r\n";
            // 
            // AboutProgramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(409, 350);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.labelAppVersion);
            this.Controls.Add(this.btnAboutAppOK);
            this.Controls.Add(this.liLblMyPage);
            this.Controls.Add(this.lblAppVersion);
            this.Controls.Add(this.lblAboutApplication);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "AboutProgramForm";
            this.Text = "アプリについて";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblAboutApplication;
        private System.Windows.Forms.Label lblAppVersion;
        private System.Windows.Forms.LinkLabel liLblMyPage;
        private System.Windows.Forms.Button btnAboutAppOK;
        private System.Windows.Forms.Label labelAppVersion;
        private System.Windows.Forms.Label label1;
    }
}
