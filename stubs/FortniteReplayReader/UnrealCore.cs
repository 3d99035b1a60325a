// Plain stand-in for FortniteReplayReader / Unreal.Core (not served by any registry).
// It does not decode Unreal replays: it reads replays written as JSON in the shape of this model.
// This file: the Unreal.Core types that FNReplayAnalyze uses.
using System;

namespace Unreal.Core.Models
{
    /// <summary>A point or vector in world units (centimetres).</summary>
    public class FVector
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public FVector()
        {
        }

        public FVector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }
    }

    /// <summary>A rotation in degrees.</summary>
    public class FRotator
    {
        public double Pitch { get; set; }
        public double Yaw { get; set; }
        public double Roll { get; set; }
    }

    /// <summary>Where an actor is and how fast it moves.</summary>
    public struct FRepMovement
    {
        public FVector Location { get; set; }
        public FVector LinearVelocity { get; set; }
    }
}

namespace Unreal.Core.Models.Enums
{
    /// <summary>How much of a replay to read. Minimal leaves out the players' movements.</summary>
    public enum ParseMode
    {
        Minimal,
        Normal,
        Full
    }
}

namespace Unreal.Core.Exceptions
{
    /// <summary>The file is not a replay this reader understands.</summary>
    public class InvalidReplayException : Exception
    {
        public InvalidReplayException(string message) : base(message)
        {
        }
    }
}
