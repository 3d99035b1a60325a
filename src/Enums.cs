/*
 * Defines the death-cause, game-mode category and player-status enums used across the analyzer.
 * EDeathCause pins each member to an explicit integer, so a stored int death cause turns into a
 * name by a cast. The other two enums number their members from zero in order, so reordering those
 * members changes their integer values.
 */
namespace FortniteReplayAnalyze.Enums
{
    /// <summary>
    /// 死因 (Fortniteの番号付け)
    /// </summary>
    public enum EDeathCause
    {
        /// <summary>
        /// Numbers are explicit, so adding a name never shifts the others; reusing a number would
        /// give one cause two names.
        /// </summary>
        OutsideSafeZone = 0,
        FallDamage = 1,
        Pistol = 2,
        Shotgun = 3,
        Rifle = 4,
        SMG = 5,
        Sniper = 6,
        SniperNoScope = 7,
        Melee = 8,
        InfinityBlade = 9,
        Grenade = 10,
        C4 = 11,
        GrenadeLauncher = 12,
        RocketLauncher = 13,
        Minigun = 14,
        Bow = 15,
        Trap = 16,
        DBNOTimeout = 17,
        Banhammer = 18,
        RemovedFromGame = 19,
        MassiveMelee = 20,
        MassiveDiveBomb = 21,
        MassiveRanged = 22,
        Vehicle = 23,
        ShoppingCart = 24,
        ATK = 25,
        QuadCrasher = 26,
        Biplane = 27,
        BiplaneGun = 28,
        LMG = 29,
        GasGrenade = 30,
        InstantEnvironmental = 31,
        InstantEnvironmentalFellOutOfWorld = 32,
        InstantEnvironmentalUnderLandscape = 33,
        Turret = 34,
        ShipCannon = 35,
        Cube = 36,
        Balloon = 37,
        StormSurge = 38,
        Lava = 39,
        BasicFiend = 40,
        EliteFiend = 41,
        RangedFiend = 42,
        BasicBrute = 43,
        EliteBrute = 44,
        MegaBrute = 45,
        LoggedOut = 46,
        TeamSwitchSuicide = 47,
        WonMatch = 48,
        Unspecified = 49,
    }

    /// <summary>
    /// ゲームモードの種類
    /// </summary>
    public enum EGameModeType
    {
        /// <summary>
        /// UNKNOWN is 0, so an EGameModeType left at its default reads as UNKNOWN.
        /// </summary>
        UNKNOWN,
        NORMAL,
        ZEROBUILD,
        ARENA,
        RANKED_NORMAL,
        RANKED_ZEROBUILD,
        BLITZ,
        OG_NORMAL,
        OG_ZEROBUILD,
        CREATIVE,
    }

    /// <summary>
    /// プレイヤーの状態
    /// </summary>
    public enum EPlayerStatus
    {
        /// <summary>
        /// Live is 0 and so is the default value.
        /// </summary>
        Live,
        Down,
        Eliminated,
    }
}
