/*
 * Shows a mail that carries rewards: its title, body, reward grid and two groups of objects for
 * the claimed and unclaimed states. init stores the mail id that later calls use. Confirm asks
 * WCGEmailMgr to claim that mail's reward, and the manager's reward and remove events are matched
 * against the id. These events are subscribed in _onWndInitDone and unsubscribed in _onDiscard, so
 * the panel reacts only between those calls. A reward event for the shown mail updates the two
 * groups, and a remove event for it hides the panel.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndRewardEmailDetail : _ATALBasicUISubWnd<WCGGGUIMonoRewardEmailDetail>
{
    private long _m_lEmailID;

    private WCGGGUIWndCommonItemGrid _m_wEmailRewardGrid;

    public WCGGGUIWndRewardEmailDetail(WCGGGUIMonoRewardEmailDetail _wnd)
        : base(_wnd)
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.discard();
        }
        _m_wEmailRewardGrid = null;
        WCGSingleton<WCGEmailMgr>.instance.EmailRewardGetAction -= changeState;
        WCGSingleton<WCGEmailMgr>.instance.RemoveEmailAction -= _EmailRemove;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        wnd.closeBtn.combineBtnClick(_onCloseBtnClick);
        wnd.ConfirmBtn.combineBtnClick(_onComfirmBtnClick);
        if(null != wnd.emailRewardItemMono)
        {
            _m_wEmailRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.emailRewardItemMono);
        }
        WCGSingleton<WCGEmailMgr>.instance.EmailRewardGetAction += changeState;
        WCGSingleton<WCGEmailMgr>.instance.RemoveEmailAction += _EmailRemove;
    }

    /// <summary>
    /// The panel hides only when the removed mail is the one on screen; other removals are ignored.
    /// </summary>
    private void _EmailRemove(long _emailId)
    {
        if(_emailId == _m_lEmailID)
        {
            hideWnd();
        }
    }

    private void _onComfirmBtnClick(GameObject go)
    {
        // The groups are not changed here; only changeState, run on EmailRewardGetAction, updates
        // them.
        WCGSingleton<WCGEmailMgr>.instance.getReward(_m_lEmailID);
    }

    private void _onCloseBtnClick(GameObject go)
    {
        hideWnd();
    }

     public void init(WCGEmailInfo _emailInfo)
    {
        if(null == wnd
            || _emailInfo == null)
        {
            return;
        }
        _m_lEmailID = _emailInfo.EmailID;
        // The argument is passed as in changeState, so the claimed and unclaimed object groups
        // are shown the same way changeState sets them.
        _changeGoListShow(_emailInfo.EmailRewardGet);
        wnd.titleText.setLabelTxt(WCGSingleton<WCGCharacterDetermineMgr>.instance.needTranslation(_emailInfo.EmailTitle) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_emailInfo.EmailTitle) : WCGSingleton<WCGCharacterDetermineMgr>.instance.chgJson(_emailInfo.EmailTitle)); 
        wnd.emailInfoText.setLabelTxt(WCGSingleton<WCGCharacterDetermineMgr>.instance.needTranslation(_emailInfo.EmailInfoKey) ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_emailInfo.EmailInfoKey, _emailInfo.KeyFormatInfo) : WCGSingleton<WCGCharacterDetermineMgr>.instance.chgJson(_emailInfo.EmailInfoKey));
        // If the prefab has no grid, the text is still filled in and the panel is shown.
        if(null != _m_wEmailRewardGrid)
        {
            _m_wEmailRewardGrid.setItemList(false, _emailInfo.UniformIDS.ToArray());
        }
        showWnd();
    }

    public void changeState(WCGEmailInfo _emailInfo)
    {
        // Events that arrive while the panel is hidden are dropped; init sets the groups again on
        // the next show.
        if(!isShow || null == wnd)
        {
            return;
        }
        if(_emailInfo == null)
        {
            return;
        }
        if(_emailInfo.EmailID == _m_lEmailID)
        {
            _changeGoListShow(_emailInfo.EmailRewardGet);
        }
    }

    /// <summary>
    /// Both lists must be present or nothing changes. True enables every claimed object and
    /// disables every unclaimed one; false does the reverse.
    /// </summary>
    private void _changeGoListShow(bool _isRewardBeGet)
    {
        if(null == wnd)
        {
            return;
        }
        if(null == wnd.rewardGetGoList || null == wnd.rewardNotGeGoList)
        {
            return;
        }
        for(int i = 0; i < wnd.rewardGetGoList.Count; ++i)
        {
            wnd.rewardGetGoList[i].setGameObjEnable(_isRewardBeGet);
        }
        for(int i = 0; i < wnd.rewardNotGeGoList.Count; ++i)
        {
            wnd.rewardNotGeGoList[i].setGameObjEnable(!_isRewardBeGet);
        }
    }
}
