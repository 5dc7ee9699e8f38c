/// <summary>
/// Shows one item or hero cell. _onWndInitDone wraps each icon and quality image that is present.
/// setItem fills the name, count, icon, quality frame and chip marker from either an ItemData or an
/// ItemShowData. Each setItem call switches the cell to one of two layouts, itemGo for ordinary
/// items or heroGo for heroes, and writes only into that layout's widgets. _onReset releases loaded
/// textures while keeping the wrappers; _onDiscard discards and nulls them, so every later use is
/// null-checked.
/// </summary>
public class _ATWCGGGUIWndCommonItem<T> : _AWCCGGGUIBasicSubWnd<T> where T : WCGGGUIMonoCommonItem
{
    /// <summary>
    /// The item-layout icon can come from a texture or a sprite; these two wrappers and
    /// _m_wQualityWnd belong to itemGo.
    /// </summary>
    private WCGGuiWndTexture _m_wTexIconWnd;
    private WCGGuiWndSprite _m_wIconWnd;
    private WCGGuiWndSprite _m_wQualityWnd;
    /// <summary>
    /// Hero-layout counterparts of the three wrappers above, used only when the data reports
    /// isHero.
    /// </summary>
    private WCGGuiWndTexture _m_wHeroTexIconWnd;
    private WCGGuiWndSprite _m_wHeroIconWnd;
    private WCGGuiWndSprite _m_wHeroQualityWnd;

    public _ATWCGGGUIWndCommonItem(T _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.discardTexture();
        }

        if (null != _m_wIconWnd)
        {
            _m_wIconWnd.discardTexture();
        }

        if (null != _m_wQualityWnd)
        {
            _m_wQualityWnd.discardTexture();
        }

        if (null != _m_wHeroTexIconWnd)
        {
            _m_wHeroTexIconWnd.discardTexture();
        }

        if (null != _m_wHeroIconWnd)
        {
            _m_wHeroIconWnd.discardTexture();
        }

        if (null != _m_wHeroQualityWnd)
        {
            _m_wHeroQualityWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wTexIconWnd)
        {
            _m_wTexIconWnd.discard();
        }

        _m_wTexIconWnd = null;

        if (null != _m_wIconWnd)
        {
            _m_wIconWnd.discard();
        }

        _m_wIconWnd = null;

        if (null != _m_wQualityWnd)
        {
            _m_wQualityWnd.discard();
        }

        _m_wQualityWnd = null;

        if (null != _m_wHeroTexIconWnd)
        {
            _m_wHeroTexIconWnd.discard();
        }

        _m_wHeroTexIconWnd = null;

        if (null != _m_wHeroIconWnd)
        {
            _m_wHeroIconWnd.discard();
        }

        _m_wHeroIconWnd = null;

        if (null != _m_wHeroQualityWnd)
        {
            _m_wHeroQualityWnd.discard();
        }

