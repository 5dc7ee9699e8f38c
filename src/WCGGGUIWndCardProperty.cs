/*
 * Builds the card-info panels: a currency row with an add button, selectable tab items, a popup of
 * damage-factor rows, and a grid of formatted card properties. The grid sums the card's base,
 * level and upgrade modifiers into property containers and applies each matching percentage bonus.
 * It wraps each shown value in an ActorPanelProperty, which turns numbers into display strings at
 * construction time. It then reuses, adds or removes row windows so the row count matches the
 * list. The detail popup takes one actor and one panel property and fills its fixed set of factor
 * rows for either attack or armour.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Currency row whose type is fixed at construction from the mono data; only the shown amount and
/// the add-button callback change afterwards.
/// </summary>
public class WCGGGUIWndCommonResItem: _ATWCGGGUIWndCommonResItem<WCGGGUIMonoCommonBattleResItem>
{
    private EWCGCurrency            _m_eResType;
    private System.Action<EWCGCurrency>                                            _m_dClickAddBtnDelegate;
    public WCGGGUIWndCommonResItem(WCGGGUIMonoResData _monoData)
        : base(_monoData.monoResItem)
    {
        _m_eResType    = _monoData.resType;
    }
    public EWCGCurrency resType
    {
        get
        {
            return _m_eResType;
        }
    }
    protected override void _onShowWnd()
    {
    }
    /// <summary>
    /// Looks up the uniform currency ref for this row's type; when no ref is found the old icon
    /// stays and only the number changes. The button is bound to _onClickAddBtn on every call. A
    /// null _addBtnDelegate keeps whatever callback an earlier call stored, so it cannot be used to
    /// clear it.
    /// </summary>
    public void setItem( long _value , System.Action<EWCGCurrency> _addBtnDelegate = null)
    {
        WCGSOUniformRefObj refObj =    WCGSingleton<WCGRefCoreMgr>.instance.getUniformRef ( EWCGItemType.CURRENCY , _m_eResType );
        if (refObj != null)
        {
            setResItemIcon ( refObj.icon );
        }
        setResItemNum(_value);
        setClickAddBtnDelegate ( _onClickAddBtn );
        if (_addBtnDelegate != null)
        {
            _m_dClickAddBtnDelegate    = _addBtnDelegate;
        }
    }
   
    /// <summary>
    /// Passes this row's own currency type to the stored callback, so one callback can serve
    /// several rows; a click before any callback was stored does nothing.
    /// </summary>
    private void _onClickAddBtn()
    {
        if(_m_dClickAddBtnDelegate !=null)
            _m_dClickAddBtnDelegate ( _m_eResType );
    }
}
/// <summary>
/// Tab entry that reports clicks through clickDelegate. Show and hide do nothing here, and reset or
/// discard drop the delegate so a reused tab doesn't call an old listener.
/// </summary>
public class WCGGGUIWndCardInfoTabItem :    _ATALBasicUISubWnd<WCGGGUIMonoCardInfoTabItem>
{
    private System.Action<WCGGGUIWndCardInfoTabItem>     _m_dClickDelegate;
    public WCGGGUIWndCardInfoTabItem(WCGGGUIMonoCardInfoTabItem _wnd) : base ( _wnd )
    {
        _m_dClickDelegate   = null;
    }
    public System.Action<WCGGGUIWndCardInfoTabItem> clickDelegate
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }
    public override void showWnd()
    {
    }
    public override void hideWnd()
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
        _m_dClickDelegate   = null;
    }
    protected override  void _onDiscard ()
    {
        _m_dClickDelegate   = null;
    }
    /// <summary>
    /// The select button is bound only once the mono window exists; without it the tab never raises
    /// clickDelegate.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        ALUGUICommon.combineBtnClick ( wnd.btnSelect , _onClickSelectButton );
    }

    /// <summary>
    /// Only sets the toggle's visual state and doesn't call clickDelegate; a missing window or
    /// toggle makes this a no-op.
    /// </summary>
    public void setSelected ( bool _isSelect )
    {
        if (null == wnd)
            return;
        if (null != wnd.tgeSelect)
            wnd.tgeSelect.isOn  = _isSelect;
    }
    private void _onClickSelectButton (GameObject _go )
    {
        if(_m_dClickDelegate != null)
            _m_dClickDelegate ( this );
    }

    /// <summary>
    /// Triggers the same path as a real button press, passing null because the handler ignores the
    /// GameObject.
    /// </summary>
    public void clickSelectButton()
    {
        _onClickSelectButton(null);
    }
}
/// <summary>
/// Popup on the ADDITION layer that lists damage factors for one actor property. It is reached
/// through the static instance, and its factor rows are built once, when the window finishes
/// loading.
/// </summary>
public class WCGGGUIWndCardPropertyDetail :     _ATALBasicUIWnd<WCGGGUIMonoCardPropertyDetail>
{
    private static          WCGGGUIWndCardPropertyDetail    _g_instance = new WCGGGUIWndCardPropertyDetail();
    private WCGGuiWndSprite _m_wWndIcon;
    private WCGGGUIWndCardPropertyDetailItem[]      _m_wAtk_Def_Factor_Item;
    protected WCGGGUIWndCardPropertyDetail() : base ( EALUIWndLayer.ADDITION )
    { 
    }

    /// <summary>
    /// Creates the popup lazily if the static field is ever null; otherwise every caller shares the
    /// one object created with the class.
    /// </summary>
    public static WCGGGUIWndCardPropertyDetail instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGGGUIWndCardPropertyDetail();
            return _g_instance;
        }
    }
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCardPropertyDetail.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCardPropertyDetail.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Reset only frees the icon texture and keeps the sprite wrapper for reuse; discard below
    /// releases the wrapper itself and nulls it.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wWndIcon != null)
        {
            _m_wWndIcon.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wWndIcon != null)
        {
            _m_wWndIcon.discard();
        }
        _m_wWndIcon = null;
    }

    /// <summary>
    /// Runs after the mono window loads; setCardPropertyDetail needs the icon wrapper and factor
    /// rows created here.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.imgIcon)
        {
            _m_wWndIcon = new WCGGuiWndSprite(wnd.imgIcon);
        }
        // Gives the row array the same length as the mono slot list, so indices match. A slot
        // whose mono is null leaves a null entry at that index.
        if (wnd.atk_def_factor_list != null)
        {
            int _itemListLenght = wnd.atk_def_factor_list.Length;
            _m_wAtk_Def_Factor_Item = new WCGGGUIWndCardPropertyDetailItem[_itemListLenght];
            WCGGGUIMonoCardPropertyDetailItem _monoItem;
            for (int _index = 0; _index < _itemListLenght; _index++)
            {
                _monoItem = wnd.atk_def_factor_list[_index];
                if (_monoItem == null)
                {
                    continue;
                }
                _m_wAtk_Def_Factor_Item[_index] = new WCGGGUIWndCardPropertyDetailItem(_monoItem);
            }
        }
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    /// <summary>
    /// Positions the popup near a screen point, such as a touch position.
    /// </summary>
    public void setWndPos(Vector2 _screenPos)
    {
        if (wnd == null)
        {
            return;
        }
        //need transform UI-Layer-Position
        Vector2 _worldPos;
        // Converts the screen point into a local point of the popup's own RectTransform, using the
        // full-screen canvas camera so the result is in UI units rather than pixels.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(   wnd.gameObject.GetComponent<RectTransform>(), _screenPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out _worldPos);
        // Raises the popup 200 UI units above the converted point; for a converted point (30, 50)
        // the popup goes to (30, 250).
        _worldPos.Set(_worldPos.x, _worldPos.y + 200f);
        ALUGUICommon.setUIPos(wnd.wndRect, _worldPos);
    }



    /// <summary>
    /// Null input resets the window and returns. For ATK the rows show this actor's attack type
    /// against each defence type; for ARMOR they show each attack type against this actor's defence
    /// type. Any other property type updates only the icon.
    /// </summary>
    public void setCardPropertyDetail(WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty)
    {
        if (_actorRef == null || _panelProperty == null)
        {
            resetWnd();
            return;
        }
        if (_m_wWndIcon != null)
        {
            _m_wWndIcon.setTexture(WCGGUICommon.getIconSpriteIndex(_panelProperty.propertyRef, _actorRef));
        }

        EWCGPropertyType _actorProperty = _panelProperty.actorProperty;
        if (_actorProperty == EWCGPropertyType.ATK)
        {
            _showAtkDetailList(_actorRef, _actorProperty);
        }
        else if (_actorProperty == EWCGPropertyType.ARMOR)
        {
            _showDefDetailList(_actorRef, _actorProperty);
        }
    }

    /// <summary>
    /// Fills rows in the order of the defence-type ref list after NONE entries are removed. Extra
    /// ref entries beyond the row count are dropped, and rows past the list length are left
    /// untouched by this call.
    /// </summary>
    private void _showAtkDetailList(WCGActorRefObj _actorRef, EWCGPropertyType _actorProperty)
    {
        List<WCGDefenceTypeRefObj> dict = WCGSingleton<WCGRefCoreMgr>.instance.defenceTypeMap.getAllRefList();
        //去除无效伤害类型(NONE)
        dict.RemoveAll((item) => {
            return item.defence_type == EWCGDefenseType.NONE;
        });
        // The bound check stops at the row count, so a longer ref list never indexes past the
        // array.
        for (int _index = 0; _index < dict.Count; _index++)
        {
            if (_index >= _m_wAtk_Def_Factor_Item.Length)
            {
                break;
            }
            WCGDefenceTypeRefObj _refObj = dict[_index];
            // The damage factor is cast to int and passed on; the row reads 10000 as 100% and
            // colours values above or below it.
            _m_wAtk_Def_Factor_Item[_index].setDatailInfo(_actorProperty,  WCGSingleton<WCGTextTranslate>.instance.getLanguage(_refObj.name), _refObj.icon, (int)WCGBattleCommon.GetDamageFactor(_actorRef.attack_type, _refObj.defence_type), wnd.colorCfgList);
        }
    }

    /// <summary>
    /// Mirror of the attack list: it walks attack types and keeps the actor's defence type fixed,
    /// so the arguments to GetDamageFactor swap places.
    /// </summary>
    private void _showDefDetailList(WCGActorRefObj _actorRef, EWCGPropertyType _actorProperty)
    {
        List<WCGAttackTypeRefObj> dict = WCGSingleton<WCGRefCoreMgr>.instance.attackTypeMap.getAllRefList();
        //去除无效伤害类型(NONE)
        dict.RemoveAll((item) =>
        {
            return item.attack_type == EWCGAttackType.NONE;
        });
        //防御属性数据
        for (int _index = 0; _index < dict.Count; _index++)
        {
            if (_index >= _m_wAtk_Def_Factor_Item.Length)
            {
                break;
            }
            WCGAttackTypeRefObj _refObj = dict[_index];
            _m_wAtk_Def_Factor_Item[_index].setDatailInfo(_actorProperty, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_refObj.name), _refObj.icon, (int)WCGBattleCommon.GetDamageFactor(_refObj.attack_type, _actorRef.defense_type), wnd.colorCfgList);
        }
    }
    /// <summary>
    /// Closing exits the current state of the card-info addition scene rather than hiding this
    /// window directly.
    /// </summary>
    private void _onClickCloseBtn( GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.exitCurState();
    }
}

//Property Detail Item
public class WCGGGUIWndCardPropertyDetailItem : _ATALBasicUISubWnd<WCGGGUIMonoCardPropertyDetailItem>{
    /// <summary>
    /// Icon wrapper created at init time; it stays null when the mono has no icon image, and
    /// setDatailInfo then skips the icon.
    /// </summary>
    private WCGGuiWndSprite _m_wWndIcon;
    /// <summary>
    /// Captured once from txtContent so a factor of exactly 10000 can return to the prefab's colour
    /// after an earlier call recoloured the row.
    /// </summary>
    private Color origTxtColor;//Default color

    public WCGGGUIWndCardPropertyDetailItem(WCGGGUIMonoCardPropertyDetailItem _wnd) : base(_wnd)
    {
    }

    public override void showWnd()
    {
    }

    public override void hideWnd()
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
        if (_m_wWndIcon != null)
        {
            _m_wWndIcon.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wWndIcon != null)
        {
            _m_wWndIcon.discard();
        }
        _m_wWndIcon = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.imgIcon)
        {
            _m_wWndIcon = new WCGGuiWndSprite(wnd.imgIcon);
        }

        origTxtColor = wnd.txtContent.color;//item effect value default color
    }

    /// <summary>
    /// Sets one factor row. _value is a factor where 10000 means 100%, and the colour configs need
    /// at least two entries to be used.
    /// </summary>
    public void setDatailInfo(EWCGPropertyType _propertyType ,string _propertyName, WCGGSpriteIndex _spriteIndex, int _value, Color[] _colorCfgs)
    {
        if (null == wnd)
            return;

        //arrow UI
        WCGGUIPropertyDetailArrowUI _arrowItem = null;
        for (var i = 0; i < wnd.arrowList.Length; i++)
        {
            _arrowItem = wnd.arrowList[i];
            if (_arrowItem == null)
            {
                continue;
            }
            // Scale 1 shows and scale 0 hides, so only arrows whose propertyType equals the
            // requested type stay visible; several can show if more than one matches.
            float _scale = _arrowItem.propertyType == _propertyType ? 1 : 0;
            ALUGUICommon.setUIObjScale(_arrowItem.arrowRect,_scale);
        }

        //showitem icon
        if (_m_wWndIcon != null)
        {
            _m_wWndIcon.setTexture(_spriteIndex);
        }


        // The division and "%" are joined into a string before formatting, so the P1 specifier has
        // no effect on the result. For _value 12500 the text is "125%".
        ALUGUICommon.setLabelTxt(wnd.txtContent, string.Format("{0:P1}", _value/100f + string.Format("%")));
        ALUGUICommon.setLabelTxt(wnd.txtPropertyName, _propertyName);
        // Above 10000 uses the first colour and below uses the second; exactly 10000 restores
        // origTxtColor. With fewer than two configs the colours are left as they are.
        if (_colorCfgs != null && _colorCfgs.Length >= 2)
        {
            Color _txtColor = origTxtColor;
            if (_value > 10000)
            {
                _txtColor = _colorCfgs[0];
            }
            else if (_value < 10000)
            {
                _txtColor = _colorCfgs[1];
            }
            _setColorCtrl(_txtColor);
        }
    }

    /// <summary>
    /// Applies one colour to every control in colorCtrlList, which is how a whole row is tinted at
    /// once.
    /// </summary>
    private void _setColorCtrl (Color _color)
    {
        if (wnd.colorCtrlList == null)
            return;
        for ( var i = 0 ; i < wnd.colorCtrlList.Length ; i ++ )
        {
            ALUGUICommon.setUIObjColor ( wnd.colorCtrlList[i] , _color );
        }
    }
}
/// <summary>
/// Display record for one property row. Both strings are fixed when it is built, so later changes
/// to the ref or values don't update the text.
/// </summary>
public class ActorPanelProperty
{
    public WCGActorLevel actorLevel;
    public WCGPropertyRefObj propertyRef;
    /// <summary>
    /// Holds the formatted next-level gain text rather than a float, and is null for rows built
    /// from a ready-made value string.
    /// </summary>
    public string               _m_fNextGradePlus;
    public string               valueString;
    public EWCGPropertyType     actorProperty;

    /// <summary>
    /// Formats the current value and the next-level gain with the same rules. A gain of exactly 0
    /// takes the prefix_cut_num text, like negative gains, and the fixed extra rows pass 0 here.
    /// </summary>
    public ActorPanelProperty(WCGActorLevel _actorLevel, WCGPropertyRefObj _propertyRef, float _nextGradePlus, float _value, EWCGPropertyType _actorProperty)
    {
        actorLevel = _actorLevel;
        propertyRef = _propertyRef;
        float _curNextPlusValue = _nextGradePlus;
        float _curValue = _value;
        actorProperty = _actorProperty;
        // The crit damage percentage is shown with a 10000 offset, so a stored 5000 is displayed
        // as 15000, i.e. "150.0%" when is_per.
        if (_propertyRef.property_type == EWCGActorPanelPropertyType.CRIT_DMG_PER)
        {
            _curValue += 10000f;
            // The next-level gain is a difference between two levels, so it takes no offset.
        }
        valueString = _getValueString(_propertyRef,_curValue);
        if (_curNextPlusValue > 0)
        {
            _m_fNextGradePlus = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*prefix_plus_num",_getValueString(_propertyRef, _curNextPlusValue));
        }
        else {
            _m_fNextGradePlus = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*prefix_cut_num", _getValueString(_propertyRef, _curNextPlusValue));
        }
       
    }

    /// <summary>
    /// Used for rows whose value is already text; actorProperty is NONE, so the detail popup shows
    /// no factor list for them.
    /// </summary>
    public ActorPanelProperty(WCGActorLevel _actorLevel, WCGPropertyRefObj _propertyRef, string _valueString)
    {
        actorLevel = _actorLevel;
        propertyRef = _propertyRef;
        _m_fNextGradePlus = null;
        valueString = _valueString;
        actorProperty =  EWCGPropertyType.NONE;
    }

    /// <summary>
    /// Turns a raw value into text according to the ref's property type and is_per flag, then adds
    /// suffixes for interval and range.
    /// </summary>
    private string _getValueString(WCGPropertyRefObj _propertyRef, float _value)
    {
        string _desc = string.Empty;
        // Move speed is stored in hundredths, so 350 becomes "3.5" followed by the translated
        // unit.
        if (_propertyRef.property_type == EWCGActorPanelPropertyType.MOVE_SPEED)
        {
            _desc = (_value / 100f).ToString("f1") + WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*meter_per_second");
        }
        else if (_propertyRef.property_type == EWCGActorPanelPropertyType.HP)
        {
            // HP shows as a percentage with one decimal when is_per, so 2550 becomes "25.5%";
            // otherwise it is rounded to a whole number with "f0".
            _desc = _propertyRef.is_per ? (_value / 100f).ToString("f1") + "%" : _value.ToString("f0");
        }
        else {
            // Other types show one decimal only when the value has a positive fractional part:
            // 12.5 becomes "12.5" and 250 becomes "250".
            _desc = _propertyRef.is_per ? (_value / 100f).ToString("f1") + "%" : ((_value - (int)_value) > 0 ? _value.ToString("f1") : _value.ToString());
        }

        // Checked after the number is built, so the interval's seconds text and the range's meter
        // text are added to the formatted number.
        if (_propertyRef.property_type == EWCGActorPanelPropertyType._ATTACK_INTERVAL)
        {
            _desc += WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*second");
        }
        else if (_propertyRef.property_type == EWCGActorPanelPropertyType._ATTACK_RANGE)
        {
            // The range is compared after the grid's 0.01 scaling; at or below the configured
            // melee distance the number is replaced entirely by the melee text.
            if (_value <=    WCGSingleton<WCGRefCoreMgr>.instance.general.melee_dis)
            {
                _desc = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*melee");
            }
            else
            {
                _desc += WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*meter");
            }
        }
        return _desc;
    }
}
/// <summary>
/// Grid container whose item windows are created through _createItemWnd. _m_lItemList mirrors the
/// rows in display order so they can be reused on the next fill.
/// </summary>
public class WCGGGUIWndCardPropertyGrid :   _ATALUGUISubWndBasicContainer<WCGGGUIMonoCardPropertyItem, WCGGGUIMonoCardPropertyGrid, WCGGGUIWndCardPropertyItem>
{
    /// <summary>
    /// The list currently shown, rebuilt on each fill; _showPropertyGrid reads this field, so it
    /// must be assigned before that call.
    /// </summary>
    private List<ActorPanelProperty>                _m_lShowPropertyList;
    private List<WCGGGUIWndCardPropertyItem>    _m_lItemList;
    public WCGGGUIWndCardPropertyGrid(WCGGGUIMonoCardPropertyGrid _containerMono)
        : base(_containerMono)
    {
        _m_lShowPropertyList = null;

        _m_lItemList    = new List<WCGGGUIWndCardPropertyItem>();
    }

    protected override WCGGGUIWndCardPropertyItem _createItemWnd(WCGGGUIMonoCardPropertyItem _itemMono)
    {
        return new WCGGGUIWndCardPropertyItem ( _itemMono );
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Only empties both lists; the item windows themselves are not removed here.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_lShowPropertyList != null)
        {
            _m_lShowPropertyList.Clear ( );
        }

        if (_m_lItemList != null)
        {
            _m_lItemList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_lShowPropertyList != null)
        {
            _m_lShowPropertyList.Clear();
        }
        _m_lShowPropertyList = null;
        if (_m_lItemList != null)
        {
            _m_lItemList.Clear();
            _m_lItemList = null;
        }
        
    }

    /// <summary>
    /// Gives the list a fresh instance once the window loads; the constructor leaves it null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        _m_lShowPropertyList = new List<ActorPanelProperty>();
    }

    /// <summary>
    /// Normal view: properties are filtered by _showState, and a null card leaves the grid
    /// unchanged.
    /// </summary>
    public void setPropertyList(WCGCardInfo _cardInfo, int _showState)
    {
        if (_cardInfo == null)
        {
            return;
        }

        _m_lShowPropertyList = _getShowPropertyList(_cardInfo, _showState);

        _showPropertyGrid(_cardInfo, _m_lShowPropertyList, false);
    }

    /// <summary>
    /// Opens the detail of the shown property of _actorPanelProType, as a tap on its icon does.
    /// </summary>
    public void openRestrainAttack(EWCGActorPanelPropertyType _actorPanelProType)
    {
        // Matches on the ref's panel property type and takes the first match; with no match
        // nothing is opened.
        WCGGGUIWndCardPropertyItem item = _m_lItemList.Find(_item => null != _item.panelProperty && null != _item.panelProperty.propertyRef && _item.panelProperty.propertyRef.property_type == _actorPanelProType);
        if (null != item)
        {
            item.clickIconBtn();
        }
    }

    /// <summary>
    /// Upgrade view: only properties that change at the next level are listed, each with its gain.
    /// </summary>
    public void setUpCardPropertyList(WCGCardInfo _cardInfo)
    {
        if (_cardInfo == null)
        {
            return;
        }

        // Passing 1 as the state means only refs whose show_state is 1 can pass the filter.
        _m_lShowPropertyList = _getUpCardPropertyList(_cardInfo, 1);

        _showPropertyGrid(_cardInfo, _m_lShowPropertyList, true);
    }

    /// <summary>
    /// Reuses existing rows by index, adds rows when the list grew and removes the surplus when it
    /// shrank. For 5 properties and 7 rows, rows 0 to 4 are refilled and rows 5 and 6 are removed.
    /// </summary>
    private void _showPropertyGrid(WCGCardInfo _cardInfo, List<ActorPanelProperty> _propertyList, bool _showNextLevelAdd)
    {
        WCGGGUIWndCardPropertyItem _wnd = null;
        ActorPanelProperty _actorPanelProperty = null;
        int _i = 0;
        for (_i = 0; _i < _m_lShowPropertyList.Count; _i++)
        {
            _actorPanelProperty = _m_lShowPropertyList[_i];
            if (_i >= _m_lItemList.Count)
            {
                //生成新item
                _wnd = addItemWnd();
                if (_wnd == null)
                {
                    // If the container cannot supply a row, that property is skipped; later
                    // properties still go through the add branch because the row list stays
                    // shorter.
                    continue;
                }
                _m_lItemList.Add(_wnd);
                _wnd.setPropertyItem( _cardInfo.actorRef, _actorPanelProperty, _showNextLevelAdd);
            }//复用现有item
            else
            {
                _wnd = _m_lItemList[_i];
                _wnd.setPropertyItem( _cardInfo.actorRef, _actorPanelProperty, _showNextLevelAdd);
            }
        }
        //移除多余的item
        for (_i = _m_lShowPropertyList.Count; _i < _m_lItemList.Count;)
        {
            // The index never advances: each RemoveAt shortens the list, so the loop stops once
            // the row count equals the property count.
            _wnd = _m_lItemList[_i];
            removeItemWnd(_wnd);
            _m_lItemList.RemoveAt(_i);
        }
    }

    /// <summary>
    /// Builds the normal-view rows: one per property whose final value is positive, then the fixed
    /// interval, range and target rows. Missing card, actor or level data gives an empty list.
    /// </summary>
    private List<ActorPanelProperty> _getShowPropertyList (WCGCardInfo _cardInfo, int _showState)
    {
	    List<ActorPanelProperty> _actorPropertyList = new List<ActorPanelProperty>();
	    if (_cardInfo == null || _cardInfo.actorRef == null ||  _cardInfo.actorLevel == null)
	    {
		    return _actorPropertyList;
	    }

	    // When there is no next level, the next container stays empty and no next-level gain is
	    // computed.
	    WCGActorLevel _nextActorLevel  = _cardInfo.actorRef.GetLevelInfo(_cardInfo.cardLevel + 1);

	    WCGPropertyContainer _nextPropertyConainer = new WCGPropertyContainer();	//+1 level property
	    if (_nextActorLevel != null)
	    {
		    _nextPropertyConainer.addModifier( _cardInfo.actorRef.property);
		    _nextPropertyConainer.addModifier ( _nextActorLevel.addition_property);
		    if (_cardInfo.nextLevelCardUpRef != null)
		    {

			    _nextPropertyConainer.addModifier ( _cardInfo.nextLevelCardUpRef.addition_property );//下一个等级的卡牌升级
		    }
        }

        // The current value stacks the actor's base properties, the current level's additions and,
        // if present, the card-up additions.
        WCGPropertyContainer _curPropertyConainer = new WCGPropertyContainer();  //current level property

	    _curPropertyConainer.addModifier(_cardInfo.actorRef.property);
        _curPropertyConainer.addModifier(_cardInfo.actorLevel.addition_property);
        if (_cardInfo.cardUpRef != null)
	    {
		    _curPropertyConainer.addModifier(_cardInfo.cardUpRef.addition_property);
	    }

	    float _nextGradePlus = 0.0f;
	    float _curValue = 0.0f;
        EWCGActorPanelPropertyType _actorPanelPropertyType = EWCGActorPanelPropertyType.NONE;
        WCGPropertyRefObj _propertyRefObj = null;
        // Index _i is both a slot in PropertyValueList and an EWCGPropertyType value;
        // transformPropertyType maps it to the panel type used below.
        for (int _i = 0; _i < _curPropertyConainer.PropertyValueList.Count; _i++)
	    {
		    _actorPanelPropertyType = WCGGUICommon.transformPropertyType((EWCGPropertyType)_i);
            _curValue = _curPropertyConainer.PropertyValueList[_i];
            // Flat move-speed additions are added before the percentage scaling further down, so
            // the bonus also applies to them.
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MOVE_SPEED)
            {
                _curValue += _curPropertyConainer.getValue(EWCGPropertyType.ADD_MOVE_SPEED);
            }

            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.ARMOR)
            {
                // Each panel type is scaled by its matching percentage in 1/10000 units, so ATK
                // 200 with ATK_PER 2500 becomes 250. Types with no match keep their raw value.
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.ARMOR_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.ARMOR_IGNORE)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.ARMOR_IGNORE_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.ATK)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.ATK_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.ATK_SPEED)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.ATK_SPEED ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.CRIT_DEF_V)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.CRIT_DEF_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.CRIT_V)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.CRIT_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.DMG_REDUCE)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.DMG_REDUCE_RATE ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.DODGE_V)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.DODGE_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.HEALED)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.HEALED_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.HIT_V)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.HIT_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.HP)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.HP_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.HP_STEAL)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.HP_STEAL_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MAGIC_ARMOR)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.MAGIC_ARMOR_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MAGIC_ARMOR_IGNORE)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.MAGIC_ARMOR_IGNORE_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MAGIC_REDUCE)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.MAGIC_REDUCE_RATE ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MOVE_SPEED)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.MOVE_SPEED_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.PHYS_REDUCE)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.PHYS_REDUCE_RATE ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.POW)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.POW_PER ));
            }
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.SP)
            {
                _curValue = _getCurValue(_curValue,_curPropertyConainer.getValue ( EWCGPropertyType.SP_PER ));
            }
            // Zero or negative values, including ones brought to 0 by a -10000 bonus, are not
            // shown.
            if (_curValue <= 0)
		    {
			    continue;
		    }
		    // The gain is only computed for unlocked cards; otherwise _nextGradePlus keeps its
		    // initial 0.
		    if (_cardInfo.isUnlocked)
		    {
			    _nextActorLevel = _cardInfo.actorRef.GetLevelInfo(_cardInfo.cardLevel + 1);
			    // The next-level value gets the same flat and percentage bonuses as the current
			    // value before the two are compared.
			    float _nextValue = _nextPropertyConainer.PropertyValueList[_i];
			    if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MOVE_SPEED)
			    {
				    _nextValue += _nextPropertyConainer.getValue(EWCGPropertyType.ADD_MOVE_SPEED);
			    }
			    // The gain is the final next-level value minus the final current value: 250 now
			    // and 280 next gives +30.
			    _nextGradePlus = _nextActorLevel == null ? 0 : _getPanelPropertyValue(_actorPanelPropertyType, _nextValue, _nextPropertyConainer) - _curValue;
		    }


		    _propertyRefObj = WCGSingleton<WCGRefCoreMgr>.instance.propertyMap.getRef((int) _actorPanelPropertyType);
		    if (_propertyRefObj == null)
		    {
			    continue;
		    }
		    // Refs with show_state 1 appear in every view; any other state must equal the
		    // requested _showState.
		    if (_propertyRefObj.show_state == 1 || _propertyRefObj.show_state == _showState)
		    {
			    _actorPropertyList.Add(new ActorPanelProperty(_cardInfo.actorLevel, _propertyRefObj,_nextGradePlus, _curValue, (EWCGPropertyType)_i));
		    }
	    }

	    //相邻攻击间隔
	    _curValue = _cardInfo.actorRef.attack_interval;
	    // The interval row uses the ref with the fixed id and passes 0 as the gain.
	    if (_curValue > 0)
	    {
		    _propertyRefObj = WCGSingleton<WCGRefCoreMgr>.instance.propertyMap.getRef((long) 40);
		    _actorPropertyList.Add(new ActorPanelProperty(_cardInfo.actorLevel, _propertyRefObj, 0, _curValue,EWCGPropertyType.NONE));
	    }

	    //攻击距离
	    _curValue = _cardInfo.actorRef.attack_range * 0.01f;
	    // Attack range is scaled by 0.01 first, so 150 becomes 1.5 before formatting and the melee
	    // comparison.
	    if (_curValue > 0)
	    {
		    _propertyRefObj = WCGSingleton<WCGRefCoreMgr>.instance.propertyMap.getRef((long) 41);
		    _actorPropertyList.Add(new ActorPanelProperty(_cardInfo.actorLevel, _propertyRefObj, 0, _curValue,EWCGPropertyType.NONE));
	    }

	    //可攻击目标类型
	    if (_cardInfo.actorRef.target_type_list.Count > 0)
	    {
		    // The target row uses the constructor that takes a ready-made description string.
		    _propertyRefObj = WCGSingleton<WCGRefCoreMgr>.instance.propertyMap.getRef((long) 42);
		    _actorPropertyList.Add(new ActorPanelProperty(_cardInfo.actorLevel, _propertyRefObj, _cardInfo.actorRef.getAttackTargetTypeDesc()));
	    }
	    return _actorPropertyList;
    }

    /// <summary>
    /// Same containers as the normal view, but both sides go through _getPanelPropertyValue, and
    /// rows are kept only where the value changes.
    /// </summary>
    private List<ActorPanelProperty> _getUpCardPropertyList(WCGCardInfo _cardInfo, int _showState)
    {
        List<ActorPanelProperty> _actorPropertyList = new List<ActorPanelProperty>();
        if (_cardInfo == null || _cardInfo.actorRef == null || _cardInfo.actorLevel == null)
        {
            return _actorPropertyList;
        }

        // With no next level the next container gets no modifiers, so the computed gain is just
        // what the empty container yields.
        WCGActorLevel _nextActorLevel = _cardInfo.actorRef.GetLevelInfo(_cardInfo.cardLevel + 1);

        WCGPropertyContainer _nextPropertyConainer = new WCGPropertyContainer();	//+1 level property
        if (_nextActorLevel != null)
        {
            _nextPropertyConainer.addModifier(_cardInfo.actorRef.property);
            _nextPropertyConainer.addModifier(_nextActorLevel.addition_property);
            if (_cardInfo.nextLevelCardUpRef != null)
            {

                _nextPropertyConainer.addModifier(_cardInfo.nextLevelCardUpRef.addition_property);//下一个等级的卡牌升级
            }
        }

        WCGPropertyContainer _curPropertyConainer = new WCGPropertyContainer();  //current level property

        _curPropertyConainer.addModifier(_cardInfo.actorRef.property);
        _curPropertyConainer.addModifier(_cardInfo.actorLevel.addition_property);
        if (_cardInfo.cardUpRef != null)
        {
            _curPropertyConainer.addModifier(_cardInfo.cardUpRef.addition_property);
        }

        float _nextGradePlus = 0.0f;
        float _curValue = 0.0f;
        float _nextValue = 0.0f;
        EWCGActorPanelPropertyType _actorPanelPropertyType = EWCGActorPanelPropertyType.NONE;
        WCGPropertyRefObj _propertyRefObj = null;
        for (int _i = 0; _i < _curPropertyConainer.PropertyValueList.Count; _i++)
        {
            _actorPanelPropertyType = WCGGUICommon.transformPropertyType((EWCGPropertyType)_i);

            _curValue = _curPropertyConainer.PropertyValueList[_i];

            _nextValue = _nextPropertyConainer.PropertyValueList[_i];
            // The flat bonus is applied to both levels so the difference compares like with like.
            if (_actorPanelPropertyType == EWCGActorPanelPropertyType.MOVE_SPEED)
            {
                _curValue += _curPropertyConainer.getValue(EWCGPropertyType.ADD_MOVE_SPEED);
                _nextValue += _nextPropertyConainer.getValue(EWCGPropertyType.ADD_MOVE_SPEED);
            }

            _curValue = _getPanelPropertyValue(_actorPanelPropertyType,_curValue,_curPropertyConainer);
            _nextValue = _getPanelPropertyValue(_actorPanelPropertyType, _nextValue, _nextPropertyConainer);

            _nextGradePlus = _nextValue - _curValue;
            // A property that is 0 now or unchanged at the next level is skipped, so this view
            // lists only properties that change.
            if (_curValue == 0 || _nextGradePlus == 0)
            {
                continue;
            }

            _propertyRefObj = WCGSingleton<WCGRefCoreMgr>.instance.propertyMap.getRef((int)_actorPanelPropertyType);
            if (_propertyRefObj == null)
            {
                continue;
            }
            if (_propertyRefObj.show_state == 1 || _propertyRefObj.show_state == _showState)
            {
                _actorPropertyList.Add(new ActorPanelProperty(_cardInfo.actorLevel, _propertyRefObj, _nextGradePlus, _curValue, (EWCGPropertyType)_i));
            }
        }
        return _actorPropertyList;
    }

    /// <summary>
    /// Applies a bonus in 1/10000 units: 200 with 2500 gives 200 × 1.25 = 250, and -10000 gives 0.
    /// </summary>
    private float _getCurValue ( float _baseValue ,float _per )
    {
      return _baseValue*(1+_per/10000f);
    }

    //计算卡牌面板的最终属性
    private float _getPanelPropertyValue (EWCGActorPanelPropertyType _panelPropertyType ,float _curValue, WCGPropertyContainer _property)
    {
        // Same mapping as the inline checks in _getShowPropertyList, so the current and next
        // values in both views get the same scaling.
        float _value = 0.0f;
        switch (_panelPropertyType)
        {
            case EWCGActorPanelPropertyType.ARMOR:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.ARMOR_PER));
                break;
            case EWCGActorPanelPropertyType.ARMOR_IGNORE:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.ARMOR_IGNORE_PER));
                break;
            case EWCGActorPanelPropertyType.ATK:
                _value =  _getCurValue(_curValue, _property.getValue(EWCGPropertyType.ATK_PER)); 
                break;
            case EWCGActorPanelPropertyType.ATK_SPEED:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.ATK_SPEED)); 
                break;
            case EWCGActorPanelPropertyType.CRIT_DEF_V:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.CRIT_DEF_PER)); 
                break;
            case EWCGActorPanelPropertyType.CRIT_V:
                _value =  _getCurValue(_curValue, _property.getValue(EWCGPropertyType.CRIT_PER)); 
                break;
            case EWCGActorPanelPropertyType.DMG_REDUCE:
                _value =  _getCurValue(_curValue, _property.getValue(EWCGPropertyType.DMG_REDUCE_RATE)); 
                break;
            case EWCGActorPanelPropertyType.DODGE_V:
                _value =  _getCurValue(_curValue, _property.getValue(EWCGPropertyType.DODGE_PER)); 
                break;
            case EWCGActorPanelPropertyType.HEALED:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.HEALED_PER)); 
                break;
            case EWCGActorPanelPropertyType.HIT_V:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.HIT_PER)); 
                break;
            case EWCGActorPanelPropertyType.HP:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.HP_PER)); 
                break;
            case EWCGActorPanelPropertyType.HP_STEAL:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.HP_STEAL_PER)); 
                break;
            case EWCGActorPanelPropertyType.MAGIC_ARMOR:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.MAGIC_ARMOR_PER)); 
                break;
            case EWCGActorPanelPropertyType.MAGIC_ARMOR_IGNORE:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.MAGIC_ARMOR_IGNORE_PER)); 
                break;
            case EWCGActorPanelPropertyType.MAGIC_REDUCE:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.MAGIC_REDUCE_RATE)); 
                break;
            case EWCGActorPanelPropertyType.MOVE_SPEED:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.MOVE_SPEED_PER)); 
                break;
            case EWCGActorPanelPropertyType.PHYS_REDUCE:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.PHYS_REDUCE_RATE)); 
                break;
            case EWCGActorPanelPropertyType.POW:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.POW_PER)); 
                break;
            case EWCGActorPanelPropertyType.SP:
                _value = _getCurValue(_curValue, _property.getValue(EWCGPropertyType.SP_PER)); 
                break;
            // Types without a percentage counterpart, and NONE, return the value unchanged.
            default:
                _value = _curValue;
                break;
        }
        return _value;
    }
}
