/*
 * Holds two click callbacks. One takes a view type and a condition flag. The other, for custom
 * windows, takes three flags and a combined asset key. The two setters share a name and are told
 * apart by delegate type; each ignores null and replaces the previous handler.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGMainBtnMgr : WCGSingleton<WCGMainBtnMgr>
{
    Action<EWCGUIViewType, bool> onBtnClickedEvent;
    Action<bool, bool, bool, string> onBtnClickedByCustomEvent;

    public void OnBtnClick(EWCGUIViewType _type, bool _isNeedJudgeViewEnterEnable)
    {
        if (null != this.onBtnClickedEvent)
        {
            this.onBtnClickedEvent(_type, _isNeedJudgeViewEnterEnable);
        }
    }

    public void SetBtnClickedEvent(Action<EWCGUIViewType, bool> ac)
    {
        if (null == ac)
        {
            return;
        }

        this.onBtnClickedEvent = ac;
    }

    public void OnBtnClickByCustom(bool _isCanRollBackQuit, bool _needAutoRemove, bool _isDoLastNodeEnter, string _monoAssetPath, string _monoObjName)
    {
        if (null != this.onBtnClickedByCustomEvent)
        {
            // Path and name are joined with a bar: "gui/game_gui.unity3d" and "win_x" become
            // "gui/game_gui.unity3d|win_x". The handler gets the two parts back by splitting on
            // that character.
            this.onBtnClickedByCustomEvent(_isCanRollBackQuit, _needAutoRemove, _isDoLastNodeEnter, _monoAssetPath + "|" + _monoObjName);
        }
    }

    public void SetBtnClickedEvent(Action<bool, bool, bool, string> ac)
    {
        if (null == ac)
        {
            return;
        }

        this.onBtnClickedByCustomEvent = ac;
    }
}
