/*
 * Describes game items. WCGSOUniformRefObj is one row of the global item table, keyed by
 * uniform_id, with type, sub id, a text key, icons and quality; ItemData pairs such a row with a
 * count. ItemData finds its row in one of three ways: it is handed the row, it looks it up by
 * uniform id in uniformMap, or it looks it up by type and sub id through WCGRefCoreMgr. setData
 * copies the row's type and sub id beside it. Display getters read the row and fall back to
 * defaults when there is none. Equality, hashing and ToString use only the copied type, sub id and
 * count.
 */
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 全局数据表项
/// </summary>
[System.Serializable]
public class WCGSOUniformRefObj : GarvaFen._IALBasicRefObj
{
  //! Fields-----------------------------------------------------

  public long                   uniform_id;         // (Req) 唯一id
  public EWCGItemType           type;               // (Req) 物品类型
  public long                   sub_id;             // (Req) 子ID
  public string                 name;               // (Req) 名称
  public string                 des;                // (Req) 描述
  public WCGGTextureIndex       texIcon;            // (Req) 大图标
  public WCGGSpriteIndex        icon;               // (Req) 小图标
  public EWCGQuality            quality;            // (Req) 品质

  //! Method-----------------------------------------------------
  public WCGSOUniformRefObj()
  {}

  public string getName()
  {
    // The stored name is a text key passed through WCGTextTranslate.getLanguage, so callers get
    // the translated string rather than the raw key.
    return WCGSingleton<WCGTextTranslate>.instance.getLanguage(this.name);
  }

  public WCGGSpriteIndex getQualityIcon()
  {
    // Quality rows are keyed by the quality enum's integer value; a quality with no row in
    // actorQualityMap yields a null icon.
    WCGActorQualityRefObj lTempRef = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)this.quality);
    if (lTempRef != null)
    {
      return lTempRef.icon;
    }
    return null;
  }

  public EWCGCurrency getCurrencyType()
  {
    // Only currency items reinterpret sub_id as an EWCGCurrency value; every other item type
    // reports NONE.
    if (this.type == EWCGItemType.CURRENCY)
    {
      return (EWCGCurrency)this.sub_id;
    }
    return EWCGCurrency.NONE;
  }

  public long _refId
  {
    get
    {
      // The uniform id is the key this row exposes through _refId.
      return this.uniform_id;
    }
  }
}

public class ItemData :  _IItemData
{
  //! MEMBER FIELD ---------------------------------------------------
  private EWCGItemType _m_eItemType;
  /// <summary>
  /// Together with _m_eItemType, these are copies of the row's type and sub id, written only when
  /// setData gets a non-null row; ==, Equals, GetHashCode and ToString read these copies, not
  /// unifromRef.
  /// </summary>
  private long _m_lSubId;
  /// <summary>
  /// The count is stored apart from the row, so it is set even when the row lookup fails.
  /// </summary>
  private long _m_iCount;
  /// <summary>
  /// The resolved table row; when it is null the getters below return their defaults instead of
  /// throwing.
  /// </summary>
  private WCGSOUniformRefObj unifromRef;
  /// <summary>
  /// Stays 0 unless the three-argument constructor or the three-argument setData supplies it.
  /// </summary>
  private long _m_lSrcCount;   // count before any bonus

  //! MEMBER METHOD ---------------------------------------------------
  public ItemData()
  {
      _m_eItemType                    = EWCGItemType.NONE;
      _m_lSubId                       = 0;
      _m_iCount                       = 0;
  }

  public ItemData(WCGSOUniformRefObj _uniformRef, long _count)
  {
      setData(_uniformRef, _count);
  }

  public ItemData(long _uniformId, long _count)
  {
      unifromRef = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(_uniformId);
      // A missing uniform id is only logged; the item is still built with the count, type NONE and
      // sub id 0.
      if (unifromRef == null)
      {
          Debug.LogError("在全局表查询不到uniformid： " + _uniformId + "的静态数据.");
      }
      this.setData(unifromRef, _count);
  }

  public ItemData(long _uniformId, long _count, long _srcCount)
      : this(_uniformId, _count)
  {
      // Runs after the chained constructor has resolved the row and count, so only the source
      // count is added here.
      _m_lSrcCount = _srcCount;
  }

