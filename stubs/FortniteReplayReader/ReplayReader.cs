// Plain stand-in for FortniteReplayReader / Unreal.Core (not served by any registry).
// It does not decode Unreal replays: it reads replays written as JSON in the shape of this model
// (FortniteReplayReader.Models; property names as there, matched case-insensitively).
// See stubs/sample/sample.replay for one such replay.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using FortniteReplayReader.Models;
using Unreal.Core.Exceptions;
using Unreal.Core.Models.Enums;

namespace FortniteReplayReader
{
    public class ReplayReader
    {
        private readonly ParseMode _parseMode;

        /// <param name="logger">Not used; kept for the callers' sake (they pass null).</param>
        /// <param name="parseMode">Minimal leaves out every player's Locations.</param>
        public ReplayReader(object logger, ParseMode parseMode)
        {
            _parseMode = parseMode;
        }

        /// <summary>
        /// Reads a replay. A missing file throws as File.ReadAllText does; text that is not a JSON
        /// object in the shape of FortniteReplay (with Info, Header and GameData) throws
        /// InvalidReplayException. Collections the JSON leaves out come back empty, never null.
        /// </summary>
        public FortniteReplay ReadReplay(string fileName)
        {
            string text = File.ReadAllText(fileName);
            if (string.IsNullOrWhiteSpace(text))
            {
                throw new InvalidReplayException("The replay file is empty: " + fileName);
            }

            FortniteReplay replay;
            try
            {
                // Normal and Full take the same options here, although the library reads more of a
                // replay in Full than in Normal.
                replay = JsonSerializer.Deserialize<FortniteReplay>(text, _parseMode == ParseMode.Minimal ? MinimalOptions : FullOptions);
            }
            catch (JsonException e)
            {
                throw new InvalidReplayException("The replay file is not a replay in JSON (" + e.Message + "): " + fileName);
            }

            if (replay == null || replay.Info == null || replay.Header == null || replay.GameData == null)
            {
                throw new InvalidReplayException("The replay file lacks Info, Header or GameData: " + fileName);
            }

            Complete(replay);
            return replay;
        }

        private static readonly JsonSerializerOptions FullOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
        };

        private static readonly JsonSerializerOptions MinimalOptions = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new SkipMovementsConverter() },
        };

        /// <summary>In Minimal mode, passes over each player's Locations without reading them.</summary>
        private sealed class SkipMovementsConverter : JsonConverter<IList<PlayerMovement>>
        {
            public override IList<PlayerMovement> Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                reader.Skip();
                return new List<PlayerMovement>();
            }

            public override void Write(Utf8JsonWriter writer, IList<PlayerMovement> value, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>Every collection becomes a List without null items; MapData is never null.</summary>
        private static void Complete(FortniteReplay replay)
        {
            replay.PlayerData = ListOf(replay.PlayerData);
            foreach (PlayerData player in replay.PlayerData)
            {
                player.Locations = ListOf(player.Locations);
            }

            replay.TeamData = ListOf(replay.TeamData);
            foreach (TeamData team in replay.TeamData)
            {
                team.PlayerNames = ListOf(team.PlayerNames);
            }

            replay.KillFeed = ListOf(replay.KillFeed);
            replay.Surges = ListOf(replay.Surges);
            replay.Eliminations = ListOf(replay.Eliminations);
            replay.GameData.PlayerLefts = ListOf(replay.GameData.PlayerLefts);

            if (replay.MapData == null)
            {
                replay.MapData = new MapData();
            }
            replay.MapData.SafeZones = ListOf(replay.MapData.SafeZones);
            replay.MapData.SupplyDrops = ListOf(replay.MapData.SupplyDrops);
            replay.MapData.Llamas = ListOf(replay.MapData.Llamas);
        }

        private static List<T> ListOf<T>(IList<T> items) where T : class
        {
            return items == null ? new List<T>() : items.Where(item => item != null).ToList();
        }
    }
}
