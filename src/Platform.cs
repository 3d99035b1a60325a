/*
 * Maps a platform code to a short display label, with related codes sharing one label; null or
 * empty gives an empty string, and any other code gives "Other".
 */
namespace FortniteReplayAnalyze
{
    static class Platform
    {
        /// <summary>
        /// 機種コードの表示名
        /// </summary>
        public static string GetDisplayName(string platform)
        {
            // Matching is exact and case-sensitive, so "win" in lower case falls to the default
            // and shows as "Other".
            switch (platform)
            {
                case "WIN":
                    return "PC";
                case "PS5":
                case "PSN":
                    return "PS5/4";
                case "XSX":
                case "XBL":
                    return "Xbox";
                case "SWT":
                case "SWT2":
                    return "Switch";
                case "AND":
                case "IOS":
                    return "And/iOS";
                case null:
                case "":
                    return "";
                default:
                    return "Other";
            }
        }
    }
}
