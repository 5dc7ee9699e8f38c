/*
 * Fills a grid container with one language button per offered language and switches the game
 * language when one is clicked. refreshWidnow builds the list from the configured languages,
 * putting the current language first if it is missing, and skips NONE. Item windows are reused by
 * index, more are added through addItemWnd as needed, and any surplus is removed from the end.
 * _m_lItemGroupList is created in _onWndInitDone, so refreshing needs init to have run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGGUIWndCommonSelectButtonGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonSelectButton, WCGGGUIMonoCommonSelectButtonGrid, WCGGGUIWndLanguageSelectButton>
{
    public List<WCGGGUIWndLanguageSelectButton> _m_lItemGroupList;
    
    //------------------------------------------
    public WCGGGUIWndCommonSelectButtonGrid(WCGGGUIMonoCommonSelectButtonGrid _containerMono) : base(_containerMono)
    {
    }

    /// <summary>
    /// Builds the language button wrapper for each item mono the container adds.
    /// </summary>
    protected override WCGGGUIWndLanguageSelectButton _createItemWnd(WCGGGUIMonoCommonSelectButton _itemMono)
    {
        return new WCGGGUIWndLanguageSelectButton(_itemMono);
    }

    //------------------------------------------
    protected override void _onShowWnd()
    {
    }

    //------------------------------------------
    protected override void _onHideWnd()
    {
    }
    //------------------------------------------
    protected override void _onReset()
    {
    }
    //------------------------------------------
    protected override void _onDiscard()
    {
    }
    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;
        _m_lItemGroupList = new List<WCGGGUIWndLanguageSelectButton>();
    }

    public void refreshWidnow()
    {
        // Copied into a new list so the Insert below does not change the configured list.
        List<EWCGLanguage> _langList = new List<EWCGLanguage>(WCGSingleton<WCGRefCoreMgr>.instance.general.show_lang_list);
        EWCGLanguage _curLang = WCGGameSetting.instance.getCurrentLanguage();
        if (!_langList.Contains(_curLang))
        {
            // Example: configured [A, B] with current language C gives [C, A, B], so the current
            // language is always offered, at the top.
            _langList.Insert(0, _curLang);
        }

        WCGGGUIWndLanguageSelectButton _lang_item = null;
        EWCGLanguage _lang;
        int _iCount = 0;
        for (int i = 0; i < _langList.Count; i++)
        {
            _lang = _langList[i];
            // NONE is skipped without taking a slot; _iCount counts only buttons actually filled.
            if (_lang == EWCGLanguage.NONE)
                continue;
            if (_iCount >= _m_lItemGroupList.Count)
            {
                _lang_item = addItemWnd();
                // A failed add skips that language and does not count it.
                if (null == _lang_item)
                    continue;
                _m_lItemGroupList.Add(_lang_item);
                // The handler is subscribed only when a button is created, so reused buttons are
                // not subscribed twice.
                _lang_item.onClickSelectButton += _onClickSelectButton;
            }
            else
            {
                _lang_item = _m_lItemGroupList[_iCount];
            }
            _lang_item.setItem(_lang);
            ++_iCount;
        }

        // Trims from the end: with 5 buttons and 3 languages, indices 4 and 3 are removed.
        for (int i = _m_lItemGroupList.Count - 1; i >= _iCount; i--)
        {
            _lang_item = _m_lItemGroupList[i];
            removeItemWnd(_lang_item);
            _m_lItemGroupList.Remove(_lang_item);
        }
    }
    private void _onClickSelectButton(EWCGLanguage _lang)
    {
        // Both the language overlay and the options overlay are closed before the new language is
        // set and the game is told it changed.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLanguageSelect>.instance.quitScene();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetOption>.instance.quitScene();
        WCGGameSetting.instance.setCurrentLanguage(_lang);
        WCGSingleton<WCGGame>.instance.onLanguageChanged();
    }
}
