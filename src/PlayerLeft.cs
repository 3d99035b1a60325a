/*
 * Pairs a nullable elapsed value with a nullable number, both held as public fields.
 */
namespace FortniteReplayAnalyze
{
    public class PlayerLeft
    {
        public double? elapsed;
        public int? number;
        public PlayerLeft(double? elapsed, int? number) {
            this.elapsed = elapsed;
            this.number = number;
        }
    }
}
