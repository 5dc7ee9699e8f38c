/*
 * Season record bar with overall total count and win rate Texts, a list of season items, and two
 * serializable row lists; rank rows are keyed by EBattleStastic and casual rows by a long
 * casualId, each row pairing its key with count and win rate Texts.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

[Serializable]
public class WCGGGUIPlayerDetailsRankRecordData{
    public EBattleStastic rankType;
    public UnityEngine.UI.Text totalCount;
    public UnityEngine.UI.Text winRate;
}

[Serializable]
public class WCGGGUIPlayerDetailsCasualRecordData {
    public long casualId;
    public UnityEngine.UI.Text totalCount;
    public UnityEngine.UI.Text winRate;
}

public class WCGGGUIMonoPlayerDetailsSeasonRecordBar :_AALBasicUIWndMono {
    public UnityEngine.UI.Text totalCount;
    public UnityEngine.UI.Text winRate;

    public List<WCGGGUIMonoPlayerDetailsSeasonRecordItem> seasonItemList;
    public List<WCGGGUIPlayerDetailsRankRecordData> rankItemList;
    public List<WCGGGUIPlayerDetailsCasualRecordData> casualItemList;
	
}
