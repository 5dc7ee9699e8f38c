/*
 * Serializable function unlock row keyed by id, holding unlock and show levels, a name, a
 * condition, a function type, an icon and an unlock tip.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGUnlockFuncRefObj : _IALBasicRefObj
{
    public long id;
    public int lv_unlock;
    public int lv_show;
    public string name;
    public WCGTutorialConditionGroupObj condition;
    public EWCGLockFuncType unlock_func_type;
    public WCGGTextureIndex funcIcon;
    public string unlock_condition_tip;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
