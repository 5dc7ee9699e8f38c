/*
 * Drives a subclass's Image. setTexture asks _spriteCore for a sprite and names _onSpriteLoaded as
 * the callback, which installs the result only if its ids still match the target ids.
 * discardShowTexture drops just the shown sprite, while discardTexture also clears the target ids
 * and releases the single-resource container, so a load still in flight is thrown away when it
 * arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

//=========================================================
/**
@brief 带SpriteGui的界面基础类
*/
public abstract class _AWCGGuiWndBasicSprite
{
    /// <summary>
    /// Shows one sprite at a time, as _AWCGGuiWndBasicTexture does for textures. The target ids
    /// mark a load in flight, and opSerialize rises on every request and full discard.
    /// </summary>
    public _AWCGGuiWndBasicSprite()
    {
        _m_iOpSerialize = 0;
        _m_iMainId = 0;
        _m_iSubId = 0;
        _m_iTargetMainId = 0;
        _m_iTargetSubId = 0;
        _m_roSpriteResObj = null;
        _m_scSingleResContainer = new ALResObjSingleContainer();
    }

    public int opSerialize { get { return _m_iOpSerialize; } }

    /// <summary>
    /// Leaves the target ids alone, so _onSpriteLoaded can call it to release the old sprite
    /// without cancelling the load it is installing.
    /// </summary>
    public void discardShowTexture()
    {
        if (null != _getImage()) { _getImage().sprite = null; }
        if (_m_roSpriteResObj != null) { _m_roSpriteResObj.discard(); }
        _m_roSpriteResObj = null;
        _m_iMainId = 0;
        _m_iSubId = 0;
    }

    public void discardTexture()
    {
        _m_iOpSerialize++;

        if (null != _getImage()) { _getImage().sprite = null; }
        if (_m_roSpriteResObj != null) { _m_roSpriteResObj.discard(); }
        _m_roSpriteResObj = null;
        _m_scSingleResContainer.discard();
        _m_iMainId = 0;
        _m_iSubId = 0;
        _m_iTargetMainId = 0;
        _m_iTargetSubId = 0;
    }

    //-------------------- 虚函数 --------------------
    public virtual void discard()
    {
        discardTexture();
        disGray();
    }
    //-------------------- 共有函数 --------------------
    public void setTexture(WCGGSpriteIndex _spriteIndex)
    {
        if (_spriteIndex == null) { return; }
        setTexture(_spriteIndex.mainId, _spriteIndex.subId);
    }
    public void setTexture(int _iMainID, int _iSubID)
    {
        _m_iOpSerialize++;
        // Asking for the sprite already shown clears the targets instead of loading; for example,
        // while showing (5,1) with (7,2) in flight, a request for (5,1) makes the (7,2) result be
        // discarded.
        if (_m_iMainId == _iMainID && _m_iSubId == _iSubID) { _m_iTargetMainId = 0; _m_iTargetSubId = 0; return; }

        _m_iTargetMainId = _iMainID;
        _m_iTargetSubId = _iSubID;
        // A newer request overwrites the targets, so an older result still in flight no longer
        // matches and is dropped.
        _spriteCore.loadObj(_m_iTargetMainId, _m_iTargetSubId, _onSpriteLoaded);
    }
    public void gray()
    {
        if (null == _getImage() ||
            _getImage().material == WCGGameCommonInfo.instance.obj.guiGrayMat) { return; }
        _getImage().material = WCGGameCommonInfo.instance.obj.guiGrayMat;
    }
    public void disGray()
    {
        if (null == _getImage() ||
            _getImage().material == null) { return; }
        _getImage().material = null;
    }

    protected abstract Image _getImage();

    /// <summary>
    /// The core the sprites load from: the game's sprites unless a subclass names another.
    /// </summary>
    protected virtual _ATALObjCore<Sprite> _spriteCore
    {
        get { return WCGGSpriteResCore.instance; }
    }

    //只限当前类调用
    protected internal void _onSpriteLoaded(_ATALObjResObj<Sprite> _spriteResObj)
    {
        // A sprite that can't be loaded leaves the image as it is.
        if (null == _spriteResObj) { return; }
        if (_spriteResObj.mainId != _m_iTargetMainId || _spriteResObj.subId != _m_iTargetSubId)
        {
            _spriteResObj.discard();
            return;
        }

        // The old sprite is released only once a result matches, so stale results never blank the
        // image.
        discardShowTexture();
        _m_iMainId = _m_iTargetMainId;
        _m_iSubId = _m_iTargetSubId;
        _m_iTargetMainId = 0;
        _m_iTargetSubId = 0;
        // The resource object is kept even when there is no Image, so a later discard still
        // releases it.
        _m_roSpriteResObj = _spriteResObj;
        if (null != _getImage()) { _getImage().sprite = _spriteResObj.createObj(_m_scSingleResContainer); }
    }

    private int _m_iOpSerialize;
    private int _m_iMainId;
    private int _m_iSubId;
    private int _m_iTargetMainId;
    private int _m_iTargetSubId;
    private _ATALObjResObj<Sprite> _m_roSpriteResObj;
    private ALResObjSingleContainer _m_scSingleResContainer;
}
