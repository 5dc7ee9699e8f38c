/*
 * Internal contract for an object that initializes itself and is handed an Action callback.
 */
using GarvaFen;
using System;

internal interface _IWCGInitRefObj
{
    void init(Action _call);
}
