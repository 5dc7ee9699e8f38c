/// <summary>
/// Lists the unit cards a team can have, one animated WCGGGUIWndReplayActorItem per card, and keeps
/// the list in step with the team. initActorData rebuilds everything from _getAllActorList. Later
/// actor changes either refresh counts for NORMAL actors or schedule a diff through checkData,
/// which batches requests into one deferred _dealCheckData on the mono task manager. The diff
/// removes rows whose card is gone, freeing each after its remove animation, and appends rows for
/// new cards. appearAllItem staggers appear animations by the view's intervalTime and bumps
/// _m_iSerialize, so tasks queued by an earlier call become no-ops.
/// </summary>
public class WCGGGUIWndReplayActorGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoReplayActorItem, WCGGGUIMonoReplayActorGrid, WCGGGUIWndReplayActorItem>
{
    public WCGGGUIWndReplayActorGrid(WCGGGUIMonoReplayActorGrid _containerMono) : base(_containerMono)
    {
    }

    private System.Collections.Generic.List<WCGGGUIWndReplayActorItem> _m_lItemList;
    public System.Collections.Generic.List<WCGGGUIWndReplayActorItem> ItemList
    {
        get { return _m_lItemList; }
    }

    /// <summary>
    /// Set by initActorData and read by _getAllActorList, which logs an error and returns an empty
    /// list while it is null.
    /// </summary>
    private WCGBattleTeam _m_tTeam;

    /// <summary>
    /// Raised by each appearAllItem call; queued appear tasks compare against it to detect that
    /// they are stale.
    /// </summary>
    private long _m_iSerialize;
    public long serialize
    {
        get { return _m_iSerialize; }
    }

    //! 汽泡任务
    public class WCGGUIWndReplayGridDisapearMonoTask : GarvaFen._IALBaseMonoTask
    {
        private WCGGGUIWndReplayActorGrid _m_wGrid;
        private long _m_iSerialize;
        private System.Action _m_dAction;

        public WCGGUIWndReplayGridDisapearMonoTask(WCGGGUIWndReplayActorGrid _grid, System.Action _delegate)
        {
            _m_wGrid = _grid;
            _m_iSerialize = _grid._m_iSerialize;
            _m_dAction = _delegate;
        }

        public void deal()
        {
            // Another appearAllItem call has happened since this task was queued, so the action is
            // dropped.
            if (_m_iSerialize != _m_wGrid.serialize)
            {
                return;
            }

            if (null != _m_dAction)
            {
                _m_dAction();
            }
            _m_dAction = null;
        }
    }

    protected override WCGGGUIWndReplayActorItem _createItemWnd(WCGGGUIMonoReplayActorItem _itemMono)
    {
        return new WCGGGUIWndReplayActorItem(_itemMono);
    }

    //! 当前是否正在等待检查
    private bool _m_bIsWaitingForCheck;

