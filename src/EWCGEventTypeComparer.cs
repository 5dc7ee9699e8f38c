/*
 * Equates EWCGEventType values with == and returns each value's int cast as its hash.
 */
using System.Collections.Generic;

public class EWCGEventTypeComparer : IEqualityComparer<EWCGEventType>
{
    public bool Equals(EWCGEventType x, EWCGEventType y)
    {
        return x == y;
    }

    public int GetHashCode(EWCGEventType obj)
    {
        return (int) obj;
    }
}
