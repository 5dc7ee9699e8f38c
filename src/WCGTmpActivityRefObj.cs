/*
 * Serializable temporary activity row pairing tmp_activity_id, its key, with a mail id.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGTmpActivityRefObj : _IALBasicRefObj
{
    public long tmp_activity_id;
    public long mail_id;
    public long _refId
    {
        get
        {
            return this.tmp_activity_id;
        }
    }
}
