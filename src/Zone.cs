/*
 * Holds a safe-zone circle's centre, radius and shrink-finish time. Radius and FinishShrinkTime
 * are nullable, and the parameterless constructor leaves them null when unknown.
 */
namespace FortniteReplayAnalyze
{
    /// <summary>
    /// 安置(ストーム)情報
    /// </summary>
    public class Zone
    {
        public double? Radius { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public double? FinishShrinkTime { get; set; }

        public Zone()
        {
        }

        public Zone(double radius, double x, double y)
        {
            Radius = radius;
            X = x;
            Y = y;
        }
    }
}
