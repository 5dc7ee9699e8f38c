/*
 * Log levels DEBUG 0, WARNING 1, ERROR 2, CRUSH 3 and SYS_OUT 4.
 */
namespace GarvaFen
{
    public enum ALLogLevel
    {
        DEBUG,
        WARNING,
        ERROR,
        CRUSH,
        SYS_OUT
    }
}
