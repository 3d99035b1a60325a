/*
 * Keeps the app's SQLite file under the user's local application data folder and provides schema
 * setup, versioned upgrades, point table listing, the replay-to-point-table assignments and a
 * per-installation GUID. Callers get an unopened connection from Connection and open it with Open.
 * They then run CreatePointDB before Migration, because Migration reads the manage table that
 * CreatePointDB creates. Migration compares the stored version with DBVERSION and applies each
 * pending step in order. The multi_point_table it adds is what GetPointTableMap, GetPointTable and
 * SavePointTableMap query; every method works on the connection it is given and leaves opening and
 * closing to the caller.
 */
using System;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;

namespace FortniteReplayAnalyze
{
    public static class DBManager
    {
        private static readonly string DBNAME = "fnra.db";
        private static readonly string DBVERSION = "3";

        private static string connectString()
        {
            // Folder and file name are joined by plain concatenation, so the database always
            // resolves to FNReplayAnalyze\fnra.db inside the local application data folder.
            string fnraDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\FNReplayAnalyze\";
            return "Data Source=" + fnraDir + DBNAME;
        }

        /// <summary>
        /// ポイント表作成
        /// </summary>
        /// <param name="connection"></param>
        public static void CreatePointDB(SqliteConnection connection)
        {
            SqliteCommand command;
            // One command object is reused for all four statements, and each uses IF NOT EXISTS,
            // so running this on an existing database changes nothing; manage holds the single row
            // that Migration reads and updates at id=1.
            using (command = connection.CreateCommand())
            {
                command.CommandText = "create table if not exists manage (id INTEGER NOT NULL PRIMARY KEY,version INTGER NOT NULL);";
                command.ExecuteNonQuery();

                command.CommandText = "create table if not exists point_table (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,name VARCHAR(255) NOT NULL,elimination INTEGER NOT NULL DEFAULT 0,upper_elim INTEGER);";
                command.ExecuteNonQuery();

                command.CommandText = "\r\n" +
"                        create table if not exists placement (\r\n" +
"                        id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,\r\n" +
"                        pid INTEGER NOT NULL,\r\n" +
"                        place INTEGER NOT NULL,\r\n" +
"                        point INTEGER NOT NULL);";
                command.ExecuteNonQuery();

                command.CommandText = "create table if not exists guid (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,guid VARCHAR(100) NOT NULL)";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// DB更新
        /// </summary>
        /// <param name="connection"></param>
        public static void Migration(SqliteConnection connection)
        {
            // 現在のDBバージョン
            int dbCurVer = 0;

            // バージョン情報の取得
            using (SqliteCommand command = connection.CreateCommand())
            {
                // Only the first row is read, so an empty manage table leaves dbCurVer at 0;
                // Convert.ToInt32 accepts the value whether SQLite returns it as a number or as
                // the string DBVERSION was bound as.
                command.CommandText = @"select version from manage;";
                using SqliteDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    dbCurVer = Convert.ToInt32(reader["version"]);
                }
            }

            // バージョン情報が取得できない -> manageテーブルにバージョン情報を登録
            if (dbCurVer == 0)
            {
                // A missing row is treated as a new database and gets the current DBVERSION, with
                // id 1 as the first INTEGER PRIMARY KEY row, which the later UPDATEs target.
                // dbCurVer stays 0, so both upgrade steps below still run on a new database and
                // must accept a schema that CreatePointDB already built.
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"insert into manage (version) VALUES ($dbver);";
                    command.Parameters.AddWithValue("$dbver", DBVERSION);
                    command.ExecuteNonQuery();
                }
            }

            // DBバージョンが1.x -> 現在バージョン2
            if (dbCurVer < 2)
            {
                // These statements run without a transaction, so the ALTER stays applied even if
                // the version UPDATE fails; an error only shows a message and the next step still
                // runs.
                try
                {
                    bool exists = false;
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"PRAGMA table_info('point_table');";
                        using SqliteDataReader reader = command.ExecuteReader();
                        while (reader.Read())
                        {
                            if ("upper_elim".Equals((string)reader[1]))
                            {
                                exists = true;
                                break;
                            }
                        }
                    }
                    if (!exists)
                    {
                        using (SqliteCommand command2 = connection.CreateCommand())
                        {
                            command2.CommandText = @"ALTER TABLE point_table ADD COLUMN upper_elim;";
                            command2.ExecuteNonQuery();
                        }
                    }

                    // システム管理テーブルのバージョン情報を更新
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        // Writes DBVERSION rather than 2, and dbCurVer is not re-read, so the next
                        // step still runs in the same call.
                        command.CommandText = "UPDATE manage SET version=$dbver WHERE id=1;";
                        command.Parameters.AddWithValue("$dbver", DBVERSION);
                        command.ExecuteNonQuery();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("ポイントテーブルの更新に失敗しました");
                }
            }

