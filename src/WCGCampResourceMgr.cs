/*
 * Holds one float amount per camp resource type in a fixed-size list indexed by the enum value
 * cast to int. Callers read or overwrite amounts directly, or change them through the add and
 * remove calls, which all go through one private adder.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 征服资源管理器
/// </summary>
public class WCGCampResourceMgr
{
    // 资源类型数量
    public static readonly int g_ResourceTypeCount = Enum.GetValues(typeof(EWCGCampResouceType)).Length;
    // 资源lsit
    private List<float> _m_lResourceCountList = new List<float>(new float[g_ResourceTypeCount]);

    public WCGCampResourceMgr(WCGBattleCampInfo _camp)
    {
        for (int i = 0; i < g_ResourceTypeCount; i++)
        {
            _m_lResourceCountList[i] = 0.0f;
        }
    }

    /// <summary>
    /// 获取指定资源数据
    /// </summary>
    /// <param name="_type">资源类型</param>
    /// <returns></returns>
    public float GetValue(EWCGCampResouceType _type)
    {
        // Casting the enum works only while its values run from 0 without gaps; a value at or past
        // the type count throws ArgumentOutOfRangeException.
        return _m_lResourceCountList[(int)_type];
    }

    public void SetValue(EWCGCampResouceType _type, float _value)
    {
        _m_lResourceCountList[(int)_type] = _value;
    }

    /// <summary>
    /// 消耗资源
    /// </summary>
    /// <param name="_type">资源类型</param>
    /// <param name="_value">资源值</param>
    /// <param name="_timeline">当前服务器时间</param>
    public void RemoveResources(EWCGCampResouceType _type, float _value, long _timeline)
    {
        if (_value == 0.0f) return;

        // Removal adds the negated amount with no lower bound, so removing 30 from 20 leaves -10.
        addValue(_type, -_value, _timeline);
    }

    /// <summary>
    /// 添加资源
    /// </summary>
    /// <param name="_type">资源类型</param>
    /// <param name="_value">资源值</param>
    /// <param name="_timeline">当前服务器时间</param>
    public void AddResources(EWCGCampResouceType _type, float _value, long _timeline)
    {
        if (_value == 0.0f) return;

        addValue(_type, _value, _timeline);
    }

    /// <summary>
    /// 添加资源
    /// </summary>
    /// <param name="_resList">资源list</param>
    /// <param name="_timeline">当前服务器时间</param>
    public void AddResources(List<WCGCampRes> _resList, long _timeline)
    {
        // Unlike the single-value overloads, zero entries are not skipped, which changes nothing
        // since adding 0 leaves the amount as it is.
        for (int i = 0; i < _resList.Count; i++)
        {
            addValue(_resList[i].cost_resource_type, _resList[i].count, _timeline);
        }
    }

    /// <summary>
    /// 增加值
    /// </summary>
    /// <param name="_type">类型</param>
    /// <param name="_value">值</param>
    /// <param name="_timeline">当前服务器时间</param>
    private void addValue(EWCGCampResouceType _type, float _value, long _timeline)
    {
        _m_lResourceCountList[(int)_type] += _value;
    }

    public void resetResourceInfo()
    {
        // Resets every amount to 0 without resizing the list.
        for (int i = 0; i < g_ResourceTypeCount; i++)
        {
            _m_lResourceCountList[i] = 0.0f;
        }
    }
}
