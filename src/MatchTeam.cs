using System.Collections.Generic;
using System.Linq;
using FortniteReplayAnalyze.Enums;

namespace FortniteReplayAnalyze
{
    /// <summary>
    /// チーム情報
    /// チームは一旦リプレイファイル上のチーム情報で保持する
    /// </summary>
    public class MatchTeam
    {

        /// <summary>
        /// チーム配置 リプレイファイル上のTeamIndexをそのまま使っている。
        /// 但しPlayerState.TeamNumberとは異なる。
        /// </summary>
        public int? teamIndex;

        /// <summary>
        /// 復活した場合PlayerIdの配列に2つのチーム情報が入る
        /// </summary>
        public IList<MatchPlayer> members;
        
        /// <summary>
        /// チーム配置
        /// </summary>
        public int placement = 0;

        /// <summary>
        /// チームキル数
        /// </summary>
        public uint kills = 0;

        /// <summary>
        /// 復活後チームだった場合True
        /// </summary>
        public bool IsRecover { get; set; }
        
        /// <summary>
        /// 配置がマイナスになった場合True
        /// </summary>
        public bool IsUnmatchPlacement { get; set; }

        /// <summary>
        /// 途中退室したかを記録。備忘録的に登録
        /// </summary>
        public double? TerminatedTime { get; set; }
        
        /// <summary>
        /// 復活前に倒した敵の数。
        /// チーム戦の場合members.First情報でしかチームキルが持てないため、
        /// 2人組それぞれの保持キル数を足して保持（チーム戦ならチームキルが加算されているだが、スクワッドなら気をつけてよう）
        /// </summary>
        public uint addUpPersonalKills = 0;

        
        /// <summary>
        /// members and teamIndex stay null here and must be set by the code that builds the team.
        /// </summary>
        public MatchTeam()
        {
            this.placement = 0;
            this.kills = 0;
            this.addUpPersonalKills = 0;
        }

        /// <summary>
        /// 生存メンバがいるかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsTeamEliminated()
        {
            // This is also true when members is empty. members must be assigned before calling it
            // or IsBelongToPlayer.
            return this.members.Any(m => m.Status == EPlayerStatus.Live) == false;
        }

        public bool IsBelongToPlayer(string playerId)
        {
            // PlayerId is compared with exact, case-sensitive string equality.
            return this.members.Any(m => m.PlayerId == playerId);
        }

    }
}
