/*
 * General-purpose static helpers. They write colour-tagged network log lines, dump objects through
 * reflection on their get* methods, create child GameObjects and fetch-or-add components. They
 * also format byte counts, run a selection sort with an optional cap on positions fixed, and test
 * a weekday bit mask, numeric and alphanumeric strings, and ground-plane distance. The methods are
 * independent except for the AddChild overloads, one of which delegates to the other, and
 * GetInfoPropertys, which recurses while sharing one StringBuilder.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using GarvaFen;

/// <summary>
/// WCG公共类
/// </summary>
public static class WCGCommon
{
    /// <summary>
    /// 发送获信息
    /// </summary>
    /// <param name="_msg">Message.</param>
    public static void NetSend(string _msg)
    {
        // Unity's console renders the color tag as rich text. The entry is logged as a warning and
        // stamped with local time.
        string _color = "green";
        string showLogStr = string.Format("[{0}] <color={1}>SEND</color> : {2}", DateTime.Now.ToString("HH:mm:ss"), _color, _msg);
        Debug.LogWarning(showLogStr);
    }

    /// <summary>
    /// 接收获信息
    /// </summary>
    /// <param name="_msg">Message.</param>
    public static void NetRecv(string _msg)
    {
        string _color = "yellow";
        string showLogStr = string.Format("[{0}] <color={1}>RECV</color> : {2}", DateTime.Now.ToString("HH:mm:ss"), _color, _msg);
        Debug.LogWarning(showLogStr);
    }

    /// <summary>
    /// 获取obj的属性
    /// </summary>
    public static string GetInfoPropertys(object objInfo, StringBuilder strB = null)
    {
        // One builder is shared through every recursive call, and each call returns the builder's
        // whole text so far. Any exception, such as a get-method that takes parameters, is logged
        // and yields an empty string.
        try
        {
            if (strB == null)
            {
                strB = new StringBuilder();
            }

            if (objInfo == null)
            {
                return strB.ToString();
            }

            Type objTp = objInfo.GetType();
            if (objInfo is ICollection)
            {
                // Collections print "size:N" and then each item, with no surrounding brackets.
                ICollection ll = objInfo as ICollection;
                strB.AppendFormat("size:{0}", ll.Count);
                foreach (object item in ll)
                {
                    GetInfoPropertys(item, strB);
                }
                return strB.ToString();
            }

            strB.AppendFormat("[");
            if (objTp.IsValueType || objInfo is string)
            {
                strB.Append(objInfo.ToString() + "]");
                return strB.ToString();
            }

            MethodInfo[] methodInfos = objTp.GetMethods();
            for (int i = 0, imax = methodInfos.Length; i < imax; i++)
            {
                MethodInfo methodInfo = methodInfos[i];
                string name = methodInfo.Name;
                // The match is case-sensitive, so property getters named get_X pass too and print
                // as "_X". Names ending in MainOrder or SubOrder are skipped.
                if (!name.StartsWith("get") || name.EndsWith("MainOrder") || name.EndsWith("SubOrder"))
                    continue;

                string tp = methodInfo.ReturnType.Name;
                object value = methodInfo.Invoke(objInfo, null);

                if (methodInfo.ReturnType.IsValueType || methodInfo.ReturnType.Name.StartsWith("String"))
                {
                    string info = value == null ? "NULL" : value.ToString();
                    // Example: a getHp method returning 5 appends "Hp: 5, ". Strings are
                    // recognised by a return type name starting with "String".
                    strB.AppendFormat("{0}: {1}, ", name.Substring(3, name.Length - 3), info);
                }
                else
                {
                    // Reference-type results are printed as "(Type)Name:[...]" with their own
                    // fields nested inside.
                    strB.AppendFormat("({0}){1}:[", tp, name.Substring(3, name.Length - 3));
                    GetInfoPropertys(value, strB);
                    strB.Append("]");
                }
            }

            strB.AppendLine("],");
            return strB.ToString();
        } catch (Exception e)
        {
            Debug.LogError(e.Message);
            return string.Empty;
        }
    }

    /// <summary>
    /// Adds the child.
    /// 增加子节点的便捷方法，以后可能会改动，所以专门封装了，不在外面调用NGUI的
    /// </summary>
    /// <returns>The child.</returns>
    /// <param name="parent">Parent.</param>
    public static GameObject AddChild(GameObject parent)
    {
        return AddChild(parent, true);
    }

    /// <summary>
    /// Adds the child.
    /// 增加子节点的便捷方法，以后可能会改动，所以专门封装了，不在外面调用NGUI的
    /// </summary>
    /// <returns>The child.</returns>
    /// <param name="parent">Parent.</param>
    /// <param name="undo">If set to <c>true</c> undo.</param>
    public static GameObject AddChild(GameObject parent, bool undo)
    {
        // With a null parent the new object stays at the scene root and keeps its default
        // transform.
        GameObject go = new GameObject();

        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            // The child resets its local position, rotation and scale to identity and takes the
            // parent's layer.
            go.layer = parent.layer;
        }

        return go;
    }

    /// <summary>
    /// 把文件大小(按字节)转文字显示
    /// </summary>
    public static void appendFileSize(long _size, StringBuilder _builder)
    {
        if (_builder == null)
        {
            return;
        }

        // The thresholds are strict, so exactly 1024 prints "1024Byte ". 1536 prints "1.50Kb ",
        // and 3145728 prints "3.00Mb ".
        if (_size > 1024 * 1024)                        //大于1M，则以M为单位,只保留两位小数
        {
            _builder.Append((_size / (1024.0 * 1024.0)).ToString("f2")).Append("Mb ");
        }
        else if (_size > 1024)                          //大于1K，则以KB为单位，只保留两位小数
        {
            _builder.Append((_size / 1024.0).ToString("f2")).Append("Kb ");
        }
        else
        {
            _builder.Append(_size).Append("Byte ");
        }
    }

    /// <summary>
    /// T AddMissingComponent<T>(this GameObject _go) where T : Component
    /// 判断GameObject上是否有_Go指定的组件，如果没有，增加该组件，并返回，如果有，则直接返回该组件
    /// </summary>
    public static T AddMissingComponent<T>(this GameObject _go) where T : Component
    {
        // A missing component compares equal to null through Unity's overloaded ==, so the
        // component is added only when absent.
        T tComp = _go.GetComponent<T>();
        if (tComp == null)
        {
            tComp = _go.AddComponent<T>();
        }
        return tComp;
    }

    /// <summary>
    ///  T AddMissingComponent<T>(this Component _comp) where T : Component
    /// 判断Component上是否有_Go指定的组件，如果没有，增加该组件，并返回，如果有，则直接返回该组件
    /// </summary>
    public static T AddMissingComponent<T>(this Component _comp) where T : Component
    {
        GameObject _go = _comp.gameObject;

        T tComp = _go.GetComponent<T>();
        if (tComp == null)
        {
            tComp = _go.AddComponent<T>();
        }
        return tComp;
    }

    /// <summary>
    /// 顺序排序
    /// </summary>
    public static void sortAscList<T>(List<T> _list, Comparison<T> _judgeFunc, int _limitTimes)
    {
        if (_list == null || _judgeFunc == null)
        {
            return;
        }

        T _tempVar = default(T);        //存储临时变量的值
        int _minIndex = 0;              //存储较小值的序列

        int _len = _list.Count;
        for (int i = 0; i < _len; i++)
        {
            // Each outer pass fixes one more front position, so _limitTimes = 3 leaves the three
            // smallest in order at the front and the rest unsorted. A limit of 0 or less changes
            // nothing.
            if (i >= _limitTimes)
            {
                return;
            }

            _tempVar = _list[i];
            _minIndex = i;

            /*从data[j] - data[len-1],找到一个比a小的值赋值给_tempVar,并记录下该位置索引。*/
            for (int j = i + 1; j < _len; j++)
            {
                // A positive comparison means the first argument sorts after the second. The swap
                // below makes this selection sort unstable for equal elements.
                if (_judgeFunc(_tempVar, _list[j]) > 0)
                {
                    _tempVar = _list[j];
                    _minIndex = j;
                }
            }

            /*在经过上一个for循环之后,_tempVar与对应data[_minIndex]则为该次选择排序的最小值。
             * 此时判断该次循环开始的data[i] 是否为该次循环的最小值，如果不是，则交换2值位置，
             * 然后进行下一次循环。*/
            if (i != _minIndex)
            {
                _tempVar = _list[i];
                _list[i] = _list[_minIndex];
                _list[_minIndex] = _tempVar;
            }
        }
    }

    /// <summary>
    /// 顺序排序
    /// </summary>
    public static void sortAscList<T>(List<T> _list, Comparison<T> _judgeFunc)
    {
        if (_list == null || _judgeFunc == null)
        {
            return;
        }

        T _tempVar = default(T);        //存储临时变量的值
        int _minIndex = 0;              //存储较小值的序列

        int _len = _list.Count;
        // Full selection sort with O(n²) comparisons, the same as the capped version without a
        // limit.
        for (int i = 0; i < _len; i++)
        {
            _tempVar = _list[i];
            _minIndex = i;

            /*从data[j] - data[len-1],找到一个比a小的值赋值给_tempVar,并记录下该位置索引。*/
            for (int j = i + 1; j < _len; j++)
            {
                if (_judgeFunc(_tempVar, _list[j]) > 0)
                {
                    _tempVar = _list[j];
                    _minIndex = j;
                }
            }

            /*在经过上一个for循环之后,_tempVar与对应data[_minIndex]则为该次选择排序的最小值。
             * 此时判断该次循环开始的data[i] 是否为该次循环的最小值，如果不是，则交换2值位置，
             * 然后进行下一次循环。*/
            if (i != _minIndex)
            {
                _tempVar = _list[i];
                _list[i] = _list[_minIndex];
                _list[_minIndex] = _tempVar;
            }
        }
    }

    /// <summary>
    /// Whether _day is in the day-of-week bit mask (bit 1&lt;&lt;day, see WCGResCommon).
    /// </summary>
    public static bool IsDayOfWeek(DayOfWeek _day, int _dayOfWeekBits)
    {
        // Example: bits 3 (binary 11) match Sunday (0) and Monday (1), since DayOfWeek starts at
        // Sunday = 0.
        return (_dayOfWeekBits & (1 << (int)_day)) != 0;
    }

    public static bool IsNum(string _str, out int _num)
    {
        // int.TryParse with default styles accepts surrounding whitespace and a leading sign. _num
        // is 0 on failure, null, or overflow.
        return int.TryParse(_str, out _num);
    }

    /// <summary>
    /// Only ASCII letters and digits; an empty text is not.
    /// </summary>
    public static bool IsNumOrLetter(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            return false;
        }
        for (int i = 0; i < _str.Length; i++)
        {
            char c = _str[i];
            if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Squared distance on the ground plane (x and z); height is ignored.
    /// </summary>
    public static float SqrPlaneDistance(Vector3 _a, Vector3 _b)
    {
        float dx = _a.x - _b.x;
        float dz = _a.z - _b.z;
        // Comparing this against a squared radius avoids a square root.
        return dx * dx + dz * dz;
    }
}
