/*
 * Container of player data items, with a camp type (self by default) and a score text.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoBattleSettlementPlayerGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoPlayerData>
{
    public EWCGCamType CamType = EWCGCamType.SELF;

    public Text ScoreText = null;

}
