/*
 * Tracks the player's editable profile data. It keeps a list of usable head icons and a raw list
 * of player parameters read by position. At construction the usable list is filled with every free
 * icon in the icon reference table, so that table must be loaded before the singleton is first
 * used. addImageId appends newly unlocked icons found in the table. setParam replaces the
 * parameter list, and getParam reads it with the index clamped into range. _m_oPlayerIcomRef is
 * only a scratch slot reused by these loops.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using Common;

//=========================================================
/**
@brief 玩家自身信息修改管理
*/

public class WCGPlayerSelfChangeInfoMgr : WCGSingleton<WCGPlayerSelfChangeInfoMgr>
{
    public WCGPlayerSelfChangeInfoMgr()
    {
        _m_lCanUseImageList = new List<WCGPlayerIconRefObj>();
        _m_lPlayerParamList = new List<long>();
        // A null table leaves only an empty usable list; null rows are skipped.
        List<WCGPlayerIconRefObj> _headList = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getAllRefList();

        if (null != _headList)
        {
            for (int i = 0; i < _headList.Count; i++)
            {
                _m_oPlayerIcomRef = _headList[i];
                if (null == _m_oPlayerIcomRef) { continue; }
                if (_m_oPlayerIcomRef.is_free)
                {
                    _m_lCanUseImageList.Add(_m_oPlayerIcomRef);
                }
            }
        }
        
	}

    public List<WCGPlayerIconRefObj> CanUseImageList
    {
        get
        {
            return _m_lCanUseImageList;
        }
    }
    public List<long> PlayerParamList
    {
        get
        {
            return _m_lPlayerParamList;
        }
    }
    

    public void setParam(List<long> _paramList)
    {
        if(null == _m_lPlayerParamList) { return; }
        // The old values are cleared before the append, so a null _paramList leaves the list empty
        // and then AddRange throws.
        _m_lPlayerParamList.Clear();
        _m_lPlayerParamList.AddRange(_paramList);
    }

    public long getParam(EWCGPlayerParam _paramType)
    {
        if (null == _m_lPlayerParamList) { return 0; }
        // The index is clamped to the list: with 3 entries, a parameter index of 5 reads entry 2.
        // With an empty list the clamp yields -1 and the read throws.
        return _m_lPlayerParamList[Mathf.Clamp((int)_paramType,0,_m_lPlayerParamList.Count - 1)];
    }

    public void addImageId(long _imageID)
    {
        if (null == _m_lCanUseImageList) { return; }
        // Ids missing from the icon table are skipped; there is no check for icons already in the
        // list.
        _m_oPlayerIcomRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_imageID);
        if (null != _m_oPlayerIcomRef)
        {
            _m_lCanUseImageList.Add(_m_oPlayerIcomRef);
        }
    }
    
    public void addImageId(List<long> _imageIdList)
    {
        if (null == _imageIdList || null == _m_lCanUseImageList) { return; }
        for (int i = 0; i < _imageIdList.Count; i++)
        {
            // Each id is looked up separately, and unknown ids are skipped without stopping the
            // loop.
            _m_oPlayerIcomRef = WCGSingleton<WCGRefCoreMgr>.instance.playerIconMap.getRef(_imageIdList[i]);
            if (null != _m_oPlayerIcomRef)
            {
                _m_lCanUseImageList.Add(_m_oPlayerIcomRef);
            }
        }
    }

    /// <summary>
    /// 因为服务器mmd是1才免费，所以这里是统计修改的次数
    /// </summary>
    public void updateFreeUseNum()
    {
        // Each call adds one; nothing resets the count.
        _m_iChangeNameNum++;
    }

    private List<long> _m_lPlayerParamList;     //玩家参数
    private int _m_iChangeNameNum;
    private List<WCGPlayerIconRefObj> _m_lCanUseImageList;     //内部图片资源列表
    /// <summary>
    /// Holds the last icon looked up; it has no meaning between calls.
    /// </summary>
    private WCGPlayerIconRefObj _m_oPlayerIcomRef;
}
