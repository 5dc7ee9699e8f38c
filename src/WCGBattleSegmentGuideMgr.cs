using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGBattleSegmentGuideMgr
{
    public static WCGBattleSegmentGuideMgr instance
    {
        get {
            if(null == _g_instance) {
                _g_instance = new WCGBattleSegmentGuideMgr();
            }
            return _g_instance;
        }
    }

    protected WCGBattleSegmentGuideMgr() {
        _m_lSegmentGuideObjList = new List<WCGBattleSegmentGuideMono>();
    }

    /// <summary>
    /// After discard, refresh and continuousDisplay do nothing until a mono is registered again. The instance is never rebuilt
    /// because _g_instance stays non-null.
    /// </summary>
    public void discard() {
        _m_lSegmentGuideObjList = null;
    }

    /// <summary>
    /// 切换区块的操作指引显示
    /// </summary>
    /// <param name="_segmentID">区块id</param>
    /// <returns>无</returns>
    public void refreshAllAreaGuideShow(int _segmentID) {
        if(null == _m_lSegmentGuideObjList) {
            return;
        }
        for (int i = 0; i < _m_lSegmentGuideObjList.Count; i++)
        {
            // Entries are never removed, so destroyed monos remain; Unity's null comparison skips
            // them.
            if (_m_lSegmentGuideObjList[i] != null)
            {
                _m_lSegmentGuideObjList[i].chgGuideShow(_segmentID);
            }
        } 
    }

    /// <summary>
    /// 单独区块在进入显示 延时移除
    /// </summary>
    /// <param name="_segmentID">区块id</param>
    /// <returns>无</returns>
    public void continuousDisplay(int _segmentID,long _time) {
        if (null == _m_lSegmentGuideObjList)
        {
            return;
        }
        for (int i = 0; i < _m_lSegmentGuideObjList.Count; i++)
        {
            if (_m_lSegmentGuideObjList[i] != null)
            {                
                _m_lSegmentGuideObjList[i].showOpGuide(_segmentID,_time);
            }
        }
    }
	

	/// <summary>
	/// 向管理器中注册一个mono
	/// </summary>
	/// <param name="_segmentGuideMono">区块操作指引</param>
	/// <returns>无</returns>
	public void regItem(WCGBattleSegmentGuideMono _segmentGuideMono) {
		
		if(null == _segmentGuideMono) {
			return;
		}
		
		if(null == _m_lSegmentGuideObjList) {
			_m_lSegmentGuideObjList = new List<WCGBattleSegmentGuideMono>();
		}
	    _m_lSegmentGuideObjList.Add(_segmentGuideMono);
	}

    private static WCGBattleSegmentGuideMgr _g_instance = new WCGBattleSegmentGuideMgr();
    private List<WCGBattleSegmentGuideMono> _m_lSegmentGuideObjList;
}
