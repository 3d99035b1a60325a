/*
 * Pairs a replay file with its point table.
 */
namespace FortniteReplayAnalyze
{
    public class MultiPointTable
    {
        public required string ReplayFile;
        public required PointTableName PointTable;
    }
}
