/*
 * Converts millisecond timestamps to local DateTime and formats second counts either as localized
 * text through WCGTextTranslate keys or as padded clock strings. Every formatter clamps negative
 * input to zero and truncates fractions, then splits the count into days, hours, minutes and
 * seconds with integer division and remainders.
 */
using System;
using System.Collections.Generic;
using System.Text;

public static class WCGTimeUtil
{
    /// <summary>
    /// Takes milliseconds since 1970-01-01 and returns local time. The local offset is applied after
    /// the milliseconds are added to the epoch.
    /// </summary>
    public static DateTime FromUTC(long _milliseconds)
    {
        var _startTime = DateTime.MinValue;
        _startTime = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1).AddMilliseconds(_milliseconds));
        return _startTime;
    }
    #region 时间格式化
    /// <summary>
    /// 转换成本地化的时间描述
    /// </summary>
    /// <param name="_secondsCount">秒数</param>
    public static string SecondsToTime_Two(float _secondsCount)
    {
        if (_secondsCount <= 0f)
        {
            _secondsCount = 0f;
        }
        int _day = 0;
        int _h = 0;
        int _m = 0;
        int _s = 0;
        // The float is cast before the modulo, so 59.9 gives 59 seconds; 3725 splits into 0 days,
        // 1 hour, 2 minutes and 5 seconds and takes the under-a-day branch.
        _s = (int)_secondsCount % 60;//秒
        _m = (int)(_secondsCount / 60);//分
        _h = _m / 60;
        _m = _m % 60;
        _day = _h / 24;
        _h = _h % 24;
        if (_secondsCount < 60)//小于1分钟
        {
            return WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Time_Less_one_Min",_s);
        }
        else if (_secondsCount >= 60 && _secondsCount < 3600)//一小时
        {

            return WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Time_min_sec",_m,_s);
        }
        else if (_secondsCount >= 3600 && _secondsCount < (3600 * 24))
        {
            // The minute argument becomes 1 when whole minutes are zero but seconds remain, so
            // 3605 passes 1 hour and 1 minute; otherwise leftover seconds are dropped.
            return WCGSingleton<WCGTextTranslate>.instance.getLanguage(
                "#*TimeLessoneday", _h > 0 ? _h : 0, _m > 0 ? _m : _s > 0 ? 1 : 0);
        }
        else
        {
            // Likewise the hour argument becomes 1 when hours are zero but minutes remain: 86460
            // seconds is 1 day, 0 hours and 1 minute, and passes 1 day and 1 hour.
            return WCGSingleton<WCGTextTranslate>.instance.getLanguage(
                "#*TimeMoreoneday", _day, _h > 0 ? _h : _m > 0 ? 1 : 0);
        }
    }
    /// <summary>
    /// 转换成时间格式 00:00
    /// </summary>
    /// <param name="_secondsCount">秒数</param>
    public static string SecondsToTime_HourMin(float _secondsCount)
    {
        if (_secondsCount < 0f)
            _secondsCount = 0f;
        string _result = string.Empty;
        int _h = 0;
        int _s = 0;
        // _s counts whole minutes here and seconds are dropped, so 3725 gives "01:02" and 125
        // gives "02"; hours are not wrapped at 24.
        _s = (int)(_secondsCount / 60);
        _h = _s / 60;
        _s = _s % 60;
        _result = _s.ToString().PadLeft(2, '0');
        if (_h > 0)
            _result = _h.ToString().PadLeft(2, '0') + ":" + _result;
        return _result;
    }
    /// <summary>
    /// 转换成时间格式 00:00:00
    /// </summary>
    public static string SecondsToTime_hms(float _secondsCount)
    {
        if (_secondsCount < 0f)
            _secondsCount = 0f;
        string _result = string.Empty;
        int _h = 0;
        int _m = 0;
        int _s = 0;
        _s = (int)_secondsCount % 60;
        _m = (int)(_secondsCount / 60);
        _h = _m / 60;
        _m = _m % 60;
        // Hours are not wrapped into days and PadLeft does not shorten, so 360000 seconds gives
        // "100:00:00"; 3725 gives "01:02:05".
        _result = _h.ToString().PadLeft(2, '0') + ":" + _m.ToString().PadLeft(2, '0') + ":" + _s.ToString().PadLeft(2, '0');
        return _result;
    }
    /// <summary>
    /// 转换成x天x小时x分钟时间格式
    /// </summary>
    /// <param name="_secondsCount">秒数</param>
    public static string SecondsToTime_DayHourMin(float _secondsCount)
    {
        if (_secondsCount < 0f)
        {
            _secondsCount = 0f;
        }
        // Parts are inserted at the front, so the order is day, hour, minute. Zero parts are
        // omitted, so under a minute gives an empty string.
        List<string> _timeList = new List<string>();
        int _h = 0;
        int _m = 0;
        int _d = 0;
        _m = (int)(_secondsCount / 60);//分
        _h = _m / 60;
        _m = _m % 60;//分对于小时取余数
        if (_m > 0)
        {
            _timeList.Insert(0, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*TimeMinute", _m));
        }
        _d = _h / 24;
        _h = _h % 24;//小时对于天数取余数
        if (_h > 0)
        {
            _timeList.Insert(0, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*TimeHour", _h));
        }
        if (_d > 0)
        {
            _timeList.Insert(0, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*TimeDay", _d));
        }
        // Parts are joined with no separator; 90060 seconds gives day 1, hour 1 and minute 1 in
        // that order, and leftover seconds are dropped.
        StringBuilder _strBu = new StringBuilder();
        for (int i = 0; i < _timeList.Count; i++)
        {
            _strBu.Append(_timeList[i]);
        }
        return _strBu.ToString();
    }
    #endregion
}
