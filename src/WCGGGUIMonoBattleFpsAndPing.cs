using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every graphic in chgColorGraphicList takes one of the three ping colors.
/// </summary>
public class WCGGGUIMonoBattleFpsAndPing : GarvaFen._AALBasicUIWndMono
{
    public List<Graphic>                chgColorGraphicList;
    public Color                        hightPing;
    public Color                        midPing;
    public Color                        lowPing;
    public Text                         fpsText;
    public Text                         pingText;

    /// <summary>
    /// Shows the ping after its label, coloured by its level: Low and High have their own colours,
    /// any other level the middle one.
    /// </summary>
    public void ChgPing(EWCGPingState _pingState, long _ping, string _pingLabel)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(pingText, _pingLabel + _ping + "ms");
        if (_pingState == EWCGPingState.Low)
        {
            GarvaFen.ALUGUICommon.setUIObjColor(chgColorGraphicList, lowPing);
        }
        else if (_pingState == EWCGPingState.High)
        {
            GarvaFen.ALUGUICommon.setUIObjColor(chgColorGraphicList, hightPing);
        }
        else
        {
            GarvaFen.ALUGUICommon.setUIObjColor(chgColorGraphicList, midPing);
        }
    }

    /// <summary>
    /// With no network there is no ping: the text shows "--" in the high-ping colour.
    /// </summary>
    public void ChgNoNet()
    {
        GarvaFen.ALUGUICommon.setLabelTxt(pingText, "--");
        GarvaFen.ALUGUICommon.setUIObjColor(chgColorGraphicList, hightPing);
    }
}
