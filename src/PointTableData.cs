/*
 * Holds a scoring table made of a name, elimination points, an elimination cap and points per
 * finishing placement, and persists it in SQLite. A new instance starts with placements 1 to 100,
 * each worth 0 points. Save inserts a header row and one placement row per entry. Load fills this
 * instance back from those rows. Update rewrites the header and replaces all of its placement
 * rows. The static Delete removes a table from placement, point_table and multi_point_table. Save,
 * Update and Delete each do their work inside one transaction on the connection the caller passes
 * in, so that connection must already be open.
 */
using Microsoft.Data.Sqlite;
using System.Net.Http.Json;
using System.Windows.Forms;

namespace FortniteReplayAnalyze
{
    public class PointTableData
    {
        /// <summary>
        /// Marker for the elimination cap meaning no upper limit; Load substitutes it when
        /// upper_elim is NULL.
        /// </summary>
        public static int NOLIMIT = -1;


        public String Name { get; set; }
        public int EliminationPoint { get; set; }
        public int UpperEliminationPoint { get; set; }
        /// <summary>
        /// Lookups match on each entry's Placement value, not on its position in the list; Load
        /// replaces the whole list.
        /// </summary>
        public List<PlacementPoint> PlacementPoint { get; internal set; }
        /// <summary>
        /// Null until Save, Load or Update sets it from the database row.
        /// </summary>
        public long? Id { get; internal set; }

        /// <summary>
        /// Builds a blank table of 100 placements, 1 through 100, each worth 0 points, with the cap
        /// set to NOLIMIT.
        /// </summary>
        public PointTableData()
        {
            Name = "新しいポイント表";
            EliminationPoint = 0;
            UpperEliminationPoint = NOLIMIT;

            PlacementPoint = new List<PlacementPoint>();
            for (int i = 1; i <= 100; i++)
            {
                PlacementPoint placementPoint = new PlacementPoint(i, 0);
                PlacementPoint.Add(placementPoint);
            }
        }

        /// <summary>
        /// Returns the points of the first entry whose Placement equals the argument, or 0 when the
        /// list is null or nothing matches; for a default table, GetPlacementPoint(101) yields 0.
        /// </summary>
        public int GetPlacementPoint(int placement)
        {
            if (this.PlacementPoint == null)
            {
                return 0;
            }
            var point = this.PlacementPoint.Find(place => place.Placement == placement);
            if (point == null)
            {
                return 0;
            }
            return point.Point;
        }

        /// <summary>
        /// Changes the first matching entry in place; an unknown placement is ignored rather than
        /// added, so the set of placements changes only through the constructor or Load.
        /// </summary>
        public void SetPlacementPoint(int placement, int point)
        {
            if (this.PlacementPoint == null)
            {
                return;
            }
            var p = this.PlacementPoint.Find(place => place.Placement == placement);
            if (p != null)
            {
                p.Point = point;
            }
        }

        /// <summary>
        /// Flattens the list into a fixed 100-slot array, and placements without an entry stay 0.
        /// </summary>
        public int[] GetPlacementArrayForScoreManager()
        {
            int[] placementPoints = new int[100];
            for (int i = 0; i < 100; i++)
            {
                placementPoints[i] = 0;
            }
            foreach (var placementPoint in this.PlacementPoint)
            {
                // Placement 1 goes to index 0 and placement 100 to index 99; a Placement of 0 or
                // above 100 falls outside the array and throws IndexOutOfRangeException.
                placementPoints[placementPoint.Placement - 1] = placementPoint.Point;
            }
            return placementPoints;
        }

        /// <summary>
        /// Inserts this table as a new header row, then one placement row per entry, all in one
        /// transaction, and stores the new id in Id.
        /// </summary>
        public void Save(SqliteConnection connection)
        {
            SqliteTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();

                using (var command = connection.CreateCommand())
                {
                    // A name that is already stored makes Save stop before inserting anything.
                    command.CommandText = @"SELECT COUNT(id) FROM point_table
                                        WHERE name=$name";
                    command.Parameters.AddWithValue("$name", this.Name);
                    Int32 count = Convert.ToInt32(command.ExecuteScalar());
                    if (count > 0)
                    {
                        throw new Exceptions.NameDuplicationException();
                    }
                }

                using (var command = connection.CreateCommand())
                {
                    command.CommandText =
                    @"insert into point_table(name, elimination, upper_elim)
                                        values ($name, $elimination, $upper_elim)";
                    command.Parameters.AddWithValue("$name", this.Name);
                    command.Parameters.AddWithValue("$elimination", this.EliminationPoint);
                    command.Parameters.AddWithValue("$upper_elim", this.UpperEliminationPoint);
                    command.ExecuteNonQuery();
                }

                long? pid = null;
                using (var command = connection.CreateCommand())
                {
                    // SQLite takes the bare id column from the row that holds max(rowid), which is
                    // the row just inserted in this transaction.
                    command.CommandText = "select max(rowid), id from point_table;";
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            pid = (long?)reader["id"];
                        }
                    }
                }

                if (pid == null)
                {
                    throw new Exception("NO ROWID");
                }

                this.Id = pid;