        _m_wHeroQualityWnd = null;
    }

    /// <summary>
    /// A wrapper is created only for images the mono actually references, so a prefab without, for
    /// example, a texture icon never shows one.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        // 初始化贴图包装器
        if (null != wnd.texIcon)
        {
            _m_wTexIconWnd = new WCGGuiWndTexture(wnd.texIcon);
        }
        if (null != wnd.icon)
        {
            _m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
        }
        if (null != wnd.quality)
        {
            _m_wQualityWnd = new WCGGuiWndSprite(wnd.quality);
        }

        if (null != wnd.texHeroIcon)
        {
            _m_wHeroTexIconWnd = new WCGGuiWndTexture(wnd.texHeroIcon);
        }
        if (null != wnd.heroIcon)
        {
            _m_wHeroIconWnd = new WCGGuiWndSprite(wnd.heroIcon);
        }
        if (null != wnd.heroQuality)
        {
            _m_wHeroQualityWnd = new WCGGuiWndSprite(wnd.heroQuality);
        }
    }

    /// <summary>
    ///  设置物品 
    /// </summary>
    public void setItem(ItemData _data, bool _withPrefix = false)
    {   
        if (null == _data)
        {
            return;
        }

        // Forwards with no override indexes, so the icons come from the data alone.
        setItem(_data, null, null, _withPrefix);
    }

    /// <summary>
    ///  设置物品 
    /// </summary>
    public void setItem(ItemData _data, WCGGTextureIndex _ovTexIdx, WCGGSpriteIndex _ovSpriteIdx, bool _withPrefix = false)
    {
        if (null == _data)
        {
            return;
        }

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtName, _data.getItemName());

        if (_data.isHero())
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.itemGo, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.heroGo, true);

            // With _withPrefix, the count goes through the translation table as the argument of a
            // fixed key; otherwise the raw source count is shown.
            if (_withPrefix)
            {
                _setHeroNum(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _data.getSrcCount()));
            }
            else
            {
                _setHeroNum(_data.getSrcCount());
            }

            WCGGTextureIndex heroIconIdx = _data.getTexIcon();

            // A hero uses its texture icon only when the index exists with a nonzero mainId and
            // the texture wrapper exists. Otherwise it falls back to the sprite icon, so only one
            // of the two is set per call.
            if (heroIconIdx != null && heroIconIdx.mainId != 0 && null != _m_wHeroTexIconWnd)
            {
                _m_wHeroTexIconWnd.setTexture(_data.getTexIcon());
            }
            else if (null != _m_wHeroIconWnd)
            {
                _m_wHeroIconWnd.setTexture(_data.getIcon());
            }

            if (null != _m_wHeroQualityWnd)
            {
                _m_wHeroQualityWnd.setTexture(_data.getQualityIcon());
            }
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goHeroChip, _data.isChip());
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.itemGo, true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.heroGo, false);

            if (_withPrefix)
            {
                _setItemNum(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _data.getSrcCount()));
            }
            else
            {
                _setItemNum(_data.getSrcCount());
            }
            if (null != _m_wTexIconWnd)
            {
                // An enabled override index takes priority over the data's own. If neither is
                // enabled, setTexture is not called and the wrapper keeps whatever it showed
                // before.
                if (_ovTexIdx != null && _ovTexIdx.enable())
                {
                    _m_wTexIconWnd.setTexture(_ovTexIdx);
                }
                else
                {
                    WCGGTextureIndex texIconIdx = _data.getTexIcon();

                    if (texIconIdx != null && texIconIdx.enable())
                    {
                        _m_wTexIconWnd.setTexture(texIconIdx);
                    }
                }   
            }
            
            // Unlike the hero branch, the texture and sprite icons are decided independently here,
            // so both can be set in one call.
            if (null != _m_wIconWnd)
            {
                if (_ovSpriteIdx != null && _ovSpriteIdx.enable())
                {
                    _m_wIconWnd.setTexture(_ovSpriteIdx);
                }
                else
                {
                    WCGGSpriteIndex iconIdx = _data.getIcon();

                    if (iconIdx != null && iconIdx.enable())
                    {
                        _m_wIconWnd.setTexture(iconIdx);
                    }
                }
            }
            if (null != _m_wQualityWnd)
            {
                _m_wQualityWnd.setTexture(_data.getQualityIcon());
            }
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChip, _data.isChip());
        }       
    }

    /// <summary>
    /// Same layout switching for ItemShowData, whose count arrives as a string from getShowNum.
    /// </summary>
    public void setItem(ItemShowData _data, bool _withPrefix = false)
    {
        if (null == _data)
        {
            return;
        }

        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtName, _data.getItemName());
        string numstring = _data.getShowNum();

        // A count of "0" is blanked, and a blank count skips the label write entirely, leaving the
        // count label's earlier text in place.
        if (numstring.Equals("0"))
            numstring = "";
        if (_data.isHero())
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.itemGo, false);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.heroGo, true);

            if (numstring.Length > 0)
            {
                if (_withPrefix)
                {
                    _setHeroNum(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _data.getShowNum()));
                }
                else
                {
                    _setHeroNum(_data.getShowNum());
                }
            }

            WCGGTextureIndex heroIconIdx = _data.getTexIcon();

            if (heroIconIdx != null && heroIconIdx.mainId != 0 && null != _m_wHeroTexIconWnd)
            {
                _m_wHeroTexIconWnd.setTexture(_data.getTexIcon());
            }
            else if (null != _m_wHeroIconWnd)
            {
                _m_wHeroIconWnd.setTexture(_data.getIcon());
            }

            if (null != _m_wHeroQualityWnd)
            {
                _m_wHeroQualityWnd.setTexture(_data.getQualityIcon());
            }
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goHeroChip, _data.isChip());
        }
        else
        {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.itemGo, true);
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.heroGo, false);

            if (numstring.Length > 0)
            {
                if (_withPrefix)
                {
                    _setItemNum(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _data.getShowNum()));
                }
                else
                {
                    _setItemNum(_data.getShowNum());
                }
            }

            // Here the item icon uses the same nonzero-mainId test as heroes rather than enable(),
            // and sets the texture or the sprite but not both.
            WCGGTextureIndex texIconIdx = _data.getTexIcon();

            if (texIconIdx != null && texIconIdx.mainId != 0 && null != _m_wTexIconWnd)
            {
                _m_wTexIconWnd.setTexture(_data.getTexIcon());
            }
            else if (null != _m_wIconWnd)
            {
                _m_wIconWnd.setTexture(_data.getIcon());
            }

            if (null != _m_wQualityWnd)
            {
                _m_wQualityWnd.setTexture(_data.getQualityIcon());
            }
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goChip, _data.isChip());
        }       

    }

    /// <summary>
    /// The public count setters write straight to txtNum without touching the layout or the name.
    /// </summary>
    public void setItemNum(int count)
    {
        _setItemNum(count);
    }

    public void setItemNum(long count)
    {
        _setItemNum(count);
    }
	
    private void _setItemNum(int _count)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNum, _count);
    }

    private void _setItemNum(long _count)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNum, _count);
    }
    private void _setItemNum(string _count)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtNum, _count);
    }
    /// <summary>
    /// The hero count has no int overload; int arguments widen to long.
    /// </summary>
    private void _setHeroNum(long _count)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtHeroNum, _count);
    }

    private void _setHeroNum(string _count)
    {
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtHeroNum, _count);
    }

    /// <summary>
    /// Does nothing when there is no window, no anim component or an empty name; otherwise it plays
    /// the named animation.
    /// </summary>
    public void playerAnimation(string _animName)
    {
        if (null == wnd || null == wnd.anim || string.IsNullOrEmpty(_animName))
        {
            return;
        }

        wnd.anim.Play(_animName);
    }
}
