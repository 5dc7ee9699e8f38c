/*
 * Static UI helpers plus a per-pointer input record. The extension methods on WCGPropertyRefObj
 * choose the icon, name and description shown for a panel property. For ATK and ARMOR they use the
 * actor's attack type and defense type entries from the WCGRefCoreMgr tables, and for every other
 * type they use the property's own data. transformPropertyType converts a property type into the
 * matching panel type. switchStage and switchScene navigate by comparing the requested target with
 * the current stage or scene held in static members of the base classes. MouseOrTouch only stores
 * the state of one mouse button or finger.
 */
using System;
using UnityEngine;
using GarvaFen;

/// <summary>
/// 界面公共方法类
/// </summary>
public static class WCGGUICommon
{
    /// <summary>
    /// 获取Icon精灵对象
    /// </summary>
    /// <returns>The icon sprite index.</returns>
    /// <param name="_actorRef">Actor reference.</param>
    public static WCGGSpriteIndex getIconSpriteIndex(this WCGPropertyRefObj _propertyRef, WCGActorRefObj _actorRef)
    {
        // A null actor returns null at once, even for property types whose icon would not need the
        // actor.
        if (_actorRef == null)
        {
            return null;
        }

        WCGGSpriteIndex _rSIndex = null;
        // ATK and ARMOR look up their tables by the enum's integer value. A missing table entry
        // leaves the result null and does not fall back to the property's own icon.
        switch (_propertyRef.property_type)
        {
            case EWCGActorPanelPropertyType.ATK:
                // Only the attack type is read from the actor here; its other fields play no part
                // in the icon.
                WCGAttackTypeRefObj _tARes = WCGSingleton<WCGRefCoreMgr>.instance.attackTypeMap.getRef((int)_actorRef.attack_type);
                if (_tARes != null)
                {
                    _rSIndex = _tARes.icon;
                }
                break;
            case EWCGActorPanelPropertyType.ARMOR:
                WCGDefenceTypeRefObj _defDef = WCGSingleton<WCGRefCoreMgr>.instance.defenceTypeMap.getRef((int)_actorRef.defense_type);
                if (_defDef != null)
                {
                    _rSIndex = _defDef.icon;
                }
                break;
            default:
                // Every panel type other than ATK and ARMOR reaches this branch, so the icon then
                // depends only on the property entry.
                _rSIndex = _propertyRef.icon;
                break;
        }
        return _rSIndex;
    }

