/*
 * Static builders for chat request messages in OBLANOR.p013_ChatOp; each returns a freshly filled
 * message.
 */
using UnityEngine;
using System.Collections.Generic;
public static class WCGGSWriter_013_ChatOp
{
    public static OBLANOR.p013_ChatOp.OBLANOR_013_001_ReqTeamChat make_001_ReqTeamChat(string _context, int _type, EWCGChatUIView _chatUIView)
    {
        OBLANOR.p013_ChatOp.OBLANOR_013_001_ReqTeamChat _msg = new OBLANOR.p013_ChatOp.OBLANOR_013_001_ReqTeamChat();
        _msg.setText(_context);
        _msg.setType(_type);
        // The enum's underlying integer is sent as the location, so renumbering EWCGChatUIView
        // changes the value the receiver gets.
        _msg.setLocation((int)_chatUIView);
        return _msg;
    }

    public static OBLANOR.p013_ChatOp.OBLANOR_013_020_ReqBattleQuickMessageInfo make_020_ReqBattleQuickMessageInfo()
    {
        OBLANOR.p013_ChatOp.OBLANOR_013_020_ReqBattleQuickMessageInfo _msg = new OBLANOR.p013_ChatOp.OBLANOR_013_020_ReqBattleQuickMessageInfo();
        return _msg;
    }
    public static OBLANOR.p013_ChatOp.OBLANOR_013_021_ReqChangeBattleQuickMessageInfo make_021_ReqChangeBattleQuickMessageInfo(List<long> _idList)
    {
        OBLANOR.p013_ChatOp.OBLANOR_013_021_ReqChangeBattleQuickMessageInfo _msg = new OBLANOR.p013_ChatOp.OBLANOR_013_021_ReqChangeBattleQuickMessageInfo();
        // _idList must not be null. Ids are added in list order, and an empty list gives a request
        // with no ids.
        for (int i = 0; i < _idList.Count; ++i)
        {
            _msg.addIdList(_idList[i]);
        }
        return _msg;
    }
}
