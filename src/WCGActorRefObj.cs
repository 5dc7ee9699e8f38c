using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using GarvaFen;

/// <summary>
/// Actor参考对象
/// </summary>
[Serializable]
public class WCGActorRefObj : _IALBasicRefObj
{
    //----------------------主键-----------------------
    public long id; //ID
    public long raceId; //种族ID
    public EWCGQuality quality; //品质
    public EWCGMoveType move_type; //移动类型
    public EWCGActorType actor_type; //类型
    public EWCGActorEventType actor_event_type; //事件类型
    public EWCGActorUnitType actor_unit_type; //单位类型
    public List<EWCGActorSpecialType> special_type_list; //角色特殊类型
    public int special_type;  //特殊类型
    public bool is_ground_building; //是否为地面建筑
    public EWCGAttackType attack_type; //攻击方式
    public EWCGDefenseType defense_type; //防御类型
    public WCGPropertyModifier property; //属性修正值
    public WCGTeamPropertyModifier team_property; //队伍属性修正值
    /// <summary>
    /// Field initializers such as this one and def_rang_show's 2000 apply only when the object is
    /// built through its constructor.
    /// </summary>
    public bool ignore_collide = false; //忽略碰撞
    public bool is_battle;//是否是参战单位
    public bool test_is_battle;
    public EWCGBattleTagType battle_tag_type;//战斗标记类型
    public long battle_tag_notice_buff_group_id;//战斗标记通知buff组ID
    public bool kill_notification; //是否需要同步击杀信息
    public ushort width; //宽度
    public ushort length; //长度
    public int view_range; //视野范围
    public int weight; //重量
    public int radius;//半径
    public int patrol_radius;//（巡逻）半径
    public bool can_get; //是否能获取
    public int combine_chip_num; //合成需要的碎片数量
    public bool always_hide_blood; //是否总是隐藏血条
    //----------------------主键-----------------------

    //-----------------------界面表现---------------------
    public string name; //名称
    public long card_unlock_sound; // audio played when the card is first unlocked
    public string introduce; //简介
    public string details; //详情
    public string card_info_location; //卡牌信息的UI表现位置
    public WCGGTextureIndex icon; //ICON图标
    public WCGGSpriteIndex small_icon;
    public WCGGTextureIndex body_texture; //模型贴图
    public WCGGSpriteIndex blood_icon; //血条图标
    public float blood_length; //血条长
    public float blood_widgth;//血条宽
    public EWCGActorLocation actor_location;
    public int recommend_condition; //推荐值
    public long produce_id; //生产ID
    public int blood_pos_y; //血条向上偏移
    public int operation_pos_y; //操作面板向上偏移
    public int def_rang_show = 2000; //默认范围
    public Vector3 bullet_offset; // 子弹发射偏移
    public Vector3 hit_offset; // 被击中点偏移

    //脚底高度
    public int foot_height;
    //头顶高度
    public int head_height;
    //中心点高度
    public int center_height;
    //出生特效
    public long birth_sfx_id;
    //出生特效延时创建时间
    public long birth_delay_create_time_ms;
    //驻留单位Actor ID
    public long seat_actor_id;
    //驻留单位Actor 等级
    public int seat_actor_level;
    //科技或不是
    public bool science_or_not;
    //操作图标显示优先级
    public int operation_priority;
    //死亡特效ID
    public long death_sfx_id;
    //-----------------------界面表现---------------------

    //-----------------------战斗属性---------------------
    public List<WCGActorLevel> level_info;
    public EWCGOperationGridType operation_grid_type; //操作格子类型
    public int attack_range; //攻击范围
    public float attack_interval; //攻击间隔
    public List<AttackTargetType> target_type_list; //攻击目标类型
    //-----------------------战斗属性---------------------

    //-----------------------科技属性---------------------
    //生产完成时间
    public long production_complete;
    public long appearance_sound;
    public long dead_sound;
    //武器材质类型
    public EWCGHitMaterialType weapon_material_Type;

    //身体材质类型
    public EWCGDefenseMaterialType body_material_Type;
    //建筑物被触碰的音效
    public long buildingtouch_sound;

    //声音大小
    public float sfx_size;
    public bool should_be_statistics;
    public List<long> working_buf;
    // 是否可被AI使用
    public bool can_be_ai_use;

    public long card_up_id;
    /// <summary>
    /// This field is private and not marked [SerializeField], so Unity serialization skips it. It
    /// stays null until initData assigns it.
    /// </summary>
    WCGCardUpTableRefObj _m_trCardUpTableRef;





