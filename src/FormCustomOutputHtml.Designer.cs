namespace FortniteReplayAnalyze
{
    partial class FormCustomOutputHtml
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.tBoxTitle = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tBoxRangeStart = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tBoxRangeEnd = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cBoxAvgPlace = new System.Windows.Forms.CheckBox();
            this.cBoxAvgElim = new System.Windows.Forms.CheckBox();
            this.cBoxCountVR = new System.Windows.Forms.CheckBox();
            this.btnOutput = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cBoxElimPoint = new System.Windows.Forms.CheckBox();
            this.cBoxPlacePoint = new System.Windows.Forms.CheckBox();
            this.cBoxDontDispOptions = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 15);
            this.label1.TabIndex = 0;
            this.label1.Text = "タイトル";
            // 
            // tBoxTitle
            // 
            this.tBoxTitle.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tBoxTitle.Location = new System.Drawing.Point(110, 26);
            this.tBoxTitle.Name = "tBoxTitle";
            this.tBoxTitle.Size = new System.Drawing.Size(322, 27);
            this.tBoxTitle.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "出力順位範囲";
            // 
            // tBoxRangeStart
            // 
            this.tBoxRangeStart.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tBoxRangeStart.Location = new System.Drawing.Point(110, 80);
            this.tBoxRangeStart.Name = "tBoxRangeStart";
            this.tBoxRangeStart.Size = new System.Drawing.Size(59, 27);
            this.tBoxRangeStart.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(175, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "～";
            // 
            // tBoxRangeEnd
            // 
            this.tBoxRangeEnd.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.tBoxRangeEnd.Location = new System.Drawing.Point(200, 80);
            this.tBoxRangeEnd.Name = "tBoxRangeEnd";
            this.tBoxRangeEnd.Size = new System.Drawing.Size(59, 27);
            this.tBoxRangeEnd.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cBoxElimPoint);
            this.groupBox1.Controls.Add(this.cBoxPlacePoint);
            this.groupBox1.Controls.Add(this.cBoxAvgPlace);
            this.groupBox1.Controls.Add(this.cBoxAvgElim);
            this.groupBox1.Controls.Add(this.cBoxCountVR);
            this.groupBox1.Location = new System.Drawing.Point(25, 127);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(407, 100);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "出力項目";
            // 
            // cBoxAvgPlace
            // 
            this.cBoxAvgPlace.AutoSize = true;
            this.cBoxAvgPlace.Checked = true;
            this.cBoxAvgPlace.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAvgPlace.Location = new System.Drawing.Point(254, 26);
            this.cBoxAvgPlace.Name = "cBoxAvgPlace";
            this.cBoxAvgPlace.Size = new System.Drawing.Size(74, 19);
            this.cBoxAvgPlace.TabIndex = 2;
            this.cBoxAvgPlace.Text = "平均順位";
            this.cBoxAvgPlace.UseVisualStyleBackColor = true;
            // 
            // cBoxAvgElim
            // 
            this.cBoxAvgElim.AutoSize = true;
            this.cBoxAvgElim.Checked = true;
            this.cBoxAvgElim.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxAvgElim.Location = new System.Drawing.Point(131, 26);
            this.cBoxAvgElim.Name = "cBoxAvgElim";
            this.cBoxAvgElim.Size = new System.Drawing.Size(86, 19);
            this.cBoxAvgElim.TabIndex = 1;
            this.cBoxAvgElim.Text = "平均撃破数";
            this.cBoxAvgElim.UseVisualStyleBackColor = true;
            // 
            // cBoxCountVR
            // 
            this.cBoxCountVR.AutoSize = true;
            this.cBoxCountVR.Checked = true;
            this.cBoxCountVR.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxCountVR.Location = new System.Drawing.Point(17, 26);
            this.cBoxCountVR.Name = "cBoxCountVR";
            this.cBoxCountVR.Size = new System.Drawing.Size(73, 19);
            this.cBoxCountVR.TabIndex = 0;
            this.cBoxCountVR.Text = "ビクロイ数";
            this.cBoxCountVR.UseVisualStyleBackColor = true;
            // 
            // btnOutput
            // 
            this.btnOutput.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOutput.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnOutput.Location = new System.Drawing.Point(228, 253);
            this.btnOutput.Name = "btnOutput";
            this.btnOutput.Size = new System.Drawing.Size(99, 29);
            this.btnOutput.TabIndex = 7;
            this.btnOutput.Text = "HTML出力";
            this.btnOutput.UseVisualStyleBackColor = true;
            this.btnOutput.Click += new System.EventHandler(this.btnOutput_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Yu Gothic UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.btnCancel.Location = new System.Drawing.Point(333, 253);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(99, 29);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cBoxElimPoint
            // 
            this.cBoxElimPoint.AutoSize = true;
            this.cBoxElimPoint.Location = new System.Drawing.Point(131, 59);
            this.cBoxElimPoint.Name = "cBoxElimPoint";
            this.cBoxElimPoint.Size = new System.Drawing.Size(86, 19);
            this.cBoxElimPoint.TabIndex = 4;
            this.cBoxElimPoint.Text = "撃破ポイント";
            this.cBoxElimPoint.UseVisualStyleBackColor = true;
            // 
            // cBoxPlacePoint
            // 
            this.cBoxPlacePoint.AutoSize = true;
            this.cBoxPlacePoint.Location = new System.Drawing.Point(15, 59);
            this.cBoxPlacePoint.Name = "cBoxPlacePoint";
            this.cBoxPlacePoint.Size = new System.Drawing.Size(86, 19);
            this.cBoxPlacePoint.TabIndex = 3;
            this.cBoxPlacePoint.Text = "順位ポイント";
            this.cBoxPlacePoint.UseVisualStyleBackColor = true;
            // 
            // cBoxDontDispOptions
            // 
            this.cBoxDontDispOptions.AutoSize = true;
            this.cBoxDontDispOptions.Location = new System.Drawing.Point(25, 242);
            this.cBoxDontDispOptions.Name = "cBoxDontDispOptions";
            this.cBoxDontDispOptions.Size = new System.Drawing.Size(153, 19);
            this.cBoxDontDispOptions.TabIndex = 10;
            this.cBoxDontDispOptions.Text = "以後この画面を表示しない";
            this.toolTip1.SetToolTip(this.cBoxDontDispOptions, "設定画面で再表示するように設定できます\r\nこの画面を表示しないでHTML出力する場合は、標準形式で出力されます");
            this.cBoxDontDispOptions.UseVisualStyleBackColor = true;
            // 
            // FormCustomOutputHtml
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(455, 313);
            this.Controls.Add(this.cBoxDontDispOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOutput);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tBoxRangeEnd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tBoxRangeStart);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tBoxTitle);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormCustomOutputHtml";
            this.Text = "カスタムHTML出力";
            this.Load += new System.EventHandler(this.FormCustomOutputHtml_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Label label1;
        private TextBox tBoxTitle;
        private Label label2;
        private TextBox tBoxRangeStart;
        private Label label3;
        private TextBox tBoxRangeEnd;
        private GroupBox groupBox1;
        private CheckBox cBoxElimPoint;
        private CheckBox cBoxPlacePoint;
        private CheckBox cBoxAvgPlace;
        private CheckBox cBoxAvgElim;
        private CheckBox cBoxCountVR;
        private Button btnOutput;
        private Button btnCancel;
        private CheckBox cBoxDontDispOptions;
        private ToolTip toolTip1;
    }
}
