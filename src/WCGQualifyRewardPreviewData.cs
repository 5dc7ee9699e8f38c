/*
 * Plain data holder for a qualifying reward preview. It pairs the current step's name, reward name
 * and item list with the same three values for the next step.
 */
using System.Collections.Generic;using UnityEngine;
using GarvaFen;

public class WCGQualifyRewardPreviewData
{
    public string nowStepName;
    public string nowRewardName;
    public List<ItemShowData> nowItemList;

    public string nextStepName;
    public string nextRewardName;
    public List<ItemShowData> nextItemList;

    /// <summary>
    /// Starts with empty strings and empty lists, so readers need no null checks until discard is
    /// called.
    /// </summary>
    public WCGQualifyRewardPreviewData()
    {
        nowStepName = string.Empty;
        nowRewardName = string.Empty;
        nowItemList = new List<ItemShowData>();

        nextStepName = string.Empty;
        nextRewardName = string.Empty;
        nextItemList = new List<ItemShowData>();
    }

    /// <summary>
    /// After discard, both list fields are null, so this object is not meant to be reused.
    /// </summary>
    public void discard()
    {
        nowStepName = null;
        nowRewardName = null;
        if (null != nowItemList)
        {
            nowItemList.Clear();
        }
        nowItemList = null;

        nextStepName = string.Empty;
        nextRewardName = string.Empty;
        if (null != nextItemList)
        {
            nextItemList.Clear();
        }
        nextItemList = null;
    }
}
