/*
 * Chooses a hit sound id for an attack material against a defence material. The constructor makes
 * one empty slot per EWCGHitMaterialType value. init fills those slots from hitAudioMap once the
 * reference data is loaded. Until then every lookup returns 0.
 */
using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

public class WCGHitAudioMgr  {
    public WCGAudioHitRefObj[] targetAudioList;
    System.Random rnd;
    List<long> tempList;
    public WCGHitAudioMgr()
    {
        int type = ALCommon.getEnumCount(typeof(EWCGHitMaterialType));
        targetAudioList = new WCGAudioHitRefObj[type];

        for (int i = 0; i < type; ++i)
        {
            targetAudioList[i] = null;
        }
    }
    private static WCGHitAudioMgr _g_instance = new WCGHitAudioMgr();
    public static WCGHitAudioMgr instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGHitAudioMgr();
            }
            return _g_instance;
        }
    }
    public void init()
    {
        tempList = new List<long>();
        rnd = new System.Random();

        for (int i = 0; i < targetAudioList.Length; ++i)
        {
            // Slot i is filled from map key i and later read by (int)_attackType, so enum values
            // are taken to run 0..count-1.
            targetAudioList[i] = WCGRefCoreMgr.instance.hitAudioMap.getRef(i);
        }
    }
    public long getDefenceAudioId(EWCGHitMaterialType _attackType, EWCGDefenseMaterialType _defenceType)
    {
        WCGAudioHitRefObj obj = targetAudioList[(int)_attackType];
        if (null == obj)
        {
            return 0;
        }
        // Overwrites the field with the list held by the ref object, replacing the empty list made
        // in init.
        tempList = obj.getDefenceAudioId(_defenceType);
        if (null != tempList && 0 != tempList.Count)
        {
            // Next's upper bound is exclusive, so a list of 3 ids picks index 0, 1 or 2 with equal
            // odds.
            return tempList[rnd.Next(0, tempList.Count)];
        }
        // 0 is the "no sound" result, shared with the missing-slot case.
        return 0;
    }
}