    /// <summary>
    /// Scratch list reused by _dealCheckData to collect rows for removal, so _m_lItemList is not
    /// changed while it is being scanned.
    /// </summary>
    private System.Collections.Generic.List<WCGGGUIWndReplayActorItem> _m_lTmpDelList;

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_lItemList.Clear();
        _m_lTmpDelList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lItemList.Clear();
        _m_lTmpDelList.Clear();
    }

    protected override void _onWndInitDone()
    {
        _m_lTmpDelList = new System.Collections.Generic.List<WCGGGUIWndReplayActorItem>();
        _m_lItemList = new System.Collections.Generic.List<WCGGGUIWndReplayActorItem>();
        _m_bIsWaitingForCheck = false;
    }

    public void initActorData(WCGBattleTeam _battleTeam)
    {
        // Both lists are emptied before the null check, so a null team still leaves an empty grid
        // while _m_tTeam keeps its previous value.
        _m_lItemList.Clear();
        clearAll();
        if (null == _battleTeam)
        {
            return;
        }

        _m_tTeam = _battleTeam;

        System.Collections.Generic.List<WCGActorCardMgr.CardProduce> _list = _getAllActorList();
        if (null == _list)
        {
            return;
        }

        WCGGGUIWndReplayActorItem _item = null;

        for (int i = 0; i < _list.Count; i++)
        {
            _item = addItemWnd();
            if (null == _item)
            {
                continue;
            }
            _m_lItemList.Add(_item);

            _item.setActorRef(_m_tTeam, _list[i]);
            // Rows built here go straight to the IDLE state, without the ADD animation given to
            // rows appended later by _dealCheckData.
            _item.toAppear();
        }
    }

    //! 部队列表更改
    public void onRefreshActorList(WCGActorLogic _actor, EWCGActorChgType _type)
    {
        // NORMAL actors only change counts, so rows are refreshed in place; any other type can
        // change which cards qualify, so the full diff is scheduled.
        if (_actor.ActorRef.actor_type == EWCGActorType.NORMAL)
        {
            refreshActorArmCount();
        }
        else
        {
            checkData();
        }
    }

    //! 刷新列表的个数
    public void refreshActorArmCount()
    {
        //! 遍历列表
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_lItemList[i].refreshArmsCount();
        }
    }

    //! 出现后检查所有部队列表
    public void checkAndShowData()
    {
        // checkData is passed as the done action, so the diff is scheduled to run when the
        // staggered appear animations end.
        appearAllItem(checkData);
    }

    //! 检查部队列表
    public void checkData()
    {
        // Repeated calls collapse into one pending task; the flag is cleared at the start of
        // _dealCheckData, so a call made during that run queues another.
        if (_m_bIsWaitingForCheck)
        {
            return;
        }
        _m_bIsWaitingForCheck = true;

        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(
            new GarvaFen.ALCommonActionMonoTask(_dealCheckData));
    }

    //! 实际检查部队列表
    protected void _dealCheckData()
    {
        _m_bIsWaitingForCheck = false;

        // The card list is rebuilt from the team each time, so the diff compares against the
        // current card state.
        System.Collections.Generic.List<WCGActorCardMgr.CardProduce> _allList = _getAllActorList();

        #region 检查已经被移除的数据
        WCGActorCardMgr.CardProduce _tmpActor = null;
        WCGGGUIWndReplayActorItem _chkItem = null;
        bool _hasExist = false;

        _m_lTmpDelList.Clear();

        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _chkItem = _m_lItemList[i];

            if (null == _chkItem)
            {
                continue;
            }

            _hasExist = false;
            for (int j = 0; j < _allList.Count; j++)
            {
                // Rows and cards are matched by ActorData.id, so two cards sharing an id end up
                // with a single row.
                if (_allList[j].ActorData.id == _chkItem.actorRef.id)
                {
                    _hasExist = true;
                    break;
                }
            }

            if (false == _hasExist)
            {
                _m_lTmpDelList.Add(_chkItem);
            }
        }

        //! 挨个删除
        for (int i = 0; i < _m_lTmpDelList.Count; i++)
        {
            WCGGGUIWndReplayActorItem removeItem = _m_lTmpDelList[i];
            // The row leaves _m_lItemList at once, so later diffs and count refreshes ignore it,
            // while the container keeps it until the remove animation's callback calls
            // removeItemWnd.
            _m_lItemList.Remove(removeItem);

            // removeItem is declared inside the loop, so each callback captures its own row.
            removeItem.toRemove(delegate()
            {
                removeItemWnd(removeItem);
            });
        }
        #endregion

        #region 检查新添加的数据
        for (int i = 0; i < _allList.Count; i++)
        {
            _tmpActor = _allList[i];
            if (null == _tmpActor)
            {
                continue;
            }

            _hasExist = false;
            // Searches _m_lItemList after the removals, so only surviving or just-added rows count
            // as existing.
            for (int j = 0; j < _m_lItemList.Count; j++)
            {
                if (_m_lItemList[j].actorRef.id == _tmpActor.ActorData.id)
                {
                    _hasExist = true;
                    break;
                }
            }

            if (false == _hasExist)
            {
                WCGGGUIWndReplayActorItem _newWnd = addItemWnd();
                if (null == _newWnd)
                {
                    continue;
                }

                _newWnd.setActorRef(_m_tTeam, _tmpActor);
                _m_lItemList.Add(_newWnd);
                // Appended rows use the ADD state instead of IDLE.
                _newWnd.toAddNew();
            }
        }
        #endregion
    }

    //! 出现所有
    public void appearAllItem(System.Action _doneAction)
    {
        _m_iSerialize++;

        WCGGGUIWndReplayActorItem tempItem = null;

        float _curTaskTime = 0f;
        // The done time starts at one appear animation length and grows by intervalTime per
        // staggered row; e.g. apearAniTime 0.3, intervalTime 0.1 and 3 rows give start delays 0,
        // 0.1 and 0.2 and a done delay of 0.6.
        float _finishTime = wnd.apearAniTime;
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            tempItem = _m_lItemList[i];
            if (null == tempItem)
            {
                continue;
            }

            if (wnd.intervalTime > 0f)
            {
                // Copied into a local declared in the loop, so each delegate animates its own row
                // rather than the last value of tempItem.
                WCGGGUIWndReplayActorItem appearItem = tempItem;
                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(
                    new WCGGUIWndReplayGridDisapearMonoTask(this, delegate()
                    {
                        appearItem.toAppear();
                    }), _curTaskTime);

                _finishTime += wnd.intervalTime;
                _curTaskTime += wnd.intervalTime;
            }
            else
            {
                // Without a positive interval every row appears at once and _finishTime stays at
                // apearAniTime.
                tempItem.toAppear();
            }
        }

        if (null != _doneAction)
        {
            // The done action also goes through the serial-checked task, so it is dropped if
            // appearAllItem runs again before it fires.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(
                new WCGGUIWndReplayGridDisapearMonoTask(this, _doneAction), _finishTime);
        }
    }

    public void setItemList()
    {
    }

    //! 获取所有拥有的部队列表
    private System.Collections.Generic.List<WCGActorCardMgr.CardProduce> _getAllActorList()
    {
        if (null == _m_tTeam)
        {
            UnityEngine.Debug.LogError("Error!battle team is null...");
            return new System.Collections.Generic.List<WCGActorCardMgr.CardProduce>();
        }

        System.Collections.Generic.List<WCGActorCardMgr.CardProduce> _retList = new System.Collections.Generic.List<WCGActorCardMgr.CardProduce>();

        WCGActorCardMgr.CardProduce _card = null;

        for (int i = 0; i < _m_tTeam.CardMgr.Count; i++)
        {
            _card = _m_tTeam.CardMgr[i];

            // Building cards are never listed.
            if(_card.ActorData.actor_type == EWCGActorType.BUILDING)
			{
				continue;
			}

			// A card qualifies if the team owns any actor at either condition building level, or
			// else if it already has some of this card or can produce its level.
			if(_m_tTeam.ActorMgr.GetActorCount(_card.conditionBuildingLevel) > 0 
				|| _m_tTeam.ActorMgr.GetActorCount(_card.conditionPrimeBuildingLevel) > 0)
			{
				_retList.Add(_card);
			}
			else if(_card.RealHaveCount > 0 || _m_tTeam.CanProduceActor(_card.ActorLevel))
			{
				_retList.Add(_card);
			}
        }

        return _retList;
    }
}
