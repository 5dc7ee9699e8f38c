/*
 * Contract for a random number source taking an int range and a long timeline value.
 */
using System;

public interface _IWCGRndMaker
{
    int Random(int _range, long _timeline);
}
