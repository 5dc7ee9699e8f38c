/*
 * Maps one hit material to a list of audio ids for each defence material, so the same hit can
 * sound different depending on what it strikes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGAudioHitTargetRefObj
{
    public EWCGDefenseMaterialType defenseType;
    public List<long> audioIdList;
}

[Serializable]
public partial class WCGAudioHitRefObj : _IALBasicRefObj
{
    public EWCGHitMaterialType attackType;

    public WCGAudioHitTargetRefObj[] targetAudioList;

    #region 对象创建与表信息类继续

    /// <summary>
    /// Fills every slot in advance, so lookups never meet a null slot. If getEnumCount returned 5,
    /// the array gets 6 slots, indexed 0 to 5, and slot i holds defence type i.
    /// </summary>
    public WCGAudioHitRefObj()
    {
        int totalCount = ALCommon.getEnumCount(typeof(EWCGDefenseMaterialType));
        targetAudioList = new WCGAudioHitTargetRefObj[totalCount + 1];
        for (int i = 0; i <= totalCount; ++i)
        {
            WCGAudioHitTargetRefObj first = new WCGAudioHitTargetRefObj();
            first.defenseType = (EWCGDefenseMaterialType)i;
            first.audioIdList = new List<long>();
            targetAudioList[i] = first;
        }
    }

    #endregion 对象创建与表信息类继续

    #region 方法

    public long _refId { get { return ((int)(attackType)); } }

    public void setDefenceAudio(EWCGDefenseMaterialType _defenceType, List<long> _audioIdList)
    {
        int index = (int)_defenceType;
        // Values past the end of the array are ignored rather than resized into.
        if (index >= targetAudioList.Length)
        {
            return;
        }
        // Replaces the stored list reference instead of copying its items into it.
        targetAudioList[index].audioIdList = _audioIdList;
    }

    public List<long> getDefenceAudioId(EWCGDefenseMaterialType _defenceType)
    {
        int index = (int)_defenceType;
        // Returns null for a value past the end of the array, so callers must check for null.
        if (index >= targetAudioList.Length)
        {
            return null;
        }
        return targetAudioList[index].audioIdList;
    }

    #endregion 方法
}

public class WCGSOAudioHitRefSet : _TALSOBasicRefSet<WCGAudioHitRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "audio_hit"; } }

}
