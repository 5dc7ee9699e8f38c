/*
 * Runs the fair-arena screen as a singleton window that owns several sub-panels: an arena grid, a
 * detail panel, a fight-confirm panel and a row of player-resource items. The base class calls
 * `_onWndInitDone` once the UI object exists, and that builds each sub-panel only when its mono
 * reference is set. Each show refreshes every panel from `WCGEquitableArenaMgr`, then subscribes
 * to resource-count changes and two tutorial messages. Hide removes exactly those three
 * subscriptions. Reset and discard fan out to every sub-panel that was built.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class WCGGGUIWndEquitableArena : _AWCGGGUIBasicWnd<WCGGGUIMonoEquitableArena>
{
    private List<WCGGGUIWndCommonPlayerResItem> _m_wPlayerResList = null;

    private WCGGGUIWndEquitableArenaGrid _m_wEquitableArenaGrid = null;

    private WCGGGUIWndEquitableArenaDetail _m_wEquitableDetail = null;

    private WCGGGUIWndEquitableArenaConfirmFight _m_wEquitableConfirmFight = null;

    /// <summary>
    /// Created eagerly; the getter recreates it only if the field has been cleared to null.
    /// </summary>
    private static WCGGGUIWndEquitableArena _g_instance = new WCGGGUIWndEquitableArena();
    public static WCGGGUIWndEquitableArena instance
    {
        get { if (_g_instance == null) { _g_instance = new WCGGGUIWndEquitableArena(); } return _g_instance; }
    }
    public WCGGGUIWndEquitableArena() : base(EALUIWndLayer.NORMAL) { }
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoEquitableArena.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoEquitableArena.objName; }
    }
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    protected override void _onShowWnd()
    {
        // Refresh runs before subscribing, so the resource labels are filled from current values
        // and then kept current by events.
        _refreshAllData();
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResCountChange;
        WinMsg.RegisterMsg(WinMsgType.OPEN_EQUITABLE_TYPE_DETAIL, _tutorialOpenEquitableDetail);
        WinMsg.RegisterMsg(WinMsgType.BEGIN_FIGHT_EQUITABLE, _tutorialBeginFightEquitable);
    }
    protected override void _onHideWnd()
    {
        // Mirrors the three subscriptions made on show; any subscription added to `_onShowWnd`
        // needs a matching removal here.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResCountChange;
        WinMsg.UnregisterMsg(WinMsgType.OPEN_EQUITABLE_TYPE_DETAIL, _tutorialOpenEquitableDetail);
        WinMsg.UnregisterMsg(WinMsgType.BEGIN_FIGHT_EQUITABLE, _tutorialBeginFightEquitable);
    }
    protected override void _onReset()
    {
        // Reset keeps the sub-panel objects so the window can be shown again; only discard drops
        // them.
        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; i++)
            {
                _m_wPlayerResList[i].resetWnd();
            }
        }

        if (_m_wEquitableArenaGrid != null)
        {
            _m_wEquitableArenaGrid.resetWnd();
        }

        if (_m_wEquitableDetail != null)
        {
            _m_wEquitableDetail.resetWnd();
        }

        if (_m_wEquitableConfirmFight != null)
        {
            _m_wEquitableConfirmFight.resetWnd();
        }
    }
    protected override void _onDiscard()
    {
        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; i++)
            {
                _m_wPlayerResList[i].discard();
            }

            // The list object is only emptied, not nulled, so `_showPlayerRes` and
            // `_onPlayerResCountChange` still find a list after discard.
            _m_wPlayerResList.Clear();
        }

        if (_m_wEquitableArenaGrid != null)
        {
            _m_wEquitableArenaGrid.discard();
        }
        _m_wEquitableArenaGrid = null;

        if (_m_wEquitableDetail != null)
        {
            _m_wEquitableDetail.discard();
        }
        _m_wEquitableDetail = null;

        if (_m_wEquitableConfirmFight != null)
        {
            _m_wEquitableConfirmFight.discard();
        }
        _m_wEquitableConfirmFight = null;
    }
    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        // One resource item per mono in `monoResList`, in the same order; an empty or null mono
        // list leaves an empty item list.
        _m_wPlayerResList = new List<WCGGGUIWndCommonPlayerResItem>();
        if (wnd.monoResList != null)
        {
            for (int i = 0; i < wnd.monoResList.Count; i++)
            {
                _m_wPlayerResList.Add(new WCGGGUIWndCommonPlayerResItem(wnd.monoResList[i]));
            }
        }

        if (wnd.monoRuleButton != null && wnd.monoRuleButton.btnRule != null)
        {
            ALUGUICommon.combineBtnClick(wnd.monoRuleButton.btnRule, (GameObject go) =>
            {
                // The title and content keys are read when the button is clicked, not when the
                // handler is bound.
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueRuleNode(wnd.monoRuleButton.title_key, wnd.monoRuleButton.contetn_key));
            });
        }

        if (wnd.equitableArenaGridMono != null)
        {
            _m_wEquitableArenaGrid = new WCGGGUIWndEquitableArenaGrid(wnd.equitableArenaGridMono);
        }

        if (wnd.equitableArenaDetailMono != null)
        {
            _m_wEquitableDetail = new WCGGGUIWndEquitableArenaDetail(wnd.equitableArenaDetailMono);
            // The detail and confirm panels start hidden and are opened later through `init`
            // calls.
            _m_wEquitableDetail.hideWnd();
        }

        if (wnd.equitableArenaConfirmFightMono != null)
        {
            _m_wEquitableConfirmFight = new WCGGGUIWndEquitableArenaConfirmFight(wnd.equitableArenaConfirmFightMono);
            _m_wEquitableConfirmFight.hideWnd();
        }

        ALUGUICommon.combineBtnClick(wnd.returnBtn, _onReturnBtnClick);
    }

    /// <summary>
    /// 设置继续按钮的比例
    /// </summary>
    /// <param name="_scale"></param>
    public void setContineBtnScale(float _scale)
    {
        if (_m_wEquitableDetail == null)
        {
            return;
        }
        _m_wEquitableDetail.setContineBtnScale(_scale);
    }

    /// <summary>
    /// 响应返回按钮点击
    /// </summary>
    /// <param name="_go"></param>
    private void _onReturnBtnClick(GameObject _go)
    {
        WCGGUISceneMain.instance.executeBackAction();
    }

    /// <summary>
    /// 开始挑战界面
    /// </summary>
    /// <param name="_info"></param>
    public void beginChanllengeConfirm(WCGEquitableArenaInfo _info)
    {

        // Returns quietly when the scene has no confirm panel. Otherwise it does not open the
        // panel directly: it enqueues a confirm node on the UI queue manager.
        if (_m_wEquitableConfirmFight == null)
        {
            return;
        }

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueEquitableConfirmFightNode(_info));
    }

    /// <summary>
    /// 开启挑战
    /// </summary>
    /// <param name="_info"></param>
    public void showBeginChanllengeConfrim(WCGEquitableArenaInfo _info)
    {
        if (_m_wEquitableConfirmFight != null)
        {
            // Passing true makes `init` call `showWnd` after it has filled in the data.
            _m_wEquitableConfirmFight.init(_info, true);
        }
    }

    /// <summary>
    /// 关闭挑战
    /// </summary>
    public void hideBeginChanllengeConfrim()
    {
        if (_m_wEquitableConfirmFight != null)
        {
            _m_wEquitableConfirmFight.hideWnd();
        }
    }

    /// <summary>
    /// 进入公平竞技详细
    /// </summary>
    /// <param name="_info"></param>
    public void enterEquitableArenaDetail(WCGEquitableArenaInfo _info)
    {
        if (_m_wEquitableDetail == null || _info == null)
        {
            return;
        }
        // The confirm panel is closed first so it never stays open over the detail view.
        hideBeginChanllengeConfrim();
        _m_wEquitableDetail.init(_info);
    }

    private void _refreshAllData()
    {
        if (_m_wEquitableArenaGrid != null)
        {
            // The grid gets the manager's full arena list, and the detail panel gets the manager's
            // current arena entry.
            _m_wEquitableArenaGrid.initGrid(WCGSingleton<WCGEquitableArenaMgr>.instance.EquitableArenaInfoList);
        }

        if (_m_wEquitableDetail != null)
        {
            _m_wEquitableDetail.init(WCGSingleton<WCGEquitableArenaMgr>.instance.CurEquitableArenaInfo);
        }

        // Any confirm panel left open from an earlier visit is closed on every show.
        hideBeginChanllengeConfrim();

        _showPlayerRes();
    }

    // 展示资源
    private void _showPlayerRes()
    {
        WCGGGUIWndCommonPlayerResItem _tempRes = null;
        for (int i = 0; i < _m_wPlayerResList.Count; i++)
        {
            _tempRes = _m_wPlayerResList[i];
            // Every item, including items that share a currency type, is set from the resource
            // manager's current value.
            _tempRes.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(_tempRes.resType));
        }
    }

    // 资源改变响应
    private void _onPlayerResCountChange(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        WCGGGUIWndCommonPlayerResItem _tempRes = null;
        // Only the first item whose type matches is updated, because of the `break`. With two
        // items of the same currency, the second keeps its old value until the next show.
        for (int i = 0; i < _m_wPlayerResList.Count; i++)
        {
            _tempRes = _m_wPlayerResList[i];
            if (_tempRes == null)
            {
                continue;
            }
            if (_tempRes.resType == _type)
            {
                _tempRes.setItem(_nowValue);
                break;
            }
        }
    }

    private void _tutorialOpenEquitableDetail(params object[] _objs)
    {
        // The tutorial message carries the arena type as its first argument, which is cast to
        // `EWCGEquitableArenaType`; when no info exists for that type, nothing happens.
        WCGEquitableArenaInfo _info = WCGSingleton<WCGEquitableArenaMgr>.instance.getCorrectEAInfo((EWCGEquitableArenaType)_objs[0]);
        if (_info == null)
        {
            return;
        }
        beginChanllengeConfirm(_info);
    }

    private void _tutorialBeginFightEquitable(params object[] _objs)
    {
        // The open request goes straight to the manager without the confirm panel or any cost
        // check.
        WCGSingleton<WCGEquitableArenaMgr>.instance.reqOpenEquitableArena((EWCGEquitableArenaType)_objs[0]);
    }

    public void hideDetail()
    {
        if (_m_wEquitableDetail != null)
        {
            _m_wEquitableDetail.hideWnd();
        }
    }
}
