/*
 * Holds a nullable start location and rotation that the constructor sets together and that stay
 * writable afterwards.
 */
using Unreal.Core.Models;

namespace FortniteReplayAnalyze
{
    public class FlightPath
    {
        public FVector? StartLocation { get; set; }
        public FRotator? StartRotation { get; set; }

        public FlightPath(FVector? startLocation, FRotator? startRotation) {
            StartLocation = startLocation;
            StartRotation = startRotation;
        }
    }
}
