/*
 * Serializable pay platform row holding two address strings, keyed by the integer value of its
 * platform type enum.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGAppPayPlatformRefObj : _IALBasicRefObj
{
    public EWCGAppPayPlatformType type;
    public string gameOrderId_address;
    public string pay_address;
    public long _refId
    {
        get
        {
            return (long)((int)this.type);
        }
    }
}
