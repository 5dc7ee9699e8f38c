/*
 * A container that shows the rewards of several mails at once, with one sub-window per mail.
 * initAllEmailItem adds a sub-window for each mail, fills its reward grid and shows it, then shows
 * the container. The confirm button hides the container. The reset and discard hooks walk
 * _m_lQuickAccessItemRewardWndList, which _onWndInitDone creates and _onDiscard clears and drops.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
public class WCGGGUIWndQuickAccessAllRewardWnd : _ATALUGUISubWndBasicContainer<WCGGGUIMonoQuickAccessItemReward, WCGGGUIMonoQuickAccessAllReward, WCGGGUIWndQuickAccessItemRewardWnd>
{
    /// <summary>
    /// Scratch reference reused by _onDiscard and initAllEmailItem.
    /// </summary>
    private WCGGGUIWndQuickAccessItemRewardWnd _m_wTempQuickAccessItemRewardWnd;

	private List<WCGGGUIWndQuickAccessItemRewardWnd>		_m_lQuickAccessItemRewardWndList;
	public WCGGGUIWndQuickAccessAllRewardWnd(WCGGGUIMonoQuickAccessAllReward _containerMono)
		: base(_containerMono)
	{}
	
	protected override WCGGGUIWndQuickAccessItemRewardWnd _createItemWnd(WCGGGUIMonoQuickAccessItemReward _itemMono)
	{
		return new WCGGGUIWndQuickAccessItemRewardWnd(_itemMono);
	}
	
	protected override void _onShowWnd()
	{}
	
	protected override void _onHideWnd()
	{}
	
	protected override void _onReset()
	{
		if (null != _m_lQuickAccessItemRewardWndList)
		{
			for (int i = 0; i < _m_lQuickAccessItemRewardWndList.Count; ++i)
			{
					_m_lQuickAccessItemRewardWndList[i].resetWnd();
			}
		}
	}
	
	/// <summary>
	/// Each non-null entry is discarded, then the list is cleared and set to null so a second
	/// discard skips it.
	/// </summary>
	protected override void _onDiscard()
	{
		if (null != _m_lQuickAccessItemRewardWndList)
		{
			for (int i = 0; i < _m_lQuickAccessItemRewardWndList.Count; ++i)
			{
                _m_wTempQuickAccessItemRewardWnd = _m_lQuickAccessItemRewardWndList[i];
                if(null == _m_wTempQuickAccessItemRewardWnd)
                {
                    continue;
                }
                _m_wTempQuickAccessItemRewardWnd.discard();
                _m_wTempQuickAccessItemRewardWnd = null;
			}
			_m_lQuickAccessItemRewardWndList.Clear();
			_m_lQuickAccessItemRewardWndList = null;
		}
	}
	
	protected override void _onWndInitDone()
	{
		_m_lQuickAccessItemRewardWndList = new List<WCGGGUIWndQuickAccessItemRewardWnd>();
        wnd.comfirmBtn.combineBtnClick(_onCloseBtnClick);
    }

    private void _onCloseBtnClick(GameObject go)
    {
        hideWnd();
    }

    /// <summary>
    /// A null or empty list returns before showWnd, so the container stays as it was. For two
    /// mails, two sub-windows are added and shown, then the container.
    /// </summary>
    public void initAllEmailItem(List<WCGEmailInfo> _emailInfo)
    {
        if (null == _emailInfo || _emailInfo.Count == 0)
        {
            return;
        }
        for (int i = 0; i < _emailInfo.Count; ++i)
        {
			_m_wTempQuickAccessItemRewardWnd = addItemWnd();
            if(null == _m_wTempQuickAccessItemRewardWnd)
            {
                removeItemWnd(_m_wTempQuickAccessItemRewardWnd);
                continue;
            }
            _m_wTempQuickAccessItemRewardWnd.initItem(_emailInfo[i]);
            _m_wTempQuickAccessItemRewardWnd.showWnd();
        }
        showWnd();
    }
}
