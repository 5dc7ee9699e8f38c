/*
 * Declares a state-to-color record and the member grid window; the record pairs one user state
 * with one color.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class WCGPlayerStateColorCfg
{
    public Color color;
    public EWCGUserState state;
};

public class WCGGGUIMonoGuildMemberGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoGuildMemberItem>
{
};
