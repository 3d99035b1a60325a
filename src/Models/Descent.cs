/*
 * Holds one player's drop from the battle bus: where and when they jumped and landed, plus the
 * samples between, kept in the order AddPath received them.
 */
using System.Collections.Generic;
using Unreal.Core.Models;

namespace FortniteReplayAnalyze.Models
{
    /// <summary>
    /// バトルバスからの降下経路
    /// </summary>
    public class Descent
    {
        public FVector DiveBusPosition { get; set; }
        public double DiveTime { get; set; }
        public FVector LandingPostion { get; set; }
        public double LandingTime { get; set; }
        /// <summary>
        /// The list cannot be replaced, but callers can still add to it directly as well as through
        /// AddPath.
        /// </summary>
        public List<DecentData> Path { get; } = new List<DecentData>();

        public void AddPath(DecentData data)
        {
            Path.Add(data);
        }
    }

    /// <summary>
    /// 降下中の位置情報
    /// </summary>
    public class DecentData
    {
        public FVector Point { get; }
        public double VelocityZ { get; }
        public double WorldTime { get; }
        public float LastUpdateTime { get; }

        /// <summary>
        /// Each sample is fixed at construction and exposed only through getter-only properties.
        /// </summary>
        public DecentData(FVector point, double velocityZ, double worldTime, float lastUpdateTime)
        {
            Point = point;
            VelocityZ = velocityZ;
            WorldTime = worldTime;
            LastUpdateTime = lastUpdateTime;
        }
    }
}
