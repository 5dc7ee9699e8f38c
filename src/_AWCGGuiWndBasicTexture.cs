/*
 * Base class for UI windows that show a texture, picked by a (mainId, subId) pair, on a RawImage
 * supplied by the subclass. Two pairs are tracked: the one shown now and the target that is
 * loading. setTexture records a target and starts an asynchronous load through WCGGTextureResCore.
 * _onTextureLoaded installs the result only if it still matches the target and discards it
 * otherwise, so only the latest request wins. opSerialize rises on every set or discard, letting
 * callers detect that a request was superseded. gray and disGray swap the image material.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using Common;

//=========================================================
/**
@brief 带TextureGui的界面基础类
*/
public abstract class _AWCGGuiWndBasicTexture
{
    public _AWCGGuiWndBasicTexture()
    {
        _m_iOpSerialize = 0;
        _m_iMainId = 0;
        _m_iSubId = 0;
        _m_iTargetMainId = 0;
        _m_iTargetSubId = 0;
        _m_roTextureResObj = null;
        // The container holds the texture created from the loaded resource object, and
        // discardTexture releases it.
        _m_scSingleResContainer = new ALResObjSingleContainer();
    }

    public int opSerialize { get { return _m_iOpSerialize; } }

    /// <summary>
    /// Clears only what is on screen and keeps the target, so a pending load can still land;
    /// _onTextureLoaded calls this before installing a new texture.
    /// </summary>
    public void discardShowTexture()
    {
        if (null != _getRawImage()) { _getRawImage().texture = null; }
        if (_m_roTextureResObj != null) { _m_roTextureResObj.discard(); }
        _m_iMainId = 0;
        _m_iSubId = 0;
    }

    public void discardTexture()
    {
        _m_iOpSerialize++;

        // Both targets are zeroed as well, so any load still in flight no longer matches and is
        // discarded when it arrives.
        if (null != _getRawImage()) { _getRawImage().texture = null; }
        if (_m_roTextureResObj != null) { _m_roTextureResObj.discard(); }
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
        // The grey material is also removed, so a reused window starts in normal colour.
        disGray();
    }
    //-------------------- 共有函数 --------------------
    public void setTexture(WCGGTextureIndex _textureIndex)
    {
        if (_textureIndex == null) { return; }

        _m_iOpSerialize++;
        // If the pair is already shown, nothing new loads. A pending load for other ids is
        // untargeted, so it is discarded on arrival.
        if(_m_iMainId == _textureIndex.mainId && _m_iSubId == _textureIndex.subId) { _m_iTargetMainId = 0; _m_iTargetSubId = 0; return; }

        _m_iTargetMainId = _textureIndex.mainId;
        _m_iTargetSubId = _textureIndex.subId;
        // Example: showing (3,1), a call with (5,2) targets and loads it. A call with (3,1) before
        // (5,2) arrives resets the target to 0, so (5,2) is discarded on arrival.
        WCGGTextureResCore.instance.loadObj(_m_iTargetMainId, _m_iTargetSubId, _onTextureLoaded);
    }
    public void setTexture(int _iMainID, int _iSubID)
	{
        _m_iOpSerialize++;
        // Same rule as the index overload, without the null guard.
        if (_m_iMainId == _iMainID && _m_iSubId == _iSubID) { _m_iTargetMainId = 0; _m_iTargetSubId = 0; return; }

        _m_iTargetMainId = _iMainID;
        _m_iTargetSubId = _iSubID;
        WCGGTextureResCore.instance.loadObj(_m_iTargetMainId, _m_iTargetSubId, _onTextureLoaded);
	}
    public void gray()
    {
        // The grey material is assigned only when it is not already set.
        if (null == _getRawImage() ||
            _getRawImage().material == WCGGameCommonInfo.instance.obj.guiGrayMat) { return; }
        _getRawImage().material = WCGGameCommonInfo.instance.obj.guiGrayMat;
    }
    public void disGray()
    {
        // Material is set back to null, so any material the window had other than grey is also
        // removed.
        if (null == _getRawImage() ||
            _getRawImage().material == null) { return; }
        _getRawImage().material = null;
    }

    protected abstract RawImage _getRawImage();

    //只限当前类调用
    protected internal void _onTextureLoaded(_ATALObjResObj<Texture> _textureResObj)
	{
        // A result for a pair that is no longer the target is released at once.
        if (_textureResObj.mainId != _m_iTargetMainId || _textureResObj.subId != _m_iTargetSubId)
        {
            _textureResObj.discard();
            return;
        }

        // The old texture is released before the ids change, so only one resource object is held
        // at a time.
        discardShowTexture();
        _m_iMainId = _m_iTargetMainId;
        _m_iSubId = _m_iTargetSubId;
        _m_iTargetMainId = 0;
        _m_iTargetSubId = 0;
        _m_roTextureResObj = _textureResObj as WCGGTextureResObj;
        // The texture is created into the single container, so the next discardTexture frees it.
        if (null != _getRawImage()) { _getRawImage().texture = _textureResObj.createObj(_m_scSingleResContainer); }
	}

    /// <summary>
    /// Incremented by every setTexture and discardTexture call, even when nothing new loads.
    /// </summary>
    private int _m_iOpSerialize;    
    private int _m_iMainId;
    private int _m_iSubId;
    private int _m_iTargetMainId;
    private int _m_iTargetSubId;
    private WCGGTextureResObj _m_roTextureResObj;
    private ALResObjSingleContainer _m_scSingleResContainer;
}
