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
}
