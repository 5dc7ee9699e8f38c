/*
 * Each guide registers with WCGBattleSegmentGuideMgr in Awake and starts hidden. The manager
 * passes a segment id to every registered guide, and only the guide whose segmentID matches shows
 * guideGO. showOpGuide also locks the matching guide and schedules a mono task that calls
 * hideGuideShow after _time; hideGuideShow hides the guide and releases the lock.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 战斗区块操作指引挂载类
/// </summary>
public class WCGBattleSegmentGuideMono : MonoBehaviour
{
    /// <summary>
    /// 区块id
    /// </summary>
    public int segmentID;

    /// <summary>
    /// 指引图片
    /// </summary>
    public GameObject guideGO;



	void Awake ()
    {
        WCGBattleSegmentGuideMgr.instance.regItem(this);
        ALUGUICommon.setGameObjDisable(guideGO);
	}
	

    public  void chgGuideShow(int _segmentID) {
        // While a guide is locked, both show methods return at once, so segment switches leave a
        // timed guide visible until its task runs.
        if (_m_bContineShow) {
            return;
        }
        ALUGUICommon.setGameObjEnable(guideGO, _segmentID == segmentID);
    }

    public void showOpGuide(int _segmentID,long _time) {
        if (_m_bContineShow) {
            return;
        }
        ALUGUICommon.setGameObjEnable(guideGO, _segmentID == segmentID);
        // Guides that do not match are hidden but not locked.
        if (_segmentID == segmentID) {
            _m_bContineShow = true;
            ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskCloseGuideAnimationPack(this),_time);
        }

    }
    
    public void hideGuideShow() {
        ALUGUICommon.setGameObjDisable(guideGO);
        _m_bContineShow = false;
    }




    void Start()
    {

    }


    protected class WCGMonoTaskCloseGuideAnimationPack : _IALBaseMonoTask
    {
        /// <summary>
        /// 战斗操作指引
        /// </summary>
        private WCGBattleSegmentGuideMono _m_dSegmentGuide;
        public WCGMonoTaskCloseGuideAnimationPack(WCGBattleSegmentGuideMono _tag) {
            _m_dSegmentGuide = _tag;
        }

        public void deal() {
            // A destroyed guide compares equal to null under Unity's equality operator, so the
            // task then does nothing.
            if(null != _m_dSegmentGuide) {
                _m_dSegmentGuide.hideGuideShow();
            }
        }
    }

    //------------------------------影响表现的数据属性---------------------------------
    /// <summary>持续显示性控制属性</summary>
    private bool _m_bContineShow;

    public long _m_lLastShowTime;
}
