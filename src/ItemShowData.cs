using System.Collections.Generic;

/// <summary>
/// An item as a reward list shows it: the item of the global table plus the amount text shown
/// beside it (empty shows no amount).
/// </summary>
public class ItemShowData : ItemData
{
    private string _m_sShowNum;

    public ItemShowData(long _uniformId, string _showNum)
        : base(_uniformId, 0)
    {
        _m_sShowNum = _showNum ?? string.Empty;
        long count = 0;
        if (long.TryParse(_m_sShowNum, out count))
        {
            setCount(count);
        }
    }

    public string getShowNum()
    {
        return _m_sShowNum;
    }

    /// <summary>
    /// Adds every item of reward _rewardId, in table order, to _list. An unknown reward adds
    /// nothing.
    /// </summary>
    public static void findItemList(long _rewardId, List<ItemShowData> _list)
    {
        if (_list == null)
        {
            return;
        }

        WCGRewardRefObj reward = WCGSingleton<WCGRefCoreMgr>.instance.rewardMap.getRef(_rewardId);
        if (reward == null || reward.reward_info_list == null)
        {
            return;
        }

        for (int i = 0; i < reward.reward_info_list.Count; i++)
        {
            WCGRewardInfo rewardInfo = reward.reward_info_list[i];
            if (rewardInfo == null || rewardInfo.reward_info_list == null)
            {
                continue;
            }
            for (int j = 0; j < rewardInfo.reward_info_list.Count; j++)
            {
                WCGRewardItemInfo itemInfo = rewardInfo.reward_info_list[j];
                if (itemInfo == null)
                {
                    continue;
                }
                _list.Add(new ItemShowData(itemInfo.uniform_id, itemInfo.uniform_count.ToString()));
            }
        }
    }
}
