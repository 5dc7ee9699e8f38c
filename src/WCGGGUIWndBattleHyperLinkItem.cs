/*
 * Drives one notice in the hyperlink bar: it fills the instigator or target player image and the
 * info text, and remembers the world position of the event. The info text's original content is
 * captured once at init and used as a format template each time the item is shown. Clicking the
 * item projects the screen centre onto the horizontal plane through the event position, moves the
 * camera by the offset to the event, and removes the item from the bar. Image wrappers are built
 * in _onWndInitDone, their textures are released on reset, and the wrappers themselves are
 * released on discard.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleHyperLinkItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleHyperLinkItem>
{
    /// <summary>
    /// Rebuilt on each GetPos call as the horizontal plane at the event's height.
    /// </summary>
    private Plane _m_pPlane;
    private WCGGuiWndTexture _m_wInsPlayerImageWnd = null;
    private WCGGuiWndTexture _m_wTarPlayerImageWnd = null;
    private WCGGuiWndSprite _m_wInsUnitImageWnd = null;
    private WCGGuiWndSprite _m_wTarUnitImageWnd = null;
    /// <summary>
    /// The event's world position, set each time the item is shown; the bar's proximity check and
    /// the click handler both read it.
    /// </summary>
    private Vector3 _m_vGoVector;
    /// <summary>
    /// The info text as authored in the prefab, kept so format placeholders survive repeated
    /// showings.
    /// </summary>
    private string _m_sTempStr;
    public WCGGGUIWndBattleHyperLinkItem(WCGGGUIMonoBattleHyperLinkItem _wnd) : base(_wnd)
    {
    }

    public EWCGEventType eventType
    {
        get { return wnd.eventType; }
    }

    public Vector3 eventPos
    {
        get { return _m_vGoVector; }
    }

    protected override void _onShowWnd()
    {
    }
    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Only the textures are released here; the wrappers stay so the item can be shown again after
    /// coming back from its cache.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wInsPlayerImageWnd)
            _m_wInsPlayerImageWnd.discardTexture();
        if (null != _m_wTarPlayerImageWnd)
            _m_wTarPlayerImageWnd.discardTexture();
        if (null != _m_wInsUnitImageWnd)
            _m_wInsUnitImageWnd.discardTexture();
        if (null != _m_wTarUnitImageWnd)
            _m_wTarUnitImageWnd.discardTexture();
    }

    /// <summary>
    /// Unlike _onReset, this releases the wrappers and nulls them, so the item cannot show images
    /// afterwards.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wInsPlayerImageWnd)
            _m_wInsPlayerImageWnd.discard();
        _m_wInsPlayerImageWnd = null;

        if (null != _m_wTarPlayerImageWnd)
            _m_wTarPlayerImageWnd.discard();
        _m_wTarPlayerImageWnd = null;

        if (null != _m_wInsUnitImageWnd)
            _m_wInsUnitImageWnd.discard();
        _m_wInsUnitImageWnd = null;

        if (null != _m_wTarUnitImageWnd)
            _m_wTarUnitImageWnd.discard();
        _m_wTarUnitImageWnd = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.insPlayer)
        {
            _m_wInsPlayerImageWnd = new WCGGuiWndTexture(wnd.insPlayer);
        }

        if (null != wnd.tarPlayer)
        {
            _m_wTarPlayerImageWnd = new WCGGuiWndTexture(wnd.tarPlayer);
        }

        if (null != wnd.insUnit)
        {
            _m_wInsUnitImageWnd = new WCGGuiWndSprite(wnd.insUnit);
        }

        if (null != wnd.tarUnit)
        {
            _m_wTarUnitImageWnd = new WCGGuiWndSprite(wnd.tarUnit);
        }
        
        if (null != wnd.infoText)
        {
            _m_sTempStr = wnd.infoText.text;
        }

        // The click handler is bound once per item window, so reusing the item from its cache
        // keeps the same binding.
        ALUGUICommon.combineBtnClick(wnd.HyperLinkBtn, _OnBtnClick);
    }
    /// <summary>
    /// attackedShow fills the target player image; every other show method fills the instigator
    /// player image.
    /// </summary>
    public void attackedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector)
    {
        _setTarPlayerImg(_index);
        _setPosAndText(_goVector, _str);
    }

    public void importantAttackedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector)
    {
        _setInsPlayerImg(_index);
        _setPosAndText(_goVector, _str);
    }

    public void mineralOccupiedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector)
    {
        _setInsPlayerImg(_index);
        _setPosAndText(_goVector, _str);
    }

    public void mineralBuildedShow(WCGGTextureIndex _index, string[] _str, Vector3 _goVector)
    {
        _setInsPlayerImg(_index);
        _setPosAndText(_goVector, _str);
    }

    public void viewEnemy(WCGGTextureIndex _index, string[] _str, Vector3 _goVector)
    {
        _setInsPlayerImg(_index);
        _setPosAndText(_goVector, _str);
    }

    private void _setInsPlayerImg(WCGGTextureIndex _spriteIndex)
    {
        if (null != _m_wInsPlayerImageWnd)
        {
            _m_wInsPlayerImageWnd.setTexture(_spriteIndex);
        }
    }

    private void _setTarPlayerImg(WCGGTextureIndex _spriteIndex)
    {
        if (null != _m_wTarPlayerImageWnd)
        {
            _m_wTarPlayerImageWnd.setTexture(_spriteIndex);
        }
    }

    private void _setInsUnitImage(WCGGSpriteIndex _spriteIndex)
    {
        if (null != _m_wInsUnitImageWnd)
        {
            _m_wInsUnitImageWnd.setTexture(_spriteIndex);
        }
    }

    private void _setTarunitImage(WCGGSpriteIndex _spriteIndex)
    {
        if (null != _m_wTarUnitImageWnd)
        {
            _m_wTarUnitImageWnd.setTexture(_spriteIndex);
        }
    }

    private void _setPosAndText(Vector3 _goVector, string[] _str)
    {
        _m_vGoVector = _goVector;
        // The template is restored before formatting because the previous showing overwrote the
        // text. string.Format throws if the template uses an index not covered by _str.
        if (null != wnd && null != wnd.infoText)
        {
            wnd.infoText.text = _m_sTempStr;
            wnd.infoText.text = string.Format(wnd.infoText.text, _str);
        }

        showWnd();
    }

    private void _OnBtnClick(GameObject _go)
    {
        // If the screen centre hits the plane at (10,0,10) and the event is at (4,0,6), MoveDelta
        // receives (6,0,4), the offset from the event to the point now centred.
        WCGSingleton<WCGBattleCameraControl>.instance.MoveDelta(GetPos(new Vector2(Screen.width / 2f, Screen.height / 2f)) - _m_vGoVector);
        // Removing through the singleton keeps the bar's active list in step; the scheduled
        // delayed removal then finds the item gone and does nothing.
        WCGGGUIWndBattleHyperLinkBar.instance.removeWnd(this);
    }

    private Vector3 GetPos(Vector2 _screenPos)
    {
        // _m_pPlane is the horizontal plane through the event position. If the ray misses the plane,
        // Raycast gives 0 and the camera position itself is used.
        _m_pPlane = new Plane(Vector3.up, _m_vGoVector);
        Ray _ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(_screenPos);
        float _fraycast = 0f;
        _m_pPlane.Raycast(_ray, out _fraycast);
        Vector3 _pos = _ray.GetPoint(_fraycast);
        return _pos;
    }
}
