namespace FortniteReplayAnalyze
{
    partial class FormPoint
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewPoint = new System.Windows.Forms.DataGridView();
            this.placementPointBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnAddRecord = new System.Windows.Forms.Button();
            this.btnSavePoint = new System.Windows.Forms.Button();
            this.tBoxPointTableName = new System.Windows.Forms.TextBox();
            this.tBoxElimicationPoint = new System.Windows.Forms.TextBox();
            this.lblEliminationPoint = new System.Windows.Forms.Label();
            this.lblPointTableName = new System.Windows.Forms.Label();
            this.btnPointTableClose = new System.Windows.Forms.Button();
            this.comboSelctPointTable = new System.Windows.Forms.ComboBox();
            this.btnDeletePointTable = new System.Windows.Forms.Button();
            this.lblUpperElim = new System.Windows.Forms.Label();
            this.tBoxUpperElim = new System.Windows.Forms.TextBox();
            this.btnUpdatePoint = new System.Windows.Forms.Button();
            this.placementDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pointDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.menuStripPointTable = new System.Windows.Forms.MenuStrip();
            this.新規作成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCreateEmptyTable = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReadFromCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemOutputTemplate = new System.Windows.Forms.ToolStripMenuItem();
            this.labelCBoxPoint = new System.Windows.Forms.Label();
            this.menuItemOutputCsv = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.placementPointBindingSource)).BeginInit();
            this.menuStripPointTable.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewPoint
            // 
            this.dataGridViewPoint.AllowUserToAddRows = false;
            this.dataGridViewPoint.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.AliceBlue;
            this.dataGridViewPoint.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPoint.AutoGenerateColumns = false;
            this.dataGridViewPoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.placementDataGridViewTextBoxColumn,
            this.pointDataGridViewTextBoxColumn});
            this.dataGridViewPoint.DataSource = this.placementPointBindingSource;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPoint.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPoint.Location = new System.Drawing.Point(15, 218);
            this.dataGridViewPoint.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridViewPoint.Name = "dataGridViewPoint";
            this.dataGridViewPoint.RowHeadersVisible = false;
            this.dataGridViewPoint.Size = new System.Drawing.Size(480, 546);
            this.dataGridViewPoint.TabIndex = 0;
            // 
            // placementPointBindingSource
            // 
            this.placementPointBindingSource.DataSource = typeof(FortniteReplayAnalyze.PlacementPoint);
            // 
            // btnAddRecord
            // 
            this.btnAddRecord.Location = new System.Drawing.Point(400, 32);
            this.btnAddRecord.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddRecord.Name = "btnAddRecord";
            this.btnAddRecord.Size = new System.Drawing.Size(94, 32);
            this.btnAddRecord.TabIndex = 1;
            this.btnAddRecord.Text = "新規作成";
            this.btnAddRecord.UseVisualStyleBackColor = true;
            this.btnAddRecord.Visible = false;
            this.btnAddRecord.Click += new System.EventHandler(this.btnAddRecord_Click);
            // 
            // btnSavePoint
            // 
            this.btnSavePoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSavePoint.Enabled = false;
            this.btnSavePoint.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.btnSavePoint.Location = new System.Drawing.Point(120, 773);
            this.btnSavePoint.Margin = new System.Windows.Forms.Padding(4);
            this.btnSavePoint.Name = "btnSavePoint";
            this.btnSavePoint.Size = new System.Drawing.Size(125, 50);
            this.btnSavePoint.TabIndex = 2;
            this.btnSavePoint.Text = "追加・複製";
            this.btnSavePoint.UseVisualStyleBackColor = true;
            this.btnSavePoint.Click += new System.EventHandler(this.btnSavePoint_Click);
            // 
            // tBoxPointTableName
            // 
            this.tBoxPointTableName.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.tBoxPointTableName.Location = new System.Drawing.Point(15, 124);
            this.tBoxPointTableName.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxPointTableName.MaxLength = 255;
            this.tBoxPointTableName.Name = "tBoxPointTableName";
            this.tBoxPointTableName.Size = new System.Drawing.Size(478, 27);
            this.tBoxPointTableName.TabIndex = 3;
            // 
            // tBoxElimicationPoint
            // 
            this.tBoxElimicationPoint.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.tBoxElimicationPoint.ImeMode = System.Windows.Forms.ImeMode.Alpha;
            this.tBoxElimicationPoint.Location = new System.Drawing.Point(107, 168);
            this.tBoxElimicationPoint.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxElimicationPoint.Name = "tBoxElimicationPoint";
            this.tBoxElimicationPoint.Size = new System.Drawing.Size(91, 27);
            this.tBoxElimicationPoint.TabIndex = 4;
            this.tBoxElimicationPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblEliminationPoint
            // 
            this.lblEliminationPoint.AutoSize = true;
            this.lblEliminationPoint.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.lblEliminationPoint.Location = new System.Drawing.Point(15, 171);
            this.lblEliminationPoint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEliminationPoint.Name = "lblEliminationPoint";
            this.lblEliminationPoint.Size = new System.Drawing.Size(84, 20);
            this.lblEliminationPoint.TabIndex = 5;
            this.lblEliminationPoint.Text = "撃破ポイント";
            // 
            // lblPointTableName
            // 
            this.lblPointTableName.AutoSize = true;
            this.lblPointTableName.Location = new System.Drawing.Point(15, 103);
            this.lblPointTableName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPointTableName.Name = "lblPointTableName";
            this.lblPointTableName.Size = new System.Drawing.Size(97, 17);
            this.lblPointTableName.TabIndex = 6;
            this.lblPointTableName.Text = "ポイント表の名前";
            // 
            // btnPointTableClose
            // 
            this.btnPointTableClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPointTableClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPointTableClose.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.btnPointTableClose.Location = new System.Drawing.Point(399, 773);
            this.btnPointTableClose.Margin = new System.Windows.Forms.Padding(4);
            this.btnPointTableClose.Name = "btnPointTableClose";
            this.btnPointTableClose.Size = new System.Drawing.Size(96, 50);
            this.btnPointTableClose.TabIndex = 7;
            this.btnPointTableClose.Text = "閉じる";
            this.btnPointTableClose.UseVisualStyleBackColor = true;
            this.btnPointTableClose.Click += new System.EventHandler(this.btnPointTableClose_Click);
            // 
            // comboSelctPointTable
            // 
            this.comboSelctPointTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSelctPointTable.FormattingEnabled = true;
            this.comboSelctPointTable.Location = new System.Drawing.Point(15, 55);
            this.comboSelctPointTable.Margin = new System.Windows.Forms.Padding(4);
            this.comboSelctPointTable.Name = "comboSelctPointTable";
            this.comboSelctPointTable.Size = new System.Drawing.Size(286, 25);
            this.comboSelctPointTable.TabIndex = 8;
            this.comboSelctPointTable.SelectedIndexChanged += new System.EventHandler(this.comboSelctPointTable_SelectedIndexChanged);
            // 
            // btnDeletePointTable
            // 
            this.btnDeletePointTable.Enabled = false;
            this.btnDeletePointTable.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.btnDeletePointTable.Location = new System.Drawing.Point(15, 773);
            this.btnDeletePointTable.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeletePointTable.Name = "btnDeletePointTable";
            this.btnDeletePointTable.Size = new System.Drawing.Size(77, 50);
            this.btnDeletePointTable.TabIndex = 9;
            this.btnDeletePointTable.Text = "削除";
            this.btnDeletePointTable.UseVisualStyleBackColor = true;
            this.btnDeletePointTable.Click += new System.EventHandler(this.btnDeletePointTable_Click);
            // 
            // lblUpperElim
            // 
            this.lblUpperElim.AutoSize = true;
            this.lblUpperElim.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.lblUpperElim.Location = new System.Drawing.Point(296, 171);
            this.lblUpperElim.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUpperElim.Name = "lblUpperElim";
            this.lblUpperElim.Size = new System.Drawing.Size(114, 20);
            this.lblUpperElim.TabIndex = 10;
            this.lblUpperElim.Text = "撃破ポイント上限";
            // 
            // tBoxUpperElim
            // 
            this.tBoxUpperElim.Font = new System.Drawing.Font("Yu Gothic UI", 11.25F);
            this.tBoxUpperElim.Location = new System.Drawing.Point(418, 168);
            this.tBoxUpperElim.Margin = new System.Windows.Forms.Padding(4);
            this.tBoxUpperElim.Name = "tBoxUpperElim";
            this.tBoxUpperElim.Size = new System.Drawing.Size(75, 27);
            this.tBoxUpperElim.TabIndex = 11;
            this.tBoxUpperElim.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnUpdatePoint
            // 
            this.btnUpdatePoint.Enabled = false;
            this.btnUpdatePoint.Location = new System.Drawing.Point(252, 773);
            this.btnUpdatePoint.Name = "btnUpdatePoint";
            this.btnUpdatePoint.Size = new System.Drawing.Size(127, 50);
            this.btnUpdatePoint.TabIndex = 12;
            this.btnUpdatePoint.Text = "更新";
            this.btnUpdatePoint.UseVisualStyleBackColor = true;
            this.btnUpdatePoint.Click += new System.EventHandler(this.btnUpdatePoint_Click);
            // 
            // placementDataGridViewTextBoxColumn
            // 
            this.placementDataGridViewTextBoxColumn.DataPropertyName = "Placement";
            this.placementDataGridViewTextBoxColumn.HeaderText = "順位";
            this.placementDataGridViewTextBoxColumn.Name = "placementDataGridViewTextBoxColumn";
            this.placementDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pointDataGridViewTextBoxColumn
            // 
            this.pointDataGridViewTextBoxColumn.DataPropertyName = "Point";
            this.pointDataGridViewTextBoxColumn.HeaderText = "ポイント";
            this.pointDataGridViewTextBoxColumn.Name = "pointDataGridViewTextBoxColumn";
            // 
            // menuStripPointTable
            // 
            this.menuStripPointTable.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.新規作成ToolStripMenuItem,
            this.menuItemCsv});
            this.menuStripPointTable.Location = new System.Drawing.Point(0, 0);
            this.menuStripPointTable.Name = "menuStripPointTable";
            this.menuStripPointTable.Size = new System.Drawing.Size(510, 24);
            this.menuStripPointTable.TabIndex = 13;
            this.menuStripPointTable.Text = "menuStrip1";
            // 
            // 新規作成ToolStripMenuItem
            // 
            this.新規作成ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCreateEmptyTable});
            this.新規作成ToolStripMenuItem.Name = "新規作成ToolStripMenuItem";
            this.新規作成ToolStripMenuItem.Size = new System.Drawing.Size(67, 20);
            this.新規作成ToolStripMenuItem.Text = "新規作成";
            // 
            // menuItemCreateEmptyTable
            // 
            this.menuItemCreateEmptyTable.Name = "menuItemCreateEmptyTable";
            this.menuItemCreateEmptyTable.Size = new System.Drawing.Size(144, 22);
            this.menuItemCreateEmptyTable.Text = "空のポイント表";
            this.menuItemCreateEmptyTable.Click += new System.EventHandler(this.menuItemCreateEmptyTable_Click);
            // 
            // menuItemCsv
            // 
            this.menuItemCsv.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemReadFromCsv,
            this.menuItemOutputCsv,
            this.menuItemOutputTemplate});
            this.menuItemCsv.Name = "menuItemCsv";
            this.menuItemCsv.Size = new System.Drawing.Size(75, 20);
            this.menuItemCsv.Text = "CSV入出力";
            // 
            // menuItemReadFromCsv
            // 
            this.menuItemReadFromCsv.Name = "menuItemReadFromCsv";
            this.menuItemReadFromCsv.Size = new System.Drawing.Size(193, 22);
            this.menuItemReadFromCsv.Text = "CSVファイルから読み込み";
            this.menuItemReadFromCsv.Click += new System.EventHandler(this.menuItemReadFromCsv_Click);
            // 
            // menuItemOutputTemplate
            // 
            this.menuItemOutputTemplate.Name = "menuItemOutputTemplate";
            this.menuItemOutputTemplate.Size = new System.Drawing.Size(193, 22);
            this.menuItemOutputTemplate.Text = "CSVテンプレート出力";
            this.menuItemOutputTemplate.Click += new System.EventHandler(this.menuItemOutputTemplate_Click);
            // 
            // labelCBoxPoint
            // 
            this.labelCBoxPoint.AutoSize = true;
            this.labelCBoxPoint.Location = new System.Drawing.Point(18, 32);
            this.labelCBoxPoint.Name = "labelCBoxPoint";
            this.labelCBoxPoint.Size = new System.Drawing.Size(86, 17);
            this.labelCBoxPoint.TabIndex = 14;
            this.labelCBoxPoint.Text = "ポイント表選択";
            // 
            // menuItemOutputCsv
            // 
            this.menuItemOutputCsv.Name = "menuItemOutputCsv";
            this.menuItemOutputCsv.Size = new System.Drawing.Size(193, 22);
            this.menuItemOutputCsv.Text = "CSVファイルへ書き出し";
            this.menuItemOutputCsv.Click += new System.EventHandler(this.menuItemOutputCsv_Click);
            // 
            // FormPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(510, 840);
            this.Controls.Add(this.labelCBoxPoint);
            this.Controls.Add(this.btnUpdatePoint);
            this.Controls.Add(this.tBoxUpperElim);
            this.Controls.Add(this.lblUpperElim);
            this.Controls.Add(this.btnDeletePointTable);
            this.Controls.Add(this.comboSelctPointTable);
            this.Controls.Add(this.btnPointTableClose);
            this.Controls.Add(this.lblPointTableName);
            this.Controls.Add(this.lblEliminationPoint);
            this.Controls.Add(this.tBoxElimicationPoint);
            this.Controls.Add(this.tBoxPointTableName);
            this.Controls.Add(this.btnSavePoint);
            this.Controls.Add(this.btnAddRecord);
            this.Controls.Add(this.dataGridViewPoint);
            this.Controls.Add(this.menuStripPointTable);
            this.Font = new System.Drawing.Font("Yu Gothic UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStripPointTable;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormPoint";
            this.Text = "ポイント設定";
            this.Load += new System.EventHandler(this.FormPoint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.placementPointBindingSource)).EndInit();
            this.menuStripPointTable.ResumeLayout(false);
            this.menuStripPointTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewPoint;
        private System.Windows.Forms.BindingSource placementPointBindingSource;
        private System.Windows.Forms.Button btnAddRecord;
        private System.Windows.Forms.Button btnSavePoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn placementDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pointDataGridViewTextBoxColumn;
        private System.Windows.Forms.TextBox tBoxPointTableName;
        private System.Windows.Forms.TextBox tBoxElimicationPoint;
        private System.Windows.Forms.Label lblEliminationPoint;
        private System.Windows.Forms.Label lblPointTableName;
        private System.Windows.Forms.Button btnPointTableClose;
        private System.Windows.Forms.ComboBox comboSelctPointTable;
        private System.Windows.Forms.Button btnDeletePointTable;
        private System.Windows.Forms.Label lblUpperElim;
        private System.Windows.Forms.TextBox tBoxUpperElim;
        private System.Windows.Forms.Button btnUpdatePoint;
        private System.Windows.Forms.MenuStrip menuStripPointTable;
        private System.Windows.Forms.ToolStripMenuItem 新規作成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemCreateEmptyTable;
        private System.Windows.Forms.ToolStripMenuItem menuItemReadCsv;
        private System.Windows.Forms.Label labelCBoxPoint;
        private System.Windows.Forms.ToolStripMenuItem menuItemCsv;
        private System.Windows.Forms.ToolStripMenuItem menuItemReadFromCsv;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutputTemplate;
        private System.Windows.Forms.ToolStripMenuItem menuItemOutputCsv;
    }
}
