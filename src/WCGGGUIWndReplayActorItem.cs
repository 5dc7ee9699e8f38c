/// <summary>
/// One animated cell for a unit card: it shows the card's icon and the team's count of that actor,
/// and maps list events to animator parameters. setActorRef stores the team and card and fills the
/// cell, and refreshArmsCount later re-reads the count from the stored team, so setActorRef must
/// come first. The state integer on the animator takes IDLE for appear, ADD for new and REMOVE for
/// removal. toRemove schedules its callback after the view's removeAniTime, so the owning grid
/// frees the cell only once the animation has had time to play.
/// </summary>
public class WCGGGUIWndReplayActorItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoReplayActorItem>
{
    public WCGGGUIWndReplayActorItem(WCGGGUIMonoReplayActorItem _wnd) : base(_wnd)
    {
    }

    //! 兵种贴图
    private WCGGuiWndTexture _m_wtTexArmsWnd;

    private WCGActorCardMgr.CardProduce _m_cpCardProduce;
    public WCGActorRefObj actorRef
    {
        // Null before a card is set; otherwise the card's ActorData, whose id the grid uses to
        // match rows.
        get { return _m_cpCardProduce == null ? null : _m_cpCardProduce.ActorData; }
    }

    private WCGBattleTeam _m_btTeam;

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Reset drops only the loaded texture; the wrapper itself is kept.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wtTexArmsWnd)
        {
            _m_wtTexArmsWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wtTexArmsWnd)
        {
            _m_wtTexArmsWnd.discard();
        }
        _m_wtTexArmsWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.rImagIcon)
        {
            _m_wtTexArmsWnd = new WCGGuiWndTexture(wnd.rImagIcon);
        }
    }

    public void setActorRef(WCGBattleTeam _team, WCGActorCardMgr.CardProduce _cardProduce)
    {
        _m_btTeam = _team;

        _m_cpCardProduce = _cardProduce;

        // Without a card or actor data, the team and card are still stored but the icon and count
        // keep their earlier values.
        if(null == _m_cpCardProduce || null == _m_cpCardProduce.ActorData)
        {
            return;
        }
        
        // The count is looked up by level info 1 of the actor data, the same lookup
        // refreshArmsCount uses.
        setActor(_m_cpCardProduce.ActorData.icon, _team.ActorMgr.GetActorCount(_m_cpCardProduce.ActorData.GetLevelInfo(1)));
    }

    public void setActor(WCGGTextureIndex _icon, int _count)
    {
        if (null != _m_wtTexArmsWnd)
        {
            _m_wtTexArmsWnd.setTexture(_icon);
        }

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtArmsNum, _count);
    }

    public void refreshArmsCount()
    {
        if (null == _m_cpCardProduce || null == _m_cpCardProduce.ActorData)
        {
            return;
        }
        // Assumes setActorRef gave a team.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtArmsNum, _m_btTeam.ActorMgr.GetActorCount(_m_cpCardProduce.ActorData.GetLevelInfo(1)));
    }

    //! 设置显示状态
    public void toAppear()
    {
        _setAnimState(EWCGGUIBattleActorUIState.IDLE);
    }

    //! 移除
    public void toRemove(System.Action _doneDelegate = null)
    {
        _setAnimState(EWCGGUIBattleActorUIState.REMOVE);

        if (null != _doneDelegate)
        {
            // The callback waits wnd.removeAniTime and is not scheduled at all when no delegate is
            // given.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(
                new GarvaFen.ALCommonActionMonoTask(_doneDelegate), wnd.removeAniTime);
        }
    }

    private void _setAnimState(EWCGGUIBattleActorUIState _state)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        // The enum value is passed as its integer under the state parameter.
        wnd.anim.SetInteger("state", (int)_state);
    }

    //! 设置选中动画状态
    public void setAnimSelectState(bool _isSelect)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        wnd.anim.SetBool("toMoveUp", _isSelect);
    }

    //! 设置重生动画状态
    public void setAnimOpenAutoResurrectState(bool _isAutoResurrect)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        wnd.anim.SetBool("autoadd", _isAutoResurrect);
    }

    //! 设置解锁动画状态
    public void setAnimLockState(bool _isUnlock)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        wnd.anim.SetBool("to_unlock", _isUnlock);
    }

    public void toAddNew()
    {
        _setAnimState(EWCGGUIBattleActorUIState.ADD);
    }

    public void redNotice()
    {
        // Fires the red trigger once through the same animator guard as the other setters.
        _setTriggerEvent("red");
    }

    public void _setTriggerEvent(string _eventStr)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }

        wnd.anim.SetTrigger(_eventStr);
    }
}
