/*
 * One opponent's resource row: a player name text and human, gold and rough resource items.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoOpponentResItem : _AALBasicUIWndMono
{
    public Text txtPlayerName;
    public WCGGGUIMonoCommonBattleResItem monoHumanRes;
    public WCGGGUIMonoCommonBattleResItem monoGoldRes;
    public WCGGGUIMonoCommonBattleResItem monoRoughRes;
}
