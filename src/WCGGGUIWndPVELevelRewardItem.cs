/*
 * Displays one reward entry. init stores the reward, writes its name and count, loads the texture
 * icon, sprite icon and quality frame, toggles the chip marker and shows the entry. Reset clears
 * the stored reward, releases the loaded images and hides the entry. The grid relies on this to
 * find reusable items by a null RewardDetailInfo.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndPVELevelRewardItem : _ATALBasicUISubWnd<WCGGGUIMonoPVELevelRewardItem>
{
    WCGGuiWndTexture _m_wTexIconWnd;
    WCGGuiWndSprite _m_wIconWnd;
    WCGGuiWndSprite _m_wQualityWnd;

    WCGRewardDetailInfo _m_aRewardDetailInfo;
    public WCGGGUIWndPVELevelRewardItem(WCGGGUIMonoPVELevelRewardItem _wnd)
        : base(_wnd)
    { }

    /// <summary>
    /// Null until a valid init and again after reset; the grid uses null to mean the item is free.
    /// </summary>
    public WCGRewardDetailInfo RewardDetailInfo
    {
        get { return _m_aRewardDetailInfo; }
    }

    protected override void _onDiscard()
    {
        if(_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discard();
        }
        _m_wTexIconWnd = null;

        if(_m_wIconWnd != null)
        {
            _m_wIconWnd.discard();
        }
        _m_wIconWnd = null;

        if(_m_wQualityWnd != null)
        {
            _m_wQualityWnd.discard();
        }
        _m_wQualityWnd = null;
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onReset()
    {
        _m_aRewardDetailInfo = null;
        if(_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.discardTexture();
        }

        if(_m_wIconWnd != null)
        {
            _m_wIconWnd.discardTexture();
        }

        if(_m_wQualityWnd != null)
        {
            _m_wQualityWnd.discardTexture();
        }

        // Hiding here keeps a reset, unused item out of the visible list until init shows it
        // again.
        hideWnd();
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onWndInitDone()
    {
        if( null == wnd)
        {
            return ;
        }

        if(null != wnd.texIcon)
        {
            _m_wTexIconWnd = new WCGGuiWndTexture(wnd.texIcon);
        }

        if(null != wnd.icon)
        {
            _m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
        }

        if( null != wnd.quality)
        {
            _m_wQualityWnd = new WCGGuiWndSprite(wnd.quality);
        }
        // Starts hidden; only a successful init makes it visible.
        hideWnd();
    }

    public void init(WCGRewardDetailInfo _rewardItemUnifromInfo)
    {
        // A reward without RewardUnifrom is rejected before anything is stored or shown, so the
        // item keeps its previous state.
        if(_rewardItemUnifromInfo == null || _rewardItemUnifromInfo.RewardUnifrom == null)
        {
            return;
        }

        _m_aRewardDetailInfo = _rewardItemUnifromInfo;
        ALUGUICommon.setLabelTxt(wnd.txtName, _rewardItemUnifromInfo.RewardUnifrom.getName());
        ALUGUICommon.setLabelTxt(wnd.txtNum, _rewardItemUnifromInfo.Num);

        if(_m_wTexIconWnd != null)
        {
            _m_wTexIconWnd.setTexture(_rewardItemUnifromInfo.RewardUnifrom.texIcon);
        }

        if(_m_wIconWnd != null)
        {
            _m_wIconWnd.setTexture(_rewardItemUnifromInfo.RewardUnifrom.icon);
        }

        if (_m_wQualityWnd != null)
        {
            _m_wQualityWnd.setTexture(_rewardItemUnifromInfo.RewardUnifrom.getQualityIcon());
        }

        #region 碎片显示
        // The chip marker is on only for CARD_CHIP and RUNE_CHIP items and is explicitly turned
        // off for every other type, so a reused item drops an earlier marker.
        if (_rewardItemUnifromInfo.RewardUnifrom != null && (_rewardItemUnifromInfo.RewardUnifrom.type == EWCGItemType.CARD_CHIP || _rewardItemUnifromInfo.RewardUnifrom.type == EWCGItemType.RUNE_CHIP))
        {
            ALUGUICommon.setGameObjEnable(wnd.goCardChip, true);
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.goCardChip, false);
        }
        #endregion



        showWnd();
    }
}
