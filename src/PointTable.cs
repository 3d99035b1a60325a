/*
 * Small data holders: PlacementPoint pairs a finishing placement with its point value, and
 * PointTableName pairs a stored point_table id (pid) with its name.
 */
using Microsoft.Data.Sqlite;
using System.Windows.Forms;

namespace FortniteReplayAnalyze
{
    public class PlacementPoint
    {
        public int Placement { get; set; }
        public int Point { get; set; }

        public PlacementPoint(int placement, int point)
        {
            Placement = placement;
            Point = point;
        }

        public PlacementPoint() { }
    }

    public class PointTableName
    {
        public long pid { get; set; }
        public String name { get; set; } = String.Empty;

        public PointTableName() { }
    }
}
