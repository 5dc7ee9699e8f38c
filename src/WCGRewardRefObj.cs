/*
 * Parses reward tables into WCGRewardInfo groups, each made of a drop type and a list of item id,
 * count and drop_per triples. There are two paths. readRewardInfo reads one "|"-separated string
 * directly. readRewardItemInfo zips three parallel lists built by the uniformIDType,
 * uniformNumType and uniformParameterType readers, which all split ";"-separated "Type:v1:v2..."
 * text. Any mismatch between the parallel lists makes the zip return null for the whole reward.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class uniformIDType
{
    public EWCGRewardDropType reward_drop_type;
	public List<long> uniform_id_list=new List<long>();


    /// <summary>
    /// Each ";" segment becomes one entry. Its first ":" part is the drop type, matched
    /// case-insensitively, and the remaining parts are ids, with empty parts skipped; for example,
    /// "T:101:102:" gives type T with ids 101 and 102. An unknown type name or a non-numeric id
    /// throws, and an empty input reaches Enum.Parse with an empty name, which also throws.
    /// </summary>
    public static List<uniformIDType> readRewradUniformIDType(string _str)
    {
        List<uniformIDType> list = new List<uniformIDType>();

        string[] rewardResult = _str.Split(';');

        for (int i = 0; i < rewardResult.Length; i++)
        {
            string[] tar = rewardResult[i].Split(':');

            if (tar.Length<1)
            {
                Debug.LogError("reward info read error, info :" + _str);
                return null;
            }
            uniformIDType idtype = new uniformIDType();
           idtype.reward_drop_type = (EWCGRewardDropType)Enum.Parse(typeof(EWCGRewardDropType), tar[0], true);

            for (int j=1;j<tar.Length;j++)
            {
                if (tar[j] == string.Empty) { continue; }
                idtype.uniform_id_list.Add(long.Parse(tar[j]));
            }

            list.Add(idtype);
        }

        return list;
    }
}

public class uniformNumType
{
	public EWCGRewardDropType			reward_drop_type;
	public List<long>	uniform_num_list=new List<long>();


    /// <summary>
    /// Same format and rules as readRewradUniformIDType; these numbers become uniform_count in the
    /// zipped result.
    /// </summary>
    public static List<uniformNumType> readRewradUniformNumType(string _str)
    {
        List<uniformNumType> list = new List<uniformNumType>();

        string[] rewardResult = _str.Split(';');

        for (int i = 0; i < rewardResult.Length; i++)
        {
            string[] tar = rewardResult[i].Split(':');

            if (tar.Length < 1)
            {
                Debug.LogError("reward info read error, info :" + _str);
                return null;
            }
            uniformNumType numtype = new uniformNumType();
            numtype.reward_drop_type = (EWCGRewardDropType)Enum.Parse(typeof(EWCGRewardDropType), tar[0], true);

            for (int j = 1; j < tar.Length; j++)
            {
                if (tar[j] == string.Empty) { continue; }
                numtype.uniform_num_list.Add(long.Parse(tar[j]));
            }

            list.Add(numtype);
        }

        return list;
    }
}

public class uniformParameterType
{
	public EWCGRewardDropType			reward_drop_type;
	public List<long>	uniform_parameter_list=new List<long>();

    /// <summary>
    /// Same format again; these numbers become drop_per in the zipped result.
    /// </summary>
    public static List<uniformParameterType> readRewradUniformParameterType(string _str)
    {
        List<uniformParameterType> list = new List<uniformParameterType>();

        string[] rewardResult = _str.Split(';');

        for (int i = 0; i < rewardResult.Length; i++)
        {
            string[] tar = rewardResult[i].Split(':');

            if (tar.Length<1)
            {
                Debug.LogError("reward info read error, info :" + _str);
                return null;
            }
            uniformParameterType partype = new uniformParameterType();
            partype.reward_drop_type = (EWCGRewardDropType)Enum.Parse(typeof(EWCGRewardDropType), tar[0], true);

            for (int j = 1; j < tar.Length; j++)
            {
                if (tar[j] == string.Empty) { continue; }
                partype.uniform_parameter_list.Add(long.Parse(tar[j]));
            }

            list.Add(partype);
        }

        return list;
    }
}
[System.Serializable]
public class WCGRewardInfo
{
    public EWCGRewardDropType reward_drop_type;
	public List<WCGRewardItemInfo>	reward_info_list;

    /// <summary>
    /// 请老实遵循位置对应原则(有多少ID就得输入多少平行数组)。！！
    /// </summary>
    /// <returns>The reward item info.</returns>
    /// <param name="_id">Identifier.</param>
    /// <param name="_uniform_id">Uniform identifier.</param>
    /// <param name="_num">Number.</param>
    /// <param name="_parameter">Parameter.</param>
    public static List<WCGRewardInfo> readRewardItemInfo(long _id, List<uniformIDType> _uniform_id, List<uniformNumType> _num, List<uniformParameterType> _parameter)
    {
        List<WCGRewardInfo> list = new List<WCGRewardInfo>();

        // The three lists must be non-null and equally long, because index i of each list
        // describes the same reward group.
        if (_uniform_id == null || _num == null || _parameter == null||_uniform_id.Count!=_num.Count||_uniform_id.Count!=_parameter.Count)
        {
            Debug.LogError("reward info read Error ,reward id is :" + _id);
            return null;
        }

        uniformIDType idtype;
        uniformNumType numtype;
        uniformParameterType partype;
        for (int i = 0; i < _uniform_id.Count; i++)
        {
                idtype = _uniform_id[i];
                numtype = _num[i];
                partype = _parameter[i];

            // Within each group, the three entries must share a drop type and have equally long
            // value lists. One bad group rejects the whole reward, not just that group.
            if (idtype == null || numtype == null || partype == null || idtype.reward_drop_type != numtype.reward_drop_type || idtype.reward_drop_type != partype.reward_drop_type || idtype.uniform_id_list == null || numtype.uniform_num_list == null || partype.uniform_parameter_list == null || idtype.uniform_id_list.Count != numtype.uniform_num_list.Count || idtype.uniform_id_list.Count != partype.uniform_parameter_list.Count)
            {
                Debug.LogError("reward info read Error ,reward id is :" + _id);
                return null;
            }


            WCGRewardInfo singleinfo = new WCGRewardInfo();

            singleinfo.reward_drop_type = idtype.reward_drop_type;

            List<WCGRewardItemInfo> iteminfo = new List<WCGRewardItemInfo>();


            // For example, ids [101,102], counts [2,5] and parameters [50,30] give the items
            // (101,2,50) and (102,5,30).
            for (int j = 0; j < idtype.uniform_id_list.Count; j++)
            {
                WCGRewardItemInfo itemIfo = new WCGRewardItemInfo();
                itemIfo.uniform_id = idtype.uniform_id_list[j];
                itemIfo.uniform_count = numtype.uniform_num_list[j];
                itemIfo.drop_per = partype.uniform_parameter_list[j];

                iteminfo.Add(itemIfo);
            }

            singleinfo.reward_info_list = iteminfo;

            list.Add(singleinfo);
        }

        return list;
    }

    /// <summary>
    /// Groups are separated by "|", and each group splits only at its first ":". So
    /// "T:101:2:50;102:1:30" yields type T and the item text "101:2:50;102:1:30", which
    /// WCGRewardItemInfo then parses. A group with no ":" is logged and makes the whole string
    /// return null.
    /// </summary>
    public static List<WCGRewardInfo> readRewardInfo(string _str)
    {
        List<WCGRewardInfo> list = new List<WCGRewardInfo>();

        string[] rewardResult = _str.Split('|');

        for (int i = 0; i < rewardResult.Length; i++)
        {
            string[] tar = rewardResult[i].Split(new char[] { ':' }, 2);

            if (tar.Length < 2)
            {
                Debug.LogError("reward info read error, info :" + _str);
                return null;
            }
            WCGRewardInfo singleinfo = new WCGRewardInfo();

            singleinfo.reward_drop_type = (EWCGRewardDropType)Enum.Parse(typeof(EWCGRewardDropType), tar[0], true);

            singleinfo.reward_info_list = WCGRewardItemInfo.readRewardItemInfo(tar[1]);

            list.Add(singleinfo);
        }

        return list;
    }
}
[System.Serializable]
public class WCGRewardItemInfo
{
	public long		uniform_id;
	public long		uniform_count;
	public long		drop_per;

    /// <summary>
    /// Each ";" segment needs at least three ":" parts: id, count and drop_per. Extra parts are
    /// ignored. Short segments and parse failures are logged and skipped, so the rest of the list
    /// still loads.
    /// </summary>
    public static List<WCGRewardItemInfo> readRewardItemInfo(string _str)
    {
        List<WCGRewardItemInfo> list = new List<WCGRewardItemInfo>();

        string[] rewardResult = _str.Split(';');

        for (int i = 0; i < rewardResult.Length; i++)
        {
            string[] tar = rewardResult[i].Split(':');

            if (tar.Length < 3)
            {
                Debug.LogError("RewardItemInfo init Error,check Data with RewardFrom!");
                continue;
            }

            try
            {
                WCGRewardItemInfo info = new WCGRewardItemInfo();
                info.uniform_id = long.Parse(tar[0]);
                info.uniform_count = long.Parse(tar[1]);
                info.drop_per = long.Parse(tar[2]);
                list.Add(info);
            }
            catch (Exception)
            {
                Debug.LogError("AI refObj init error, check AiFrom");
            }
        }

        return list;
    }

}
[System.Serializable]
public class WCGRewardRefObj : GarvaFen._IALBasicRefObj
{
	public long		id;
    public List<WCGRewardInfo>		reward_info_list;
			
	public long	_refId
	{
		get { return this.id; }
	}
};
