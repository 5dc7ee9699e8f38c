/*
 * Lifetime, position-space and timing kinds for additions, each starting at 0.
 */
namespace GarvaFen
{
    public enum AdditionLifeType
    {
        INSTANCE,
        CHILD
    }

    public enum AdditionPositionType
    {
        WORLD,
        PARENT
    }

    public enum AdditionTimeType
    {
        INFINATE,
        TIMER
    }
}
