/*
 * Holds one match's statistics for a single player, with bot eliminations derived from the totals
 * instead of stored.
 */
using FortniteReplayAnalyze.Enums;
using ScottPlot;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FortniteReplayAnalyze
{
    public class PersonalRecord
    {

        public DateTime PlayDate { get; set; }

        public GameMode GameMode { get; set; }
        
        public string ReplayFile { get; set; } = "";
    
        public string FriendlyFileName { get; set; } = "";
    
        public string GameVersion { get; set; } = "";

        public TimeSpan ElapsedTime { get; set; }
    
        public int Placement { get; set; }
    
        public int Eliminations { get; set; }
        
        /// <summary>
        /// With Eliminations 7 and PlayerEliminations 4 this gives 3. Nothing keeps it from going
        /// negative.
        /// </summary>
        public int BotEliminations
        {
            get { return Eliminations - PlayerEliminations; }
        }
    
        public uint Asists { get; set; }
        
        public int PlayerEliminations { get; set; }
    
        /// <summary>
        /// This has no initializer, so it is null until set.
        /// </summary>
        public Dictionary<string, uint> Platforms { get; set; }

        public PersonalRecord()
        {
        }
    }
}
