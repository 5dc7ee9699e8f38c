/*
 * Holds a Text plus a table of chat-type colors and updates both: setContext casts an int to
 * EWCGChatType, lets transColor apply the matching color, then sets the string through
 * ALUGUICommon.setLabelTxt.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

[Serializable]
public class ChatColorWithType {
    public EWCGChatType type;
    public UnityEngine.Color color;
}

[Serializable]
public class WCGColorTextWithChatType  {
    public UnityEngine.UI.Text context;
    public List<ChatColorWithType> chatColorWithTypeList;

    public static void transColor(WCGColorTextWithChatType _colorText,EWCGChatType _type) {
        if(_colorText == null || _colorText.chatColorWithTypeList == null) {
            return;
        }
        // The loop does not break on a match, so duplicate types are each applied in turn and the
        // last one stays; no match leaves the color as it was.
        for(int a =0;a < _colorText.chatColorWithTypeList.Count;a ++) {
            if(_colorText.chatColorWithTypeList[a].type == _type) {
                ALUGUICommon.setUIObjColor(_colorText.context, _colorText.chatColorWithTypeList[a].color);
            }
        }
    }


    public static void setContext( WCGColorTextWithChatType _colorText,string _context ,int _type) {
        if (_colorText == null) {
            return;
        }

        // Any int casts without error; a value with no table entry just skips the color step.
        transColor(_colorText, (EWCGChatType)_type);

        ALUGUICommon.setLabelTxt(_colorText.context, _context);
    }
}