  public ItemData(EWCGItemType _type, long _subId, long _count)
  {
      // Looks the row up by type plus sub id instead of uniform id; a failed lookup is handled the
      // same way as in the uniform id constructor.
      unifromRef = WCGSingleton<WCGRefCoreMgr>.instance.getUniformRef(_type, _subId);
      if (unifromRef == null)
      {
          Debug.LogError("在全局表查询不到静态数据, itemType: " + _type + "\t\tsubId:  " + _subId);
      }
      this.setData(unifromRef, _count);
  }

  public long uniformId
  {
      get
      {
          // 0 stands for "no row", so a missing row and a stored uniform id of 0 read the same.
          return unifromRef != null ? unifromRef.uniform_id : 0;
      }
  }

  public long subId
  {
      get
      {
          return _m_lSubId;
      }
  }
  
  public long getCount()
  {
      return _m_iCount;
  }
 
  public long getSrcCount()
  {
      return _m_lSrcCount;
  }

  public string getItemName()
  {
      return unifromRef != null ? unifromRef.getName() : string.Empty;
  }

  public EWCGQuality getQuality()
  {
      // Without a row the item reads as WHITE quality, and getItemType below reports NONE.
      return unifromRef != null ? unifromRef.quality : EWCGQuality.WHITE;
  }

  public WCGGSpriteIndex getIcon()
  {
      return unifromRef != null ? unifromRef.icon : null;
  }

  public WCGGTextureIndex getTexIcon()
  {
      return unifromRef != null ? unifromRef.texIcon : null;
  }

  public WCGGSpriteIndex getQualityIcon()
  {
      return unifromRef != null ? unifromRef.getQualityIcon() : null;
  }

  public EWCGItemType getItemType()
  {
      // Reads the type from the row, not from the cached _m_eItemType; the two match because
      // setData writes both from the same row.
      return unifromRef != null ? unifromRef.type : EWCGItemType.NONE;
  }

  public bool isChip()
  {
    EWCGItemType l_eTemp               = this.getItemType();
    return l_eTemp == EWCGItemType.CARD_CHIP ||
      l_eTemp == EWCGItemType.RUNE_CHIP;
  }

  public void setData(WCGSOUniformRefObj _uniformRef, long _count)
  {
      // The count is written first so a null row still updates it; the early return then keeps the
      // previous row, type and sub id.
      this._m_iCount = _count;
      if (_uniformRef == null)
      {
          return;
      }
      this._m_eItemType                       = _uniformRef.type;
      this._m_lSubId                          = _uniformRef.sub_id;
      this.unifromRef                         = _uniformRef;
  }

  public void setData(WCGSOUniformRefObj _uniformRef, long _count, long _srcCount)
  {
      setData(_uniformRef, _count);
      _m_lSrcCount = _srcCount;
  }

  public void setCount(long _count)
  {
      if (this._m_iCount == _count)
      {
          return;
      }
      this._m_iCount = _count;
  }

  /// <summary>
  /// 判断物品是否为英雄或者英雄碎片
  /// </summary>
  /// <returns>true: 是的物品是英雄或者碎片</returns>
  public bool isHero()
  {
      // 为空，返回false.
      if (unifromRef == null)
      {
          return false;
      }

      // 值判断卡片和碎片
      if (unifromRef.type != EWCGItemType.CARD && unifromRef.type != EWCGItemType.CARD_CHIP)
      {
          return false;
      }

      // 查询actor数据表
      WCGActorRefObj actorInfo = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(unifromRef.sub_id);

      // 不再是actor数据表的物品.
      if (actorInfo == null)
      {
          return false;
      }

      // 只判断英雄
      if (actorInfo.actor_type != EWCGActorType.HERO)
      {
          return false;
      }
      // Reached only for a CARD or CARD_CHIP whose sub id is found in actorMap as a HERO actor;
      // both kinds use their sub id as the actor id.
      return true;
  }

