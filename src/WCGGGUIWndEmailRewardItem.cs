/*
 * Shows one reward entry: an icon from a sprite wrapper, a count label and an animation chosen by
 * item quality. initItem looks the index up in the uniform reference map, then sets the count. It
 * shows the entry even when the lookup finds nothing.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndEmailRewardItem : _ATALBasicUISubWnd<WCGGGUIMonoEmailRewardGridItem>
{
    private WCGGuiWndSprite _m_wItemImage;
    private WCGSOUniformRefObj _m_dUniformRefObj;

    public WCGGGUIWndEmailRewardItem(WCGGGUIMonoEmailRewardGridItem _wnd)
        : base(_wnd)
    { }

    protected override void _onShowWnd()
    { }

    protected override void _onHideWnd()
    { }

    /// <summary>
    /// Reset only releases the icon texture, while discard disposes of the wrapper itself.
    /// </summary>
    protected override void _onReset()
    {
        if(null != _m_wItemImage)
        {
            _m_wItemImage.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if(null != _m_wItemImage)
        {
            _m_wItemImage.discard();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.rewardImage)
        {
            _m_wItemImage = new WCGGuiWndSprite(wnd.rewardImage);
        }
    }

    public void initItem(long _rewardItemIndex, long _rewardCount)
    {
        if(null == wnd)
        {
            return;
        }
        _getRewardInfo(_rewardItemIndex);
        wnd.RewardItemNum.setLabelTxt(_rewardCount);
        showWnd();
    }

    private void _getRewardInfo(long _rewardItemIndex)
    {
        // When no entry is found, the previous icon and animation stay in place.
        _m_dUniformRefObj = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(_rewardItemIndex);
        if(_m_dUniformRefObj == null)
        {
            return;
        }
        if(null != _m_wItemImage)
        {
            _m_wItemImage.setTexture(_m_dUniformRefObj.icon);
        }
        if(null != wnd.rewardAnimation)
        {
            // The animation is picked by the quality value's text, so quality 3 plays "3".
            wnd.rewardAnimation.Play(_m_dUniformRefObj.quality.ToString());
        }
    }
}
