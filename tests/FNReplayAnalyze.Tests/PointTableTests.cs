/*
 * Checks point tables against a SQLite file of each test's own, prepared by creating the schema
 * and then migrating. CSV import and save/update run through FormPoint's private methods by
 * reflection, checked through its text boxes and the message boxes raised. The storage tests call
 * PointTableData and DBManager directly. The migration test writes a version-1 database by hand
 * and checks what migration adds and keeps.
 */
using System.IO;
using System.Reflection;
using System.Text;
using FortniteReplayAnalyze;
using FortniteReplayAnalyze.Exceptions;
using Microsoft.Data.Sqlite;

namespace FNReplayAnalyze.Tests
{
    /// <summary>The point-table rules: CSV import lines, the database's save/update/delete, its migration.</summary>
    public class PointTableTests : TestBase
    {
        /// <summary>A database of its own, prepared as Form1_Load prepares the program's.</summary>
        private static SqliteConnection NewDatabase()
        {
            // A new temp file per call keeps each test's tables apart.
            var connection = new SqliteConnection("Data Source=" + TempFile(".db"));
            connection.Open();
            DBManager.CreatePointDB(connection);
            DBManager.Migration(connection);
            return connection;
        }

        private static object Scalar(SqliteConnection connection, string sql)
        {
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteScalar();
        }

        private static PointTableData Load(SqliteConnection connection, long id)
        {
            var table = new PointTableData();
            table.Load(id, connection);
            return table;
        }