    /// <summary>
    /// 获取属性名称
    /// </summary>
    /// <returns>The property name.</returns>
    /// <param name="_actorRef">Actor reference.</param>
    public static string getPropertyName(this WCGPropertyRefObj _propertyRef, WCGActorRefObj _actorRef)
    {
        // The empty string is both the null-actor result and the result when the ATK or ARMOR
        // table lookup misses.
        string _result = string.Empty;
        if (_actorRef == null)
        {
            return _result;
        }

        switch (_propertyRef.property_type)
        {
            case EWCGActorPanelPropertyType.ATK:
                WCGAttackTypeRefObj _tARes = WCGSingleton<WCGRefCoreMgr>.instance.attackTypeMap.getRef((int)_actorRef.attack_type);
                if (_tARes != null)
                {
                    // The name stored in the attack type table is a translation key, so it goes
                    // through getLanguage before display.
                    _result = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_tARes.name);
                }
                break;
			case EWCGActorPanelPropertyType.ARMOR:
                WCGDefenceTypeRefObj _defDef = WCGSingleton<WCGRefCoreMgr>.instance.defenceTypeMap.getRef((int)_actorRef.defense_type);
                if (_defDef != null)
                {
                    // The defense type table is keyed by the integer value of defense_type, in the
                    // same way the attack table is keyed by attack_type.
                    _result = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_defDef.name);
                }
                break;
            default:
                // For ordinary properties the property entry's own name is used as the translation
                // key.
                _result = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_propertyRef.name);
                break;
        }
        return _result;
    }

    /// <summary>
    /// 获取属性描述
    /// </summary>
    /// <returns>The property description.</returns>
    /// <param name="_actorRef">Actor reference.</param>
    public static string getPropertyDesc(this WCGPropertyRefObj _propertyRef, WCGActorRefObj _actorRef)
    {
        // A null actor returns an empty string, which matches getPropertyName's result for the
        // same input.
        if (_actorRef == null)
        {
            return string.Empty;
        }

        string _result = string.Empty;
        switch (_propertyRef.property_type)
        {
            case EWCGActorPanelPropertyType.ATK:
                WCGAttackTypeRefObj _tARes = WCGSingleton<WCGRefCoreMgr>.instance.attackTypeMap.getRef((int)_actorRef.attack_type);
                if (_tARes != null)
                {
                    // Unlike the names, descriptions are returned exactly as stored in the table,
                    // without passing through getLanguage.
                    _result = _tARes.desc;
                }
                break;
            case EWCGActorPanelPropertyType.ARMOR:
                WCGDefenceTypeRefObj _defDef = WCGSingleton<WCGRefCoreMgr>.instance.defenceTypeMap.getRef((int)_actorRef.defense_type);
                if (_defDef != null)
                {
                    _result = _defDef.desc;
                }
                break;
            default:
                // Other property types return property_introduce unchanged, also without
                // translation.
                _result = _propertyRef.property_introduce;
                break;
        }
        return _result;
    }

	/// <summary>
	/// 把底层属性类型转为面板属性类型
	/// </summary>
	/// <returns>The property type.</returns>
	/// <param name="_proType">Property type.</param>
	public static EWCGActorPanelPropertyType transformPropertyType(EWCGPropertyType _proType)
	{
		// NONE is the result for any property type that has no case below, so callers get NONE
		// instead of an exception for unmapped values.
		EWCGActorPanelPropertyType _result = EWCGActorPanelPropertyType.NONE;
        switch (_proType)
        {
            // Each case maps to the panel member with the same name. For example, HP_PER gives
            // EWCGActorPanelPropertyType.HP_PER. Adding a new property type needs a new case here,
            // or it maps to NONE.
            case EWCGPropertyType.HP:
                _result = EWCGActorPanelPropertyType.HP;
                break;
            case EWCGPropertyType.HP_PER:
                _result = EWCGActorPanelPropertyType.HP_PER;
                break;
            case EWCGPropertyType.SP:
                _result = EWCGActorPanelPropertyType.SP;
                break;
            case EWCGPropertyType.SP_PER:
                _result = EWCGActorPanelPropertyType.SP_PER;
                break;
            case EWCGPropertyType.ATK:
                _result = EWCGActorPanelPropertyType.ATK;
                break;
            case EWCGPropertyType.ATK_PER:
                _result = EWCGActorPanelPropertyType.ATK_PER;
                break;
            case EWCGPropertyType.POW:
                _result = EWCGActorPanelPropertyType.POW;
                break;
            case EWCGPropertyType.POW_PER:
                _result = EWCGActorPanelPropertyType.POW_PER;
                break;
            case EWCGPropertyType.ARMOR:
                _result = EWCGActorPanelPropertyType.ARMOR;
                break;
            case EWCGPropertyType.ARMOR_PER:
                _result = EWCGActorPanelPropertyType.ARMOR_PER;
                break;
            case EWCGPropertyType.MAGIC_ARMOR:
                _result = EWCGActorPanelPropertyType.MAGIC_ARMOR;
                break;
            case EWCGPropertyType.MAGIC_ARMOR_PER:
                _result = EWCGActorPanelPropertyType.MAGIC_ARMOR_PER;
                break;
            case EWCGPropertyType.ARMOR_IGNORE:
                _result = EWCGActorPanelPropertyType.ARMOR_IGNORE;
                break;
            case EWCGPropertyType.ARMOR_IGNORE_PER:
                _result = EWCGActorPanelPropertyType.ARMOR_IGNORE_PER;
                break;
            case EWCGPropertyType.MAGIC_ARMOR_IGNORE:
                _result = EWCGActorPanelPropertyType.MAGIC_ARMOR_IGNORE;
                break;
            case EWCGPropertyType.MAGIC_ARMOR_IGNORE_PER:
                _result = EWCGActorPanelPropertyType.MAGIC_ARMOR_IGNORE_PER;
                break;
            case EWCGPropertyType.HEALED:
                _result = EWCGActorPanelPropertyType.HEALED;
                break;
            case EWCGPropertyType.HEALED_PER:
                _result = EWCGActorPanelPropertyType.HEALED_PER;
                break;
            case EWCGPropertyType.DMG_REDUCE:
                _result = EWCGActorPanelPropertyType.DMG_REDUCE;
                break;
            case EWCGPropertyType.DMG_REDUCE_RATE:
                _result = EWCGActorPanelPropertyType.DMG_REDUCE_RATE;
                break;
            case EWCGPropertyType.PHYS_REDUCE:
                _result = EWCGActorPanelPropertyType.PHYS_REDUCE;
                break;
            case EWCGPropertyType.PHYS_REDUCE_RATE:
                _result = EWCGActorPanelPropertyType.PHYS_REDUCE_RATE;
                break;
            case EWCGPropertyType.MAGIC_REDUCE:
                _result = EWCGActorPanelPropertyType.MAGIC_REDUCE;
                break;
            case EWCGPropertyType.MAGIC_REDUCE_RATE:
                _result = EWCGActorPanelPropertyType.MAGIC_REDUCE_RATE;
                break;
            case EWCGPropertyType.ATK_SPEED:
                _result = EWCGActorPanelPropertyType.ATK_SPEED;
                break;
            case EWCGPropertyType.MOVE_SPEED:
                _result = EWCGActorPanelPropertyType.MOVE_SPEED;
                break;
            case EWCGPropertyType.MOVE_SPEED_PER:
                _result = EWCGActorPanelPropertyType.MOVE_SPEED_PER;
                break;
            case EWCGPropertyType.HP_STEAL:
                _result = EWCGActorPanelPropertyType.HP_STEAL;
                break;
            case EWCGPropertyType.HP_STEAL_PER:
                _result = EWCGActorPanelPropertyType.HP_STEAL_PER;
                break;
            case EWCGPropertyType.CRIT_V:
                _result = EWCGActorPanelPropertyType.CRIT_V;
                break;
            case EWCGPropertyType.CRIT_PER:
                _result = EWCGActorPanelPropertyType.CRIT_PER;
                break;
            case EWCGPropertyType.CRIT_DEF_V:
                _result = EWCGActorPanelPropertyType.CRIT_DEF_V;
                break;
            case EWCGPropertyType.CRIT_DEF_PER:
                _result = EWCGActorPanelPropertyType.CRIT_DEF_PER;
                break;
            case EWCGPropertyType.CRIT_DMG_PER:
                _result = EWCGActorPanelPropertyType.CRIT_DMG_PER;
                break;
            case EWCGPropertyType.CRIT_DMG_DEF_PER:
                _result = EWCGActorPanelPropertyType.CRIT_DMG_DEF_PER;
                break;
            case EWCGPropertyType.DODGE_V:
                _result = EWCGActorPanelPropertyType.DODGE_V;
                break;
            case EWCGPropertyType.DODGE_PER:
                _result = EWCGActorPanelPropertyType.DODGE_PER;
                break;
            case EWCGPropertyType.HIT_V:
                _result = EWCGActorPanelPropertyType.HIT_V;
                break;
            case EWCGPropertyType.HIT_PER:
                _result = EWCGActorPanelPropertyType.HIT_PER;
                break;
        }

		// A single return serves every case, including the unmapped NONE default.
		return _result;
	}

    /// <summary>
    /// 舞台跳转
    /// </summary>
    /// <param name="_stageType">Stage type.</param>
    public static void switchStage(EWCGUIStageType _stageType, Action _action)
    {
        // When the requested stage is already current, the action runs immediately and
        // synchronously, and no stage is entered again.
        if (_ATWCGBasicGameStage.curWCGGameStageType == _stageType)
        {
            if(_action != null)
            {
                _action();
            }
            return;
        }

        // Only MAIN is handled. For any other stage type nothing is entered and the action is
        // never run.
        if (_stageType == EWCGUIStageType.MAIN)
        {
            // enterStage is called before the delegate is registered.
            WCGGStageMain.instance.enterStage();

            if(_action != null)
            {
                // The action is not called here. It is handed to the main stage through
                // regInitDelegate.
                WCGGStageMain.instance.regInitDelegate(_action);
            }
        }
    }

    /// <summary>
    /// 场景跳转
    /// </summary>
    /// <param name="_sceneType">Scene type.</param>
    public static void switchScene(EWCGUISceneType _sceneType, string _viewType)
    {
        // With no current scene the call does nothing at all. This check is needed because the
        // branches below read curWCGUIScene.onBackDelegate.
        if (_AWCGBasicUIScene.curWCGUIScene == null)
        {
            return;
        }

        // Asking for the scene that is already current does not re-enter it. Only the requested
        // view is applied inside it.
        if (_AWCGBasicUIScene.curWCGUISceneType == _sceneType)
        {
            // _dealViewType ignores an empty view type, so switching to the current scene with no
            // view has no effect.
            _dealViewType(_viewType);
            return;
        }

        if (_sceneType == EWCGUISceneType.MAIN)
        {
            // MAIN and QUALIFYING are entered without a back delegate. The other scenes receive
            // the current scene's onBackDelegate, so they carry on with the same back handler.
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
        }
        else if (_sceneType == EWCGUISceneType.FRIEND)
        {
            // onBackDelegate is read from the scene that is current before the switch, which the
            // null check above guarantees exists.
            _ATWCGBasicUIScene<WCGGUISceneFriend>.instance.EnterScene(_AWCGBasicUIScene.curWCGUIScene.onBackDelegate);
        }
        else if (_sceneType == EWCGUISceneType.SHOP)
        {
            _ATWCGBasicUIScene<WCGGUISceneShop>.instance.EnterScene(_AWCGBasicUIScene.curWCGUIScene.onBackDelegate);
        }
        else if (_sceneType == EWCGUISceneType.TEAM_MEMBER)
        {
            _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(_AWCGBasicUIScene.curWCGUIScene.onBackDelegate);
        }
        else if (_sceneType == EWCGUISceneType.PVE_BATTLE)
        {
            _ATWCGBasicUIScene<WCGGUIScenePVEBattle>.instance.EnterScene(_AWCGBasicUIScene.curWCGUIScene.onBackDelegate);
        }
        else if (_sceneType == EWCGUISceneType.TEAM)
        {
            //void
        }
        else if (_sceneType == EWCGUISceneType.QUALIFYING)
        {
            // QUALIFYING, like MAIN, uses enterScene and passes no back delegate.
            _ATWCGBasicUIScene<WCGGUISceneQualifying>.instance.enterScene();
        }
        else if (_sceneType == EWCGUISceneType.CUSTOM_BATTLE)
        {
            // CUSTOM_BATTLE cannot be entered without a view type. A null or empty value logs an
            // error and leaves the current scene unchanged.
            if (string.IsNullOrEmpty(_viewType))
            {
                Debug.LogError("跳转到WCGGUISceneCustomBattle少一个参数 viewType: " + _viewType);
                return;
            }

            // Enum.Parse ignores case here. A string that matches no member name or number throws
            // ArgumentException.
            EWCGCustomBattleViewType _cbvType = (EWCGCustomBattleViewType)Enum.Parse(typeof(EWCGCustomBattleViewType), _viewType, true);
            // The parsed view and the current back delegate are both passed to EnterScene.
            _ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.EnterScene(_cbvType, _AWCGBasicUIScene.curWCGUIScene.onBackDelegate);
        }
    }

    /// <summary>
    /// 处理场景跳转到某一个视图
    /// </summary>
    /// <param name="_viewType">View type.</param>
    private static void _dealViewType(string _viewType)
    {
        // A null or empty view type leaves the current scene and view untouched.
        if (string.IsNullOrEmpty(_viewType))
        {
            return;
        }

        // Only the custom battle scene reacts to a view type. For any other current scene the
        // string is ignored without being parsed.
        if (_AWCGBasicUIScene.curWCGUISceneType == EWCGUISceneType.CUSTOM_BATTLE)
        {
            // This parse has the same case-insensitive rule and the same exception on an unknown
            // name as the one in switchScene.
            EWCGCustomBattleViewType _cbvType = (EWCGCustomBattleViewType)Enum.Parse(typeof(EWCGCustomBattleViewType), _viewType, true);
            _ATWCGBasicUIScene<WCGGUISceneCustomBattle>.instance.enterView(_cbvType);
        }
    }
}

