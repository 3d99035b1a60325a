/*
 * Turns a nullable death-cause number into a display label by casting it to Enums.EDeathCause and
 * switching on the result. Display gives Japanese labels and ShortDisplay short English
 * abbreviations; both return the empty string for null. Both fold several causes into one label:
 * Sniper with SniperNoScope, Grenade, C4 and GrenadeLauncher as one explosive label, and LoggedOut
 * with TeamSwitchSuicide.
 */
namespace FortniteReplayAnalyze
{
    static class DeathCause
    {
        public static string Display(int? deathCause)
        {
            if (!deathCause.HasValue)
            {
                return "";
            }

            var result = "";
            // The cast does not check the value, so any int reaches the switch, including numbers
            // that match no member.
            switch ((Enums.EDeathCause)deathCause)
            {
                case Enums.EDeathCause.OutsideSafeZone:
                    result = "ストーム";
                    break;
                case Enums.EDeathCause.FallDamage:
                    result = "落下";
                    break;
                case Enums.EDeathCause.Pistol:
                    result = "ピストル";
                    break;
                case Enums.EDeathCause.Shotgun:
                    result = "SG";
                    break;
                case Enums.EDeathCause.Rifle:
                    result = "ライフル";
                    break;
                case Enums.EDeathCause.Sniper:
                case Enums.EDeathCause.SniperNoScope:
                    result = "スナ";
                    break;
                case Enums.EDeathCause.Bow:
                    result = "弓";
                    break;
                case Enums.EDeathCause.Grenade:
                case Enums.EDeathCause.C4:
                case Enums.EDeathCause.GrenadeLauncher:
                    result = "爆破";
                    break;
                case Enums.EDeathCause.RocketLauncher:
                    result = "ロケラン";
                    break;
                case Enums.EDeathCause.Unspecified:
                    result = "不明";
                    break;
                case Enums.EDeathCause.StormSurge:
                    result = "サージ";
                    break;
                case Enums.EDeathCause.WonMatch:
                    result = "ビクロイ";
                    break;
                case Enums.EDeathCause.LoggedOut:
                case Enums.EDeathCause.TeamSwitchSuicide:
                    result = "Exit";
                    break;
                case Enums.EDeathCause.Vehicle:
                    result = "乗り物";
                    break;
                default:
                    // Unlisted causes fall back to the enum member name, and a number with no
                    // EDeathCause member prints as its own digits, so this output is not limited
                    // to a fixed set.
                    result = ((Enums.EDeathCause)deathCause).ToString();
                    break;
            }

            return result;
        }

        /// <summary>
        /// Differs from Display in its fallback: only SMG, ATK and LMG keep their enum names, and
        /// every other unlisted or undefined value becomes Other. The result is therefore always
        /// one of a fixed set of short strings, which keeps narrow output predictable.
        /// </summary>
        public static string ShortDisplay(int? deathCause)
        {
            if (!deathCause.HasValue)
            {
                return "";
            }

            var result = "";
            switch ((Enums.EDeathCause)deathCause)
            {
                case Enums.EDeathCause.OutsideSafeZone:
                    result = "Storm";
                    break;
                case Enums.EDeathCause.FallDamage:
                    result = "Fall";
                    break;
                case Enums.EDeathCause.Pistol:
                    result = "Pistol";
                    break;
                case Enums.EDeathCause.Shotgun:
                    result = "SG";
                    break;
                case Enums.EDeathCause.Rifle:
                    result = "AR";
                    break;
                case Enums.EDeathCause.Sniper:
                case Enums.EDeathCause.SniperNoScope:
                    result = "Sniper";
                    break;
                case Enums.EDeathCause.Bow:
                    result = "Bow";
                    break;
                case Enums.EDeathCause.Grenade:
                case Enums.EDeathCause.C4:
                case Enums.EDeathCause.GrenadeLauncher:
                    result = "Gre";
                    break;
                case Enums.EDeathCause.RocketLauncher:
                    result = "Rocket";
                    break;
                case Enums.EDeathCause.Unspecified:
                    result = "Unspec";
                    break;
                case Enums.EDeathCause.StormSurge:
                    result = "Surge";
                    break;
                case Enums.EDeathCause.WonMatch:
                    result = "VR";
                    break;
                case Enums.EDeathCause.LoggedOut:
                case Enums.EDeathCause.TeamSwitchSuicide:
                    result = "Logout";
                    break;
                case Enums.EDeathCause.Vehicle:
                    result = "Car";
                    break;
                // These three are listed explicitly because, without them, they would fall to the
                // default branch and show as Other.
                case Enums.EDeathCause.SMG:
                case Enums.EDeathCause.ATK:
                case Enums.EDeathCause.LMG:
                    result = ((Enums.EDeathCause)deathCause).ToString();
                    break;
                default:
                    result = "Other";
                    break;
            }

            return result;
        }
    }
}
