/*
 * Singleton window for grow-up progress. It shows the current level's reward text and items,
 * whether the reward is fetched, a task grid and a node grid. While shown it listens for level
 * changes (full refresh) and state changes (fetch markers only), and it drops both handlers on
 * hide. _refreshData reads the manager's current info and passes it to the three child grids. It
 * also tracks at most one expanded node panel: ChgPanel shrinks the old one and expands the new
 * one, and a mask click collapses it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GarvaFen;
using WCGTutorial;

public class WCGGGUIWndGrowUpProgress : _AWCGGGUIBasicWnd< WCGGGUIMonoGrowUpProgress >
{
    public WCGGGUIWndGrowUpProgress() : base( EALUIWndLayer.NORMAL )
    {
    }
    
    static public WCGGGUIWndGrowUpProgress instance
    {
        get
        {
            if ( _g_instance == null )
            {
                _g_instance = new WCGGGUIWndGrowUpProgress();
            }
            return _g_instance;
        }
    }

    override protected string _monoAssetPath { get { return WCGGGUIMonoGrowUpProgress.assetPath; } }
    override protected string _monoObjName { get { return WCGGGUIMonoGrowUpProgress.objName; } }
    override protected ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    override protected void _onReset()
    {
        if ( _m_wLevelRewardGrid != null )
        {
            _m_wLevelRewardGrid.resetWnd();
        }

        if ( _m_wTaskGrid != null )
        {
            _m_wTaskGrid.resetWnd();
        }

        if ( _m_wNodeGrid != null )
        {
            _m_wNodeGrid.resetWnd();
        }

        // Reset forgets the expanded panel without shrinking it.
        _m_wCurShowGoToPanel = null;
    }

    override protected void  _onDiscard()
    {
        if ( _m_wLevelRewardGrid != null )
        {
            _m_wLevelRewardGrid.discard();
        }
        _m_wLevelRewardGrid = null;

        if ( _m_wTaskGrid != null )
        {
            _m_wTaskGrid.discard();
        }
        _m_wTaskGrid = null;

        if ( _m_wNodeGrid != null )
        {
            _m_wNodeGrid.discard();
        }
        _m_wNodeGrid = null;

        _m_wCurShowGoToPanel = null;
    }

    override protected void  _onHideWnd()
    {
        // Mirrors the two subscriptions in _onShowWnd, so repeated show and hide cycles do not
        // stack handlers.
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcProgressLevelChg -= _chgData;
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcStateChg -= _refreshState;
    }

    override protected void  _onShowWnd()
    {
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcProgressLevelChg += _chgData;
        WCGSingleton< WCGGrowUpProgressMgr >.instance.AcStateChg += _refreshState;

        _refreshData();
        if ( _m_wNodeGrid != null )
        {
            // Runs after _refreshData, so the node grid has already had RefreshWindow for the
            // current info.
            _m_wNodeGrid.LocateLevelInCenterAndAllItemChgToSmall();
        }
    }

    override protected void _onWndInitDone()
    {
        if ( wnd == null )
        {
            return;
        }
        if ( wnd.monoLevelRewardGrid != null )
        {
            _m_wLevelRewardGrid = new WCGGGUIWndTaskRewardGrid( wnd.monoLevelRewardGrid );
        }
        if ( wnd.monoTaskGrid != null )
        {
            _m_wTaskGrid = new WCGGGUIWndGrowUpProgressTaskGrid( wnd.monoTaskGrid );
        }
        if ( wnd.monoNodeGrid != null )
        {
            _m_wNodeGrid = new WCGGGUIWndGrowUpProgressNodeGrid( wnd.monoNodeGrid );
        }
        ALUGUICommon.combineBtnClick( wnd.goLevelRewardFetch, _onClickFetchReward );
        ALUGUICommon.combineBtnClick( wnd.btnMask, _onClickHideNodeGoToPanel );
    }

    /// <summary>
    /// Adapter that lets the level-change event, which passes no arguments, trigger a full refresh.
    /// </summary>
    private void _chgData()
    {
        _refreshData();
    }

    private void _refreshData()
    {
        if ( null == wnd )
        {
            return;
        }

        GrowUpProgressInfo _info = WCGSingleton< WCGGrowUpProgressMgr >.instance.CurProgressInfo;
        // With no current info the window keeps whatever it showed before.
        if ( _info == null )
        {
            return;
        }
        _refreshState( _info.IsFetched );
        // The level fills the translated text's placeholder, so level 3 puts 3 into {0}.
        ALUGUICommon.setLabelTxt( wnd.txtLevelReward, string.Format( WCGSingleton< WCGTextTranslate >.instance.getLanguage( "$*progress_task_level_reward" ), _info.Level ) );
        if ( _m_wLevelRewardGrid != null )
        {
            // A new list is filled from RewardId on every refresh, so no rewards from an earlier
            // level remain.
            List< ItemShowData > _itemList = new List<ItemShowData>();
            ItemShowData.findItemList( _info.RewardId, _itemList );
            _m_wLevelRewardGrid.setItemList( false, _itemList.ToArray() );
        }
        
        if ( _m_wTaskGrid != null )
        {
            _m_wTaskGrid.SetData( _info );
        }

        if ( _m_wNodeGrid != null )
        {
            _m_wNodeGrid.RefreshWindow();
        }
    }

    private void _refreshState( bool _isFetch )
    {
        // Exactly one of the two markers is visible. This method is also subscribed directly to
        // AcStateChg, so a fetch updates only these markers.
        ALUGUICommon.setGameObjEnable( wnd.goLevelRewardFetch, !_isFetch );
        ALUGUICommon.setGameObjEnable( wnd.goLevelRewardFetched, _isFetch );
    }

    private void _onClickFetchReward( GameObject _go )
    {
        // Only sends the request; the markers switch when the manager raises AcStateChg.
        WCGSingleton< WCGGrowUpProgressMgr >.instance.ReqTakeReward();
    }

    public void ChgPanel( WCGGGUIWndGrowUpProgressNodeGoToPanel _curPanel )
    {
        // Clicking the panel that is already tracked flips its big and small states instead of
        // forcing it big.
        if ( _curPanel == _m_wCurShowGoToPanel && _m_wCurShowGoToPanel != null )
        {
            _m_wCurShowGoToPanel.ChgPanel();
            return;
        }

        // Otherwise the old panel shrinks and the new one expands. For example, with A open,
        // clicking B leaves A small and B big, and a null argument shrinks A and tracks nothing.
        if ( _m_wCurShowGoToPanel != null )
        {
            _m_wCurShowGoToPanel.ChgToSmall();
        }
        _m_wCurShowGoToPanel = _curPanel;
        if ( _m_wCurShowGoToPanel != null )
        {
            _m_wCurShowGoToPanel.ChgToBig();
        }
    }

    private void _onClickHideNodeGoToPanel( GameObject _go )
    {
        // The mask collapses the expanded panel by passing null.
        ChgPanel( null );
    }

    static private WCGGGUIWndGrowUpProgress _g_instance = new WCGGGUIWndGrowUpProgress();

    private WCGGGUIWndTaskRewardGrid                    _m_wLevelRewardGrid = null;
    private WCGGGUIWndGrowUpProgressTaskGrid            _m_wTaskGrid = null;
    private WCGGGUIWndGrowUpProgressNodeGrid            _m_wNodeGrid = null;
    private WCGGGUIWndGrowUpProgressNodeGoToPanel       _m_wCurShowGoToPanel = null;
}
