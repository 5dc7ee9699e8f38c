using UnityEngine;
/// <summary>
/// grid元素界面
/// </summary>
public class WCGGGUIWndCommonBattleResItem : _ATWCGGGUIWndCommonResItem<WCGGGUIMonoCommonBattleResItem>
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndCommonBattleResItem(WCGGGUIMonoCommonBattleResItem _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// 设置
    /// 
    /// 战斗通用资源
    /// </summary>
    /// <param name="_resType"> 资源类型 </param>
    /// <param name="_value"> 数值 </param>
    /// <param name="_name"> 名字 </param>
    public void setBattleResItem(EWCGResouceType _resType, int _value, string _name = "")
    {
        // Looked up by the enum's int value in the static battle resource table.
        WCGBattleResObj battleRes = WCGRefCoreMgr.instance.battleResMap.getRef((int)_resType);
        if (null == battleRes)
        {
            // When the row is missing, the item keeps whatever icon and text it showed before.
            Debug.LogError("找不到静态数据WCGBattleResObj, EWCGResouceType:  " + _resType);
            return;
        }
        this.setResItem(battleRes.icon, _value, _name);
    }
    /// <summary>
    /// 设置
    /// 
    /// 战斗通用资源
    /// </summary>
    /// <param name="_resType"> 资源类型 </param>
    /// <param name="_value"> 数值 </param>
    /// <param name="_name"> 名字 </param>
    public void setBattleResItem(EWCGResouceType _resType, string _value, string _name = "")
    {
        WCGBattleResObj battleRes = WCGRefCoreMgr.instance.battleResMap.getRef((int)_resType);
        if (null == battleRes)
        {
            Debug.LogError("找不到静态数据WCGBattleResObj, EWCGResouceType:  " + _resType);
            return;
        }
        this.setResItem(battleRes.icon, _value, _name);
    }


    /// <summary>
    /// 设置
    /// 
    /// 战斗通用资源
    /// </summary>
    /// <param name="_type"> 资源类型 </param>
    /// <param name="_value"> 数值 </param>
    /// <param name="_name"> 名字 </param>
    public void setBattleResItem(EWCGTeamPropertyType _type, string _value, string _name = "")
    {
        // Team property types use their own table but the same item layout and fallback.
        WCGSOTeamPropertyRefObj teamPropertyIcon = WCGRefCoreMgr.instance.teamPropertyMap.getRef((int)_type);
        if (null == teamPropertyIcon)
        {
            Debug.LogError("找不到静态数据WCGSOTeamPropertyRefObj, EWCGTeamPropertyType:  " + _type);
            return;
        }
        // The icon and name are applied the same way as for battle resources.
        this.setResItem(teamPropertyIcon.icon, _value, _name);
    }
}
