/*
 * Asks for a room password before joining a custom battle room. setRoomInfo must supply the target
 * room first. On confirm, checkPassWord runs its checks in turn, and the first one that fails
 * shows a translated centre tip and stops. Only when all checks pass is a join request sent with
 * the room id and the typed text, and the window then hidden. The close and quit buttons both just
 * hide the window.
 */
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndCustomBattleCheckRoomPassWrod : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoCustomBattleCheckRoomPassWrod>
{
    /// <summary>
    /// Room the join request targets, set by setRoomInfo; confirm does nothing while it is null.
    /// </summary>
    private WCGCustomBattleRoomInfo _m_roomInfo;
    public WCGGGUIWndCustomBattleCheckRoomPassWrod(WCGGGUIMonoCustomBattleCheckRoomPassWrod _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnQuit, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnConfirm, _onClickConfirmButton);
    }

    public void setRoomInfo(WCGCustomBattleRoomInfo _roomInfo)
    {
        _m_roomInfo = _roomInfo;
    }

    void _onClickCloseBtn(GameObject _go)
    {
        hideWnd();
    }

    /// <summary>
    /// Checks run in this order: empty, illegal characters, length outside the configured min and
    /// max (both inclusive), then anything other than letters or digits. For example, if min were 4
    /// and max 8, both "abc" and a 9-character text would fail at the length step, and "ab_12"
    /// would pass length but fail the letters-or-digits step.
    /// </summary>
    bool checkPassWord()
    {
        if (wnd == null || wnd.inputPassWord == null)
        {
            return false;
        }

        if (string.IsNullOrEmpty(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*pwd_can_not_be_null"));
            return false;
        }

        if (WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*contains_special_characters"));
            return false;
        }

        if (wnd.inputPassWord.text.Length < WCGSingleton<WCGRefCoreMgr>.instance.general.room_password_min_length ||
            wnd.inputPassWord.text.Length > WCGSingleton<WCGRefCoreMgr>.instance.general.room_password_max_length)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_password_length_not_match"));
            return false;
        }

        if (!WCGCommon.IsNumOrLetter(wnd.inputPassWord.text))
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*room_password_content_not_match"));
            return false;
        }

        return true;
    }

    void _onClickConfirmButton(GameObject _go)
    {
        if (_m_roomInfo == null)
        {
            return;
        }

        if (!checkPassWord())
        {
            return;
        }



        //发送加入房间
        WCGSingleton<WCGCustomBattleRoomMgr>.instance.reqJoinCustomRoom(_m_roomInfo.roomId, wnd.inputPassWord.text);

        // Reached only after every check passes; an early return above leaves the window open so
        // the text can be corrected.
        hideWnd();
    }
}
