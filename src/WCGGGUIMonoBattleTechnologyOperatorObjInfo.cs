/*
 * A panel with texts for an operation's name and description, and condition rows that each pair a
 * text with an animator. It also holds a confirm button, objects to show and to hide on
 * completion, a technology resource grid and graphics to gray.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleTechnologyOperatorObjInfo : _AALBasicUIWndMono
{
    public Text                                 curOperationName;
    public Text                                 operationDescribe;
    public List<conditionTextInfo>              conditionTextInfoList;
    public GameObject                           btn_confirm;
    public List<GameObject>                     operationCompleteShowGoList;
    public List<GameObject>                     operationCompleteHideGoList;
    public WCGGGUIMonoBattleTechnologyResGrid   technologyResGridMono;
    public List<MaskableGraphic>                grayImgList;
}

/// <summary>
/// A serializable pair, so that each condition row carries its own text and its own animator.
/// </summary>
[Serializable]
public class conditionTextInfo
{
    public Text         conditionText;
    public Animator     animator;
}
