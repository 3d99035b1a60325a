// Plain stand-in for FortniteReplayReader / Unreal.Core (not served by any registry).
// It does not decode Unreal replays: it reads replays written as JSON in the shape of this model.
// This file: the replay model. Times named ...Double or elapsed are world seconds since the
// replay began; distances are in centimetres; player ids are the players' account ids.
using System;
using System.Collections.Generic;
using FortniteReplayReader.Models.Events;
using Unreal.Core.Models;

namespace FortniteReplayReader.Models
{
    /// <summary>Everything read from one replay.</summary>
    public class FortniteReplay
    {
        public ReplayInfo Info { get; set; }
        public ReplayHeader Header { get; set; }
        public GameData GameData { get; set; }
        public IList<PlayerData> PlayerData { get; set; }
        public IList<TeamData> TeamData { get; set; }
        public IList<KillFeedEntry> KillFeed { get; set; }
        /// <summary>The replay owner's match stats; may be null.</summary>
        public Stats Stats { get; set; }
        public MapData MapData { get; set; }
        /// <summary>After ReadReplay this is always a List&lt;Surge&gt;.</summary>
        public IList<Surge> Surges { get; set; }
        public IList<PlayerElimination> Eliminations { get; set; }
    }

    public class ReplayInfo
    {
        public uint LengthInMs { get; set; }
        public string FriendlyName { get; set; }
    }

    public class ReplayHeader
    {
        /// <summary>For example "++Fortnite+Release-30.10".</summary>
        public string Branch { get; set; }
    }

    public class GameData
    {
        public DateTime? UtcTimeStartedMatch { get; set; }
        public string GameSessionId { get; set; }
        public string CurrentPlaylist { get; set; }
        public bool IsCustomMatch { get; set; }
        public uint? WinningTeam { get; set; }
        public FVector FlightStartLocation { get; set; }
        public FRotator FlightStartRotation { get; set; }
        public double? AircraftStartTimeDouble { get; set; }
        public IList<PlayerLeft> PlayerLefts { get; set; }
    }

    /// <summary>Players leaving the match: at world time elapsed, num of them.</summary>
    public class PlayerLeft
    {
        public double? elapsed { get; set; }
        public int? num { get; set; }
    }

    public class PlayerData
    {
        public string PlayerId { get; set; }
        public string PlayerName { get; set; }
        public bool IsBot { get; set; }
        public string BotId { get; set; }
        public bool IsReplayOwner { get; set; }
        public uint? Kills { get; set; }
        public int? Placement { get; set; }
        /// <summary>Platform code: WIN, PSN, PS5, XBL, XSX, SWT, SWT2, AND, IOS...</summary>
        public string Platform { get; set; }
        public bool? IsUsingAnonymousMode { get; set; }
        public int? TeamIndex { get; set; }
        /// <summary>Rank type 0 (Bronze 1) .. 18 (Unreal Legends).</summary>
        public int? RankedRank { get; set; }
        public FVector DeathLocation { get; set; }
        public int? DeathCause { get; set; }
        public double? DeathTimeDouble { get; set; }
        /// <summary>Left empty when read with ParseMode.Minimal.</summary>
        public IList<PlayerMovement> Locations { get; set; }
    }

    public class PlayerMovement
    {
        public FRepMovement? ReplicatedMovement { get; set; }
        public float? LastUpdateTime { get; set; }
        public double? ReplicatedWorldTimeSecondsDouble { get; set; }
    }

    public class TeamData
    {
        public int? TeamIndex { get; set; }
        public int? Placement { get; set; }
        public uint? TeamKills { get; set; }
        /// <summary>The members' player ids.</summary>
        public IList<string> PlayerNames { get; set; }
    }

    public class KillFeedEntry
    {
        /// <summary>Player id of the one downed, finished or revived.</summary>
        public string PlayerName { get; set; }
        public bool PlayerIsBot { get; set; }
        /// <summary>Player id of the one who downed or finished; null for the storm.</summary>
        public string FinisherOrDownerName { get; set; }
        public bool IsDowned { get; set; }
        public bool IsRevived { get; set; }
        /// <summary>In centimetres.</summary>
        public float? Distance { get; set; }
        /// <summary>Fortnite's numbering: OutsideSafeZone 0, FallDamage 1, Pistol 2, Shotgun 3, Rifle 4, SMG 5, Sniper 6, SniperNoScope 7...</summary>
        public int? DeathCause { get; set; }
        public FVector DeathLocation { get; set; }
        public double? ReplicatedWorldTimeSecondsDouble { get; set; }
    }

    public class MapData
    {
        public IList<SafeZone> SafeZones { get; set; }
        public IList<SupplyDrop> SupplyDrops { get; set; }
        public IList<Llama> Llamas { get; set; }
    }

    public class SafeZone
    {
        public FVector NextCenter { get; set; }
        public double? NextRadius { get; set; }
        public double? Radius { get; set; }
        public double? FinishShrinkTime { get; set; }
    }

    public class SupplyDrop
    {
        public FVector LandingLocation { get; set; }
    }

    public class Llama
    {
        public FVector LandingLocation { get; set; }
    }

    public class Surge
    {
        public double? ReplicatedWorldTimeSecondsDouble { get; set; }
    }
}

namespace FortniteReplayReader.Models.Events
{
    /// <summary>The replay owner's match stats.</summary>
    public class Stats
    {
        public uint Eliminations { get; set; }
        public uint Assists { get; set; }
        public uint Revives { get; set; }
        /// <summary>0..1.</summary>
        public float Accuracy { get; set; }
        public uint DamageToPlayers { get; set; }
        public uint MaterialsGathered { get; set; }
        public uint MaterialsUsed { get; set; }
        public uint DamageTaken { get; set; }
    }

    public class PlayerElimination
    {
        /// <summary>Player id of the one eliminated.</summary>
        public string Eliminated { get; set; }
        public EliminationInfo EliminatorInfo { get; set; }
        /// <summary>Match time as "mm:ss".</summary>
        public string Time { get; set; }
    }

    public class EliminationInfo
    {
        /// <summary>Player id of the eliminator.</summary>
        public string Id { get; set; }
    }
}
