/*
 * Scores one arena match from a division, a mode name, a placement and a kill count. It subtracts
 * a bus fare, adds kill points and adds cumulative placement points. Each of the three modes has
 * two placement tables, and the division picks which one is used.
 */
namespace FortniteReplayAnalyze
{
    static class ArenaPoint
    {
        /// <summary>
        /// Both arrays hold eleven entries, so divisions 1 to 10 index them directly and slot 0 is
        /// never read.
        /// </summary>
        static int[] busFare = { 0, 0, 0, 0, 0, 30, 40, 50, 60, 70, 70 }; // 参加費(index:1-10)
        static int[] killPoint = { 0, 15, 15, 15, 15, 10, 10, 10, 5, 5, 5 }; // 殺害ポイント
        // Solo
        static Dictionary<int, int> placePoint = new() { { 50, 10 }, { 40, 10 }, { 30, 10 }, { 25, 15 }, { 20, 15 }, { 10, 10 }, { 5, 20 }, { 4, 10 }, { 3, 10 }, { 2, 25 }, { 1, 50 } };
        /// <summary>
        /// Each table ending in CH is its base table minus the largest threshold and applies to
        /// divisions 8 to 10.
        /// </summary>
        static Dictionary<int, int> placePointCH = new() { { 40, 10 }, { 30, 10 }, { 25, 15 }, { 20, 15 }, { 10, 10 }, { 5, 20 }, { 4, 10 }, { 3, 10 }, { 2, 25 }, { 1, 50 } };
        // Duo
        static Dictionary<int, int> placePointDuo = new() { { 25, 10 }, { 20, 10 }, { 17, 10 }, { 15, 15 }, { 12, 15 }, { 10, 10 }, { 5, 20 }, { 4, 10 }, { 3, 10 }, { 2, 25 }, { 1, 50 } };
        static Dictionary<int, int> placePointDuoCH = new() { { 20, 10 }, { 17, 10 }, { 15, 15 }, { 12, 15 }, { 10, 10 }, { 5, 20 }, { 4, 10 }, { 3, 10 }, { 2, 25 }, { 1, 50 } };
        // Trio
        static Dictionary<int, int> placePointTrio = new() { { 15, 10 }, { 10, 10 }, { 9, 10 }, { 8, 15 }, { 7, 15 }, { 6, 10 }, { 5, 20 }, { 4, 10 }, { 3, 10 }, { 2, 25 }, { 1, 50 } };
        static Dictionary<int, int> placePointTrioCH = new() { { 10, 10 }, { 9, 10 }, { 8, 15 }, { 7, 15 }, { 6, 10 }, { 5, 20 }, { 4, 10 }, { 3, 10 }, { 2, 25 }, { 1, 50 } };

        /// <summary>
        /// Example: Arena Solo, division 5, placement 3 and two kills gives -30 + 20 + 110 = 100.
        /// </summary>
        public static int CalcPoint(int division, string gameMode, int placement, uint teamkills) {
            int pt = 0;
            if (division < 1 || division > 10) return 0;
            // 参加費
            pt -= busFare[division];
            // キルポイント
            pt += (int)(killPoint[division] * teamkills);
            // 順位ポイント
            Dictionary<int, int>? placeDic, placeDicCH;
            // Mode names must match exactly, and any other text returns 0 with no fare charged.
            if (gameMode == "Arena Solo") {
                placeDic = placePoint;
                placeDicCH = placePointCH;
            } else if (gameMode == "Arena Duo") {
                placeDic = placePointDuo;
                placeDicCH = placePointDuoCH;
            } else if (gameMode == "Arena Trio") {
                placeDic = placePointTrio;
                placeDicCH = placePointTrioCH;
            } else return 0;
            if (division >= 1 && division <= 7) {
                // Keys are listed from largest down, so each threshold the placement reaches adds
                // its value, and the loop stops at the first smaller key; a placement of 0 or
                // below collects every entry.
                foreach (var item in placeDic) {
                    if(item.Key < placement) break;
                    pt += item.Value;
                }
            } else if (division >= 8 && division <= 10) {
                foreach (var item in placeDicCH) {
                    if (item.Key < placement) break;
                    pt += item.Value;
                }
            }
            return pt;
        }
    }
}
