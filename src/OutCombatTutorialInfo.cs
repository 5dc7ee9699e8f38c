/*
 * Keeps the ids of finished out-of-combat tutorials as the OUT_COMBAT_TUTORIAL client data record.
 * _makeData and _readData turn the list into OutCombatTutorialData bytes and back. setTutorialEnd
 * and resetAllTutorial call saveData only when the list changes. getReadyTutorial scans the
 * configured tutorials in config order and returns the first one that is enabled, not finished and
 * whose condition group passes.
 */
using System;
using System.Collections.Generic;

public class OutCombatTutorialInfo : _AWCGRemarkInfo
{
    List<long> _m_lFinishIdList;

    public OutCombatTutorialInfo()
        : base(EWCGClientDataType.OUT_COMBAT_TUTORIAL)
    {
        _m_lFinishIdList = new List<long>();
    }

    protected override byte[] _makeData()
    {
        Common.OutCombatTutorialData data = new Common.OutCombatTutorialData();
        for (int i = 0; i < _m_lFinishIdList.Count; i++)
        {
            data.addFinishList(_m_lFinishIdList[i]);
        }
        return data.makePackage();
    }
    protected override void _readData(byte[] _data)
    {
        // The list is cleared first because readPackage appends, and so that null or empty data
        // leaves no finished ids.
        _m_lFinishIdList.Clear();
        if (_data == null || _data.Length == 0)
        {
            return;
        }
        Common.OutCombatTutorialData data = new Common.OutCombatTutorialData();
        data.readPackage(_data);
        _m_lFinishIdList.AddRange(data.getFinishList());
    }

    public List<long> getFinishRemarkList()
    {
        // The live list is returned, so changes made through it are not saved until another call
        // runs saveData.
        return _m_lFinishIdList;
    }

    public WCGOutCombatTutorialRef getReadyTutorial()
    {
        WCGOutCombatTutorialRef retRef = null;
        // The config list order sets the priority, because the first match is returned.
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.outCombatTutorialMap.getAllRefList().Count; i++)
        {
            retRef = WCGSingleton<WCGRefCoreMgr>.instance.outCombatTutorialMap.getAllRefList()[i];
            if (retRef.is_disenable)
            {
                continue;
            }
            if (_m_lFinishIdList.Contains(retRef._refId))
            {
                continue;
            }
            if (!WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(retRef.condition_group_obj))
            {
                continue;
            }
            return retRef;
        }
        return null;
    }

    public void setTutorialEnd(long _id)
    {
        if (_m_lFinishIdList.Contains(_id))
        {
            return;
        }
        _m_lFinishIdList.Add(_id);
        saveData();
    }
    /// <summary>
    /// Ids that are already finished, including repeats within _ids, are skipped; saveData runs
    /// once and only if at least one id was added.
    /// </summary>
    public void setTutorialEnd(List<long> _ids)
    {
        int count = 0;
        for (int i = 0; i < _ids.Count; i++)
        {
            if (_m_lFinishIdList.Contains(_ids[i]))
            {
                continue;
            }
            _m_lFinishIdList.Add(_ids[i]);
            count++;
        }

        if (count > 0)
        {
            saveData();
        }
    }

    public void resetAllTutorial()
    {
        if (_m_lFinishIdList.Count == 0)
        {
            return;
        }
        _m_lFinishIdList.Clear();
        saveData();
    }

    public bool isTutorialDone(long _id)
    {
        WCGOutCombatTutorialRef reftmp = WCGSingleton<WCGRefCoreMgr>.instance.outCombatTutorialMap.getRef(_id);
        // An unknown or disabled tutorial counts as done, so nothing waits on it.
        if (reftmp == null || reftmp.is_disenable)
        {
            return true;
        }
        return _m_lFinishIdList.Contains(_id);
    }
}