  //! Operator ----------
  public static bool operator ==(ItemData a, ItemData b)
  {
      // Covers both-null and same-instance; the casts to object on the next check keep the null
      // test from calling this operator again.
      if (System.Object.ReferenceEquals(a, b))
      {
          return true;
      }
      if (((object)a == null) || ((object)b == null))
      {
          return false;
      }
      // Items compare by cached type, sub id and count: two stacks of the same item with counts 5
      // and 3 are unequal, while two separately built items with matching values are equal.
      if (a._m_eItemType != b._m_eItemType)
      {
          return false;
      }
      if (a._m_lSubId != b._m_lSubId)
      {
          return false;
      }
      if (a._m_iCount != b._m_iCount)
      {
          return false;
      }
      return true;
  }

    /// <summary>
    /// gm在测试物品通过奖励包的方式发送，因此需要将奖励包内容转化普通物品
    /// </summary>
    /// <param name="_rewardID"></param>
    /// <returns></returns>
    public static List<ItemData> transfromUnifromInfo(long _rewardID)
    {
        // 奖励组包包含多种类型的奖励，因此需要将单个奖励转化为列表
        List<ItemData> rewardItems = new List<ItemData>();

        // Returns null, not an empty list, when the reward id has no row or the row has no group
        // list.
        WCGRewardRefObj Reward = WCGSingleton<WCGRefCoreMgr>.instance.rewardMap.getRef(_rewardID);
        if (Reward == null || Reward.reward_info_list == null || rewardItems == null)
        {
            return null;
        }

        rewardItems.Clear();

        // A reward row holds groups, each with its own item list, and all items are flattened in
        // order: groups of 2 and 1 items yield a 3-item list. Null groups and null items are
        // skipped.
        for (int i = 0; i < Reward.reward_info_list.Count; i++)
        {
            WCGRewardInfo _rewardInfo = Reward.reward_info_list[i];
            if (_rewardInfo == null || _rewardInfo.reward_info_list == null)
            {
                continue;
            }
            for (int j = 0; j < _rewardInfo.reward_info_list.Count; j++)
            {
                WCGRewardItemInfo _itemInfo = _rewardInfo.reward_info_list[j];
                if (_itemInfo == null)
                {
                    continue;
                }
                // Each entry goes through the uniform id constructor, so an unknown id logs an
                // error and still adds an item with type NONE.
                rewardItems.Add(new ItemData(_itemInfo.uniform_id, _itemInfo.uniform_count));
            }

        }
        return rewardItems;
    }

    /// <summary>
    /// Appends the items of a server item list to _list, skipping null entries.
    /// </summary>
    public static void transformItemList(List<Common.ZALSALIO_UniformItem> _items, List<ItemData> _list)
    {
        if (_items == null || _list == null)
        {
            return;
        }
        for (int i = 0; i < _items.Count; i++)
        {
            if (_items[i] == null)
            {
                continue;
            }
            // An item whose uniform id has no table row is still appended after the constructor
            // logs the error.
            _list.Add(new ItemData(_items[i].getUniformId(), _items[i].getCount()));
        }
    }

  public static bool operator !=(ItemData a, ItemData b)
  {
      return !(a == b);
  }

  //! Override ----------

  public override bool Equals(object obj)
  {
      // If parameter is not an ItemData return false.
      if (!(obj is ItemData))
      {
          // Null or any other type is unequal; otherwise the same three cached fields as the ==
          // operator decide.
          return false;
      }
      ItemData p = obj as ItemData;
      if (p._m_eItemType != this._m_eItemType)
      {
          return false;
      }
      if (p._m_lSubId != this._m_lSubId)
      {
          return false;
      }
      if (p._m_iCount != this._m_iCount)
      {
          return false;
      }
      return true;
  }

  public override int GetHashCode()
  {
      // Hashes exactly the fields Equals compares, so equal items get equal hashes.
      return this._m_eItemType.GetHashCode() ^ this._m_lSubId.GetHashCode() ^ this._m_iCount.GetHashCode();
  }

  public override string ToString()
  {
    // Prints the cached type, sub id and count, so an item whose row was not found prints NONE and
    // 0.
    return string.Format("物品类型: {0}, 子id： {1}, 数量： {2}", this._m_eItemType, this._m_lSubId, this._m_iCount);
  }
}