        [Fact]
        public void CsvImportReadsNameEliminationLimitAndPlacesSkippingCommentsAndOutOfRange()
        {
            using var connection = NewDatabase();
            using var form = new FormPoint(connection);
            form.Show();
            PointTableData Read(string text)
            {
                string file = TempFile(".csv");
                File.WriteAllText(file, text, Encoding.UTF8); // as the program writes its template: UTF-8, "key, value"
                // The private reader fills the form's private pointTable field, which is read
                // back; each call replaces the table, as the second read's 1st place of 8 shows.
                typeof(FormPoint).GetMethod("readPointTableFromCsv", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { file });
                return (PointTableData)typeof(FormPoint).GetField("pointTable", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            }

            // Lines starting with # are skipped, so 5th place stays 0; places 0 and 101 are out of
            // range and ignored, while 100 is kept. A space after the comma is optional.
            var table = Read("# ポイント表の名前\nname, 大会表\nelimination, 3\nelim_limit, 12\n1, 30\n2,20\n#5, 50\n0, 99\n101, 99\n100, 1\n");
            Assert.Equal(("大会表", "3", "12"), (Find<TextBox>(form, "tBoxPointTableName").Text, Find<TextBox>(form, "tBoxElimicationPoint").Text, Find<TextBox>(form, "tBoxUpperElim").Text));
            Assert.Equal(("大会表", 3, 12), (table.Name, table.EliminationPoint, table.UpperEliminationPoint));
            Assert.Equal(new[] { 30, 20, 0, 1 }, new[] { 1, 2, 5, 100 }.Select(table.GetPlacementPoint));
            // 30 + 20 + 1 = 51 shows that neither 99 nor 50 went in.
            Assert.Equal(51, table.PlacementPoint.Sum(p => p.Point));

            // An elimination limit of -1 reads as no limit and leaves the limit box empty.
            table = Read("elim_limit, -1\n1, 8\n");
            Assert.Equal("", Find<TextBox>(form, "tBoxUpperElim").Text);
            Assert.Equal((PointTableData.NOLIMIT, 8), (table.UpperEliminationPoint, table.GetPlacementPoint(1)));
        }

        [Fact]
        public void FormPointSavesAndUpdatesOnlyHalfWidthDigitsAndNoReservedName()
        {
            using var connection = NewDatabase();
            using var form = new FormPoint(connection);
            form.Show();
            List<string> Press(string button, string name, string elimination, string limit)
            {
                Find<TextBox>(form, "tBoxPointTableName").Text = name;
                Find<TextBox>(form, "tBoxElimicationPoint").Text = elimination;
                Find<TextBox>(form, "tBoxUpperElim").Text = limit;
                return MessageBoxes(() => typeof(FormPoint).GetMethod(button, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
            }
            string digits = "撃破ポイントを半角数字で入力してください", limitDigits = "撃破ポイント上限を半角数字で入力してください";

            // The empty-table menu item runs first, as a user starts a new table.
            typeof(FormPoint).GetMethod("menuItemCreateEmptyTable_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            // Each failing press must raise exactly one message and save nothing; a full-width
            // digit fails the half-width check.
            Assert.Equal(new[] { digits }, Press("btnSavePoint_Click", "A", "３", ""));   // full-width
            Assert.Equal(new[] { limitDigits }, Press("btnSavePoint_Click", "A", "2", "abc"));
            Assert.Empty(DBManager.GetAllPointTableNames(connection));
            // No message means the save went through.
            Assert.Empty(Press("btnSavePoint_Click", "A", "2", "6"));

            // Update checks the same fields: an empty elimination value fails like a non-digit
            // one.
            Assert.Equal(new[] { digits }, Press("btnUpdatePoint_Click", "A", "", "6"));
            Assert.Equal(new[] { limitDigits }, Press("btnUpdatePoint_Click", "A", "2", "x"));
            // The reserved name is refused even with valid numbers, so the stored table stays A,
            // 2, 6.
            Assert.Equal(new[] { "システムに予約されている名前です\r\n別のポイント表の名前に変更してください" }, Press("btnUpdatePoint_Click", "<2倍>", "3", ""));
            var saved = Load(connection, DBManager.GetAllPointTableNames(connection).Single().pid);
            Assert.Equal(("A", 2, 6), (saved.Name, saved.EliminationPoint, saved.UpperEliminationPoint));
        }

        [Fact]
        public void DatabaseSavesUpdatesAndDeletesTablesAndRefusesADuplicateName()
        {
            using var connection = NewDatabase();
            var table = new PointTableData { Name = "A", EliminationPoint = 2, UpperEliminationPoint = 6 };
            table.SetPlacementPoint(1, 25);
            // Setting place 100 makes PlacementPoint hold 100 places, 2 to 99 at 0.
            table.SetPlacementPoint(100, 1);
            table.Save(connection);
            long id = table.Id.Value;
            var saved = Load(connection, id);
            Assert.Equal(("A", 2, 6, 25, 1, 100), (saved.Name, saved.EliminationPoint, saved.UpperEliminationPoint, saved.GetPlacementPoint(1), saved.GetPlacementPoint(100), saved.PlacementPoint.Count));

            // A second table named A throws and adds nothing.
            Assert.Throws<NameDuplicationException>(() => new PointTableData { Name = "A" }.Save(connection));
            Assert.Single(DBManager.GetAllPointTableNames(connection));

            saved.Name = "B";
            saved.UpperEliminationPoint = PointTableData.NOLIMIT;
            saved.SetPlacementPoint(1, 40);
            // Update keeps the id and rewrites the placements: still 100 placement rows, not 200.
            saved.Update(id, connection);
            var updated = Load(connection, id);
            Assert.Equal(("B", PointTableData.NOLIMIT, 40, 100), (updated.Name, updated.UpperEliminationPoint, updated.GetPlacementPoint(1), updated.PlacementPoint.Count));
            Assert.Equal(100L, Scalar(connection, "select count(*) from placement"));

            // A map row pointing at the table is saved so that Delete can be seen to clear it too.
            DBManager.SavePointTableMap(connection, new Dictionary<string, PointTableName> { ["m1.replay"] = new PointTableName { pid = id, name = "B" } });
            PointTableData.Delete(id, connection);
            Assert.Empty(DBManager.GetAllPointTableNames(connection));
            Assert.Equal(0L, Scalar(connection, "select count(*) from placement"));
            Assert.Equal(0L, Scalar(connection, "select count(*) from multi_point_table"));
        }

        [Fact]
        public void MigrationBringsAVersion1DatabaseToVersion3KeepingItsTables()
        {
            using var connection = new SqliteConnection("Data Source=" + TempFile(".db"));
            connection.Open();
            using (var command = connection.CreateCommand())
            {
                // A version-1 schema: manage at version 1, point_table without upper_elim, no
                // multi_point_table, and one table "old" with 3 per elimination and 10 for 1st.
                command.CommandText =
                    "create table manage (id INTEGER NOT NULL PRIMARY KEY,version INTGER NOT NULL);" +
                    "insert into manage (version) values (1);" +
                    "create table point_table (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,name VARCHAR(255) NOT NULL,elimination INTEGER NOT NULL DEFAULT 0);" +
                    "create table placement (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,pid INTEGER NOT NULL,place INTEGER NOT NULL,point INTEGER NOT NULL);" +
                    "insert into point_table (name, elimination) values ('old', 3);" +
                    "insert into placement (pid, place, point) values (1, 1, 10);";
                command.ExecuteNonQuery();
            }

            DBManager.CreatePointDB(connection); // as Form1_Load: create what is missing, then migrate
            DBManager.Migration(connection);

            // Migration adds upper_elim and multi_point_table and sets version 3; the old table
            // keeps its data and gets NOLIMIT.
            Assert.Equal(1L, Scalar(connection, "select count(*) from pragma_table_info('point_table') where name='upper_elim'"));
            Assert.Equal(1L, Scalar(connection, "select count(*) from sqlite_master where type='table' and name='multi_point_table'"));
            Assert.Equal(3L, Scalar(connection, "select version from manage"));
            var old = Load(connection, 1);
            Assert.Equal(("old", 3, PointTableData.NOLIMIT, 10), (old.Name, old.EliminationPoint, old.UpperEliminationPoint, old.GetPlacementPoint(1)));
        }
    }
}