/// <summary>
/// 鼠标或手指
/// </summary>
public class MouseOrTouch
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public EALGUIOpButtonType btnType;

    /// <summary>
    /// 操作序列
    /// </summary>
    public int opSerialize;

    /// <summary>
    /// Raw position where the touch / click action started.
    /// 点击操作起始点坐标
    /// </summary>
    public Vector2 beginPos;

    /// <summary>
    /// Current position of the mouse or finger.
    /// 鼠标或手指屏幕坐标
    /// </summary>
    public Vector2 pos;

    /// <summary>
    /// Delta since the last update.
    /// 当前帧滑动屏幕距离
    /// </summary>
    public Vector2 delta;

    /// <summary>
    /// Total delta since the drag event began.
    /// 滑动操作累计滑动屏幕距离
    /// </summary>
    public Vector2 totalDelta;

    /// <summary>
    /// Object that was last under the touch.
    /// </summary>
    public GameObject last;

    /// <summary>
    /// Object that is currently under the touch.
    /// </summary>
    public GameObject current;

    /// <summary>
    /// Object that was being pressed using the touch.
    /// </summary>
    public GameObject pressed;

    /// <summary>
    /// Object that was last dragged using the touch.
    /// </summary>
    public GameObject dragged;

    /// <summary>
    /// The time of the last click.
    /// 点击开始时间戳
    /// </summary>
    public float clickTime;

    /// <summary>
    /// The time at which the touch was pressed down.
    /// 在触摸开始时按下的时间
    /// </summary>
    public float pressTime;

    /// <summary>
    /// Is the press now valid?
    /// 是否点击操作开始
    /// </summary>
    public bool pressStarted;

    /// <summary>
    /// Is the drag event now valid?
    /// 是否滑动操作开始
    /// </summary>
    public bool dragStarted;

    /// <summary>
    /// Is the continue press now valid?
    /// 是否继续按住按钮操作开始
    /// </summary>
    public bool continuePressStarted;

	/// <summary>
	/// Whether the touch is still active.
	/// 是否触控按下操作
	/// </summary>
	public bool touchBegan = true;

    /// <summary>
    /// The one and only constructor.
    /// 构造
    /// </summary>
    public MouseOrTouch(EALGUIOpButtonType _type)
    {
        // Only the button type is set here. Every other field keeps its default, except
        // touchBegan, whose initializer makes it start as true.
        btnType = _type;
    }
}
