using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene objects of one map area (WCGMapAreaTagMono): those tagged for an open area show while
/// the area is open to the own team, the others while it is closed.
/// </summary>
public class WCGAreaAssistOpObj
{
    private int _m_iAreaId;
    private List<WCGMapAreaTagMono> _m_lTagList = new List<WCGMapAreaTagMono>();

    public WCGAreaAssistOpObj(int _areaId)
    {
        _m_iAreaId = _areaId;
    }

    public int areaId { get { return _m_iAreaId; } }

    public void regGo(WCGMapAreaTagMono _tag)
    {
        if (!_m_lTagList.Contains(_tag))
        {
            _m_lTagList.Add(_tag);
        }
    }

    public void refresh(bool _areaEnable)
    {
        for (int i = 0; i < _m_lTagList.Count; i++)
        {
            // A tag whose scene was unloaded compares equal to null.
            if (_m_lTagList[i] == null)
            {
                continue;
            }
            _m_lTagList[i].gameObject.SetActive(_m_lTagList[i].isAreaEnableTag == _areaEnable);
        }
    }

    public void hide()
    {
        for (int i = 0; i < _m_lTagList.Count; i++)
        {
            if (_m_lTagList[i] == null)
            {
                continue;
            }
            _m_lTagList[i].gameObject.SetActive(false);
        }
    }
}

/// <summary>
/// 区域辅助显示管理: one WCGAreaAssistOpObj per map area id.
/// </summary>
public class WCGAreaAssistOpMgr
{
    private static WCGAreaAssistOpMgr _g_instance = new WCGAreaAssistOpMgr();

    public static WCGAreaAssistOpMgr instance
    {
        get { return _g_instance; }
    }

    private Dictionary<int, WCGAreaAssistOpObj> _m_dAssistObjDic = new Dictionary<int, WCGAreaAssistOpObj>();

    protected WCGAreaAssistOpMgr()
    {
    }

    public WCGAreaAssistOpObj getAreaAssistOpObj(int _areaId)
    {
        WCGAreaAssistOpObj obj;
        if (!_m_dAssistObjDic.TryGetValue(_areaId, out obj))
        {
            obj = new WCGAreaAssistOpObj(_areaId);
            _m_dAssistObjDic.Add(_areaId, obj);
        }
        return obj;
    }

    /// <summary>
    /// Shows each area's objects for its state as _checkAreaEnable tells it.
    /// </summary>
    public void refreshAllAssistObj(Func<int, bool> _checkAreaEnable)
    {
        foreach (WCGAreaAssistOpObj obj in _m_dAssistObjDic.Values)
        {
            obj.refresh(_checkAreaEnable(obj.areaId));
        }
    }

    public void hideAll()
    {
        foreach (WCGAreaAssistOpObj obj in _m_dAssistObjDic.Values)
        {
            obj.hide();
        }
    }
}
