/*
 * Shows one room in the room list. setRoomInfo stores the room and toggles marks, labels and
 * buttons from its fields. The join and spectate buttons both call _onClickJoinButton, which
 * either broadcasts POP_PASS_WORD_CHECK_WND with the room so a password can be entered, or
 * requests the join directly with an empty password.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndCustomBattleRoomItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCustomBattleRoomItem>
{
    #region UI成员

    // 段位icon
    WCGGGUIWndGradeIcon _m_wGradeIcon = null;

    #endregion

    #region 界面逻辑元素

    WCGCustomBattleRoomInfo _m_RoomInfo = null;

    #endregion

    public WCGGGUIWndCustomBattleRoomItem(WCGGGUIMonoCustomBattleRoomItem _wnd)
         : base(_wnd) {}

    #region 实现父类实现的接口

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Resets the grade icon but keeps _m_RoomInfo; the next setRoomInfo replaces it.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wGradeIcon != null)
        {
            _m_wGradeIcon.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wGradeIcon != null)
        {
            _m_wGradeIcon.discard();
        }
        _m_wGradeIcon = null;
    }

    /// <summary>
    /// Without a loaded view, no icon is built and no buttons are bound.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoGradeIcon)
        {
            _m_wGradeIcon = new WCGGGUIWndGradeIcon(wnd.monoGradeIcon);
        }
        ALUGUICommon.combineBtnClick(wnd.btnJoin,_onClickJoinButton);
        // Both buttons share one handler; setRoomInfo shows join only for CAN_FIGHT and spectate
        // only for CAN_OB.
        ALUGUICommon.combineBtnClick(wnd.btnAudience, _onClickJoinButton);
    }

    #endregion

    #region 功能

    /// <summary>
    /// The room is stored before the null check, so after a null call a click finds no room and
    /// does nothing.
    /// </summary>
    public void setRoomInfo(WCGCustomBattleRoomInfo _roomInfo)
    {
        _m_RoomInfo = _roomInfo;

        if (_roomInfo == null)
        {
            hideWnd();
            return;
        }
        
        // 比赛模式
        ALUGUICommon.setGameObjEnable(wnd.oneToOneMark, _roomInfo.matchType == EWCGCustomMatchType.ONE_TO_ONE);
        ALUGUICommon.setGameObjEnable(wnd.twoTotwoMark, _roomInfo.matchType == EWCGCustomMatchType.TWO_TO_TWO);
        ALUGUICommon.setGameObjEnable(wnd.threeToThreeMark, _roomInfo.matchType == EWCGCustomMatchType.THREE_TO_THREE);

        // 段位icon
        if( _m_wGradeIcon != null && _roomInfo.joinGrade != null )
        {
            // When joinGrade is null the icon is not updated, so a reused row keeps the previous
            // room's grade. The map name below behaves the same way when customBattle is null.
            _m_wGradeIcon.setGrades(_roomInfo.joinGrade.id);
        }

        // 地图名字
        if ( _roomInfo.customBattle != null )
        {
            ALUGUICommon.setLabelTxt(wnd.txtMapName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_roomInfo.customBattle.name));            
        }

        // 房间id
        ALUGUICommon.setLabelTxt(wnd.txtRoomId, _roomInfo.roomId);

        // 房主名字
        ALUGUICommon.setLabelTxt(wnd.txtHostName, _roomInfo.hostName);

        // 参战人数
        ALUGUICommon.setLabelTxt(wnd.txtFightNum,string.Format("{0}/{1}", _roomInfo.curFightNum, _roomInfo.maxFightNum));

        // 观战人数
        ALUGUICommon.setLabelTxt(wnd.txtObNum, string.Format("{0}/{1}", _roomInfo.curOBNum, _roomInfo.maxOBNum));

        // 加入按钮
        ALUGUICommon.setGameObjEnable(wnd.btnJoin, _roomInfo.roomState == EWCGCustomRoomState.CAN_FIGHT);

        // 观战按钮
        ALUGUICommon.setGameObjEnable(wnd.btnAudience, _roomInfo.roomState == EWCGCustomRoomState.CAN_OB);

        // 房间满了
        ALUGUICommon.setGameObjEnable(wnd.goRoomFullMark, _roomInfo.roomState == EWCGCustomRoomState.FULL);

        // 是否上锁
        ALUGUICommon.setGameObjEnable(wnd.goLockMark, _roomInfo.isNeedPassword);
                
        // 是否可观战
        ALUGUICommon.setGameObjEnable(wnd.openOBShow,_roomInfo.isCanOB);
        ALUGUICommon.setGameObjEnable(wnd.closeOBShow, !_roomInfo.isCanOB);

        // These paired objects are set opposite to each other, so exactly one of each pair is
        // shown.
        ALUGUICommon.setGameObjEnable( wnd.unlockShow, !_roomInfo.isNeedPassword );
        ALUGUICommon.setGameObjEnable( wnd.unlockHide, _roomInfo.isNeedPassword );
    }
    #endregion

    #region 逻辑

    /// <summary>
    /// The password path hands the whole room to the message listener and sends nothing itself.
    /// </summary>
    void _onClickJoinButton(GameObject _go)
    {
        if (_m_RoomInfo == null)
        {
            return;
        }

        // 如果需要密码，派发消息 到CheckPasswrodWnd
        if (_m_RoomInfo.isNeedPassword)
        {
            // 派发消息打开密码输入窗口
            WinMsg.SendMsg(WinMsgType.POP_PASS_WORD_CHECK_WND, _m_RoomInfo);
            return;
        }

        // 不需要房间密码就直接发加入房间协议
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.reqJoinCustomRoom(_m_RoomInfo.roomId, string.Empty);
    }
    #endregion
}
