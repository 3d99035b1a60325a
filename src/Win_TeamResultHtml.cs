/*
 * Holds the inputs an HTML match-result generator works from, and a record of where one player
 * landed, with owner and team data.
 */
using System.Collections.Generic;

namespace FortniteReplayAnalyze
{
    internal class HtmlResult
    {
        public HtmlResult()
        {
        }
    }

    public partial class SimpleHtmlResultGenerator : SimpleHtmlResultGeneratorBase
    {
        public List<MatchResultItem> results;
        public GameMode mode;
        public string title;
        public bool outputPlayerKills;
        public bool isDiplayAnonymous;
        public SimpleHtmlResultGenerator(List<MatchResultItem> matchResult, GameMode mode, string title,bool outputPlayerKills)
        {
            // The list is stored by reference, so later changes the caller makes to matchResult
            // also appear in results.
            results=matchResult;
            this.mode = mode;
            this.title = title;
            this.outputPlayerKills=outputPlayerKills;
            // The anonymous-display option is read only once, here, so changing it after
            // construction does not affect this instance.
            this.isDiplayAnonymous=OptionManager.GetDisplayAnonymous();
            
        }
    }
    /// <summary>
    /// 着地点情報
    /// </summary>
    public class LandingPoint
    {
        public string PlayerName { get; set; }
        public Unreal.Core.Models.FVector Point { get; set; }
        public bool IsOwner { get; set; }
        /// <summary>
        /// Nullable, so a landing point can be created without a team index.
        /// </summary>
        public int? TeamIndex { get; set; }

        public LandingPoint(string playerName, Unreal.Core.Models.FVector point, 
                           bool isOwner, int? teamIndex)
        {
            PlayerName = playerName;
            Point = point;
            IsOwner = isOwner;
            TeamIndex = teamIndex;
        }
    }
}
