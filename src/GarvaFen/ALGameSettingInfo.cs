using UnityEngine;


namespace GarvaFen
{
    /// <summary>
    /// 游戏单机设置
    /// </summary>
    [System.Serializable]
    public class ALGameSettingInfo
    {
        /// <summary>
        /// Debug Wnd是否显示IPhone的Wnd
        /// </summary>
        public bool isDebugIphoneXWnd;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ALGameSettingInfo()
        {
        }
    }
}
