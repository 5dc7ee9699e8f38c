/*
 * RaceInfo pairs a list position with a display name and a race id. The selector builds its
 * entries from the races allowed in random selection, plus a final random option with race id 0.
 * Each click steps to the next entry, wrapping to the first, and reports the chosen race id
 * through ChangeRaceAction. Clicks are ignored until setEnable(true), and init hides the window
 * once the entries are built.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using  GarvaFen;

/// <summary>
/// Index is the entry's slot in the selector, which the lookup uses to find the entry for the click
/// index.
/// </summary>
public class RaceInfo
{
    private int _m_iIndex;
    private string _m_sRaceitemName;
    private long _m_lRaceID;

    public RaceInfo(int _index,string _str,long _raceID)
    {
        _m_iIndex = _index;
        _m_sRaceitemName = _str;
        _m_lRaceID = _raceID;
    }

    public int Index
    {
       get{ return _m_iIndex; }
    }

    public string RaceitemName
    {
        get { return _m_sRaceitemName; }
    }

    public long RaceID
    {
        get { return _m_lRaceID; }
    }

}//race下拉类型

public class WCGGGUIWndSelectRace : _AWCGGGUIWndCommonSelectChgItem
{
    /* INSTANCE VARIABLE AREA - BEGIN */
    private List<RaceInfo> _m_lAllItemNameList;
    private int _m_iClickIndex;
    /// <summary>
    /// Receives the race id of the newly selected entry, which is 0 for the random option.
    /// </summary>
    public Action<long> ChangeRaceAction;
    private bool _m_bEnable;
    /* INSTANCE VARIABLE AREA - END */

    public WCGGGUIWndSelectRace(WCGGGUIMonoCommonSelectChgItem _wnd)
        : base(_wnd)
    {
        _m_lAllItemNameList = new List<RaceInfo>();
        _m_iClickIndex = 0;
        ChangeRaceAction = null;
        _m_bEnable = false;
    }

    public void init()
    {
        List<WCGRaceRefObj> raceRefList = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getAllRefList();
        // Only races flagged can_be_random_select stay in the list.
        raceRefList.RemoveAll( delegate(WCGRaceRefObj rece) {
            return !rece.can_be_random_select;
        });
       if(null == raceRefList)
       {
           return;
       }

       WCGRaceRefObj race;
       for(int i = 0; i < raceRefList.Count; i++ )
       {
           race = raceRefList[i];
           if(null == race)
           {
               continue;
           }

           // Index is the position in the filtered list, so a null race leaves its index unused.
           _m_lAllItemNameList.Add(new RaceInfo(i,WCGSingleton<WCGTextTranslate>.instance.getLanguage(race.race_name),race.raceId ) );
       }

       // The random option always comes last: with three selectable races, they take indices 0 to
       // 2 and random takes 3.
       _m_lAllItemNameList.Add( new RaceInfo(raceRefList.Count,WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*randomrace"),0)  );

       hideWnd();
    }

    public override string _getText()
    {
        if (null == _m_lAllItemNameList)
        {
            return null;
        }

        // Indexes by list position, which equals the entry's Index when init skipped no null race.
        return _m_lAllItemNameList[_m_iClickIndex].RaceitemName;
    }

    public void setEnable(bool _enable)
    {
        _m_bEnable = _enable;
    }

    protected override void _onSelectItem()
    {
        if (!_m_bEnable)
        {
            return;
        }

        if (null == _m_lAllItemNameList)
        {
            return;
        }

        // Wraps from the last entry, the random option, back to the first race.
        if (_m_iClickIndex == _m_lAllItemNameList.Count - 1)
        {
            _m_iClickIndex = 0;
            if (null != ChangeRaceAction)
            {
                ChangeRaceAction( getRcaeIfno(_m_iClickIndex).RaceID );
            }
            return;
        }

        _m_iClickIndex += 1;
        if (null != ChangeRaceAction)
        {
            ChangeRaceAction( getRcaeIfno(_m_iClickIndex).RaceID );
        }

    }

    /// <summary>
    /// Looks up an entry by Index, skipping null entries; returns null when none matches.
    /// </summary>
    private RaceInfo getRcaeIfno(int _index)
    {
        if (null == _m_lAllItemNameList)
        {
            return null;
        }

       RaceInfo race;
       for(int i = 0; i < _m_lAllItemNameList.Count; i++ )
       {
           race = _m_lAllItemNameList[i];
           if(null == race)
           {
               continue;
           }

           if (race.Index == _index )
           {
               return race;
           }
       }

       return null;
    }
}