            // DBバージョンが1.x or 2.x -> 現在バージョン3
            if (dbCurVer < 3)
            {
                // An exception in any statement rolls back the table, the index and the version
                // update together, so a failed step leaves the stored version unchanged.
                using var transaction = connection.BeginTransaction();
                try
                {
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        // Microsoft.Data.Sqlite requires every command on a connection with an
                        // open transaction to carry that transaction, or execution throws.
                        command.Transaction = transaction;
                        // The UNIQUE constraint on replay is what the ON CONFLICT (replay) upsert
                        // in SavePointTableMap relies on.
                        command.CommandText = @"CREATE TABLE IF NOT EXISTS multi_point_table (id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT,replay VARCHAR(260) UNIQUE NOT NULL,point_id INTEGER NOT NULL,name VARCHAR(260) NOT NULL)";
                        command.ExecuteNonQuery();
                    }

                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = @"CREATE INDEX idx_multi_point_replay ON multi_point_table(replay)";
                        command.ExecuteNonQuery();
                    }

                    // システム管理テーブルのバージョン情報を更新
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.Transaction = transaction;
                        command.CommandText = "UPDATE manage SET version=$dbver WHERE id=1;";
                        command.Parameters.AddWithValue("$dbver", DBVERSION);
                        command.ExecuteNonQuery();
                    }
                    transaction.Commit();
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    MessageBox.Show("複数ポイント表履歴の作成に失敗しました");
                }
            }
        }

        /// <summary>
        /// Each call returns a new, unopened connection owned by the caller, who must Open it
        /// before any query and Close it afterwards.
        /// </summary>
        public static SqliteConnection Connection()
        {
            return new SqliteConnection(connectString());
        }

        public static void Open(SqliteConnection connection)
        {
            connection.Open();
        }

        public static void Close(SqliteConnection connection)
        {
            connection.Close();
        }

        /// <summary>
        /// Rows are copied into an array in reader order, and an empty table yields a zero-length
        /// array; id is cast to long because SQLite integers come back as Int64.
        /// </summary>
        public static PointTableName[] GetAllPointTableNames(SqliteConnection connection)
        {
            var pointTables = new System.Collections.Generic.List<PointTableName>();
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = @"select id, name from point_table;";
                using SqliteDataReader reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var pt = new PointTableName();
                    pt.pid = (long)reader["id"];
                    pt.name = (string)reader["name"];
                    pointTables.Add(pt);
                }
            }
            PointTableName[] pt_array = new PointTableName[pointTables.Count];
            int i = 0;
            foreach (var it in pointTables)
            {
                pt_array[i] = it;
                i++;
            }
            return pt_array;
        }

        /// <summary>
        /// Returns the GUID in row id=1 and creates and saves one on first use. Every exception is
        /// swallowed: a failed read returns the empty string, and a failed insert returns a GUID
        /// that was not saved, so the next call makes a different one.
        /// </summary>
        public static String GetGUID(SqliteConnection connection)
        {
            string guid = "";
            try
            {
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"select guid from guid where id=1;";
                    using SqliteDataReader reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        guid = (string)reader["guid"];
                    }
                }
                // GUIDが取得されていない場合、新規作成して保存する
                if (string.IsNullOrEmpty(guid))
                {
                    guid = Guid.NewGuid().ToString();
                    using (SqliteCommand command2 = connection.CreateCommand())
                    {
                        command2.CommandText = @"insert into guid (guid) values ($guid);";
                        command2.Parameters.AddWithValue("$guid", guid);
                        command2.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
            }
            return guid;
        }

        /// <summary>
        /// リプレイ名からポイントテーブルのMapを取得する
        /// </summary>
        /// <param name="replays"></param>
        /// <returns></returns>
        public static System.Collections.Generic.Dictionary<string, PointTableName> GetPointTableMap(SqliteConnection connection, string[] replays, PointTableName[] pointTables)
        {
            // Runs one query per replay name. Replays with no row, or whose stored name matches no
            // entry in pointTables, are left out, so lookups in the result must allow for missing
            // keys. The pid returned is the stored one, not the id of the table matched by name.
            // Example: with tables named A and B, a row (x, 4, C) is skipped and a row (y, -1, any
            // name) is kept.
            var result = new System.Collections.Generic.Dictionary<string, PointTableName>();

            foreach (string replayName in replays)
            {
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"SELECT replay, point_id, name FROM multi_point_table WHERE replay=$replay;";
                    command.Parameters.AddWithValue("$replay", replayName);

                    using SqliteDataReader reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        var replay = (string)reader["replay"];
                        var pointId = (long)reader["point_id"];
                        var pointTableName = (string)reader["name"];
                        // ID-1(ポイント表無しで登録)、または同名のポイント表が存在する場合のみ返す
                        if (pointId == -1
                            || System.Linq.Enumerable.Any(pointTables, p => p.name == pointTableName))
                        {
                            // Add throws if the same replay name appears twice in replays and
                            // matches both times; nothing here catches it.
                            result.Add(replayName, new PointTableName {pid = pointId, name = pointTableName});
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Single-replay form of GetPointTableMap with the same rules; null covers no row, no
        /// matching table and a database error alike.
        /// </summary>
        public static PointTableName? GetPointTable(SqliteConnection connection, string replayFile, PointTableName[] pointTables)
        {
            try
            {
                using (SqliteCommand command = connection.CreateCommand())
                {
                    command.CommandText = @"SELECT name, point_id FROM multi_point_table WHERE replay=$replay;";
                    command.Parameters.AddWithValue("$replay", replayFile);

                    using SqliteDataReader reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        var pointId = (long)reader["point_id"];
                        var pointTableName = (string)reader["name"];
                        // ID-1(ポイント表無しで登録)、または同名のポイント表が存在する場合のみ返す
                        if (pointId == -1
                            || System.Linq.Enumerable.Any(pointTables, p => p.name == pointTableName))
                        {
                            return new PointTableName {pid = pointId, name = pointTableName};
                        }
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// All entries are applied in one transaction: a null value or pid 0 deletes the replay's
        /// row, and any other pid, including -1, is upserted. Example: {a: null, b: {pid 5, name
        /// X}} deletes a's row and inserts or overwrites b's with 5 and X.
        /// </summary>
        public static void SavePointTableMap(SqliteConnection connection, System.Collections.Generic.Dictionary<string, PointTableName?> map)
        {
            using var transaction = connection.BeginTransaction();
            try
            {
                foreach (var replayName in map.Keys)
                {
                    map.TryGetValue(replayName, out var item);
                    // アイテムがnull、またはID0の場合削除(ポイント表無し)
                    if (item == null || item.pid == 0)
                    {
                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = @"DELETE FROM multi_point_table
                                        WHERE replay=$replay";
                            command.Parameters.AddWithValue("$replay", replayName);
                            command.ExecuteNonQuery();
                        }
                    }
                    // アイテムがnull以外 かつ ID0以外はUPSERT
                    else
                    {
                        using (SqliteCommand command = connection.CreateCommand())
                        {
                            command.Transaction = transaction;
                            command.CommandText = @"INSERT INTO multi_point_table (replay, point_id, name)
                                  VALUES ($replay, $pointId, $pointTable)
                                  ON CONFLICT (replay) DO UPDATE SET
                                    replay = excluded.replay,
                                    point_id = excluded.point_id,
                                    name = excluded.name";
                            command.Parameters.AddWithValue("$replay", replayName);
                            command.Parameters.AddWithValue("$pointId", item.pid);
                            command.Parameters.AddWithValue("$pointTable", item.name);
                            command.ExecuteNonQuery();
                        }
                    }
                }
                transaction.Commit();
            }
            catch (Exception)
            {
                // One failing entry rolls back every entry, and the caller is not told.
                transaction.Rollback();
            }
        }
    }
}
