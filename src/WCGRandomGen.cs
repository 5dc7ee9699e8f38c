/*
 * A linear congruential generator modulo 2^48 whose state starts at the seed and advances on every
 * rand call.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGRandomGen
{
    static private long _m_modulus = (long)Math.Pow((long)2, 48); //2^48
    static private long _m_increment = 11; //C>0
    static private long _m_multiplier = 25214903917; //A-1可以被M的全部质因数整除
    private long _m_previous;

    public WCGRandomGen(long _seed)
    {
        _m_previous = _seed; 
    }

    public long Previous
    {
        get { return _m_previous; }
    }
    
    public long rand()
    {
        long _result = (_m_previous * _m_multiplier + _m_increment) % _m_modulus;
        _m_previous = _result;
        // C# % keeps the sign of the dividend, so the stored state can be negative; only the
        // returned value is made non-negative.
        return _result > 0 ? _result : -_result;
    }
}
