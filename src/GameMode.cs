/*
 * Turns a playlist ID into a display name and a mode category. Exact matches come from a fixed
 * table, IDs starting with Playlist_VK_ become a generic creative session, and anything else, null
 * included, is Unknown. The display name drives NumOfMembers through its last word. The category
 * drives IsRanked and Form1's arena point display.
 */
using System.Collections.Generic;
using FortniteReplayAnalyze.Enums;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// ゲームモード (プレイリストIDから判定)
    /// </summary>
    public class GameMode
    {
        /// <summary>
        /// Lookups use the default case-sensitive string comparison, so an ID must match a key
        /// exactly to be recognized.
        /// </summary>
        private static readonly Dictionary<string, (string mode, EGameModeType type)> playlists = new Dictionary<string, (string, EGameModeType)>
        {
            { "Playlist_DefaultSolo", ("Solo", EGameModeType.NORMAL) },
            { "Playlist_DefaultDuo", ("Duo", EGameModeType.NORMAL) },
            { "Playlist_Trios", ("Trio", EGameModeType.NORMAL) },
            { "Playlist_DefaultSquad", ("Squad", EGameModeType.NORMAL) },
            { "Playlist_NoBuildBR_Solo", ("Zero Build Solo", EGameModeType.ZEROBUILD) },
            { "Playlist_NoBuildBR_Duo", ("Zero Build Duo", EGameModeType.ZEROBUILD) },
            { "Playlist_NoBuildBR_Trio", ("Zero Build Trio", EGameModeType.ZEROBUILD) },
            { "Playlist_NoBuildBR_Squad", ("Zero Build Squad", EGameModeType.ZEROBUILD) },
            { "Playlist_ShowdownAlt_Solo", ("Arena Solo", EGameModeType.ARENA) },
            { "Playlist_ShowdownAlt_Duos", ("Arena Duo", EGameModeType.ARENA) },
            { "Playlist_ShowdownAlt_Trios", ("Arena Trio", EGameModeType.ARENA) },
            { "Playlist_HabaneroSolo", ("Ranked Solo", EGameModeType.RANKED_NORMAL) },
            { "Playlist_HabaneroDuo", ("Ranked Duo", EGameModeType.RANKED_NORMAL) },
            { "Playlist_HabaneroTrio", ("Ranked Trio", EGameModeType.RANKED_NORMAL) },
            { "Playlist_HabaneroSquad", ("Ranked Squad", EGameModeType.RANKED_NORMAL) },
            { "Playlist_PunchBerry_Solo", ("Ranked ZB Solo", EGameModeType.RANKED_ZEROBUILD) },
            { "Playlist_PunchBerry_Duo", ("Ranked ZB Duo", EGameModeType.RANKED_ZEROBUILD) },
            { "Playlist_PunchBerry_Trio", ("Ranked ZB Trio", EGameModeType.RANKED_ZEROBUILD) },
            { "Playlist_PunchBerry_Squad", ("Ranked ZB Squad", EGameModeType.RANKED_ZEROBUILD) },
            { "Playlist_Blitz_Solo", ("Blitz Solo", EGameModeType.BLITZ) },
            { "Playlist_Blitz_Duo", ("Blitz Duo", EGameModeType.BLITZ) },
            { "Playlist_Blitz_Squad", ("Blitz Squad", EGameModeType.BLITZ) },
            { "Playlist_Figment_Solo", ("OG Solo", EGameModeType.OG_NORMAL) },
            { "Playlist_Figment_Duos", ("OG Duo", EGameModeType.OG_NORMAL) },
            { "Playlist_Figment_Squads", ("OG Squad", EGameModeType.OG_NORMAL) },
            { "Playlist_Figment_NoBuild_Solo", ("OG ZB Solo", EGameModeType.OG_ZEROBUILD) },
            { "Playlist_Figment_NoBuild_Duos", ("OG ZB Duo", EGameModeType.OG_ZEROBUILD) },
            { "Playlist_Figment_NoBuild_Squads", ("OG ZB Squad", EGameModeType.OG_ZEROBUILD) },
            { "Playlist_PlaygroundV2", ("Creative", EGameModeType.CREATIVE) },
        };

        public string mode;
        public EGameModeType type;
        public bool IsCustomMatch { get; set; }

        /// <summary>
        /// チームの人数
        /// </summary>
        public int NumOfMembers
        {
            // Reads the team size from the end of the display name: Zero Build Duo gives 2 and
            // Arena Trio gives 3. Creative, UEFN Session and Unknown match no suffix and fall
            // through to 4.
            get
            {
                if (mode.EndsWith("Solo")) return 1;
                if (mode.EndsWith("Duo")) return 2;
                if (mode.EndsWith("Trio")) return 3;
                return 4;
            }
        }

        /// <summary>
        /// The custom-match flag is stored as given and does not affect mode or type.
        /// </summary>
        public GameMode(string playlist, bool isCustomMatch)
        {
            IsCustomMatch = isCustomMatch;
            // The null check comes first because Dictionary.TryGetValue throws on a null key.
            if (playlist != null && playlists.TryGetValue(playlist, out var p))
            {
                (mode, type) = p;
            }
            else if (playlist != null && playlist.StartsWith("Playlist_VK_"))
            {
                // UEFNで作成された島
                mode = "UEFN Session";
                type = EGameModeType.CREATIVE;
            }
            else
            {
                // Every branch sets mode, so NumOfMembers never sees a null name after
                // construction.
                mode = "Unknown";
                type = EGameModeType.UNKNOWN;
            }
        }

        public bool IsRanked()
        {
            // Only the two ranked categories count; arena and every other type return false.
            return type == EGameModeType.RANKED_NORMAL || type == EGameModeType.RANKED_ZEROBUILD;
        }
    }
}
