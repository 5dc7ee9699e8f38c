using System;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Small shared helpers of the framework.
    /// </summary>
    public static class ALCommon
    {
        private static readonly DateTime _g_dtEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Milliseconds since 1970-01-01 UTC, the unit of the server's time tags.
        /// </summary>
        public static long getNowTimeMill()
        {
            return (long)(DateTime.UtcNow - _g_dtEpoch).TotalMilliseconds;
        }

        /// <summary>
        /// The local date and time of a time tag in milliseconds since 1970-01-01 UTC.
        /// </summary>
        public static DateTime getDateTimeByTimeTag(long _timeTag)
        {
            return _g_dtEpoch.AddMilliseconds(_timeTag).ToLocalTime();
        }

        /// <summary>
        /// One key of two ints: _high in the upper 32 bits and _low in the lower 32.
        /// </summary>
        public static long mergeInt(int _high, int _low)
        {
            return ((long)_high << 32) | (uint)_low;
        }

        public static int getEnumCount(Type _enumType)
        {
            return Enum.GetValues(_enumType).Length;
        }

        public static int byte2int(byte _value)
        {
            return _value & 0xFF;
        }

        public static void releaseGameObj(this GameObject _go)
        {
            if (null == _go)
            {
                return;
            }
            GameObject.Destroy(_go);
        }

        public static void releaseGameObj(this MonoBehaviour _mono)
        {
            if (null == _mono)
            {
                return;
            }
            GameObject.Destroy(_mono.gameObject);
        }
        /// <summary>
        /// Plays the show (or hide) animation of a window and calls _doneDelegate when it has
        /// played: after the window's show (hide) time, or the clip's length when that time is not
        /// set; at once when the window has no such clip.
        /// </summary>
        public static void playWndAni(_AALBasicUIWndMono _wnd, bool _isShow, System.Action _doneDelegate)
        {
            string aniName = null == _wnd ? null : (_isShow ? _wnd.showAniName : _wnd.hideAniName);
            AnimationClip clip = null == _wnd || null == _wnd.wndAnimation || string.IsNullOrEmpty(aniName) ? null : _wnd.wndAnimation.GetClip(aniName);
            if (null == clip)
            {
                if (null != _doneDelegate)
                {
                    _doneDelegate();
                }
                return;
            }
            float delay = _isShow ? _wnd.showAniTime : _wnd.hideAniTime;
            if (delay < 0.001f)
            {
                delay = clip.length;
            }
            _wnd.wndAnimation.Play(aniName, PlayMode.StopAll);
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate), delay);
        }
    }
}
