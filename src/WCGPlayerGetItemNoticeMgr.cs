/*
 * Collects gained items and item transformations into one pending list message and shows them in
 * the get-item add-on scene. Each add goes through _tryShowNotice. It shows at once only when both
 * the current UNIQUE UI scene and the current game stage are of the WCG basic types, are
 * initialised and allow the notice. Otherwise the entries stay queued until a later add or an
 * explicit showNotice call. Showing hands the list to the scene, registers the done action as its
 * quit delegate and then empties the queue.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using ZALSALIO;
using ZALSALIO.p003_NormalOp;
using Common;

//=========================================================
/**
@brief 获得道具提示逻辑
*/
public class WCGPlayerGetItemNoticeMgr
{
    public WCGPlayerGetItemNoticeMgr()
    {
        _m_lGetItemNoticeInfoList = new ZALSALIO_003_052_OnGainItemList();
    }

    public void addNotice(long _uniformId, int _num)
    {
        ZALSALIO_UniformItem _info = new ZALSALIO_UniformItem();
        _info.setUniformId(_uniformId);
        _info.setCount(_num);
        // Adding a single item also attempts a show, so one add can open the notice right away.
        _m_lGetItemNoticeInfoList.getItemList().Add(_info);

        _tryShowNotice();
    }
    public void addNotice(ZALSALIO_003_052_OnGainItemList _info)
    {
        // The incoming message's items and transformations are appended, not swapped in, so
        // earlier unshown entries are kept.
        _m_lGetItemNoticeInfoList.getItemList().AddRange(_info.getItemList());
        _m_lGetItemNoticeInfoList.getTransformList().AddRange(_info.getTransformList());
        _tryShowNotice();
    }
    protected void _tryShowNotice()
    {
        // If the current scene is not a _AWCGBasicUIScene, the is-check fails first and the cast
        // after it is never reached.
        if (!(ALSceneCore.instance.getCurScene(EALSceneUIType.UNIQUE) is _AWCGBasicUIScene) ||
            !ALSceneCore.instance.getCurScene(EALSceneUIType.UNIQUE).isInited ||
            !(ALSceneCore.instance.getCurScene(EALSceneUIType.UNIQUE) as _AWCGBasicUIScene).canShowGetItemNotice)
        {
            return;
        }

        if (!(ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage) ||
            !ALGameStageCore.instance.curGameStage.isInited ||
            !(ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage).canShowGetItemNotice)
        {
            return;
        }

        // No done action is needed here because the automatic path has no caller waiting.
        showNotice(null);
    }
    public void showNotice(Action _doneAction)
    {
        // With both lists empty the done action still runs, so callers that chain on it always
        // continue.
        if (_m_lGetItemNoticeInfoList.getItemList().Count <= 0 &&
            _m_lGetItemNoticeInfoList.getTransformList().Count <= 0)
        {
            if (null != _doneAction)
            {
                _doneAction();
            }
            return;
        }

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGetItem>.instance.EnterScene(_m_lGetItemNoticeInfoList);
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGetItem>.instance.regQuitDelegate(_doneAction);

        // The queue is emptied only after a show, so entries blocked by the scene or stage checks
        // wait for the next attempt.
        clearData();
    }
    protected void clearData()
    {
        _m_lGetItemNoticeInfoList.getItemList().Clear();
        _m_lGetItemNoticeInfoList.getTransformList().Clear();
    }

    private ZALSALIO_003_052_OnGainItemList _m_lGetItemNoticeInfoList;     //获得道具列表
}
