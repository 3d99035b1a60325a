namespace FortniteReplayAnalyze
{
    partial class FormMultiMatchEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle placementCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle eliminationsCellStyle = new DataGridViewCellStyle();
            comboMatchSelector = new ComboBox();
            dGridMatchResult = new DataGridView();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            placementNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            eliminationsDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dtoScoreMatchViewBindingSource = new BindingSource(components);
            btnUpdate = new Button();
            label1 = new Label();
            btnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)dGridMatchResult).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dtoScoreMatchViewBindingSource).BeginInit();
            SuspendLayout();
            // 
            // comboMatchSelector
            // 
            comboMatchSelector.DropDownStyle = ComboBoxStyle.DropDownList;
            comboMatchSelector.FormattingEnabled = true;
            comboMatchSelector.Location = new Point(17, 43);
            comboMatchSelector.Margin = new Padding(4);
            comboMatchSelector.Name = "comboMatchSelector";
            comboMatchSelector.Size = new Size(390, 25);
            comboMatchSelector.TabIndex = 0;
            comboMatchSelector.SelectedIndexChanged += comboMatchSelector_SelectedIndexChanged;
            // 
            // dGridMatchResult
            // 
            dGridMatchResult.AllowUserToAddRows = false;
            dGridMatchResult.AllowUserToDeleteRows = false;
            dGridMatchResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dGridMatchResult.AutoGenerateColumns = false;
            dGridMatchResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dGridMatchResult.BackgroundColor = SystemColors.Window;
            columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnHeaderStyle.BackColor = SystemColors.Control;
            columnHeaderStyle.Font = new Font("Yu Gothic UI", 9F);
            columnHeaderStyle.ForeColor = SystemColors.WindowText;
            columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeaderStyle.WrapMode = DataGridViewTriState.True;
            dGridMatchResult.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
            dGridMatchResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dGridMatchResult.Columns.AddRange(new DataGridViewColumn[] { nameDataGridViewTextBoxColumn, placementNumberDataGridViewTextBoxColumn, eliminationsDataGridViewTextBoxColumn });
            dGridMatchResult.DataSource = dtoScoreMatchViewBindingSource;
            dGridMatchResult.Location = new Point(15, 92);
            dGridMatchResult.Margin = new Padding(4);
            dGridMatchResult.Name = "dGridMatchResult";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Yu Gothic UI", 9F);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dGridMatchResult.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dGridMatchResult.RowHeadersVisible = false;
            dGridMatchResult.Size = new Size(532, 760);
            dGridMatchResult.TabIndex = 1;
            dGridMatchResult.CellValueChanged += dGridMatchResult_CellValueChanged;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "プレイヤー";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            // 
            // placementNumberDataGridViewTextBoxColumn
            // 
            placementNumberDataGridViewTextBoxColumn.DataPropertyName = "PlacementNumber";
            placementCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            placementCellStyle.Font = new Font("メイリオ", 9.75F);
            placementNumberDataGridViewTextBoxColumn.DefaultCellStyle = placementCellStyle;
            placementNumberDataGridViewTextBoxColumn.HeaderText = "マッチ順位";
            placementNumberDataGridViewTextBoxColumn.Name = "placementNumberDataGridViewTextBoxColumn";
            // 
            // eliminationsDataGridViewTextBoxColumn
            // 
            eliminationsDataGridViewTextBoxColumn.DataPropertyName = "Eliminations";
            eliminationsCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            eliminationsCellStyle.Font = new Font("メイリオ", 9.75F);
            eliminationsDataGridViewTextBoxColumn.DefaultCellStyle = eliminationsCellStyle;
            eliminationsDataGridViewTextBoxColumn.HeaderText = "撃破数";
            eliminationsDataGridViewTextBoxColumn.Name = "eliminationsDataGridViewTextBoxColumn";
            // 
            // dtoScoreMatchViewBindingSource
            // 
            dtoScoreMatchViewBindingSource.DataSource = typeof(DtoScoreMatchView);
            // 
            // btnUpdate
            // 
            btnUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnUpdate.Location = new Point(438, 17);
            btnUpdate.Margin = new Padding(4);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new Size(109, 59);
            btnUpdate.TabIndex = 2;
            btnUpdate.Text = "更新";
            btnUpdate.UseVisualStyleBackColor = true;
            btnUpdate.Click += btnUpdate_Click;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(17, 13);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(60, 17);
            label1.TabIndex = 3;
            label1.Text = "編集対象";
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.DialogResult = DialogResult.OK;
            btnClose.Location = new Point(438, 876);
            btnClose.Margin = new Padding(4);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(109, 43);
            btnClose.TabIndex = 4;
            btnClose.Text = "閉じる";
            btnClose.UseVisualStyleBackColor = true;
            // 
            // FormMultiMatchEdit
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(563, 937);
            Controls.Add(btnClose);
            Controls.Add(label1);
            Controls.Add(btnUpdate);
            Controls.Add(dGridMatchResult);
            Controls.Add(comboMatchSelector);
            Font = new Font("Yu Gothic UI", 9.75F);
            Margin = new Padding(4);
            Name = "FormMultiMatchEdit";
            Text = "マッチ別編集";
            ((System.ComponentModel.ISupportInitialize)dGridMatchResult).EndInit();
            ((System.ComponentModel.ISupportInitialize)dtoScoreMatchViewBindingSource).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private ComboBox comboMatchSelector;
        private DataGridView dGridMatchResult;
        private BindingSource dtoScoreMatchViewBindingSource;
        private Button btnUpdate;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn placementNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn eliminationsDataGridViewTextBoxColumn;
        private Label label1;
        private Button btnClose;
    }
}
