/*
 * Shows or hides groups of GameObjects by unlock state. Each serializable WCGUnlockFuncGoData
 * pairs one EWCGUnlockType with a list of objects. chgViewShow first hides every group, then
 * enables the group whose state matches, using chgState for both steps.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GarvaFen;

[Serializable]
public class WCGUnlockFuncGoData
{
    public EWCGUnlockType unlockType;
    public List<GameObject> goList;
}

public class WCGGGUIMonoBaseUnlockFuncItem : _AALBasicUIWndMono
{
    public List<WCGUnlockFuncGoData> unlockFuncDataList;
    public EWCGLockFuncType unlockType;
    public GameObject firstUnlockClickBtn;
    public GameObject unlockSoonClickBtn;
    public UnityEngine.UI.Text waitUnlockShowText;

    public float firstUnlockShowTime;

    // 根据 解锁状态 切换显示
    public void chgViewShow(EWCGUnlockType _unlockType)
    {
        // With no list assigned, nothing is shown or hidden.
        if (unlockFuncDataList == null)
        {
            return;
        }

        // If several entries share the requested state, the last one in the list wins. If none
        // match, every group stays hidden.
        WCGUnlockFuncGoData bShowData = null;
        for (int i = 0; i < unlockFuncDataList.Count; i++)
        {
            if (unlockFuncDataList[i] != null)
            {
                if (unlockFuncDataList[i].unlockType == _unlockType)
                {
                    bShowData = unlockFuncDataList[i];
                }

                // The matching entry is hidden too, so an object listed in two groups ends up
                // visible only when it belongs to the winning group.
                chgState(unlockFuncDataList[i], false);
            }
        }

        if (bShowData != null)
        {
            chgState(bShowData, true);
        }
    }

    /// <summary>
    /// Skips a null entry or a null object list, and sets each listed object's active state through
    /// ALUGUICommon.setGameObjEnable.
    /// </summary>
    void chgState(WCGUnlockFuncGoData _data, bool _show)
    {
        if (_data == null || _data.goList == null)
        {
            return;
        }

        for (int i = 0; i < _data.goList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(_data.goList[i], _show);
        }
    }
}
