/*
 * A Windows Forms dialog for viewing, creating, editing, deleting, importing and exporting point
 * tables (placement points, elimination point and elimination cap) through a SQLite connection
 * passed in by the caller. Two fields carry the shared state: points holds the table list read
 * from the database in the same order as the combo box items, and pointTable is the table
 * currently shown in the text boxes and bound to the grid. Selecting a combo entry loads that
 * table by id. Save and Update first copy the text boxes into pointTable, then write it to the
 * database and rebuild the combo. New-table and CSV import clear the combo and start from a fresh
 * PointTableData. The CSV export writes the same line format that the importer reads.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using FortniteReplayAnalyze.Exceptions;

namespace FortniteReplayAnalyze
{
    public partial class FormPoint : Form
    {
        /// <summary>
        /// The table being edited or shown; Save, Update and CSV export all act on this object.
        /// </summary>
        private PointTableData pointTable = null;
        /// <summary>
        /// Index i of this array matches combo item i, because refreshPointCombo adds the names in
        /// array order; handlers use the selected index to get the database id (pid).
        /// </summary>
        private PointTableName[] points = null;
        SqliteConnection _connection;
        /// <summary>
        /// Stores the caller's connection; no code shown here opens or closes it.
        /// </summary>
        public FormPoint(SqliteConnection connection)
        {
            InitializeComponent();
            this._connection = connection;
        }

        private void FormPoint_Load(object sender, EventArgs e)
        {
           
            // Fills the combo box only; no table is selected yet, so the fields and grid stay
            // empty until the user picks one.
            refreshPointCombo();
        }
        /// <summary>
        /// Reloads the table list from the database and rebuilds the combo items in the same order,
        /// so the points array and the combo stay aligned. Returns the number of tables so the
        /// caller can select the last entry.
        /// </summary>
        private int refreshPointCombo()
        {
            //データベースからポイント表一覧を読み込む
            points = DBManager.GetAllPointTableNames(_connection);
            comboSelctPointTable.Items.Clear();
            foreach (PointTableName p in points)
            {
                comboSelctPointTable.Items.Add(p.name);
            }

            return points.Length;
        }
        /// <summary>
        /// Rebuilds the list and then reselects an index. Setting SelectedIndex raises
        /// SelectedIndexChanged, which reloads that table into the form.
        /// </summary>
        private void refreshPointCombo(int select)
        {
            refreshPointCombo();
            comboSelctPointTable.SelectedIndex = select;
        }
        /// <summary>
        /// Same steps as menuItemCreateEmptyTable; this button is hidden in the designer. Update
        /// and Delete are disabled because the new table has no combo entry or database id yet.
        /// </summary>
        private void btnAddRecord_Click(object sender, EventArgs e)
        {


            btnUpdatePoint.Enabled = false;
            btnDeletePointTable.Enabled = false;
            btnSavePoint.Enabled = true;

            // Clearing the combo leaves nothing selected while an unsaved table is being edited.
            comboSelctPointTable.Items.Clear();
            //データソース作成
            pointTable = new PointTableData();

            tBoxPointTableName.Text = pointTable.Name;
            tBoxElimicationPoint.Text = pointTable.EliminationPoint.ToString();
            tBoxUpperElim.Text = "";

            // The grid binds to the new table's placement list, so grid edits change pointTable
            // directly; ResetBindings(true) makes the grid show the new list and its columns
            // again.
            placementPointBindingSource.DataSource = pointTable.PlacementPoint;
            placementPointBindingSource.ResetBindings(true);
        }
        private void btnSavePoint_Click(object sender, EventArgs e)
        {
            // The empty-name check happens only here; setPointTableFromInput checks number formats
            // and the reserved name.
            if (string.IsNullOrEmpty(tBoxPointTableName.Text))
            {
                MessageBox.Show("ポイント表の名前を入力してください");
                return;
            }

            // If validation fails, pointTable is not changed and nothing is saved.
            if (!setPointTableFromInput())
            {
                return;
            }
            

            try
            {
                // A name that is already used makes Save throw NameDuplicationException. The catch
                // below shows a message and keeps the Save button enabled so the user can rename
                // and try again.
                pointTable.Save(_connection);
                btnSavePoint.Enabled = false;
                // Selects the last entry of the reloaded list; with 4 tables, for example,
                // newIndex is 3. The selection handler then reloads that table from the database
                // and enables Update and Delete.
                int newIndex = refreshPointCombo() - 1;
                comboSelctPointTable.SelectedIndex = newIndex;
            }
            catch (NameDuplicationException ex)
            {
                MessageBox.Show("同じ名前のポイント表が存在します。\n別の名前に変更してから保存してください。");
                return;
            }

            
         }
        /// <summary>
        /// 名前、撃破ポイント、撃破ポイント上限(空欄は上限なし)をポイント表に設定する。半角数字でないか予約名ならメッセージを出してfalse
        /// </summary>
        private bool setPointTableFromInput()
        {
            // Stays NOLIMIT when the cap box is empty: the && stops before TryParse runs, so an
            // empty box means no cap.
            int upperEliminationPoint = PointTableData.NOLIMIT;
            // int.TryParse accepts leading and trailing spaces and a sign, so " 4" parses as 4 and
            // "-2" as -2.
            if (!int.TryParse(tBoxElimicationPoint.Text, out int eliminationPoint))
            {
                MessageBox.Show("撃破ポイントを半角数字で入力してください");
                return false;
            }
            if (!string.IsNullOrEmpty(tBoxUpperElim.Text) && !int.TryParse(tBoxUpperElim.Text, out upperEliminationPoint))
            {
                MessageBox.Show("撃破ポイント上限を半角数字で入力してください");
                return false;
            }
            // All checks run before any field is set, so a failure leaves pointTable unchanged.
            if (tBoxPointTableName.Text.Equals("<2倍>"))
            {
                MessageBox.Show("システムに予約されている名前です\r\n別のポイント表の名前に変更してください");
                return false;
            }
            pointTable.Name = tBoxPointTableName.Text;
            pointTable.EliminationPoint = eliminationPoint;
            pointTable.UpperEliminationPoint = upperEliminationPoint;
            return true;
        }
        private void btnPointTableClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Loads the full table for the chosen entry by its pid. If Load leaves Id null, the
        /// previous table and the button states are kept.
        /// </summary>
        private void comboSelctPointTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selIndex = comboSelctPointTable.SelectedIndex;
            PointTableData selectedTable = new PointTableData();
            selectedTable.Load(points[selIndex].pid, _connection);
            // Only a table loaded from the database is shown and made editable here; after this,
            // Update, Delete and Save are all available.
            if (selectedTable.Id != null)
            {
                this.pointTable = selectedTable;
                refreshPointTable();
                btnUpdatePoint.Enabled = true;
                btnDeletePointTable.Enabled = true;
                btnSavePoint.Enabled = true;
            }
        }
        /// <summary>
        /// Copies pointTable into the text boxes and grid. A NOLIMIT cap is shown as an empty box,
        /// and setPointTableFromInput reads an empty box back as NOLIMIT, so showing and saving
        /// keep the same value.
        /// </summary>
        private void refreshPointTable()
        {
            //テキストボックスの値を変更
            tBoxPointTableName.Text = pointTable.Name;
            tBoxElimicationPoint.Text = pointTable.EliminationPoint.ToString();
            int upperEliminationPoint = pointTable.UpperEliminationPoint;
            if (upperEliminationPoint == PointTableData.NOLIMIT)
            {
                tBoxUpperElim.Text = "";
            }
            else
            {
                tBoxUpperElim.Text = upperEliminationPoint.ToString();
            }
            //dataGridのデータソースを変更
            placementPointBindingSource.DataSource = pointTable.PlacementPoint;
            placementPointBindingSource.ResetBindings(true);
        }
        /// <summary>
        /// Empties the text boxes and the grid. Setting DataSource to null first unbinds the old
        /// list, and Clear then empties the binding source.
        /// </summary>
        private void clearPointTable()
        {
            //テキストボックスの値を変更
            tBoxPointTableName.Text = "";
            tBoxElimicationPoint.Text = "";
            tBoxUpperElim.Text = "";

            //dataGridのデータソースを消去
            placementPointBindingSource.DataSource = null;
            placementPointBindingSource.Clear();
        }

        /// <summary>
        /// Works on the combo's selected entry, not on pointTable.
        /// </summary>
        private void btnDeletePointTable_Click(object sender, EventArgs e)
        {
            
            int index = comboSelctPointTable.SelectedIndex;
            // -1 means no entry is selected, for example after a new table or a CSV import cleared
            // the combo.
            if (index == -1)
            {
                return;
            }
            //DBから該当するrecordを削除
            PointTableData.Delete( points[index].pid, _connection);
            //pointTableの再読み込み
            refreshPointCombo();

            // After the list is rebuilt nothing is selected, so the fields are cleared and all
            // three buttons are disabled until another table is picked.
            clearPointTable();
            btnDeletePointTable.Enabled = false;
            btnUpdatePoint.Enabled = false;
            btnSavePoint.Enabled = false;
        }

        private void btnUpdatePoint_Click(object sender, EventArgs e)
        {
            
            // The index is read before validation so that the same entry can be reselected after
            // the list is rebuilt; a renamed table then shows its new name in the combo.
            int selIndex = comboSelctPointTable.SelectedIndex;
            if (!setPointTableFromInput())
            {
                return;
            }

            //DBに保存
            pointTable.Update(points[selIndex].pid, _connection);
            refreshPointCombo(selIndex);
            
        }
        /// <summary>
        /// Starts a new table that is not yet saved. Only Save is enabled, because Update and
        /// Delete need a database id from the points array.
        /// </summary>
        private void menuItemCreateEmptyTable_Click(object sender, EventArgs e)
        {

            btnUpdatePoint.Enabled = false;
            btnDeletePointTable.Enabled = false;
            btnSavePoint.Enabled = true;

            comboSelctPointTable.Items.Clear();
            //データソース作成
            pointTable = new PointTableData();

            tBoxPointTableName.Text = pointTable.Name;
            tBoxElimicationPoint.Text = pointTable.EliminationPoint.ToString();
            tBoxUpperElim.Text = "";

            placementPointBindingSource.DataSource = pointTable.PlacementPoint;
            placementPointBindingSource.ResetBindings(true);
        }
        /// <summary>
        /// Builds a new, unsaved table from a CSV file. Blank lines and lines starting with # are
        /// skipped. Each other line is split on commas and needs at least two columns. Rows whose
        /// first column is a number from 1 to 100 set that placement's points. The keywords name,
        /// elimination and elim_limit set the other fields. Unknown keys, placements outside 1 to
        /// 100 and points that do not parse are ignored without a message.
        /// </summary>
        private void readPointTableFromCsv(string fileName)
        {
            //データソース作成
            comboSelctPointTable.Items.Clear();
            pointTable = new PointTableData();

            tBoxPointTableName.Text = pointTable.Name;
            tBoxElimicationPoint.Text = pointTable.EliminationPoint.ToString();
            tBoxUpperElim.Text = "";

            string sLine;

            try
            {
                //CSVファイルの読み込み
                using (var fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var sr = new StreamReader(fs, Encoding.UTF8))
                {
                    // ReadLine returns null at end of file, which ends the loop.
                    while ((sLine= sr.ReadLine())!= null)
                    {
                        // Rows with a # in the first position are comments; a # after leading
                        // spaces is not treated as a comment.
                        if (sLine.StartsWith("#") == false && sLine.Trim().Length > 0)
                        {
                            string[] columns = sLine.Split(',');

                            if (columns.Length < 2)
                            {
                                // This is caught at the end of the method and shown to the user.
                                // Rows read before it stay in pointTable and the text boxes, but
                                // the grid is not rebound and Save is not enabled.
                                throw new Exception("CSVの形式が間違っています\n");
                            }

                            int index;
                            int point;
                            // For "1, 65", columns[1] is " 65", which TryParse accepts, so
                            // placement 1 gets 65 points. "101, 5" is skipped by the range check.
                            if (int.TryParse(columns[0], out index) == true)
                            {
                                if ((index >= 1) && (index <= 100))
                                {
                                    if (int.TryParse(columns[1], out point))
                                    {
                                        pointTable.SetPlacementPoint(index, point);
                                    }
                                }
                            }
                            else if (columns[0] == "name")
                            {
                                // Trim removes the space that follows the comma in lines like
                                // "name, 新しいポイント表".
                                pointTable.Name = columns[1].Trim();
                                tBoxPointTableName.Text = pointTable.Name;
                            }
                            else if (columns[0] == "elimination")
                            {
                                if (int.TryParse(columns[1], out int elimPoint))
                                {
                                    pointTable.EliminationPoint = elimPoint;
                                }
                                // The box shows the table's value whether or not this row parsed,
                                // so an unparsable value shows the table's current elimination
                                // point.
                                tBoxElimicationPoint.Text = pointTable.EliminationPoint.ToString();
                            }
                            else if (columns[0] == "elim_limit")
                            {
                                if (int.TryParse(columns[1], out int elimLimitPoint))
                                {
                                    // Only a positive cap is stored. 0, -1 or text that does not
                                    // parse empties the box and leaves the table's cap as it was;
                                    // -1 is the value the template uses for no cap.
                                    if (elimLimitPoint > 0)
                                    {
                                        pointTable.UpperEliminationPoint = elimLimitPoint;
                                        tBoxUpperElim.Text = pointTable.UpperEliminationPoint.ToString();
                                    }
                                    else
                                    {
                                        tBoxUpperElim.Text = "";
                                    }
                                }
                                else
                                {
                                    tBoxUpperElim.Text = "";
                                }
                            }
                        }
                    }
                }
                

                // The grid is rebound only after the whole file has been read without an
                // exception.
                placementPointBindingSource.DataSource = pointTable.PlacementPoint;
                placementPointBindingSource.ResetBindings(true);
                btnSavePoint.Enabled = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Update and Delete are turned off even if the dialog is cancelled.
        /// </summary>
        private void menuItemReadFromCsv_Click(object sender, EventArgs e)
        {
            
            string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.InitialDirectory = documentsPath;
            openDialog.Filter = "CSV file (*.csv)|*.csv|All files (*.*)|*.*";
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                readPointTableFromCsv(openDialog.FileName);
            }
            btnUpdatePoint.Enabled = false;
            btnDeletePointTable.Enabled = false;
        }

        /// <summary>
        /// Writes an example CSV in the format readPointTableFromCsv reads: comment rows, the three
        /// keyword rows and placements 1 to 25. An empty setting from OptionManager means the
        /// dialog opens in Documents.
        /// </summary>
        private void menuItemOutputTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                //SaveFileDialogクラスのインスタンスを作成
                SaveFileDialog saveDialog = new SaveFileDialog();
                //何も記入されていなければマイドキュメントていに保存
                if (OptionManager.getDirOutputResultFile() == "")
                {
                    string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    saveDialog.InitialDirectory = documentsPath;
                }
                //OptionManagerに保存されているディレクトリを参照する
                else
                {
                    saveDialog.InitialDirectory = OptionManager.getDirOutputResultFile();
                }
                //[ファイルの種類]ボックスの選択肢を指定
                saveDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                //上記の選択肢で選ぶやつの指定
                saveDialog.FilterIndex = 1;

                //ダイアログを表示する
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {

                    //保存
                    using (StreamWriter sw = new StreamWriter(saveDialog.FileName, false, Encoding.UTF8))
                    {
                        sw.WriteLine("# 先頭が # はコメント行として読み込まれせん");
                        sw.WriteLine("# 保存するときに、CSV(UTF-8)形式で保存してください");
                        sw.WriteLine("# ポイントを記述する行の一列目の文字を変更しないでください");

                        sw.WriteLine("# ポイント表の名前");
                        sw.WriteLine("name, 新しいポイント表");

                        sw.WriteLine("# 撃破ポイント");
                        sw.WriteLine("elimination, 4");

                        sw.WriteLine("# 撃破ポイント上限 (上限なしの場合は-1)");
                        sw.WriteLine("elim_limit, -1");

                        sw.WriteLine("# 順位ポイント (順位の記述がない場合は、スコア0)");
                        sw.WriteLine("# 順位, ポイント");
                        sw.WriteLine("1, 65");
                        sw.WriteLine("2, 56");
                        sw.WriteLine("3, 52");
                        sw.WriteLine("4, 48");
                        sw.WriteLine("5, 44");
                        sw.WriteLine("6, 40");
                        sw.WriteLine("7, 38");
                        sw.WriteLine("8, 36");
                        sw.WriteLine("9, 34");
                        sw.WriteLine("10, 32");
                        sw.WriteLine("11, 30");
                        sw.WriteLine("12, 28");
                        sw.WriteLine("13, 26");
                        sw.WriteLine("14, 24");
                        sw.WriteLine("15, 22");
                        sw.WriteLine("16, 20");
                        sw.WriteLine("17, 18");
                        sw.WriteLine("18, 16");
                        sw.WriteLine("19, 14");
                        sw.WriteLine("20, 12");
                        sw.WriteLine("21, 10");
                        sw.WriteLine("22, 8");
                        sw.WriteLine("23, 6");
                        sw.WriteLine("24, 4");
                        sw.WriteLine("25, 2");
                    }

                }
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("ファイル出力がウイルス対策ソフトなどでブロックされた可能性があります。\n FNRreplayAnalyze.exeをウイルス検知対象から除外する設定をしてください", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                MessageBox.Show("ファイル出力ができませんでした。\n指定したファイルが別のソフトで開かれているかもしれません。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ファイル出力処理でエラーが発生しました。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Exports the current pointTable, whether it was loaded or is still unsaved, in the import
        /// format. Because it writes all 100 placements, reading the file back sets every
        /// placement.
        /// </summary>
        private void menuItemOutputCsv_Click(object sender, EventArgs e)
        {
            if (this.pointTable == null)
            {
                MessageBox.Show("出力するポイント表を選択してください");
                return;
            }
            try
            {
                //SaveFileDialogクラスのインスタンスを作成
                SaveFileDialog saveDialog = new SaveFileDialog();
                //何も記入されていなければマイドキュメントていに保存
                if (OptionManager.getDirOutputResultFile() == "")
                {
                    string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    saveDialog.InitialDirectory = documentsPath;
                }
                //OptionManagerに保存されているディレクトリを参照する
                else
                {
                    saveDialog.InitialDirectory = OptionManager.getDirOutputResultFile();
                }
                //[ファイルの種類]ボックスの選択肢を指定
                saveDialog.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                //上記の選択肢で選ぶやつの指定
                saveDialog.FilterIndex = 1;

                //ダイアログを表示する
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {


                    //保存
                    using (StreamWriter sw = new StreamWriter(saveDialog.FileName, false, Encoding.UTF8))
                    {
                        sw.WriteLine("# 先頭が # はコメント行として読み込まれせん");
                        sw.WriteLine("# 保存するときに、CSV(UTF-8)形式で保存してください");
                        sw.WriteLine("# ポイントを記述する行の一列目の文字を変更しないでください");

                        sw.WriteLine("# ポイント表の名前");
                        // The name is written as it is; on import, everything after the first
                        // comma is dropped and the rest is trimmed.
                        sw.WriteLine("name, " + this.pointTable.Name);

                        sw.WriteLine("# 撃破ポイント");
                        sw.WriteLine("elimination, {0}", this.pointTable.EliminationPoint.ToString());

                        sw.WriteLine("# 撃破ポイント上限 (上限なしの場合は-1)");
                        // The cap is written as a raw number. On import, a value that is not
                        // positive gives an empty cap box instead of a cap.
                        sw.WriteLine("elim_limit, {0}", this.pointTable.UpperEliminationPoint.ToString());

                        sw.WriteLine("# 順位ポイント (順位の記述がない場合は、スコア0)");
                        sw.WriteLine("# 順位, ポイント");
                        // Same placement range (1 to 100) that the importer accepts.
                        for (int i = 1; i <= 100; i++)
                        {
                            sw.WriteLine("{0}, {1}", i, this.pointTable.GetPlacementPoint(i));
                        }
                    }

                }
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show("ファイル出力がウイルス対策ソフトなどでブロックされた可能性があります。\n FNRreplayAnalyze.exeをウイルス検知対象から除外する設定をしてください", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (IOException ex)
            {
                MessageBox.Show("ファイル出力ができませんでした。\n指定したファイルが別のソフトで開かれているかもしれません。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show("ファイル出力処理でエラーが発生しました。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