                int rowCount = 0;
                foreach (var placement in this.PlacementPoint)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText =
                        @"insert into placement(pid, place, point) values ($pid, $place, $point);";
                        command.Parameters.AddWithValue("$pid", pid);
                        command.Parameters.AddWithValue("$place", placement.Placement);
                        command.Parameters.AddWithValue("$point", placement.Point);
                        rowCount += command.ExecuteNonQuery();
                    }
                }

                // Commits only when the placement inserts together affected as many rows as there
                // are entries; otherwise the header insert is rolled back as well.
                if (rowCount == this.PlacementPoint.Count)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
            }
            catch (Exceptions.NameDuplicationException ndex)
            {
                // Rolls back before rethrowing, so the caller sees the name clash with no partial
                // rows left behind.
                transaction?.Rollback();
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure, including the NO ROWID case, rolls back and returns without
                // rethrowing.
                transaction?.Rollback();
            }
        }

        /// <summary>
        /// Overwrites this instance from the point_table row with the given id and from its
        /// placement rows, sorted by place. If no header row exists, the header fields keep their
        /// previous values, while PlacementPoint becomes whatever placement rows match, possibly an
        /// empty list.
        /// </summary>
        public void Load(long tableId, SqliteConnection connection)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "select id, name, elimination, upper_elim from point_table where id=$id;";
                command.Parameters.AddWithValue("$id", tableId);
                using var reader = command.ExecuteReader();
                if (reader.Read())
                {
                    this.Id = (long?)reader["id"];
                    this.Name = (String)reader["name"];
                    this.EliminationPoint = Convert.ToInt32(reader["elimination"]);
                    // A NULL cap is read back as NOLIMIT.
                    this.UpperEliminationPoint = DBNull.Value.Equals(reader["upper_elim"]) ? NOLIMIT : Convert.ToInt32(reader["upper_elim"]);
                }
            }

            using (var command = connection.CreateCommand())
            {
                command.CommandText = "select place, point from placement where pid=$pid order by place;";
                command.Parameters.AddWithValue("$pid", tableId);
                using var reader = command.ExecuteReader();
                List<PlacementPoint> list = new List<PlacementPoint>();
                while (reader.Read())
                {
                    PlacementPoint placementPoint = new PlacementPoint();
                    placementPoint.Placement = Convert.ToInt32(reader["place"]);
                    placementPoint.Point = Convert.ToInt32(reader["point"]);
                    list.Add(placementPoint);
                }
                // The list is replaced, not merged, so placements that are not in the database
                // disappear from this instance.
                this.PlacementPoint = list;
            }
        }

        /// <summary>
        /// Rewrites an existing table in one transaction. It first confirms the id exists, then
        /// updates the header columns, deletes every placement row for the table and inserts the
        /// current list.
        /// </summary>
        public void Update(long tableId, SqliteConnection connection)
        {
            SqliteTransaction transaction = null;
            try
            {
                transaction = connection.BeginTransaction();
                long? pid = null;

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT id FROM point_table WHERE id=$pid;";
                    command.Parameters.AddWithValue("$pid", tableId);
                    using (var reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            pid = (long?)reader["id"];
                        }
                    }
                }

                // A missing id throws here, and the catch below turns that into a rollback.
                if (pid == null)
                {
                    throw new Exception("NO ROWID");
                }

                this.Id = pid;

                using (var command = connection.CreateCommand())
                {
                    command.CommandText =
                    @"UPDATE point_table SET 
                                        name=$name,
                                        elimination=$elimination,
                                        upper_elim=$upper_elim
                                        WHERE id=$id";
                    command.Parameters.AddWithValue("$name", this.Name);
                    command.Parameters.AddWithValue("$elimination", this.EliminationPoint);
                    command.Parameters.AddWithValue("$upper_elim", this.UpperEliminationPoint);
                    command.Parameters.AddWithValue("$id", this.Id);
                    command.ExecuteNonQuery();
                }

                using (var command = connection.CreateCommand())
                {
                    // Deleting before reinserting leaves exactly the current entries, so removed
                    // or renumbered placements do not linger.
                    command.CommandText = "DELETE FROM placement WHERE pid=$pid";
                    command.Parameters.AddWithValue("$pid", this.Id);
                    command.ExecuteNonQuery();
                }

                int rowCount = 0;
                foreach (var placement in this.PlacementPoint)
                {
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText =
                        @"insert into placement(pid, place, point) values ($pid, $place, $point);";
                        command.Parameters.AddWithValue("$pid", this.Id);
                        command.Parameters.AddWithValue("$place", placement.Placement);
                        command.Parameters.AddWithValue("$point", placement.Point);
                        rowCount += command.ExecuteNonQuery();
                    }
                }

                // Uses the same all-or-nothing check as Save: a short row count also rolls back
                // the header update and the deletions.
                if (rowCount == this.PlacementPoint.Count)
                {
                    transaction.Commit();
                }
                else
                {
                    transaction.Rollback();
                }
            }
            catch (Exception ex)
            {
                // Any failure rolls back the header update, the deletions and the inserts
                // together, and the method returns without rethrowing.
                transaction?.Rollback();
            }
        }

        /// <summary>
        /// Removes the placement rows, the point_table row and any multi_point_table rows that
        /// reference this table by point_id. All three deletes are committed together, or rolled
        /// back together on any exception.
        /// </summary>
        public static void Delete(long tableId, SqliteConnection connection)
        {
            SqliteTransaction transaction = null;
            try
            {
                // multi_point_tableも削除する
                transaction = connection.BeginTransaction();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText =
                    @"delete from placement where pid=$pid;";
                    command.Parameters.AddWithValue("$pid", tableId);
                    command.ExecuteNonQuery();
                }

                using (var command = connection.CreateCommand())
                {
                    command.CommandText =
                    @"delete from point_table where id=$id;";
                    command.Parameters.AddWithValue("$id", tableId);
                    command.ExecuteNonQuery();
                }

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "DELETE FROM multi_point_table WHERE point_id=$pid";
                    command.Parameters.AddWithValue("$pid", tableId);
                    command.ExecuteNonQuery();
                }

                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction?.Rollback();
            }
        }
    }
}
