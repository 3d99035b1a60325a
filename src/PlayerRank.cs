/*
 * Holds one player's id, name, numeric rank tier and progress, and turns the tier number into a
 * display label; no parsing happens here.
 */
using System;

namespace FortniteReplayAnalyze
{
    public class PlayerRank
    {
        public string PlayerId { get; set; }
        public string PlayerName { get; set; }

        /// <summary>
        /// Starts at -1, the unset marker that getRankString shows as "-".
        /// </summary>
        public int RankType { get; set; } = -1;
        /// <summary>
        /// Also defaults to -1 as unset; nothing in this class reads it.
        /// </summary>
        public int Progress { get; set; } = -1;

        /// <summary>
        /// Looks up RankType in a fixed table: 0 through 14 run through five tiers of three
        /// divisions each, so 7 falls in the third group (6–8) as its second entry, "Gold 2".
        /// Values 15 to 18 are single named tiers.
        /// </summary>
        public string getRankString()
        {
            string rankString;
            switch(RankType)
            {
                case 0:
                    rankString = "Bronze 1";
                    break;
                case 1:
                    rankString = "Bronze 2";
                    break;
                case 2:
                    rankString = "Bronze 3";
                    break;
                case 3:
                    rankString = "Silver 1";
                    break;
                case 4:
                    rankString = "Silver 2";
                    break;
                case 5:
                    rankString = "Silver 3";
                    break;
                case 6:
                    rankString = "Gold 1";
                    break;
                case 7:
                    rankString = "Gold 2";
                    break;
                case 8:
                    rankString = "Gold 3";
                    break;
                case 9:
                    rankString = "Platinum 1";
                    break;
                case 10:
                    rankString = "Platinum 2";
                    break;
                case 11:
                    rankString = "Platinum 3";
                    break;
                case 12:
                    rankString = "Diamond 1";
                    break;
                case 13:
                    rankString = "Diamond 2";
                    break;
                case 14:
                    rankString = "Diamond 3";
                    break;
                case 15:
                    rankString = "Elite";
                    break;
                case 16:
                    rankString = "Champion";
                    break;
                case 17:
                    rankString = "Unreal";
                    break;
                case 18:
                    rankString = "Unreal Legends";
                    break;
                // The unset default gets its own mark, so it stays apart from unknown values.
                case -1:
                    rankString = "-";
                    break;
                // Any other value, such as 19 or -2, gives "N/A".
                default:
                    rankString = "N/A";
                    break;
            }
            return rankString;
        }
    }
}
