namespace FortniteReplayAnalyze
{
    partial class MultiMatchSettingsForm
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
            this.btnMultiSettingsOK = new System.Windows.Forms.Button();
            this.btnMultiSettingsCancel = new System.Windows.Forms.Button();
            this.gBoxElimPoint = new System.Windows.Forms.GroupBox();
            this.rBtnPersonalElimination = new System.Windows.Forms.RadioButton();
            this.rBtnTeamElimination = new System.Windows.Forms.RadioButton();
            this.gBoxHtmlType = new System.Windows.Forms.GroupBox();
            this.rBtnHtmlTagOnly = new System.Windows.Forms.RadioButton();
            this.rBtnHtmlCustomCSS = new System.Windows.Forms.RadioButton();
            this.rBtnStandardHtml = new System.Windows.Forms.RadioButton();
            this.gBoxHtmlColor = new System.Windows.Forms.GroupBox();
            this.rBtnHtmlLight = new System.Windows.Forms.RadioButton();
            this.rBtnHtmlDark = new System.Windows.Forms.RadioButton();
            this.cBoxDisplayCustomOptions = new System.Windows.Forms.CheckBox();
            this.gBoxElimPoint.SuspendLayout();
            this.gBoxHtmlType.SuspendLayout();
            this.gBoxHtmlColor.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMultiSettingsOK
            // 
            this.btnMultiSettingsOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMultiSettingsOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnMultiSettingsOK.Location = new System.Drawing.Point(198, 695);
            this.btnMultiSettingsOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMultiSettingsOK.Name = "btnMultiSettingsOK";
            this.btnMultiSettingsOK.Size = new System.Drawing.Size(96, 49);
            this.btnMultiSettingsOK.TabIndex = 0;
            this.btnMultiSettingsOK.Text = "OK";
            this.btnMultiSettingsOK.UseVisualStyleBackColor = true;
            this.btnMultiSettingsOK.Click += new System.EventHandler(this.btnMultiSettingsOK_Click);
            // 
            // btnMultiSettingsCancel
            // 
            this.btnMultiSettingsCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMultiSettingsCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMultiSettingsCancel.Location = new System.Drawing.Point(314, 695);
            this.btnMultiSettingsCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnMultiSettingsCancel.Name = "btnMultiSettingsCancel";
            this.btnMultiSettingsCancel.Size = new System.Drawing.Size(96, 49);
            this.btnMultiSettingsCancel.TabIndex = 1;
            this.btnMultiSettingsCancel.Text = "キャンセル";
            this.btnMultiSettingsCancel.UseVisualStyleBackColor = true;
            // 
            // gBoxElimPoint
            // 
            this.gBoxElimPoint.Controls.Add(this.rBtnPersonalElimination);
            this.gBoxElimPoint.Controls.Add(this.rBtnTeamElimination);
            this.gBoxElimPoint.Location = new System.Drawing.Point(60, 51);
            this.gBoxElimPoint.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBoxElimPoint.Name = "gBoxElimPoint";
            this.gBoxElimPoint.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBoxElimPoint.Size = new System.Drawing.Size(328, 153);
            this.gBoxElimPoint.TabIndex = 2;
            this.gBoxElimPoint.TabStop = false;
            this.gBoxElimPoint.Text = "撃破ポイントの割り当て";
            // 
            // rBtnPersonalElimination
            // 
            this.rBtnPersonalElimination.AutoSize = true;
            this.rBtnPersonalElimination.Location = new System.Drawing.Point(30, 86);
            this.rBtnPersonalElimination.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnPersonalElimination.Name = "rBtnPersonalElimination";
            this.rBtnPersonalElimination.Size = new System.Drawing.Size(136, 21);
            this.rBtnPersonalElimination.TabIndex = 1;
            this.rBtnPersonalElimination.Text = "プレイヤー毎の撃破数";
            this.rBtnPersonalElimination.UseVisualStyleBackColor = true;
            // 
            // rBtnTeamElimination
            // 
            this.rBtnTeamElimination.AutoSize = true;
            this.rBtnTeamElimination.Checked = true;
            this.rBtnTeamElimination.Location = new System.Drawing.Point(30, 48);
            this.rBtnTeamElimination.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnTeamElimination.Name = "rBtnTeamElimination";
            this.rBtnTeamElimination.Size = new System.Drawing.Size(194, 21);
            this.rBtnTeamElimination.TabIndex = 0;
            this.rBtnTeamElimination.TabStop = true;
            this.rBtnTeamElimination.Text = "チーム全員がチーム撃破数を共有";
            this.rBtnTeamElimination.UseVisualStyleBackColor = true;
            // 
            // gBoxHtmlType
            // 
            this.gBoxHtmlType.Controls.Add(this.rBtnHtmlTagOnly);
            this.gBoxHtmlType.Controls.Add(this.rBtnHtmlCustomCSS);
            this.gBoxHtmlType.Controls.Add(this.rBtnStandardHtml);
            this.gBoxHtmlType.Location = new System.Drawing.Point(64, 236);
            this.gBoxHtmlType.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBoxHtmlType.Name = "gBoxHtmlType";
            this.gBoxHtmlType.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBoxHtmlType.Size = new System.Drawing.Size(324, 169);
            this.gBoxHtmlType.TabIndex = 3;
            this.gBoxHtmlType.TabStop = false;
            this.gBoxHtmlType.Text = "HTML出力タイプ";
            // 
            // rBtnHtmlTagOnly
            // 
            this.rBtnHtmlTagOnly.AutoSize = true;
            this.rBtnHtmlTagOnly.Location = new System.Drawing.Point(30, 117);
            this.rBtnHtmlTagOnly.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnHtmlTagOnly.Name = "rBtnHtmlTagOnly";
            this.rBtnHtmlTagOnly.Size = new System.Drawing.Size(150, 21);
            this.rBtnHtmlTagOnly.TabIndex = 2;
            this.rBtnHtmlTagOnly.TabStop = true;
            this.rBtnHtmlTagOnly.Text = "HTMLタグのみ(未対応)";
            this.rBtnHtmlTagOnly.UseVisualStyleBackColor = true;
            // 
            // rBtnHtmlCustomCSS
            // 
            this.rBtnHtmlCustomCSS.AutoSize = true;
            this.rBtnHtmlCustomCSS.Location = new System.Drawing.Point(30, 78);
            this.rBtnHtmlCustomCSS.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnHtmlCustomCSS.Name = "rBtnHtmlCustomCSS";
            this.rBtnHtmlCustomCSS.Size = new System.Drawing.Size(107, 21);
            this.rBtnHtmlCustomCSS.TabIndex = 1;
            this.rBtnHtmlCustomCSS.Text = "CSSカスタマイズ";
            this.rBtnHtmlCustomCSS.UseVisualStyleBackColor = true;
            // 
            // rBtnStandardHtml
            // 
            this.rBtnStandardHtml.AutoSize = true;
            this.rBtnStandardHtml.Checked = true;
            this.rBtnStandardHtml.Location = new System.Drawing.Point(30, 40);
            this.rBtnStandardHtml.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnStandardHtml.Name = "rBtnStandardHtml";
            this.rBtnStandardHtml.Size = new System.Drawing.Size(52, 21);
            this.rBtnStandardHtml.TabIndex = 0;
            this.rBtnStandardHtml.TabStop = true;
            this.rBtnStandardHtml.Text = "標準";
            this.rBtnStandardHtml.UseVisualStyleBackColor = true;
            // 
            // gBoxHtmlColor
            // 
            this.gBoxHtmlColor.Controls.Add(this.rBtnHtmlLight);
            this.gBoxHtmlColor.Controls.Add(this.rBtnHtmlDark);
            this.gBoxHtmlColor.Location = new System.Drawing.Point(64, 455);
            this.gBoxHtmlColor.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBoxHtmlColor.Name = "gBoxHtmlColor";
            this.gBoxHtmlColor.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.gBoxHtmlColor.Size = new System.Drawing.Size(324, 115);
            this.gBoxHtmlColor.TabIndex = 4;
            this.gBoxHtmlColor.TabStop = false;
            this.gBoxHtmlColor.Text = "HTML表示カラー";
            // 
            // rBtnHtmlLight
            // 
            this.rBtnHtmlLight.AutoSize = true;
            this.rBtnHtmlLight.Location = new System.Drawing.Point(24, 71);
            this.rBtnHtmlLight.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnHtmlLight.Name = "rBtnHtmlLight";
            this.rBtnHtmlLight.Size = new System.Drawing.Size(53, 21);
            this.rBtnHtmlLight.TabIndex = 1;
            this.rBtnHtmlLight.Text = "ライト";
            this.rBtnHtmlLight.UseVisualStyleBackColor = true;
            // 
            // rBtnHtmlDark
            // 
            this.rBtnHtmlDark.AutoSize = true;
            this.rBtnHtmlDark.Checked = true;
            this.rBtnHtmlDark.Location = new System.Drawing.Point(27, 34);
            this.rBtnHtmlDark.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.rBtnHtmlDark.Name = "rBtnHtmlDark";
            this.rBtnHtmlDark.Size = new System.Drawing.Size(54, 21);
            this.rBtnHtmlDark.TabIndex = 0;
            this.rBtnHtmlDark.TabStop = true;
            this.rBtnHtmlDark.Text = "ダーク";
            this.rBtnHtmlDark.UseVisualStyleBackColor = true;
            // 
            // cBoxDisplayCustomOptions
            // 
            this.cBoxDisplayCustomOptions.AutoSize = true;
            this.cBoxDisplayCustomOptions.Checked = true;
            this.cBoxDisplayCustomOptions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxDisplayCustomOptions.Location = new System.Drawing.Point(64, 606);
            this.cBoxDisplayCustomOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cBoxDisplayCustomOptions.Name = "cBoxDisplayCustomOptions";
            this.cBoxDisplayCustomOptions.Size = new System.Drawing.Size(226, 21);
            this.cBoxDisplayCustomOptions.TabIndex = 5;
            this.cBoxDisplayCustomOptions.Text = "HTML出力内容のカスタム画面を表示";
            this.cBoxDisplayCustomOptions.UseVisualStyleBackColor = true;
            // 
            // MultiMatchSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(446, 762);
            this.Controls.Add(this.cBoxDisplayCustomOptions);
            this.Controls.Add(this.gBoxHtmlColor);
            this.Controls.Add(this.gBoxHtmlType);
            this.Controls.Add(this.gBoxElimPoint);
            this.Controls.Add(this.btnMultiSettingsCancel);
            this.Controls.Add(this.btnMultiSettingsOK);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "MultiMatchSettingsForm";
            this.Text = "複数マッチ集計設定";
            this.Load += new System.EventHandler(this.MultiMatchSettingsForm_Load);
            this.gBoxElimPoint.ResumeLayout(false);
            this.gBoxElimPoint.PerformLayout();
            this.gBoxHtmlType.ResumeLayout(false);
            this.gBoxHtmlType.PerformLayout();
            this.gBoxHtmlColor.ResumeLayout(false);
            this.gBoxHtmlColor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.Button btnMultiSettingsOK;
        private System.Windows.Forms.Button btnMultiSettingsCancel;
        private System.Windows.Forms.GroupBox gBoxElimPoint;
        private System.Windows.Forms.RadioButton rBtnPersonalElimination;
        private System.Windows.Forms.RadioButton rBtnTeamElimination;
        private System.Windows.Forms.GroupBox gBoxHtmlType;
        private System.Windows.Forms.RadioButton rBtnHtmlCustomCSS;
        private System.Windows.Forms.RadioButton rBtnStandardHtml;
        private System.Windows.Forms.RadioButton rBtnHtmlTagOnly;
        private System.Windows.Forms.GroupBox gBoxHtmlColor;
        private System.Windows.Forms.RadioButton rBtnHtmlLight;
        private System.Windows.Forms.RadioButton rBtnHtmlDark;
        private System.Windows.Forms.CheckBox cBoxDisplayCustomOptions;
    }
}
