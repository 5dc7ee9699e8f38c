/*
 * Shows a fixed row of three score slots for the summon stone tower and tracks which ones are
 * filled. SetHoldNum fills the leading slots to match a count. Adding a point takes three calls.
 * GetNextNeedHoldItemPos reserves the first free slot and returns its index. GetTargetScoreRT
 * gives that slot's transform as a particle end point. BeginAddScore marks the slot held and runs
 * the callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndSummonStoneTowerScoreGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoSummonStoneTowerScoreItem, WCGGGUIMonoSummonStoneTowerScoreGrid, WCGGGUIWndSummonStoneTowerScoreItem>
{
    List<WCGGGUIWndSummonStoneTowerScoreItem> _m_wItems = null;
    public WCGGGUIWndSummonStoneTowerScoreGrid(WCGGGUIMonoSummonStoneTowerScoreGrid _containerMono) : base(_containerMono)
    {
    }

    protected override WCGGGUIWndSummonStoneTowerScoreItem _createItemWnd(WCGGGUIMonoSummonStoneTowerScoreItem _itemMono)
    {
        return new WCGGGUIWndSummonStoneTowerScoreItem(_itemMono);
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return null; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return null; }
    }

    protected override void _onDiscard()
    {
        if (_m_wItems!=null)
        {
            _m_wItems.Clear();
        }
        _m_wItems = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_wItems = new List<WCGGGUIWndSummonStoneTowerScoreItem>();
        // The slot count is fixed at three, and every slot starts empty.
        int cnt = 3;
        WCGGGUIWndSummonStoneTowerScoreItem wTmp = null;
        for (int i = 0; i < cnt; i++)
        {
            wTmp = addItemWnd();
            wTmp.showWnd();
            wTmp.SetData(false);
            _m_wItems.Add(wTmp);
        }
    }

    /// <summary>
    /// Example with three slots: 2 holds slots 0 and 1 and clears slot 2, 5 stops after slot 2, and
    /// 0 or less clears them all.
    /// </summary>
    public void SetHoldNum(int _num)
    {
        int doneCnt = 0;
        for (int i = 0; i < _num; i++)
        {
            if (i>= _m_wItems.Count)
            {
                break;
            }
            if (_m_wItems[i]==null)
            {
                continue;
            }
            _m_wItems[i].SetData(true);
            doneCnt++;
        }
        for (int i = doneCnt; i < _m_wItems.Count; i++)
        {
            if (_m_wItems[i]==null)
            {
                continue;
            }
            _m_wItems[i].SetData(false);
        }
    }

    public int GetNextNeedHoldItemPos()
    {
        if (_m_wItems==null)
        {
            return -1;
        }
        for (int i = 0; i < _m_wItems.Count; i++)
        {
            if (_m_wItems[i]==null)
            {
                continue;
            }
            // The chosen slot is marked waiting, so a second call before BeginAddScore returns the
            // next free slot. A result of -1 means every slot is held or waiting.
            if (_m_wItems[i].CanAdd())
            {
                _m_wItems[i].SetWaitToAdd();
                return i;
            }
        }
        return -1;
    }

    public RectTransform GetTargetScoreRT(int _pos)
    {
        // Out-of-range or empty positions give null, including the -1 returned when no slot is
        // free.
        if (_m_wItems==null||_pos<0||_m_wItems.Count<=_pos || _m_wItems[_pos]==null)
        {
            return null;
        }
        return _m_wItems[_pos].GetRecttrans();
    }

    public void BeginAddScore(int _pos, Action _addScoreDone)
    {
        if (_m_wItems == null || _pos < 0 || _m_wItems.Count <= _pos || _m_wItems[_pos] == null)
        {
            return;
        }
        _m_wItems[_pos].BeginAddScore( _addScoreDone);
    }

}