    /// <summary>
    /// 获取actor的特殊类型文字描述
    /// </summary>
    /// <returns>The actor speacial type desc.</returns>
    public string getActorSpeacialTypeDesc()
    {
        StringBuilder _builder = new StringBuilder();

        string _key = string.Empty;
        for (int i = 0; i < special_type_list.Count; i++)
        {
            // The key uses the enum member name, so renaming a member of EWCGActorSpecialType
            // changes the translation key it looks up. An empty list yields an empty string.
            _key = string.Format("&*EWCGActorSpecialType-{0}", special_type_list[i].ToString());
            if (i > 0)
            {
                // The separator goes only between items, never before the first.
                _builder.Append("、");
            }
            _builder.Append(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_key));
        }
        return _builder.ToString();
    }

    /// <summary>
    /// 获取actor攻击目标类型描述
    /// </summary>
    /// <returns>The attack target type desc.</returns>
    public string getAttackTargetTypeDesc()
    {
        StringBuilder _builder = new StringBuilder();

        string _key = string.Empty;
        for (int i = 0; i < target_type_list.Count; i++)
        {
            // Keys follow the same enum-name rule as the special types, but items are joined with
            // ";" here.
            _key = string.Format("&*AttackTargetType-{0}", target_type_list[i].ToString());
            if (i > 0)
            {
                _builder.Append(";");
            }
            _builder.Append(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_key));
        }
        return _builder.ToString();
    }

    /// <summary>
    /// 获取角色类型的描述
    /// </summary>
    /// <returns>The actor type name.</returns>
    public string getActorTypeName()
    {
        return WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("&*EWCGActorType-{0}", this.actor_type.ToString()));
    }

    /// <summary>
    /// 获取角色品质的描述
    /// </summary>
    /// <returns>The actor quality.</returns>
    public string getActorQuality()
    {
        return WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("&*EWCGQuality-{0}", this.quality.ToString()));
    }

    //角色名称
    public string getName()
    {
        // The name field holds a translation key, not display text.
        return WCGSingleton<WCGTextTranslate>.instance.getLanguage(this.name);
    }



    #region _IALBasicRefObj接口实现
    /// <summary>
    /// 引用ID
    /// </summary>
    public long _refId
    {
        get { return this.id; }
    }
    #endregion

    /// <summary>
    /// 根据等级获取actor信息，如果没有对应等级的actor信息，则取最近的低等级的actor信息
    /// 如果全无,则return null
    /// </summary>
    public WCGActorLevel GetLevelInfo(int _lv)
    {
        // An exact level match returns at once. Otherwise the result is the highest level below
        // _lv, whatever the list order. For levels {1,3,5}, _lv 4 gives 3 and _lv 0 gives null.
        // With duplicate levels, the first exact match wins.
        WCGActorLevel _result = null;
        WCGActorLevel _ac = null;
        for (int i = 0; i < level_info.Count; i++)
        {
            _ac = level_info[i];
            if (_ac.level == _lv)
            {
                return _ac;
            }
            else if (_ac.level < _lv)
            {
                if (_result == null)
                {
                    _result = _ac;
                }
                else if (_result.level < _ac.level)
                {
                    _result = _ac;
                }
            }
        }

        return _result;
    }


    /// <summary>
    /// 初始化actor数据
    /// </summary>
    /// <summary>
    /// The translated name in the colour of the card's quality (rich text).
    /// </summary>
    public string getNameWithQualityColor()
    {
        string text = WCGSingleton<WCGTextTranslate>.instance.getLanguage(name);
        WCGActorQualityRefObj qualityRef = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)quality);
        if (qualityRef == null)
        {
            return text;
        }
        UnityEngine.Color c = qualityRef.color;
        return string.Format("<color=#{0:X2}{1:X2}{2:X2}>{3}</color>", (int)(c.r * 255), (int)(c.g * 255), (int)(c.b * 255), text);
    }

    public void initData(WCGCardUpTableRefObj _tableRef)
    {
        _m_trCardUpTableRef = _tableRef;
    }

    /// <summary>
    /// 获取强化表
    /// </summary>
    public WCGCardUpTableRefObj cardUpTableRef
    {
        get { return _m_trCardUpTableRef; }
    }

    /// <summary>
    /// 获取强化参考数据
    /// </summary>
    public WCGCardUpRefObj getCardUpLevelRef(int _level)
    {
        // Before initData runs, or when it received null, every level lookup yields null.
        if (_m_trCardUpTableRef != null)
        {
            return _m_trCardUpTableRef.getLevelRef(_level);
        }

        return null;
    }

    public float actor_camera_height;
    public EWCGMiniMapIconType minimap_icon_type;
    public bool minimap_fog_show;
}
