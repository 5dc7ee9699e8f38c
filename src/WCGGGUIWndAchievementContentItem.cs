/*
 * Shows one achievement's current step as a grid item: its translated name and description, point
 * value, reward items, a progress bar, and which of three state markers is visible. refreshWindow
 * stores the achievement and its current step, then runs _refreshView and _refreshProcess, which
 * both read that stored step. Without a refreshWindow call they show nothing. The reward grid is
 * built at init only when its mono exists, and it is reset or discarded along with this item.
 * Clicking the fetch marker requests the reward for the stored achievement and step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;

public class WCGGGUIWndAchievementContentItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoAchievementContentItem>
{
    public WCGGGUIWndAchievementContentItem( WCGGGUIMonoAchievementContentItem _wnd ) : base( _wnd )
    {
    }

    override protected Texture  _defaultReplaceTexture { get { return null; } }
    override protected _AALUITextureCacheMgr    _textureCacheMgr { get { return null; } }

    override protected void _onShowWnd()
    {
    }

    override protected void  _onHideWnd()
    {
    }
    
    override protected void _onReset()
    {
        // Reset keeps the grid instance so it can be reused; discard below drops it.
        if ( _m_wItemGrid != null )
        {
            _m_wItemGrid.resetWnd();
        }
    }

    override protected void  _onDiscard()
    {
        if ( _m_wItemGrid != null )
        {
            _m_wItemGrid.discard();
        }
        // Nulling the grid makes later refresh calls skip the reward list instead of touching a
        // discarded grid.
        _m_wItemGrid = null;

        _m_achieveInfo = null;
    }

    override protected void _onWndInitDone()
    {
        if ( null == wnd )
        {
            return;
        }
        // The fetch handler sits on the marker that _refreshProcess enables only in the REACH
        // state.
        ALUGUICommon.combineBtnClick( wnd.goFinishedNotFetch, _onClickFetch );

        if ( wnd.monoItemGrid != null )
        {
            _m_wItemGrid = new WCGGGUIWndTaskRewardGrid( wnd.monoItemGrid );
        }
    }

    public void refreshWindow( WCGAchieveInfo _info )
    {
        // A null info returns early and leaves the previously shown achievement in place.
        if ( wnd == null || _info == null )
        {
            return;
        }
        _m_achieveInfo = _info;
        // Stores the step reference returned now. If the achievement moves to another step object,
        // the view keeps the old one until refreshWindow runs again.
        _m_achieveStepInfo = _m_achieveInfo.CurStepInfo;
        _refreshView();
        _refreshProcess();
    }

    private void _refreshView()
    {
        if ( wnd == null || _m_achieveStepInfo == null )
        {
            return;
        }
        // The name and description are translation keys, and their {n} placeholders are filled
        // from args in order. For example, "Win {0} games" with args [5] gives "Win 5 games".
        ALUGUICommon.setLabelTxt( wnd.txtName,
            string.Format( WCGSingleton< WCGTextTranslate >.instance.getLanguage( _m_achieveStepInfo.name ), _m_achieveStepInfo.args.ToArray() ) );
        ALUGUICommon.setLabelTxt( wnd.txtDesc,
            string.Format( WCGSingleton< WCGTextTranslate >.instance.getLanguage( _m_achieveStepInfo.desc ), _m_achieveStepInfo.args.ToArray() ) );
        ALUGUICommon.setLabelTxt( wnd.txtPoint, _m_achieveStepInfo.stepRef.cur_point );

        if ( _m_wItemGrid != null )
        {
            _m_wItemGrid.showWnd();
            _m_wItemGrid.setItemList( false, _m_achieveStepInfo.ItemShowList.ToArray() );
        }
    }

    private void _refreshProcess()
    {
        if ( wnd == null || _m_achieveStepInfo == null )
        {
            return;
        }

        // At most one of the three markers is enabled, and any state other than these three hides
        // all of them.
        EWCGActivityState _state = _m_achieveStepInfo.GetState();
        ALUGUICommon.setGameObjEnable( wnd.goNoFinish, _state == EWCGActivityState.UN_REACH );
        ALUGUICommon.setGameObjEnable( wnd.goFinishedNotFetch, _state == EWCGActivityState.REACH );
        ALUGUICommon.setGameObjEnable( wnd.goFetched, _state == EWCGActivityState.RECEIVE );

        long _max = _m_achieveStepInfo.GetProcessMax();
        // A zero maximum hides the bar and clears the text, which also avoids dividing by zero in
        // the ratio below.
        if ( 0 == _max )
        {
            ALUGUICommon.setGameObjEnable( wnd.imgProcess, false );
            ALUGUICommon.setLabelTxt( wnd.txtProcess, string.Empty );
            return;
        }
        // _cur is a float, so the division is floating point. For example, cur 3 and max 8 gives a
        // scale of 0.375 and the text "3/8".
        float _cur = _m_achieveStepInfo.GetProcessCur();
        ALUGUICommon.setSliderScale( wnd.imgProcess, _cur / _max );
        ALUGUICommon.setLabelTxt( wnd.txtProcess, _cur + "/" + _max );
    }

    private void _onClickFetch( GameObject _go )
    {
        if ( _m_achieveInfo == null )
        {
            return;
        }
        // Only sends the request; nothing on this item changes until a later refreshWindow.
        WCGSingleton< WCGAchieveMgr >.instance.ReqFetchReward( _m_achieveInfo.Id, _m_achieveInfo.CurStepId );
    }

    public void CheckTypeForShow( EWCGAchieveType _type )
    {
        // An item with no achievement is hidden whatever type is asked for.
        if ( _m_achieveInfo == null )
        {
            hideWnd();
            return;
        }
        if ( _m_achieveInfo.AchieveRef.type == _type )
        {
            showWnd();
        }
        else
        {
            hideWnd();
        }
    }
    
    private WCGGGUIWndTaskRewardGrid    _m_wItemGrid = null;
    private WCGAchieveInfo              _m_achieveInfo = null;
    private WCGAchieveStepInfo          _m_achieveStepInfo = null;
}
