/*
 * Parses grade data from text: the parts of an entry are separated by ':' and entries by ';'. For
 * example, "3:10:500;4:20:0" gives two objects, (3, 10, 500) and (4, 20, 0).
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 段位信息
/// </summary>
[Serializable]
public partial class WCGGradeInfo
{
    public long grade_id;
    public int star_honer;
    public long legend_score;

    #region 方法

    public void readGradeInfo(string _str, string _columnName = "")
    {
        // Empty parts are dropped, so "3::500" yields two parts and takes the warning path. Parts
        // beyond the third are ignored.
        string[] infoArr = _str.Split(new string[] { ":" }, System.StringSplitOptions.RemoveEmptyEntries);
        if (infoArr.Length < 3)
        {
            // On too few parts the fields keep their defaults. Non-numeric parts make Parse throw.
            Debug.LogWarning("配置Error! columnName: " + _columnName);
            return;
        }
        grade_id = long.Parse(infoArr[0]);
        star_honer = int.Parse(infoArr[1]);
        legend_score = long.Parse(infoArr[2]);
    }

    public static List<WCGGradeInfo> readGradeInfoList(string _str, string _columnName = "")
    {
        List<WCGGradeInfo> ret = new List<WCGGradeInfo>();
        WCGGradeInfo gradeInfo = null;
        string[] lineGradeArr = _str.Split(new string[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < lineGradeArr.Length; ++i)
        {
            gradeInfo = new WCGGradeInfo();
            // Each entry is added even if its read failed, so a bad entry appears as an
            // all-default object.
            gradeInfo.readGradeInfo(lineGradeArr[i], _columnName);
            ret.Add(gradeInfo);
        }
        return ret;
    }
    #endregion 方法
}
