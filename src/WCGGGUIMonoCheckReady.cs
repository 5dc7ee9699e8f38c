/*
 * Drives a ready-check screen from three components: a grid for each side, an item for each
 * player, and the window that holds both grids and a countdown text. Each setter switches two
 * paired object lists in opposite directions with one flag, showing one list and hiding the other.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 战斗准备检查
/// </summary>
public class WCGGGUIMonoCheckReadyGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoCheckReadyItem>
{
    /// <summary>
    /// 自己阵营要显示的gameObject
    /// </summary>
    public List<GameObject> selfCampShowList;

    /// <summary>
    /// 敌人阵营要显示的gameObject
    /// </summary>
    public List<GameObject> enemyCampShowList;

    /// <summary>
    /// True shows the own-camp objects and hides the enemy ones; false does the reverse.
    /// </summary>
    public void setCmapShow(bool _isSelfCamp)
    {
        ALUGUICommon.setGameObjEnable(selfCampShowList, _isSelfCamp);
        ALUGUICommon.setGameObjEnable(enemyCampShowList, !_isSelfCamp);
    }
}

/// <summary>
/// 角色加载好准备了
/// </summary>
public class WCGGGUIMonoCheckReadyItem : GarvaFen._AALBasicUIWndMono
{
    public RawImage palyerIcon;

    public List<GameObject> selfShowList;
    public List<GameObject> enemyShowList;

    public List<GameObject> selfCampList;
    public List<GameObject> enemyCampList;

    public List<GameObject> readyShowGoList;
    public List<GameObject> notReadyShowGoList;

    /// <summary>
    /// setSelfShow and setSlefCampShow use separate list pairs, so an item can mark the local
    /// player and the camp independently.
    /// </summary>
    public void setSelfShow(bool _self)
    {
        ALUGUICommon.setGameObjEnable(selfShowList, _self);
        ALUGUICommon.setGameObjEnable(enemyShowList, !_self);
    }

    public void setSlefCampShow(bool _self)
    {
        ALUGUICommon.setGameObjEnable(selfCampList, _self);
        ALUGUICommon.setGameObjEnable(enemyCampList, !_self);
    }

    public void setReady(bool _ready)
    {
        ALUGUICommon.setGameObjEnable(readyShowGoList, _ready);
        ALUGUICommon.setGameObjEnable(notReadyShowGoList, !_ready);
    }
}

public class WCGGGUIMonoMatchSearchCheckReady : GarvaFen._AALBasicUIWndMono
{
    public Text countDownText;
    public GameObject comfirmBrn;
    public WCGGGUIMonoCheckReadyGrid selfGrid;
    public WCGGGUIMonoCheckReadyGrid enemyGrid;

    public List<GameObject> notReadyShowList;
    public List<GameObject> setReadyShowList;

    /// <summary>
    /// Here the not-ready list gets the negated flag, so true hides notReadyShowList and shows
    /// setReadyShowList.
    /// </summary>
    public void setReady(bool _isReady)
    {
        ALUGUICommon.setGameObjEnable(notReadyShowList, !_isReady);
        ALUGUICommon.setGameObjEnable(setReadyShowList, _isReady);
    }

    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_match_check_ready"; }
    }
}
