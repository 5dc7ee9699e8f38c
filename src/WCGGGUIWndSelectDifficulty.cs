/*
 * A cycling selector over game difficulties: each click steps to the next difficulty, wraps from
 * the last back to the first, and reports the new choice through ChangeDifficultyAction. init
 * builds the entries from the EWCGDifficulty enum with translated names and then hides the window.
 * Clicks are ignored until setEnable(true). The shown text comes from the entry whose Index equals
 * the current click index.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using  GarvaFen;

public class WCGGGUIWndSelectDifficulty : _AWCGGGUIWndCommonSelectChgItem
{
    /* INSTANCE VARIABLE AREA - BEGIN */
    private List<DifficultyInfo> _m_lAllDifficultyList;

    /// <summary>
    /// Called with the newly selected entry after every accepted click.
    /// </summary>
    public Action<DifficultyInfo> ChangeDifficultyAction;
    /// <summary>
    /// Holds an entry Index, not an enum value; it starts at 0, the first entry.
    /// </summary>
    private int _m_iClickIndex;
    private bool _m_bEnable;
    /* INSTANCE VARIABLE AREA - END */

    public WCGGGUIWndSelectDifficulty(WCGGGUIMonoCommonSelectChgItem _wnd )
        : base(_wnd)
    {
        _m_lAllDifficultyList = new List<DifficultyInfo>();
        ChangeDifficultyAction = null;
        _m_iClickIndex = 0;
        _m_bEnable = false;
    }

    public void init()
    {
        int itemLength = Enum.GetNames(typeof(EWCGDifficulty)).Length;
        // Enum value 0 is skipped. Value i gets Index i - 1 and the translation key "#*" plus its
        // name, so an enum with four names yields three entries indexed 0 to 2.
        for (int i = 1; i < itemLength; i++)
        {
            _m_lAllDifficultyList.Add(new DifficultyInfo(i - 1, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + (EWCGDifficulty)i),(EWCGDifficulty) i));
        }

        hideWnd();
    }

    public override string _getText()
    {
        if (null == _m_lAllDifficultyList)
        {
            return null;
        }

        return getDifficultyIfno(_m_iClickIndex).DifficultyName;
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

        if (null == _m_lAllDifficultyList)
        {
            return;
        }

        // With three entries the index goes 0, 1, 2 and then back to 0; both branches report the
        // new entry.
        if (_m_iClickIndex == _m_lAllDifficultyList.Count - 1)
        {
            _m_iClickIndex = 0;
            if (null != ChangeDifficultyAction)
            {
                ChangeDifficultyAction(getDifficultyIfno(_m_iClickIndex));
            }
            return;
        }

        _m_iClickIndex += 1;
        if (null != ChangeDifficultyAction)
        {
            ChangeDifficultyAction(getDifficultyIfno(_m_iClickIndex));
        }
    }

    /// <summary>
    /// Finds the entry by its Index field rather than by list position, skipping null entries;
    /// returns null when none matches.
    /// </summary>
    private DifficultyInfo getDifficultyIfno(int _index)
    {
        if (null == _m_lAllDifficultyList)
        {
            return null;
        }

        DifficultyInfo difficulty;
        for (int i = 0; i < _m_lAllDifficultyList.Count; i++)
        {
            difficulty = _m_lAllDifficultyList[i];
            if (null == difficulty)
            {
                continue;
            }

            if (difficulty.Index == _index)
            {
                return difficulty;
            }
        }

        return null;
    }

}
