/*
 * Common tab subclass carrying two long values, raceId and teamId.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsRaceTab : WCGGGUIMonoCommonTab {
    public long raceId;
    public long teamId;
}
